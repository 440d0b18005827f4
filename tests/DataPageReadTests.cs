using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BriraZo;
using BriraZo.Service;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Tests
{
    // The data page of a 2001: stored results, operation log and time course read from the
    // instrument, then the tree, text and chart a user looks at.
    public class DataPageReadTests
    {
        const string Usb = "C253_1302";

        // A stored record as the instrument writes it: tab-separated label and value lines.
        static string Record(string run, string laeq) =>
            "Name\tQUANOFEN2001\r\nRun@\t" + run + "\r\nRUN MODE:\tManual\r\nLpeak(dBZ)\t90.1\r\nLAeq,T(dB)\t" + laeq + "\r\n(Hz)\tdB\r\n" +
            "31Hz5\t40.1\r\n63Hz\t42.0\r\n125Hz\t44.2\r\n250Hz\t46.3\r\n500Hz\t48.4\r\n1kHz\t50.5\r\n2kHz\t52.6\r\n4kHz\t54.7\r\n8kHz\t56.8\r\n";

        static byte[] Pad(string text, int size) => Encoding.ASCII.GetBytes(text).Concat(new byte[size]).Take(size).ToArray();

        static byte[] Erased(int size) => Enumerable.Repeat((byte)0xFF, size).ToArray();

        // Serial: "<Package><Data>AWAF" + 5 digits + ':' + a 256-byte block + "</Data></Package>".
        static byte[] Page(int block, byte[] data) =>
            Encoding.ASCII.GetBytes("<Package><Data>AWAF" + block.ToString("D5") + ":").Concat(data).Concat(Encoding.ASCII.GetBytes("</Data></Package>")).ToArray();

        // USB: the report of a 1 KB page read (0x46) and its answer, 18 frames of 4 header and 60
        // payload bytes (the last 56 payload bytes past the page repeat its last byte).
        static string UsbRead(int address) => "46" + BitConverter.ToString(BitConverter.GetBytes(address)).Replace("-", "") + "000400";

        static byte[] UsbPage(byte[] page) =>
            Enumerable.Range(0, 18).SelectMany(i => new byte[] { 0x46, 0, 0, 0 }.Concat(page.Concat(Enumerable.Repeat(page[1023], 56)).Skip(i * 60).Take(60))).ToArray();

        // Stored results over USB: every page from 0x80000 to 0xFFFFF, the two records in the first.
        static void UsbResults(Ui ui)
        {
            for (int address = 0x80000; address < 0x100000; address += 0x400)
                ui.Reply(UsbRead(address), UsbPage(address == 0x80000 ? Pad(Record("0001", "56.3") + Record("0002", "61.7"), 1024) : Erased(1024)), Usb);
        }

        static FormDataManage Open(Ui ui) => (FormDataManage)ui.Open("btnDataManage");

        static T Field<T>(FormDataManage page, string name) => (T)Ui.Field(page, name);

        static IEnumerable<TreeListNode> All(TreeListNodes nodes) => nodes.SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        static string[] Names(FormDataManage page) => All(Field<TreeList>(page, "functionTreeList").Nodes).Select(n => n.GetDisplayText("TreeName")).ToArray();

        // The read is over: the page is enabled again and the tree filled.
        static bool Read(Ui ui, FormDataManage page, string button)
        {
            ui.Click(page, button);
            return ui.WaitFor(() => page.Enabled && Field<TreeList>(page, "functionTreeList").Nodes.Count > 0, 30000);
        }

        // A user's double-click on the first node so named: its parent expanded, the mouse on its row.
        static void DoubleClick(FormDataManage page, string name)
        {
            TreeListNode node = All(Field<TreeList>(page, "functionTreeList").Nodes).First(n => n.GetDisplayText("TreeName") == name);
            if (node.ParentNode != null)
                node.ParentNode.Expanded = true;
            var bounds = ((TreeNode)Ui.Field(node, "treeNode")).Bounds;
            var view = (TreeView)Ui.Field(node.TreeList, "view");
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 5, bounds.Y + bounds.Height / 2, 0) });
            Ui.Pump(200);
        }

        // The points drawn, as "argument=value", of the series that have any.
        static string[] Points(FormDataManage page) =>
            Field<ChartControl>(page, "chartControl1").Series.Cast<Series>().SelectMany(s => s.Points.Cast<SeriesPoint>().Select(p => p.Argument + "=" + p.Values[0])).ToArray();

        static ViewType[] Views(FormDataManage page) =>
            Field<ChartControl>(page, "chartControl1").Series.Cast<Series>().Where(s => s.Points.Count > 0).Select(s => s.View is BarSeriesView ? ViewType.Bar : ViewType.Line).ToArray();

        [Fact]
        public void StoredResultsAreReadOverSerial()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                ui.Reply("AWAF02048", Page(2048, Pad(Record("0001", "56.3"), 256)));
                ui.Reply("AWAF02049", Page(2049, Pad(Record("0002", "61.7"), 256)));
                ui.Reply("AWAF02050", Page(2050, Erased(256)));
                FormDataManage page = Open(ui);
                Assert.True(Read(ui, page, "btnReadData"));
                // Nine bands with values make a 1/1 octave result.
                Assert.Equal(new[] { "测量结果", "0001", "总值", "1/1OCT分析", "0002", "总值", "1/1OCT分析" }, Names(page));
                // Each block was handled once: one request for each next block.
                Assert.Equal(new[] { "AWAF02048", "AWAF02049", "AWAF02050" }, ui.Commands());
                // The page lets the port go when it is left, so the next page can open it.
                ui.Open("btnDeviceManage");
                Assert.False(((SerialCommunicationService)Ui.Field(page, "SerialService")).IsOpen());
            }
        }

        [Fact]
        public void StoredResultsAreReadOverUsb()
        {
            using (var ui = new Ui("QUANOFEN2001"))
            {
                UsbResults(ui);
                FormDataManage page = Open(ui);
                Assert.True(Read(ui, page, "btnReadData"));
                Assert.Equal(new[] { "测量结果", "0001", "总值", "1/1OCT分析", "0002", "总值", "1/1OCT分析" }, Names(page));

                // The text export, saved over an earlier file, holds the two records alone.
                string txt = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
                File.WriteAllText(txt, "Name\tQUANOFEN2001\r\nRun@\t0009\r\n");
                Ui.Answer(txt);
                ui.Click(page, "btnOutputFile");
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("导出成功!")));
                string[] lines = File.ReadAllLines(txt, Encoding.Default);
                File.Delete(txt);
                Assert.Equal(new[] { "0001", "0002" }, lines.Where(l => l.StartsWith("Run@")).Select(l => l.Split('\t')[1]));
                Assert.Equal(2, lines.Count(l => l.StartsWith("-----")));
            }
        }

        [Fact]
        public void TheOperationLogIsReadIntoTheGrid()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                ui.Reply("AWAF01024", Page(1024, Pad("2024-03-05 09:58:12 Power on!2024-03-05 10:00:00 Run 0001 start!", 256)));
                ui.Reply("AWAF01025", Page(1025, Erased(256)));
                FormDataManage page = Open(ui);
                Assert.True(Read(ui, page, "btnOperation"));
                Assert.Equal(new[] { "仪器操作记录" }, Names(page));
                var grid = Field<GridView>(page, "gridView1");
                Assert.Equal(new[] { "2024-03-05 09:58:12 Power on", "2024-03-05 10:00:00 Run 0001 start" },
                    Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, "Content")));
                Assert.False(Field<SplitContainerControl>(page, "splitContainerControl1").Panel2Collapsed);
            }
        }

        [Fact]
        public void TheTimeCourseIsReadAndDrawn()
        {
            using (var ui = new Ui("QUANOFEN2001"))
            {
                // Block 4096: start, interval, fields and (at byte 250) the record count; block 4097:
                // the records, Int16 tenths after ":\r\n". Past them the host skips 64 KB at a time.
                byte[] header = Pad("Lp-t:2024-03-05 10:00:00 Interval=1s\tLAF,LAeq\tVBat:3.9V", 256);
                header[250] = 3;
                byte[] records = Encoding.ASCII.GetBytes(":\r\n").Concat(new short[] { 550, 561, 572, 583, 600, 615 }.SelectMany(BitConverter.GetBytes)).ToArray();
                ui.Reply(UsbRead(0x100000), UsbPage(header.Concat(records).Concat(Erased(768 - records.Length)).ToArray()), Usb);
                for (int address = 0x110000; address <= 0x380000; address += 0x10000)
                    ui.Reply(UsbRead(address), UsbPage(Erased(1024)), Usb);
                FormDataManage page = Open(ui);
                Assert.True(Read(ui, page, "btnTimeCourse"));
                Assert.Equal(new[] { "时间历程记录", "2024/03/05 10:00:00" }, Names(page));
                DoubleClick(page, "2024/03/05 10:00:00");
                Assert.Equal(new[] { "LAF", "LAeq" }, Field<CheckedComboBoxEdit>(page, "fmShowField").Properties.GetCheckedItems().ToString().Split(',').Select(f => f.Trim()));
                Assert.Equal(new[] { "10:00:00 000=55", "10:00:01 000=57.2", "10:00:02 000=60", "10:00:00 000=56.1", "10:00:01 000=58.3", "10:00:02 000=61.5" }, Points(page));
            }
        }

        [Fact]
        public void DoubleClickedNodesShowTheRunTextAndTheChartOfTheChosenTypeAndFields()
        {
            using (var ui = new Ui("QUANOFEN2001"))
            {
                UsbResults(ui);
                FormDataManage page = Open(ui);
                Assert.True(Read(ui, page, "btnReadData"));
                var text = Field<MemoEdit>(page, "fmContent");
                DoubleClick(page, "0001");
                Assert.True(text.Visible);
                Assert.Contains("LAeq,T(dB)\t56.3", text.Text);

                DoubleClick(page, "总值");
                Assert.False(text.Visible);
                Assert.Equal("总值：0001", Field<LabelControl>(page, "lblStatus").Text);
                Assert.Contains("Lpeak(dBZ)=90.1", Points(page));
                Assert.Contains("LAeqT=56.3", Points(page));

                DoubleClick(page, "1/1OCT分析");
                Assert.Equal(new[] { "31.5Hz=40.1", "63Hz=42", "125Hz=44.2", "250Hz=46.3", "500Hz=48.4", "1kHz=50.5", "2kHz=52.6", "4kHz=54.7", "8kHz=56.8" }, Points(page));
                Assert.Equal(new[] { ViewType.Bar }, Views(page));
                var type = Field<ComboBoxEdit>(page, "fmChartType");
                type.SelectedIndex = type.Properties.Items.IndexOf("折线图");
                Assert.Equal(new[] { ViewType.Line }, Views(page));
                // Unticking two bands in the drop-down (its value is set when it closes).
                var fields = Field<CheckedComboBoxEdit>(page, "fmShowField");
                fields.Properties.Items[0].CheckState = CheckState.Unchecked;
                fields.Properties.Items[1].CheckState = CheckState.Unchecked;
                fields.EditValue = fields.Properties.GetCheckedItems();
                Assert.Equal("125Hz=44.2", Points(page).First());
                Assert.Equal(7, Points(page).Length);

                // A double-click on the root changes nothing, and the selectors still redraw.
                DoubleClick(page, "测量结果");
                type.SelectedIndex = type.Properties.Items.IndexOf("柱状图");
                Assert.Equal(new[] { ViewType.Bar }, Views(page));
                Assert.Equal(7, Points(page).Length);
            }
        }

        [Fact]
        public void AfterAReadTimesOutTheNextReadHandlesEachBlockOnce()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                FormDataManage page = Open(ui);
                ui.Click(page, "btnOperation");
                Assert.True(ui.WaitFor(() => page.Enabled, 45000));
                Assert.Contains(ui.Messages, m => m.StartsWith("读取超时"));
                ui.Reply("AWAF02048", Page(2048, Pad(Record("0001", "56.3"), 256)));
                ui.Reply("AWAF02049", Page(2049, Pad(Record("0002", "61.7"), 256)));
                ui.Reply("AWAF02050", Page(2050, Erased(256)));
                Assert.True(Read(ui, page, "btnReadData"));
                Ui.Pump(500);
                Assert.Equal(new[] { "测量结果", "0001", "总值", "1/1OCT分析", "0002", "总值", "1/1OCT分析" }, Names(page));
                Assert.Equal(new[] { "AWAF01024", "AWAF02048", "AWAF02049", "AWAF02050" }, ui.Commands());
            }
        }
    }
}
