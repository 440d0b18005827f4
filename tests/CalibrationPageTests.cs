/*
 * Drives the calibration management page and the device information page through the Ui helper,
 * with each model's replies registered under the request names the pages send. Records lays text
 * records into an erased block, Frames cuts a payload into 64-byte frames, and Awau and Awaf wrap
 * blocks and pages in the serial envelopes. Record6256 and Record3401 supply multi-line record
 * texts, and Info the device information. Open waits for the information read the page makes at
 * load, OpenAndRead then clicks read and waits for the expected rows, and Export drives the save
 * dialog and opens the written workbook.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aspose.Cells;
using BriraZo;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The calibration page (校准管理) and the device information page, run as a user does against
    /// reply files made from the protocol the code expects.
    /// </summary>
    public class CalibrationPageTests
    {
        /// <summary>
        /// Code page 936 is the GBK encoding in which every record and information text is written,
        /// so each Chinese character takes two bytes.
        /// </summary>
        private static readonly Encoding Gbk = Encoding.GetEncoding(936);

        // 64-byte calibration records (text, CRLF, erased 0xFF bytes) filling a block of `size` bytes.
        private static byte[] Records(int size, params string[] lines)
        {
            var block = Enumerable.Repeat((byte)0xFF, size).ToArray();
            // Line i starts at byte i*64, so the second line starts at 64; a line longer than 64
            // bytes with its CRLF runs into the next slot, and more than size/64 lines make CopyTo
            // throw.
            for (int i = 0; i < lines.Length; i++)
                Gbk.GetBytes(lines[i] + "\r\n").CopyTo(block, i * 64);
            return block;
        }

        // A binary reply: ceil(length / 60) frames of a 4-byte header and 60 payload bytes.
        private static byte[] Frames(byte[] payload, int length = 1024)
        {
            // Integer ceiling of length/60: the default 1024 gives (1024+59)/60 = 18 frames, a
            // 1152-byte reply, and 0x800 gives 35 frames.
            int count = (length + 59) / 60;
            var reply = new byte[count * 64];
            for (int i = 0; i < count; i++)
            {
                // Each frame starts with 0x41 and its own index, and bytes 2 and 3 stay zero;
                // payload positions past the end are filled with 0xFF, so a short text reads like
                // erased flash behind it.
                reply[i * 64] = 0x41;
                reply[i * 64 + 1] = (byte)i;
                for (int k = 0; k < 60; k++)
                    reply[i * 64 + 4 + k] = i * 60 + k < payload.Length ? payload[i * 60 + k] : (byte)0xFF;
            }
            return reply;
        }

        // Serial AWAU reply for block 0x0800xx00: "<AWAU,A" and the address, the block, its end marker last.
        private static byte[] Awau(int block, params string[] lines)
        {
            // The four bytes after "<AWAU,A" are the block address, little-endian: block 0xD0
            // gives 00 D0 00 08, which is 0x0800D000.
            var head = Encoding.ASCII.GetBytes("<AWAU,A").Concat(new byte[] { 0, (byte)block, 0, 8 });
            // Only the first 1018 record bytes are sent, so with the 11-byte head and the 6-byte
            // end marker the reply is 1035 bytes; the bytes dropped lie in the last 64-byte slot.
            return head.Concat(Records(1024, lines).Take(1018)).Concat(Encoding.ASCII.GetBytes("<AWAU>")).ToArray();
        }

        /// <summary>
        /// Only the two hex digits of the block change, so block 0xD0 gives
        /// "415741554100D00008000400".
        /// </summary>
        private static string AwauName(int block) => "415741554100" + block.ToString("X2") + "0008000400";

        // Serial AWAF page: block number, a separator, 256 bytes, the package end.
        private static byte[] Awaf(int number, string text)
        {
            // A null text gives a fully erased 256-byte page; any other text is padded with zero
            // bytes and cut to exactly 256, so a longer text loses its end.
            var data = text == null ? Enumerable.Repeat((byte)0xFF, 256).ToArray() : Gbk.GetBytes(text).Concat(new byte[256]).Take(256).ToArray();
            // The page number is written with five digits, so page 768 becomes "AWAF00768", the
            // same form as the reply names the tests register.
            return Gbk.GetBytes("<Package><Data>AWAF" + number.ToString("D5") + ":").Concat(data).Concat(Gbk.GetBytes("</Data></Package>")).ToArray();
        }

        /// <summary>
        /// Each "name:value" line of this record becomes a grid column named by the text before the
        /// colon, trimmed, so "校准日期 :" fills the column "校准日期".
        /// </summary>
        private static string Record6256(string date, string sensitivity) =>
            "校准日期 :" + date + "\r\n环境条件:23C 50%RH\r\n传感器型号:QUANOFEN14423\r\n传感器串号:123456\r\n传感器灵敏度:Lx=" + sensitivity +
            "\r\n测量范围:30-130dB\r\n校准器频率:1000Hz\r\n振动校准幅值:10m/s^2\r\n声校准器声压级:94.0dB\r\n自由场修正量:-0.2dB\r\n";

        /// <summary>
        /// The 3401 grid moves the unit into the column name instead, so "传感器灵敏度(mV/m.s^-2)" holds
        /// the bare "10.02".
        /// </summary>
        private static string Record3401(string date, string sensitivity) =>
            "校准日期 :" + date + "\r\n校准幅值:10.00m/s^2\r\n校准器频率:159.2Hz\r\n传感器型号:QUANOFEN14400\r\n传感器串号:556677\r\n传感器灵敏度:Lx=" + sensitivity + "mV/m.s^-2\r\n";

        /// <summary>
        /// Three "name:value" lines; the exports check the model, the machine number and parts of
        /// the sensor value in their first row.
        /// </summary>
        private const string Info = "型号:QUANOFEN5688\r\n机号:18001\r\n传感器:S-230456\r\n";

        private static GridView Grid(Form page) => (GridView)Ui.Field(page, "gridView1");

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, so an absent value fails the
        /// comparison instead of throwing.
        /// </summary>
        private static string Cell(Form page, int row, string column) => Convert.ToString(Grid(page).GetRowCellValue(row, column));

        // Opens the page and waits for the device information read at load to be answered.
        private static Form Open(Ui ui)
        {
            var page = ui.Open("btnCalibrationManage");
            // The wait ends when the page's FirstReturn field turns false, which these tests take
            // as the load-time information read having been answered.
            Assert.True(ui.WaitFor(() => !(bool)Ui.Field(page, "FirstReturn")));
            return page;
        }

        /// <summary>
        /// Splitting on either line ending and dropping empty entries keeps a trailing CRLF from
        /// adding a line.
        /// </summary>
        private static string[] Lines(Form page) =>
            ((Control)Ui.Field(page, "fmContent")).Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

        private static Form OpenAndRead(Ui ui, int rows, int milliseconds = 15000)
        {
            var page = Open(ui);
            ui.Click(page, "btnRead");
            // Both conditions are needed: the row count can reach its target while the read is
            // still running, and the read button is enabled again only after it ends.
            Assert.True(ui.WaitFor(() => Grid(page).RowCount == rows && ((Button)Ui.Field(page, "btnRead")).Enabled, milliseconds));
            return page;
        }

        // Fills the program's save dialog (Mono's FileDialog) with the path and accepts it.
        private static Cells Export(Ui ui, Form page)
        {
            // The workbook is written among the reply files; the path handed to Ui.Answer is what
            // the save dialog opened by the next click receives.
            string file = Path.Combine(ui.Replies, "calibration.xls");
            Ui.Answer(file);
            ui.Click(page, "btnExport");
            Assert.Contains("导出成功!", ui.Messages);
            // The read succeeds only if the sheet is named "校准记录".
            return new Workbook(file).Worksheets["校准记录"].Cells;
        }

        [Fact]
        public void Serial2001ReadsTheAwauBlocksAndExportsThemUnderTheDeviceInfo()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                // The information reply is the Info text between "<AWAG>" and "</Data>".
                ui.Reply("AWAG", "<AWAG>" + Info + "</Data>");
                // Four blocks, 0xD0 to 0xDC in steps of 4, with records only in the first and
                // last, so the two empty blocks add no rows.
                ui.Reply(AwauName(0xD0), Awau(0xD0, "2023-05-01 10:00:00 Lx=93.8dB Cal=94.0dB"));
                ui.Reply(AwauName(0xD4), Awau(0xD4));
                ui.Reply(AwauName(0xD8), Awau(0xD8));
                ui.Reply(AwauName(0xDC), Awau(0xDC, "2023-06-02 11:30:00 Lx=94.1dB Cal=94.0dB"));
                var page = OpenAndRead(ui, 2);
                // Rows follow block order, so row 0 is the 0xD0 record and row 1 the 0xDC one; on
                // this model Lx is shown as a bare number, "94.1".
                Assert.Equal("2023-05-01 10:00:00", Cell(page, 0, "Time"));
                Assert.Equal("94.1", Cell(page, 1, "Lx"));

                // A file that another program holds open is reported, not thrown.
                string file = Path.Combine(ui.Replies, "calibration.xls");
                // FileShare.None keeps the file locked for the whole click; the failure must be
                // the last message shown.
                using (new FileStream(file, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    Ui.Answer(file);
                    ui.Click(page, "btnExport");
                }
                Assert.Equal("导出文件时出现错误，请尝试重新导出！", ui.Messages.Last());

                // The same path is written again once the lock is released.
                Cells cells = Export(ui, page);
                // The first row carries the device information: the model in column 1, the machine
                // number in column 3, and in column 5 the part of "S-230456" before the dash.
                Assert.Equal("QUANOFEN5688", cells[0, 1].Value);
                Assert.Equal("18001", cells[0, 3].Value);
                Assert.Equal("S", cells[0, 5].Value);
                // Row 2 is the header, which carries the unit as "Lx (dB)"; records start at row
                // 3, with Lx stored as a number, so row 4 is the second record.
                Assert.Equal("Lx (dB)", cells[2, 1].Value);
                Assert.Equal("2023-06-02 11:30:00", cells[4, 0].Value);
                Assert.Equal(93.8, Convert.ToDouble(cells[3, 1].Value));
            }
        }

        [Fact]
        public void Usb3002ReadsEightBlocksWithEachUnitAndExportsTheUsbDeviceInfo()
        {
            using (var ui = new Ui("QUANOFEN3002"))
            {
                // The USB device id passed with every reply of this test.
                const string usb = "C253_1302";
                // The request name holds the address bytes 00 80 00 08, that is 0x08008000, and
                // the length bytes 00 04 00, that is 0x400.
                ui.Reply("4100800008000400", Frames(Gbk.GetBytes(Info)), usb);
                // Eight blocks, 0xD0, 0xD4 … 0xEC, all erased at first.
                for (int block = 0xD0; block <= 0xEC; block += 4)
                    ui.Reply("4100" + block.ToString("X2") + "0008000400", Frames(Records(1024)), usb);
                // Blocks 0xD0 and 0xEC are registered again with records, and the three expected
                // rows show that these later replies are the ones served.
                ui.Reply("4100D00008000400", Frames(Records(1024, "2023-05-01 10:00:00 Lx=93.8dB Cal=94.0dB", "2023-05-02 11:30:00 Lx=1.23pC Cal=9.81m/s^2")), usb);
                ui.Reply("4100EC0008000400", Frames(Records(1024, "2023-05-03 09:15:00 Lx=12.5mV Cal=9.81m/s^2")), usb);
                var page = OpenAndRead(ui, 3);
                // On this model the unit from the record is shown after two spaces in parentheses:
                // "Cal=9.81m/s^2" becomes "9.81  (m/s^2)", and "mV" is shown as "(mv)".
                Assert.Equal("93.8  (dB)", Cell(page, 0, "Lx"));
                Assert.Equal("1.23  (pC)", Cell(page, 1, "Lx"));
                Assert.Equal("9.81  (m/s^2)", Cell(page, 1, "Cal"));
                Assert.Equal("12.5  (mv)", Cell(page, 2, "Lx"));

                Cells cells = Export(ui, page);
                Assert.Equal("QUANOFEN5688", cells[0, 1].Value);
                // Column 7 holds the part of "S-230456" after the dash.
                Assert.Equal("230456", cells[0, 7].Value);
            }
        }

        [Fact]
        public void AReadAfterAFailedConnectAtLoadTakesTheFirstReplyAsData()
        {
            // No link is named, and the expected failure message is the USB one.
            using (var ui = new Ui("QUANOFEN2001"))
            {
                // No device at load: the information read fails. It is plugged in before the read.
                var page = ui.Open("btnCalibrationManage");
                // The page is not waited on through FirstReturn here, because the load read fails
                // instead of being answered.
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("USB通信连接失败"), 5000));
                // The replies are registered only after the failure: 0xD0 has one record and 0xD4
                // to 0xDC are empty, so exactly one row must appear, and it must be the 0xD0
                // record rather than being taken as device information.
                ui.Reply("4100D00008000400", Frames(Records(1024, "2023-05-01 10:00:00 Lx=93.8dB Cal=94.0dB")), "C253_1302");
                for (int block = 0xD4; block <= 0xDC; block += 4)
                    ui.Reply("4100" + block.ToString("X2") + "0008000400", Frames(Records(1024)), "C253_1302");
                ui.Click(page, "btnRead");
                Assert.True(ui.WaitFor(() => Grid(page).RowCount == 1 && ((Button)Ui.Field(page, "btnRead")).Enabled));
                Assert.Equal("93.8", Cell(page, 0, "Lx"));
            }
        }

        [Fact]
        public void Serial3301ReadsTwoBinaryBlocksOfLevelAndAxisRecords()
        {
            using (var ui = new Ui("QUANOFEN3301", "串口通信"))
            {
                // The 3301 reads 0x800-byte blocks: "4100D00308000800" asks for address 0x0803D000
                // with length 0x000800, and Frames is given 0x800 so it sends 35 frames.
                ui.Reply("4100D00308000800", Frames(Gbk.GetBytes(Info), 0x800));
                // Level records (Lx, Cal) and axis records (X, Y, Z, Cal) share a block and become
                // rows of the same grid.
                ui.Reply("4100E80308000800", Frames(Records(2048, "2023-05-01 10:00:00 Lx=94.0dB Cal=94.1dB", "2023-05-02 10:00:00 X=1.00 Y=1.01 Z=0.99 Cal=9.81"), 0x800));
                ui.Reply("4100F00308000800", Frames(Records(2048, "2023-07-01 08:00:00 X=0.98 Y=1.00 Z=1.02 Cal=9.80"), 0x800));
                var page = OpenAndRead(ui, 3);
                Assert.Equal("94.0  (dB)", Cell(page, 0, "Lx"));
                // The Y cell is trimmed before comparing, so padding around the axis value passes.
                Assert.Equal("1.01", Cell(page, 1, "Y").Trim());
                Assert.Equal("9.80", Cell(page, 2, "Cal"));
            }
        }

        [Fact]
        public void Serial6256ReadsAwafPagesJumpingOverEmptyRangesAndAgainWithoutDoubling()
        {
            using (var ui = new Ui("QUANOFEN6256", "串口通信"))
            {
                ui.Reply("AWAG", "<AWAG>" + Info + "</Data>");
                // Replies exist only for pages 768, 769, 1024, 1280 and 1281, so the read must go
                // from the empty page 769 straight to 1024, and from the empty 1024 to 1280,
                // without asking for the pages between.
                ui.Reply("AWAF00768", Awaf(768, Record6256("2023-05-01 10:00:00", "50.0mV/Pa")));
                ui.Reply("AWAF00769", Awaf(769, null));
                ui.Reply("AWAF01024", Awaf(1024, null));
                ui.Reply("AWAF01280", Awaf(1280, Record6256("2023-06-02 09:30:00", "49.8mV/Pa")));
                ui.Reply("AWAF01281", Awaf(1281, null));
                var page = OpenAndRead(ui, 2);
                // Row 0 holds the later record from page 1280, and row 1 the one from page 768.
                Assert.Equal("2023-06-02 09:30:00", Cell(page, 0, "校准日期"));
                Assert.Equal("50.0mV/Pa", Cell(page, 1, "传感器灵敏度"));
                Assert.Equal("-0.2dB", Cell(page, 1, "自由场修正量"));

                // A second read of the same pages must replace the rows, leaving two rather than
                // four.
                ui.Click(page, "btnRead");
                Assert.True(ui.WaitFor(() => ((Button)Ui.Field(page, "btnRead")).Enabled));
                Assert.Equal(2, Grid(page).RowCount);
            }
        }

        [Fact]
        public void Usb3401ReadsThePagesOfErasedFlash()
        {
            using (var ui = new Ui("QUANOFEN3401"))
            {
                const string usb = "0483_5750";
                // This model's information request starts with 0x47 and its page requests with
                // 0x46, unlike the 0x41 reads of the other models.
                ui.Reply("4700000000000400", Frames(Gbk.GetBytes(Info)), usb);
                // 128 pages of 0x400 bytes from 0x40000 up to 0x60000; the address is sent
                // little-endian, so 0x41400 appears as "00140400", and only 0x40000 and 0x41400
                // hold records.
                for (int address = 0x40000; address < 0x60000; address += 0x400)
                {
                    string text = address == 0x40000 ? Record3401("2023-05-01 10:00:00", "10.02") : address == 0x41400 ? Record3401("2023-08-09 14:00:00", "9.98") : "";
                    ui.Reply("46" + BitConverter.ToString(BitConverter.GetBytes(address)).Replace("-", "") + "000400", Frames(Gbk.GetBytes(text)), usb);
                }
                // 128 requests take longer than the default 15 s, so the wait is raised to 40 s.
                var page = OpenAndRead(ui, 2, 40000);
                // The later record comes first, as on the 6256.
                Assert.Equal("2023-08-09 14:00:00", Cell(page, 0, "校准日期"));
                Assert.Equal("10.02", Cell(page, 1, "传感器灵敏度(mV/m.s^-2)"));
                Assert.Equal("159.2", Cell(page, 1, "校准器频率(Hz)"));
            }
        }

        [Fact]
        public void AReadWithoutReplyTimesOutAfterThirtySeconds()
        {
            using (var ui = new Ui("QUANOFEN3401", "串口通信"))
            {
                // Only the information reply is registered, so the read is never answered.
                ui.Reply("AWAG", "<AWAG>" + Info + "</Data>");
                var page = Open(ui);
                ui.Click(page, "btnRead");
                // No message may appear in the first 20 s, but one must appear in the next 20 s,
                // which puts the timeout between 20 and 40 s.
                Assert.False(ui.WaitFor(() => ui.Messages.Count > 0, 20000));
                Assert.True(ui.WaitFor(() => ui.Messages.Count > 0, 20000));
                Assert.StartsWith("读取超时", ui.Messages[0]);
                // The read button is enabled again after the timeout.
                Assert.True(((Button)Ui.Field(page, "btnRead")).Enabled);
            }
        }

        [Fact]
        public void AFailedSerialOpenIsReportedAndDoesNotEndTheProgram()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                // The port setting names a device that does not exist, and Save stores it so the
                // page opened next uses it.
                BriraZo.Properties.Settings.Default.SerialPort = "/dev/ttyS9999";
                BriraZo.Properties.Settings.Default.Save();
                ui.Open("btnDeviceInfo");
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("串口连接失败"), 5000));
                // The failed port's finalizer runs without ending the process.
                GC.Collect();
                // Collecting now makes the failed port's finalizer run inside this test, and Pump
                // keeps the message loop running for 500 ms while anything it raises would
                // surface.
                GC.WaitForPendingFinalizers();
                Ui.Pump(500);
            }
        }

        [Fact]
        public void DeviceInfoPageShowsTheInformationOverSerialAndUsb()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                ui.Reply("AWAG", "<AWAG>" + Info + "</Data>");
                // Over serial the sensor serial number comes from a separate AWAJ request and is
                // appended as a fourth line.
                ui.Reply("AWAJ", "<AWAJ>传感器串号:S-230456\r\n</Data>");
                var page = ui.Open("btnDeviceInfo");
                // Waiting for exactly four lines lets both replies arrive before the text is
                // compared.
                Assert.True(ui.WaitFor(() => Lines(page).Length == 4));
                Assert.Equal(new[] { "型号:QUANOFEN5688", "机号:18001", "传感器:S-230456", "传感器串号:S-230456" }, Lines(page));
            }
            using (var ui = new Ui("QUANOFEN3001"))
            {
                // 敏 spans the first two reports (payload bytes 59 and 60).
                ui.Reply("4100800008000400", Frames(Gbk.GetBytes(Info + "供电:5V\r\n灵敏度:9.87mV/(m/s^2)")), "C253_1302");
                var page = ui.Open("btnDeviceInfo");
                Assert.True(ui.WaitFor(() => Lines(page).Length > 0));
                Assert.Equal(new[] { "型号:QUANOFEN5688", "机号:18001", "传感器:S-230456", "供电:5V", "灵敏度:9.87mV/(m/s^2)" }, Lines(page));
            }
        }
    }
}
