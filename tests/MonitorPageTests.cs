/*
 * Tests the monitor page over serial and USB links. The serial models answer text packages with a
 * name section and a data section, such as Awa1. The USB models and the 3301 first answer a load
 * table of Entry records, then the binary blocks those entries point to, framed by Frames and
 * named by Read. Grid, Chart, Cell and Status read the page's controls by reflection. Each test
 * starts a poll with a button, waits for grid rows, checks cells, captions, the chart, the status
 * text or an exported workbook, and usually stops the poll.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Aspose.Cells;
using BriraZo.Model;
using BriraZo.Properties;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests
{
    // The monitor page (FormMonitor) as FormMain opens it, against the serial and USB instrument
    // stand-ins: the load handshake, the polls at 1 s, 0.5 s and a custom interval, stop, the
    // mode/channel/field/chart options, the .xls export and the watchdog.
    public class MonitorPageTests
    {
        /// <summary>
        /// After "&lt;AWAB&gt;", a "[name]" section with three field names and a "[data]" section
        /// with a time and one value per name; the value list ends with a comma.
        /// </summary>
        const string Awa1 = "<Package><AWAB>[name];LZFp,LCFp,LAFp<AWAB>[data];12:00:00;71.2,68.5,65.4,<AWAB></Package>";

        static GridView Grid(Form page) => (GridView)Ui.Field(page, "gridView1");
        static ChartControl Chart(Form page) => (ChartControl)Ui.Field(page, "chartControl1");
        static string Cell(Form page, int row, string field) => Convert.ToString(Grid(page).GetRowCellValue(row, field));
        static string Status(Form page) => ((Control)Ui.Field(page, "lblStatus")).Text;
        /// <summary>
        /// Takes the first value of each point, giving one number per point.
        /// </summary>
        static double[] Values(Series series) => series.Points.Select(p => p.Values[0]).ToArray();

        // An AWA1 reply of 30 fields, L1..L30, more than the grid's panel shows side by side.
        static void ReplyThirtyFields(Ui ui)
        {
            // Thirty names, "L1" to "L30", with the values "1.5" to "30.5".
            string names = string.Join(",", Enumerable.Range(1, 30).Select(i => "L" + i));
            string values = string.Join(",", Enumerable.Range(1, 30).Select(i => i + ".5"));
            ui.Reply("AWA1", "<Package><AWAB>[name];" + names + "<AWAB>[data];12:00:00;" + values + ",<AWAB></Package>");
        }

        // Drags the page's grid's horizontal scroll bar to the far right, as a user would.
        static DataGridView ScrollToTheFarRight(Form page)
        {
            // The page's gridControl1 holds a DataGridView in its Grid field, and that grid's
            // horizontal scroll bar is the one driven.
            var grid = (DataGridView)Ui.Field(Ui.Field(page, "gridControl1"), "Grid");
            var bar = grid.Controls.OfType<HScrollBar>().First();
            // OnScroll is protected, so it is invoked by reflection; a ThumbPosition event at
            // Maximum − LargeChange acts like dragging the thumb to the right end.
            typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Maximum - bar.LargeChange) });
            return grid;
        }

        // Little-endian floats at the given float indexes of a zeroed block of `size` bytes.
        static byte[] Floats(int size, params (int index, float value)[] values)
        {
            // Floats not listed stay 0; float i starts at byte i*4, so index 203 starts at byte
            // 812, and an index past size/4 throws.
            var block = new byte[size];
            foreach (var (index, value) in values)
                BitConverter.GetBytes(value).CopyTo(block, index * 4);
            return block;
        }

        // A binary reply: 64-byte frames of 4 header bytes and 60 payload bytes.
        static byte[] Frames(byte[] payload, int count)
        {
            // The tests pass ceil(requested length / 60) as count, such as 9 for the 0x200 load
            // request and 18 for 0x400; header bytes and unused payload bytes stay zero, unlike
            // the calibration tests' frames.
            var reply = new byte[count * 64];
            // The loop copies one 60-byte slice per frame until the payload ends, so a count too
            // small for the payload makes BlockCopy throw.
            for (int i = 0; i * 60 < payload.Length; i++)
                Buffer.BlockCopy(payload, i * 60, reply, i * 64 + 4, Math.Min(60, payload.Length - i * 60));
            return reply;
        }

        // A load-table entry: 4-byte name, then the read address (LE32) and length (LE24) that the
        // page copies into bytes 2-8 of its 0x41 read command.
        static byte[] Entry(string name, int address, int length) =>
            Encoding.ASCII.GetBytes(name).Concat(BitConverter.GetBytes(address)).Concat(BitConverter.GetBytes(length).Take(3)).ToArray();

        // The reply file name of the 0x41 read of that entry.
        static string Read(int address, int length) =>
            "41" + BitConverter.ToString(Entry("    ", address, length), 4).Replace("-", "");

        [Fact]
        public void OneSecondPollShowsEachAwa1ReplyUntilStopped()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                // A static reply, so every poll gets the same row.
                ui.Reply("AWA1", Awa1);
                Form page = ui.Open("btnMonitor");
                // btnSecond starts the 1 s poll, and the status text changes at once.
                ui.Click(page, "btnSecond");
                Assert.Equal("当前状态：瞬时监测", Status(page));
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 2, 5000));
                // Captions add " (dB)" to the field name.
                Assert.Equal("LCFp (dB)", Grid(page).Columns["LCFp"].Caption);
                Assert.Equal("68.5", Cell(page, 1, "LCFp"));
                // The first series holds one point per field of the latest row.
                Assert.Equal(new[] { 71.2, 68.5, 65.4 }, Values(Chart(page).Series[0]));
                ui.Click(page, "btnStop");
                // Pumping 500 ms lets a reply already under way finish before rows are counted; 2
                // s more with no new row shows that the poll has stopped.
                Ui.Pump(500);
                int rows = Grid(page).RowCount;
                Ui.Pump(2000);
                Assert.Equal(rows, Grid(page).RowCount);
                Assert.Equal("当前状态：停止监测", Status(page));
                // The replies handled are not kept, so a long session does not pile them up.
                Assert.Empty(((BriraZo.Service.DeviceService)Ui.Field(page, "DeviceService")).listByte);
            }
        }

        [Fact]
        public void HalfSecondPollShowsTheAwa0ReplyOf6256()
        {
            // Vibration mode is set in the settings before the page is made.
            Settings.Default.ModelType = "振动模式";
            using (var ui = new Ui("QUANOFEN6256", "串口通信"))
            {
                // Names and values come in ';'-separated groups that line up: five values, the
                // two-value "VLwh,awh" group, then three more.
                ui.Reply("AWA0", "<Package><AWAA>[name];VLa_e1,VLwk_e1,VLwm_e1,VLwz_e1,VLwx_e1;VLwh,awh;apeak,arms,aP-P</Data>"
                    + "<AWAA>[data];12:00:00;90.1,91.2,92.3,93.4,94.5;95.6,1.2;0.1,0.2,0.3<AWAA></Data></Package>");
                Form page = ui.Open("btnMonitor");
                ui.Click(page, "btnHalfSecond");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 3, 5000));
                // Values are shown with three decimals, and these columns are named with "(dB)"
                // appended without a space.
                Assert.Equal("91.200", Cell(page, 0, "VLwk_e1(dB)"));
                Assert.Equal("95.600", Cell(page, 2, "VLwh(dB)"));
                // In the default mode the last group's names get no columns.
                Assert.False(Grid(page).Columns.Any(c => c.FieldName == "arms(m/s^2)"));
                // The Time column carries hundredths of a second, so the gap between rows can be
                // measured.
                Func<int, DateTime> time = row => DateTime.ParseExact(Cell(page, row, "Time"), "MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture);
                // Two successive rows must lie 300 to 800 ms apart, around the 0.5 s poll.
                Assert.InRange((time(2) - time(1)).TotalMilliseconds, 300, 800);
                // The a/v/d mode: the names after the two-value "VLwh,awh" group keep their values.
                ui.Click(page, "btnStop");
                ((ComboBoxEdit)Ui.Field(page, "fmModel")).SelectedIndex = 1;
                ui.Click(page, "btnHalfSecond");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 1, 5000));
                // After the mode change the last group's arms value, "0.2", is shown as "0.200".
                Assert.Equal("0.200", Cell(page, 0, "arms(m/s^2)"));
            }
        }

        [Fact]
        public void CustomIntervalIsAskedForAndRefusedUnder500ms()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                ui.Reply("AWA1", Awa1);
                Form page = ui.Open("btnMonitor");
                // The 300 handed to Ui.Answer is the interval typed into the prompt that the click
                // opens; below 500 it is refused and no poll starts.
                Ui.Answer("300");
                ui.Click(page, "btnCustom");
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("操作失败：间隔时间不能低于500毫秒，请输入正确的间隔时间！"), 5000));
                Assert.Equal(0, Grid(page).RowCount);
                Ui.Answer("700");
                ui.Click(page, "btnCustom");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 2, 5000));
                // The accepted interval is shown in the status text.
                Assert.Equal("当前状态:自定义间隔监测 监测间隔:700毫秒", Status(page));
                Assert.Equal("65.4", Cell(page, 1, "LAFp"));
            }
        }

        [Fact]
        public void ModeChangeWhileTheGridIsScrolledSidewaysDrawsTheNewModesRows()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                // Mode index 1 polls AWA2, whose single LZeq field replaces the thirty columns.
                ReplyThirtyFields(ui);
                ui.Reply("AWA2", "<Package><AWAB>[name];LZeq<AWAB>[data];12:00:01;61.5,<AWAB></Package>");
                Form page = ui.Open("btnMonitor");
                ui.Click(page, "btnSecond");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 1, 5000));
                ui.Click(page, "btnStop");
                Ui.Pump(500);
                // The grid's panel opened, and its scroll bar dragged to the far right.
                ((SplitContainerControl)Ui.Field(page, "splitContainerControl1")).Collapsed = false;
                Ui.Pump(300);
                DataGridView grid = ScrollToTheFarRight(page);
                Ui.Pump(300);
                // The drag must really have moved the grid sideways.
                Assert.NotEqual(0, grid.HorizontalScrollingOffset);
                ((ComboBoxEdit)Ui.Field(page, "fmModel")).SelectedIndex = 1;
                ui.Click(page, "btnSecond");
                // Row 0 must come from the AWA2 reply of the new mode.
                Assert.True(ui.WaitFor(() => Cell(page, 0, "LZeq") == "61.5", 5000));
                // Painting into a bitmap runs the grid's drawing at the kept scroll offset; the
                // check after it is that no message containing "异常" was shown.
                using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                Ui.Pump(300);
                Assert.DoesNotContain(ui.Messages, m => m.Contains("异常"));
            }
        }

        [Fact]
        public void RowsArrivingWhileMonitoringKeepTheGridsSidewaysScrollAndFocus()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                ReplyThirtyFields(ui);
                Form page = ui.Open("btnMonitor");
                ((SplitContainerControl)Ui.Field(page, "splitContainerControl1")).Collapsed = false;
                ui.Click(page, "btnSecond");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 2, 5000));
                DataGridView grid = ScrollToTheFarRight(page);
                Ui.Pump(100);
                // Row count and focus are taken after the drag, to compare once a new row has
                // arrived.
                int rows = Grid(page).RowCount, focused = Grid(page).FocusedRowHandle;
                Assert.NotEqual(0, grid.HorizontalScrollingOffset);
                Assert.True(ui.WaitFor(() => Grid(page).RowCount > rows, 5000));
                Ui.Pump(300);
                Assert.NotEqual(0, grid.HorizontalScrollingOffset);
                // The inner DataGridView and the GridView must agree on the row count.
                Assert.Equal(Grid(page).RowCount, grid.RowCount);
                Assert.Equal(focused, Grid(page).FocusedRowHandle);
                ui.Click(page, "btnStop");
            }
        }

        [Fact]
        public void WatchdogReportsATimeoutWhenTheInstrumentIsSilent()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                // No AWA1 reply is registered, so no poll is ever answered.
                Form page = ui.Open("btnMonitor");
                Ui.Answer("500");
                ui.Click(page, "btnCustom");
                // The timeout must be reported within 12 s, and no row is added.
                Assert.True(ui.WaitFor(() => ui.Messages.Any(m => m.StartsWith("读取超时：长时间没有接收到信息")), 12000));
                Assert.Equal(0, Grid(page).RowCount);
            }
        }

        [Fact]
        public void ExportWritesTheMonitoredRowsToXls()
        {
            // A fresh file name under the temp folder keeps runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "monitor-" + Guid.NewGuid().ToString("N") + ".xls");
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                ui.Reply("AWA1", Awa1);
                Form page = ui.Open("btnMonitor");
                ui.Click(page, "btnSecond");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 1, 5000));
                ui.Click(page, "btnStop");
                Ui.Answer(file);
                ui.Click(page, "btnExport");
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("导出成功!"), 5000));
                // Row 0 is the header and data start at row 1; column 3 is LAFp, the third field.
                Cells cells = new Workbook(file).Worksheets[0].Cells;
                Assert.Equal("实时监测", new Workbook(file).Worksheets[0].Name);
                Assert.Equal("LZFp (dB)", cells[0, 1].Value);
                Assert.Equal(Cell(page, 0, "Time"), cells[1, 0].Value);
                Assert.Equal(65.4, Convert.ToDouble(cells[1, 3].Value));
                // A file that another program holds open is reported, not thrown.
                using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    Ui.Answer(file);
                    ui.Click(page, "btnExport");
                }
                Assert.Equal("导出文件时出现错误，请尝试重新导出！", ui.Messages.Last());
            }
            // The file is deleted only after the using block has closed the page.
            File.Delete(file);
        }

        [Fact]
        public void Serial3301LoadHandshakeThenModeChannelFieldsAndChartType()
        {
            using (var ui = new Ui("QUANOFEN3301", "串口通信"))
            {
                // The load reply names the "Lp" block; the poll reads it: Result_Linst, whose
                // vibration blocks X, Y, Z, T (47 floats each) follow 203 floats of sound values.
                ui.Reply("3F00000000000200", Frames(Entry("Lp  ", 0x1000, 0x61C), 9));
                // Read(0x1000, 0x61C) names the request "41001000001C0600", the address in four
                // little-endian bytes and the length in three; the 27 frames cover the 1564 bytes.
                ui.Reply(Read(0x1000, 0x61C), Frames(Floats(0x61C, (0, 80.1f), (203, 9f), (250, 1.25f), (251, 0.5f), (261, 120.5f)), 27));
                Form page = ui.Open("btnMonitor");
                var channel = (ComboBoxEdit)Ui.Field(page, "fmPassWay");
                // The channel combo stays hidden until mode index 1 is picked.
                Assert.False(channel.Visible);
                ((ComboBoxEdit)Ui.Field(page, "fmModel")).SelectedIndex = 1;
                Assert.True(channel.Visible);
                channel.SelectedIndex = 1;
                ui.Click(page, "btnSecond");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 1, 5000));
                // Vibration values are shown with four decimals under "(m/s²)" captions.
                Assert.Equal("1.2500", Cell(page, 0, "a_peak(m/s²)"));
                Assert.Equal("120.5000", Cell(page, 0, "Vla(dB)"));
                ((CheckedComboBoxEdit)Ui.Field(page, "fmShowField")).EditValue = "a_peak(m/s²), Vla(dB)";
                // Choosing two fields limits the first series to their values, in the order
                // chosen.
                Assert.Equal(new[] { 1.25, 120.5 }, Values(Chart(page).Series[0]));
                ((ComboBoxEdit)Ui.Field(page, "fmChartType")).SelectedIndex = 1;
                // Chart type 1 gives one series per field, named by the field, and such a series
                // may be absent until the next row arrives, hence the "?.".
                Assert.True(ui.WaitFor(() => Chart(page).Series["Vla(dB)"]?.Points.Count >= 1, 5000));
                Assert.Equal(120.5, Values(Chart(page).Series["Vla(dB)"])[0]);
                // A field that was not chosen keeps a series with no points.
                Assert.Empty(Chart(page).Series["a_rms(m/s²)"].Points);
            }
        }

        [Fact]
        public void Usb2001LoadTableOctHandshakeThenPolls()
        {
            using (var ui = new Ui("QUANOFEN2001"))
            {
                const string device = "C253_1302";
                // Load table: "Lp" poll block (SLinst_TypeDef), measure settings, OCT name list.
                byte[] table = Entry("Lp  ", 0x2000, 772).Concat(new byte[1]).Concat(Entry("Meas", 0x3000, 304))
                    .Concat(new byte[1]).Concat(Entry("OCTI", 0x4000, 120)).ToArray();
                // Each 11-byte entry is followed by one zero byte here, a 12-byte stride, and the
                // table fills 18 frames for the 0x400-byte load request.
                ui.Reply("3F00000000000400", Frames(table, 18), device);
                // The OCTI block holds 30 little-endian addresses, all 0x5000, and the name at
                // 0x5000 is read with length 8.
                ui.Reply(Read(0x4000, 120), Frames(Enumerable.Repeat(BitConverter.GetBytes(0x5000), 30).SelectMany(b => b).ToArray(), 2), device);
                ui.Reply(Read(0x5000, 8), Frames(Encoding.ASCII.GetBytes("16kHz"), 1), device);
                // 360 zero bytes fill all six frames' payload, though only 304 are asked for; the
                // byte at octswitch's offset in Measure_TypeDef is set to 0x80.
                byte[] measure = new byte[360];
                measure[(int)Marshal.OffsetOf(typeof(Measure_TypeDef), "octswitch")] = 0x80;
                ui.Reply(Read(0x3000, 304), Frames(measure, 6), device);
                // OCT_Leqt (from float 163) with a negative 14th value: the 1/1-octave layout.
                ui.Reply(Read(0x2000, 772), Frames(Floats(772, (6, 65.4f), (163, 50.5f), (164, 48.2f), (176, -1f)), 13), device);
                Form page = ui.Open("btnMonitor");
                ui.Click(page, "btnSecond");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 1, 5000));
                // Float 6 of the poll block is shown as LAFp.
                Assert.Equal("65.4", Cell(page, 0, "LAFp"));
                // The "16kHz" column shows float 163 and the "8kHz" column shows float 164.
                Assert.Equal("50.5", Cell(page, 0, "16kHz"));
                Assert.Equal("48.2", Cell(page, 0, "8kHz"));
                Assert.Equal("16kHz (dB)", Grid(page).Columns["16kHz"].Caption);
            }
        }

        [Fact]
        public void Usb6256LoadTableThenTheFourReadChain()
        {
            Settings.Default.ModelType = "振动模式";
            using (var ui = new Ui("QUANOFEN6256"))
            {
                const string device = "0483_5750";
                // Four entries with no zero byte between them, unlike the 2001 table.
                byte[] table = Entry("L13i", 0x10000, 2584).Concat(Entry("A13i", 0x20000, 1400))
                    .Concat(Entry("are1", 0x30000, 540)).Concat(Entry("VmLp", 0x40000, 36)).ToArray();
                ui.Reply("3F00000000000400", Frames(table, 18), device);
                // The first, second and fourth blocks are all zeros; only the third carries
                // values.
                ui.Reply(Read(0x10000, 2584), Frames(new byte[0], 44), device);
                ui.Reply(Read(0x20000, 1400), Frames(new byte[0], 24), device);
                // VIBall_result: vlb_exp1 from float 36.
                ui.Reply(Read(0x30000, 540), Frames(Floats(540, (44, 101.5f), (39, 102.5f), (42, 99.5f)), 9), device);
                ui.Reply(Read(0x40000, 36), Frames(new byte[0], 1), device);
                Form page = ui.Open("btnMonitor");
                ui.Click(page, "btnSecond");
                // Row 1 is checked, and values are shown as read, with one decimal.
                Assert.True(ui.WaitFor(() => Grid(page).RowCount >= 2, 5000));
                Assert.Equal("101.5", Cell(page, 1, "VLa_e1(dB)"));
                Assert.Equal("102.5", Cell(page, 1, "VLwk_e1(dB)"));
                Assert.Equal("99.5", Cell(page, 1, "VLwh(dB)"));
            }
        }
    }
}
