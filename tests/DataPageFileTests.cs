using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Aspose.Cells;
using BriraZo;
using BriraZo.Helper;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data page with the 6256 and 3301 stand-ins: stored results read into the tree, a node
    /// shown, export to .xls/.xlsx/.txt, import of each, and playback. Mono's file dialog is
    /// answered as a user would: a timer types the file name into its name box and presses its
    /// Save/Open button.
    /// </summary>
    public class DataPageFileTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own directory, which
        /// Dispose deletes.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "DataPageFileTests_" + Guid.NewGuid().ToString("N"));

        // Two 6256 records as the instrument stores them: a Stat.-LOG table and a Stat.-One block.
        private const string Rec1 = "Name:N001 Model:QUANOFEN6256\r\n2024-05-06 10:20:30\r\nStat.-LOG Tm=00:00:03 Ts=1s\r\nStart:2024-05-06 10:20:30\r\n"
            + "No. LAeq(dB) LAFmax(dB)\r\n1 60.1 65.2\r\n2 61.3 66.4\r\n3 59.8 64.0\r\n";
        private const string Rec2 = "Name:N002 Model:QUANOFEN6256\r\n2024-05-06 11:00:00\r\nStat.-One Tm=00:01:00\r\nStart:2024-05-06 11:00:00\r\nEnd:2024-05-06 11:01:00\r\n"
            + "Run:1\r\nStatistics:Fast-A\r\nLAeqT=60.1dB LAmax=70.2dB\r\nStatistics:Slow-C\r\nLAeqT=58.3dB LAmax=66.0dB\r\n";
        private static readonly string Dashes = new string('-', 114) + "\r\n";
        // The .txt export of both records, as the program writes it on Windows.
        private static readonly string Txt6256 = Rec1 + Dashes + Rec2 + Dashes;

        public DataPageFileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>Clicks a page button that opens a file dialog, answered with this file.</summary>
        private string ClickWithFile(Ui ui, Form page, string button, string file)
        {
            Ui.Answer(Path.Combine(dir, file));
            ui.Click(page, button);
            // The page is disabled while it works. The wait and the pump let the operation and its
            // follow-up messages finish.
            Assert.True(ui.WaitFor(() => page.Enabled));
            Ui.Pump(300);
            return Path.Combine(dir, file);
        }

        // The 6256 flash behind USB: 1 KB pages read from 0x60000 up to 0x37FC00, the records in
        // the first page and the rest erased; each page a reply of 18 frames of 4 + 60 bytes.
        private static void Usb6256(Ui ui)
        {
            byte[] text = Encoding.ASCII.GetBytes(Rec1 + Rec2);
            // address / 256 <= 14335 means address <= 0x37FFFF, so the last page is 0x37FC00 and
            // (0x37FC00 - 0x60000) / 0x400 + 1 = 3200 pages are answered.
            for (int address = 0x60000; address / 256 <= 14335; address += 0x400)
            {
                // 18 frames carry 1080 bytes. The 56 bytes past 1 KB stay 0xFF.
                byte[] page = Enumerable.Repeat((byte)0xFF, 18 * 60).ToArray();
                if (address == 0x60000)
                {
                    // The record page is zeroed to 1024 bytes so the text ends in 0x00, not 0xFF.
                    // Rec1 + Rec2 must fit in 1024 bytes.
                    Array.Clear(page, 0, 1024);
                    text.CopyTo(page, 0);
                }
                byte[] reply = new byte[18 * 64];
                for (int i = 0; i < 18; i++)
                    Buffer.BlockCopy(page, i * 60, reply, i * 64 + 4, 60);
                byte[] a = BitConverter.GetBytes(address);
                // The address goes into the key little-endian: 0x60000 gives "4600000600000400".
                ui.Reply(string.Format("46{0:X2}{1:X2}{2:X2}{3:X2}000400", a[0], a[1], a[2], a[3]), reply, "0483_5750");
            }
        }

        // 3301 records: text lines with tabs, then "Dose" and a time-course header ending in
        // "times" CRLF, then rows of yy mm dd hh mi and 18 Int16 tenths, each followed by CRLF; a
        // row at 13:10 holds the bytes of a CRLF pair.
        private static byte[] Rec3301(string lines, int hour, int minute, params short[][] rows)
        {
            var bytes = new List<byte>(Encoding.ASCII.GetBytes(lines + "Dose:" + rows.Length + ";yy-mm-dd hh:mm:ss LAeq;LAFmax;RUN times;Pause times;Overload times\r\n"));
            for (int i = 0; i < rows.Length; i++)
            {
                // The timestamp bytes are yy=24, mm=5, dd=6, hour, and minute + i. minute +
                // rows.Length must stay below 60.
                bytes.AddRange(new byte[] { 24, 5, 6, (byte)hour, (byte)(minute + i) });
                for (int v = 0; v < 18; v++)
                    bytes.AddRange(BitConverter.GetBytes(v < rows[i].Length ? rows[i][v] : (short)0));
                bytes.AddRange(new byte[] { 13, 10 });
            }
            return bytes.ToArray();
        }

        // The 3301 answers each of the four 16 KB reads from 0x20030000 with 0x112 frames of 4 + 60 bytes.
        private static void Serial3301(Ui ui)
        {
            string channels = string.Concat("XYZT".Select((c, i) => "Channel:" + c + "\r\narms\t" + (i + 1) + ".1\r\nVLa\t1" + (i + 1) + "0.5\r\npeak\t1.9\r\nawh4h\t1.2\r\nVLwh\t9" + (i + 1) + ".0\r\n"));
            // 64 KB of flash is four 16 KB blocks, and whatever is not records stays erased.
            byte[] flash = Enumerable.Repeat((byte)0xFF, 0x10000).ToArray();
            byte[] records = Rec3301("Name:\tR1\r\nModel:\tQUANOFEN3301\r\nRun@\t2024-05-06 12:00:00\r\nLAeq,T(dB)\t70.2\r\nLpeak(dBZ)\t98.1\r\nL05(dB)\t75.0\r\nL95(dB)\t64.0\r\n",
                    12, 0, new short[] { 702, 803 }, new short[] { 712, 815 }, new short[] { 698, 790 })
                .Concat(Rec3301("Name:\tR2\r\nModel:\tQUANOFEN3301\r\nRun@\t2024-05-06 14:20:00\r\n" + channels, 13, 10, new short[] { 650, 700 }, new short[] { 655, 705 })).ToArray();
            records.CopyTo(flash, 0);
            for (int block = 0; block < 4; block++)
            {
                // 0x112 = 274 frames of 60 bytes is 16440 bytes, just over 16 KB.
                byte[] reply = Enumerable.Repeat((byte)0xFF, 0x112 * 64).ToArray();
                for (int i = 0; i < 0x112; i++)
                    Buffer.BlockCopy(flash, block * 0x4000 + i * 60, reply, i * 64 + 4, Math.Min(60, 0x4000 - i * 60));
                // Block n's address sits at bytes 0x00, n * 0x40, 0x03, 0x20, which is 0x20030000
                // + n * 0x4000: block 2 gives "4100800320004000".
                ui.Reply("4100" + (block * 0x40).ToString("X2") + "0320004000", reply);
            }
        }

        private static TreeList Tree(Form page) => (TreeList)Ui.Field(page, "functionTreeList");

        private static List<string> Names(IEnumerable<TreeListNode> nodes) => nodes.Select(n => n.GetDisplayText("TreeName")).ToList();

        private static TreeListNode Node(IEnumerable<TreeListNode> nodes, string name)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.GetDisplayText("TreeName") == name)
                    return node;
                TreeListNode child = Node(node.Nodes, name);
                if (child != null)
                    return child;
            }
            return null;
        }

        /// <summary>Double-clicks a tree node with the left button, as a user does.</summary>
        private static void DoubleClick(Form page, string name)
        {
            TreeList tree = Tree(page);
            // The node is focused first because the double-click acts on the focused node.
            tree.FocusedNode = Node(tree.Nodes, name);
            Assert.NotNull(tree.FocusedNode);
            // Control.OnMouseDoubleClick is protected, so it is invoked through reflection to
            // raise the event the page handles.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
            Ui.Pump(200);
        }

        private static List<Series> Chart(Form page) => ((ChartControl)Ui.Field(page, "chartControl1")).Series.Cast<Series>().ToList();

        private static double[] Values(Series series) => series.Points.Cast<SeriesPoint>().Select(p => p.Values[0]).ToArray();

        private static string Memo(Form page) => ((Control)Ui.Field(page, "fmContent")).Text;

        private static Form Read6256OverUsb(Ui ui)
        {
            Usb6256(ui);
            Form page = ui.Open("btnDataManage");
            ui.Click(page, "btnReadData");
            Assert.True(ui.WaitFor(() => page.Enabled && Tree(page).Nodes.Count == 1 && Tree(page).Nodes[0].Nodes.Count == 2, 30000));
            return page;
        }

        [Fact]
        public void Reads6256ResultsOverUsbAndShowsANode()
        {
            using (var ui = new Ui("QUANOFEN6256"))
            {
                Form page = Read6256OverUsb(ui);
                Assert.Equal(new[] { "2024-05-06 10:20:30", "2024-05-06 11:00:00" }, Names(Tree(page).Nodes[0].Nodes));

                // The record node shows the record's text: erased pages add nothing to it.
                DoubleClick(page, "2024-05-06 11:00:00");
                Assert.Equal(Rec2, Memo(page));

                DoubleClick(page, "Stat.-LOG");
                List<Series> chart = Chart(page);
                Assert.Equal(new[] { "LAeq(dB)", "LAFmax(dB)" }, chart.Select(s => s.Name));
                Assert.Equal(new[] { 60.1, 61.3, 59.8 }, Values(chart[0]));
            }
        }

        [Fact]
        public void Reads3301ResultsOverSerialAndShowsANode()
        {
            using (var ui = new Ui("QUANOFEN3301", "串口通信"))
            {
                Serial3301(ui);
                Form page = ui.Open("btnDataManage");
                ui.Click(page, "btnReadData");
                Assert.True(ui.WaitFor(() => page.Enabled && Tree(page).Nodes.Count == 1 && Tree(page).Nodes[0].Nodes.Count == 2, 30000));
                TreeListNode run1 = Tree(page).Nodes[0].Nodes[0], run2 = Tree(page).Nodes[0].Nodes[1];
                Assert.Equal(new[] { "2024-05-06 12:00:00", "2024-05-06 14:20:00" }, Names(new[] { run1, run2 }));
                Assert.Equal(new[] { "总值", "统计结果" }, Names(run1.Nodes));
                Assert.Equal(new[] { "手传振动" }, Names(run2.Nodes));

                DoubleClick(page, "2024-05-06 12:00:00");
                Assert.Contains("LAeq,T(dB)\t70.2", Memo(page));

                DoubleClick(page, "手传振动");
                List<Series> chart = Chart(page);
                Assert.Equal(new[] { "通道：X", "通道：Y", "通道：Z", "通道：T" }, chart.Select(s => s.Name));
                // Channel X's values: arms 1.1, VLa 110.5, peak 1.9, awh4h 1.2 and VLwh 91.0.
                Assert.Equal(new[] { 1.1, 110.5, 1.9, 1.2, 91 }, Values(chart[0]));
            }
        }

        [Fact]
        public void ExportsResultsToXlsAndTxtAndTheTimeCourseToXlsx()
        {
            using (var ui = new Ui("QUANOFEN6256"))
            {
                Form page = Read6256OverUsb(ui);
                string xls = ClickWithFile(ui, page, "btnOutputData", "results.xls");
                // The text export goes over an earlier one, which the user agrees to overwrite.
                File.WriteAllText(Path.Combine(dir, "results.txt"), Rec1 + Dashes, Encoding.Default);
                string txt = ClickWithFile(ui, page, "btnOutputFile", "results.txt");
                Assert.Equal(new[] { "导出成功!", "导出成功!" }, ui.Messages);
                // Each sheet is named by the record's time digits followed by the record type.
                Assert.Equal(new[] { "20240506102030Stat.-LOG", "20240506110000Stat.-One" }, ExcelHelper.GetSheetByExcel(xls).Select(w => w.Name));
                DataTable log = ExcelHelper.ImportDataTableByExcel(xls, "20240506102030Stat.-LOG");
                Assert.Equal(new[] { "时间", "No.", "LAeq(dB)", "LAFmax(dB)" }, log.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // The time column holds the start time in the first row only.
                Assert.Equal(new object[] { "2024-05-06 10:20:30", "1", "60.1", "65.2" }, log.Rows[0].ItemArray);
                // The text export is the records as read, each closed by a dash line, all in CRLF lines.
                Assert.Equal(Txt6256, File.ReadAllText(txt, Encoding.Default));
            }
            using (var ui = new Ui("QUANOFEN3301", "串口通信"))
            {
                Serial3301(ui);
                Form page = ui.Open("btnDataManage");
                ui.Click(page, "btnTimeCourse");
                Assert.True(ui.WaitFor(() => page.Enabled && Tree(page).Nodes.Count == 1 && Tree(page).Nodes[0].Nodes.Count == 2, 30000));
                string xlsx = ClickWithFile(ui, page, "btnOutputData", "course.xlsx");
                Assert.Equal(new[] { "导出成功!" }, ui.Messages);
                // Time-course sheets are named by each record's first row time, 12:00 and 13:10.
                Assert.Equal(new[] { "20240506120000", "20240506131000" }, ExcelHelper.GetSheetByExcel(xlsx).Select(w => w.Name));
                DataTable course = ExcelHelper.ImportDataTableByExcel(xlsx, "20240506120000");
                Assert.Equal(new[] { "Time", "LAeq(dB)", "LAFmax(dB)" }, course.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // Tenths 702, 712 and 698 are shown as 70.2, 71.2 and 69.8.
                Assert.Equal(new[] { "70.2", "71.2", "69.8" }, course.Rows.Cast<DataRow>().Select(r => r[1]));
                course = ExcelHelper.ImportDataTableByExcel(xlsx, "20240506131000");
                // 650 is written as "65", with no trailing zero.
                Assert.Equal(new[] { "65", "65.5" }, course.Rows.Cast<DataRow>().Select(r => r[1]));
            }
        }

        /// <summary>Saves a workbook of one sheet holding these rows.</summary>
        private void SaveSheet(string file, string sheet, params object[][] rows)
        {
            var book = new Workbook();
            // Removing the default sheet leaves the file with only the named sheet.
            book.Worksheets.Clear();
            Cells cells = book.Worksheets[book.Worksheets.Add(sheet)].Cells;
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] != null)
                        cells[r, c].PutValue(rows[r][c]);
            book.Save(Path.Combine(dir, file));
        }

        [Fact]
        public void ImportsTxtXlsAndXlsxAndRefusesACalibrationRecord()
        {
            File.WriteAllText(Path.Combine(dir, "results.txt"), Txt6256, Encoding.Default);
            // Files as the 6256 .xls export, the 3301 time-course .xlsx export and the calibration
            // page's export write them.
            SaveSheet("results.xls", "20240506102030Stat.-LOG", new object[] { "时间", "No.", "LAeq(dB)", "LAFmax(dB)" },
                new object[] { "2024-05-06 10:20:30", "1", "60.1", "65.2" }, new object[] { null, "2", "61.3", "66.4" });
            SaveSheet("course.xlsx", "20240506120000", new object[] { "Time", "LAeq(dB)", "LAFmax(dB)" },
                new object[] { "2024/5/6 12:00:00", 70.2, 80.3 }, new object[] { "2024/5/6 12:01:00", 71.2, 81.5 });
            SaveSheet("calibration.xls", "校准记录", new object[] { "序号", "校准时间" }, new object[] { "1", "2024-05-06 09:00:00" });
            using (var ui = new Ui("QUANOFEN6256"))
            {
                Form page = ui.Open("btnDataManage");
                ClickWithFile(ui, page, "btnOpenFile", "results.txt");
                Assert.Equal(new[] { "2024-05-06 10:20:30", "2024-05-06 11:00:00" }, Names(Tree(page).Nodes[0].Nodes));
                DoubleClick(page, "Stat.-One");
                List<Series> chart = Chart(page);
                Assert.Equal(new[] { "Fast-A", "Slow-C" }, chart.Select(s => s.Name));
                Assert.Equal(new[] { 60.1, 70.2 }, Values(chart[0]));

                ClickWithFile(ui, page, "btnOpenFile", "results.xls");
                // Importing replaces the tree, so only the .xls's single record remains.
                Assert.Equal(new[] { "2024-05-06 10:20:30" }, Names(Tree(page).Nodes[0].Nodes));
                DoubleClick(page, "Stat.-LOG");
                Assert.Equal(new[] { 60.1, 61.3 }, Values(Chart(page)[0]));

                ClickWithFile(ui, page, "btnOpenFile", "calibration.xls");
                // A workbook with a "校准记录" sheet is refused with this message.
                Assert.Equal(new[] { "校准记录文档无法导入到系统中" }, ui.Messages);
            }
            using (var ui = new Ui("QUANOFEN3301"))
            {
                Form page = ui.Open("btnDataManage");
                ClickWithFile(ui, page, "btnOpenFile", "course.xlsx");
                Assert.Equal("时间历程记录", Tree(page).Nodes[0].GetDisplayText("TreeName"));
                // The imported time is shown zero-padded as 2024/05/06.
                DoubleClick(page, "2024/05/06 12:00:00");
                List<Series> chart = Chart(page);
                Assert.Equal(new[] { "LAeq(dB)", "LAFmax(dB)" }, chart.Select(s => s.Name));
                Assert.Equal(new[] { 70.2, 71.2 }, Values(chart[0]));
            }
        }

        [Fact]
        public void PlaybackOpensA6256Export()
        {
            File.WriteAllText(Path.Combine(dir, "results.txt"), Txt6256, Encoding.Default);
            using (var ui = new Ui("QUANOFEN6256"))
            {
                Form page = ui.Open("btnFileCheck");
                Assert.IsType<FormFileCheck>(page);
                ClickWithFile(ui, page, "btnOpenFile", "results.txt");
                Assert.Equal(new[] { "2024-05-06 10:20:30", "2024-05-06 11:00:00" }, Names(Tree(page).Nodes[0].Nodes));
                DoubleClick(page, "2024-05-06 10:20:30");
                Assert.Equal(Rec1, Memo(page));
                DoubleClick(page, "Stat.-LOG");
                // Series 1 is LAFmax(dB).
                Assert.Equal(new[] { 65.2, 66.4, 64.0 }, Values(Chart(page)[1]));
            }
        }
    }
}
