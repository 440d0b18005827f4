/*
 * UI tests that drive the point-name page and the screen-mirror page through a `Ui` harness: they
 * set canned replies, click buttons, wait for the grid, messages or picture to change, and then
 * check the commands or USB reports that were sent. Each fact builds its replies from the byte
 * helpers at the top. `Slots` lays out 16-byte GBK name slots, `Frames` cuts a payload into
 * 64-byte frames, and `Screen` draws a test pattern. `UsbReports` redirects the console while an
 * action runs, so the USB traffic can be read back as text lines.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The point names page (测点管理) and the screen mirror page (同步显示), run as a user does
    /// against reply files made from the protocol the code expects.
    /// </summary>
    public class PointAndMirrorPageTests
    {
        /// <summary>
        /// Code page 936 encodes the names, so a Chinese character takes two bytes in a slot.
        /// </summary>
        private static readonly Encoding Gbk = Encoding.GetEncoding(936);
        private const string Usb = "C253_1302";
        private static readonly string[] Keys = { "btnReset", "btnBack", "btnConfig", "btnUp", "btnLeft", "btnRight", "btnDown" };

        /// <summary>
        /// Joins byte arrays and ASCII strings in order. Any other part type fails the cast, so
        /// non-ASCII text must go through `Slots` instead.
        /// </summary>
        private static byte[] Cat(params object[] parts) =>
            parts.SelectMany(p => p as byte[] ?? Encoding.ASCII.GetBytes((string)p)).ToArray();

        /// <summary>
        /// BitConverter gives "0A-1B", which becomes "0A1B" after the dashes are removed. This
        /// matches how commands are logged.
        /// </summary>
        private static string Hex(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", "");

        // `size` bytes of 16-byte name slots, the names from slot `first` on ("" leaves a slot empty).
        private static byte[] Slots(int size, int first, params string[] names)
        {
            // Unnamed slots stay zero. A name is copied unchecked, so a name of more than 16 bytes
            // runs into the next slot.
            var block = new byte[size];
            for (int i = 0; i < names.Length; i++)
                Gbk.GetBytes(names[i]).CopyTo(block, (first + i) * 16);
            return block;
        }

        // A binary reply: ceil(length / 60) frames of a 4-byte header and 60 payload bytes.
        private static byte[] Frames(byte[] payload)
        {
            // Example: a 2048-byte payload gives (2048 + 59) / 60 = 35 frames, which is 2240
            // bytes, and the last frame carries only 8 payload bytes.
            var reply = new byte[(payload.Length + 59) / 60 * 64];
            for (int i = 0; i * 60 < payload.Length; i++)
            {
                reply[i * 64] = 0x41;
                // The second header byte is the frame index, which wraps after 255 frames because
                // of the byte cast.
                reply[i * 64 + 1] = (byte)i;
                Array.Copy(payload, i * 60, reply, i * 64 + 4, Math.Min(60, payload.Length - i * 60));
            }
            return reply;
        }

        // An instrument screen of `columns` bytes a band, 8 bands of 8 pixel rows (bit n = row n):
        // a diagonal from the top left and a vertical line at x = 100.
        private static byte[] Screen(int columns)
        {
            // With 128 columns the screen is 1024 bytes. Pixel (10, 10) sets bit 2 of byte 1 × 128
            // + 10.
            var screen = new byte[8 * columns];
            for (int x = 0; x < columns; x++)
                for (int y = 0; y < 64; y++)
                    if (x == y || x == 100)
                        screen[y / 8 * columns + x] |= (byte)(1 << (y % 8));
            return screen;
        }

        private static void AssertScreen(Form page, Ui ui)
        {
            var picture = (PictureEdit)Ui.Field(page, "pictureEdit1");
            // The picture is filled by a later poll, so the test waits up to 5 s before reading
            // it.
            Assert.True(ui.WaitFor(() => picture.Image != null, 5000));
            var image = (Bitmap)picture.Image;
            Assert.Equal(new Size(130, 64), image.Size);
            int lit = Color.YellowGreen.ToArgb(), dark = Color.Black.ToArgb();
            // (10, 10) and (40, 40) lie on the diagonal and (100, 5) on the vertical line, so they
            // must be lit. Their neighbours (11, 10) and (99, 5) must stay dark.
            Assert.Equal(new[] { lit, dark, lit, lit, dark },
                new[] { image.GetPixel(10, 10), image.GetPixel(11, 10), image.GetPixel(40, 40), image.GetPixel(100, 5), image.GetPixel(99, 5) }.Select(c => c.ToArgb()));
        }

        private static GridView View(Form page) => (GridView)Ui.Field(page, "gridView1");

        /// <summary>
        /// A row whose origin cell is null would throw here.
        /// </summary>
        private static string[] Names(Form page) =>
            Enumerable.Range(0, View(page).RowCount).Select(i => View(page).GetRowCellValue(i, "origin").ToString()).ToArray();

        // The USB reports sent meanwhile (the USB replacement prints bytes 1-8 of each).
        private static string[] UsbReports(Action act)
        {
            // Console.Out is restored in finally, so a failed assertion inside the action still
            // leaves the console as it was.
            TextWriter console = Console.Out;
            var log = new StringWriter();
            // The synchronized wrapper lets prints from other threads land whole in the log.
            Console.SetOut(TextWriter.Synchronized(log));
            try { act(); }
            finally { Console.SetOut(console); }
            // Only lines with the "USB> " prefix count, and the prefix is stripped from each.
            return log.ToString().Split('\n').Where(l => l.StartsWith("USB> ")).Select(l => l.Substring(5).Trim()).ToArray();
        }

        /// <summary>
        /// "0AFF" becomes { 0x0A, 0xFF }. An odd last character is dropped.
        /// </summary>
        private static byte[] Bytes(string hex) =>
            Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();

        [Fact]
        public void NamesAreReadOverSerialAndSavedAsAwapFrames()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                // The first half names slots 0 and 2 and leaves slot 1 empty. The page must skip
                // the empty slot, which gives three names rather than four.
                ui.Reply("AWAP02", Cat("AWAP02", new byte[1], Slots(1024, 0, "测点A", "", "Point-2"), "<AWAP>"));
                // Starting at slot 1 leaves slot 0 of this half empty, so the third name is still
                // expected in third place.
                ui.Reply("AWAP03", Cat("AWAP03", new byte[1], Slots(1024, 1, "北厂界12345"), "<AWAP>"));
                var page = ui.Open("btnPointManage");
                ui.Click(page, "btnRead");
                Assert.True(ui.WaitFor(() => Names(page).Length == 3, 5000));
                Assert.Equal(new[] { "测点A", "Point-2", "北厂界12345" }, Names(page));

                View(page).SetRowCellValue(1, "origin", "西门");
                // A save the instrument never answers: after 30 s the page is given back.
                ui.Click(page, "btnSave");
                // Moving the page's private start time back 31 s makes the timeout fire without
                // waiting for it.
                page.GetType().GetField("ExecutionTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, DateTime.Now.AddSeconds(-31));
                Assert.True(ui.WaitFor(() => ui.Messages.Any(m => m.StartsWith("读取超时")) && page.Enabled, 8000));

                // This reply is registered only after the first save has timed out, so only the
                // second save gets an answer.
                ui.Reply("4157416D0E00665F6E616D65BA03", "AWAm_04");
                ui.Click(page, "btnSave");
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("保存成功！"), 10000));
                // A successful save must also stop the polling timer.
                Assert.False(((Timer)Ui.Field(page, "timer1")).Enabled);
                string[] commands = ui.Commands();
                Assert.Contains("4157416D0E00665F6E616D65BA03", commands);
                byte[][] frames = commands.Where(c => c.StartsWith("41574170")).Select(Bytes).ToArray();
                Assert.Equal(2, frames.Length);
                // Each frame holds "AWAp", six header bytes and 1024 slot bytes, which is 1034
                // bytes. The edited name replaces row 1.
                Assert.Equal(Cat("AWAp", new byte[] { 0x0C, 0x04, 0x00, 0xC8, 0x00, 0x08 }, Slots(1024, 0, "测点A", "西门", "北厂界12345")), frames[0].Take(1034));
                // The second frame carries 1024 zero bytes, because all three names fit in the
                // first 64 slots.
                Assert.Equal(Cat("AWAp", new byte[] { 0x0C, 0x04, 0x00, 0xCC, 0x00, 0x08 }, new byte[1024]), frames[1].Take(1034));
                // Each frame ends with a two-byte sum of its first 1034 bytes, low byte first.
                Assert.All(frames, f => Assert.Equal(f.Take(1034).Sum(b => b), f[1034] + f[1035] * 256));
            }
        }

        [Fact]
        public void AReadAfterATimedOutReadShowsEachNameOnce()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                // The names sit in slots 60 to 63, the end of the first half, so the reply that
                // times out already holds four rows.
                ui.Reply("AWAP02", Cat("AWAP02", new byte[1], Slots(1024, 60, "一", "二", "三", "四"), "<AWAP>"));
                var page = ui.Open("btnPointManage");
                ui.Click(page, "btnRead");
                Assert.True(ui.WaitFor(() => ui.Commands().Contains("AWAP03"), 5000));
                // 30 s go by without the second half.
                page.GetType().GetField("ExecutionTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, DateTime.Now.AddSeconds(-31));
                Assert.True(ui.WaitFor(() => ui.Messages.Any(m => m.StartsWith("读取超时")), 8000));

                // The second half now answers. The reread must replace the four earlier rows
                // rather than add the same names again.
                ui.Reply("AWAP03", Cat("AWAP03", new byte[1], Slots(1024, 0, "五", "六"), "<AWAP>"));
                ui.Click(page, "btnRead");
                Assert.True(ui.WaitFor(() => Names(page).Length >= 6, 5000));
                // Extra pumping gives any late duplicate the chance to appear before the exact
                // list is checked.
                Ui.Pump(1000);
                Assert.Equal(new[] { "一", "二", "三", "四", "五", "六" }, Names(page));
            }
        }

        [Fact]
        public void NamesAreReadAndSavedOver3301Frames()
        {
            using (var ui = new Ui("QUANOFEN3301", "串口通信"))
            {
                // The 2100-byte payload fills exactly 35 frames. The second name goes in slot 127,
                // at offset 2032.
                byte[] names = Slots(2100, 0, "三号点");
                Gbk.GetBytes("末点").CopyTo(names, 127 * 16);
                ui.Reply("4100E00308000800", Frames(names));
                var page = ui.Open("btnPointManage");
                ui.Click(page, "btnRead");
                Assert.True(ui.WaitFor(() => Names(page).Length == 2, 5000));
                Assert.Equal(new[] { "三号点", "末点" }, Names(page));

                ui.Click(page, "btnSave");
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("保存成功！"), 10000));
                // The save is expected as three commands in a row, starting at the first one that
                // matches. The block it writes is 2048 bytes, or 128 slots.
                Assert.Equal(new[] { "5700E003085AA500", "5700E00308000800", Hex(Slots(2048, 0, "三号点", "末点")) },
                    ui.Commands().SkipWhile(c => c != "5700E003085AA500").Take(3));
            }
        }

        [Fact]
        public void NamesAreReadAndSavedOverUsb()
        {
            using (var ui = new Ui("QUANOFEN2001"))
            {
                ui.Reply("4100C80008000800", Frames(Slots(2048, 0, "USB点一", "", "Gate-7")), Usb);
                // 8192 bytes in eight 1024-byte blocks, filled with the values 1 to 8, so each
                // block can be recognized when it is written back.
                ui.Reply("4100D00008002000", Frames(Enumerable.Range(0, 8192).Select(i => (byte)(i / 1024 + 1)).ToArray()), Usb);
                ui.Reply("4100C00008000800", Frames(Enumerable.Repeat((byte)0xA5, 2048).ToArray()), Usb);
                string[] reports = UsbReports(() =>
                {
                    var page = ui.Open("btnPointManage");
                    ui.Click(page, "btnRead");
                    Assert.True(ui.WaitFor(() => Names(page).Length == 2, 5000));
                    Assert.Equal(new[] { "USB点一", "Gate-7" }, Names(page));
                    ui.Click(page, "btnSave");
                    Assert.True(ui.WaitFor(() => ui.Messages.Contains("保存成功！"), 10000));
                });
                // Reads, then the block read back, the 8 calibration blocks and the names, each
                // a 0x57 header and its 64-byte reports.
                string Run(int count, byte value) => string.Concat(Enumerable.Repeat(" " + Hex(Enumerable.Repeat(value, 8).ToArray()), count));
                // Each written block shows as a header and then one 8-byte line per report: 32
                // lines for 2048 bytes, and 16 for each 1024-byte block.
                string expected = "4100C80008000800 4100D00008002000 4100C00008000800 5700C000085AA500 5700C00008000800" + Run(32, 0xA5)
                    + string.Concat(Enumerable.Range(0, 8).Select(k => " 5700" + (0xD0 + 4 * k).ToString("X2") + "0008000400" + Run(16, (byte)(k + 1))))
                    + " 5700C80008000800 " + Hex(Slots(8, 0, "USB点一")) + Run(31, 0);
                Assert.Equal(expected, string.Join(" ", reports));
            }
        }

        [Fact]
        public void RowsAreAddedUpTo128AndDeleted()
        {
            using (var ui = new Ui("QUANOFEN2001"))
            {
                // 127 names, so one add is allowed before the 128-row limit is reached.
                ui.Reply("4100C80008000800", Frames(Slots(2048, 0, Enumerable.Range(0, 127).Select(i => "P" + i).ToArray())), Usb);
                var page = ui.Open("btnPointManage");
                ui.Click(page, "btnRead");
                Assert.True(ui.WaitFor(() => Names(page).Length == 127, 5000));
                ui.Click(page, "btnAdd");
                Assert.Equal(127, View(page).FocusedRowHandle);
                // Ends any open cell edit before the new row's value is set directly.
                View(page).CloseEditor();
                View(page).SetRowCellValue(127, "origin", "新点");
                ui.Click(page, "btnAdd");
                Assert.True(ui.WaitFor(() => ui.Messages.Contains("新增失败：最多只能添加128个测点！"), 3000));
                Assert.Equal(128, Names(page).Length);

                // The focused row 0 and the selected row 2 are both deleted. That removes P0 and
                // P2, leaving P1, P3, P4 first and 126 rows in all.
                View(page).FocusedRowHandle = 0;
                View(page).SelectRow(2);
                ui.Click(page, "btnDelete");
                Assert.Equal(new[] { "P1", "P3", "P4" }, Names(page).Take(3));
                Assert.Equal(126, Names(page).Length);
                Assert.Equal("新点", Names(page).Last());
            }
        }

        [Fact]
        public void TheScreenIsMirroredOverSerialAndTheKeysSent()
        {
            using (var ui = new Ui("QUANOFEN2001", "串口通信"))
            {
                ui.Reply("AWAH", Cat("AWAH", new byte[1], Screen(128), "<AWAH>"));
                var page = ui.Open("btnSyncDisplay");
                AssertScreen(page, ui);
                foreach (string key in Keys)
                    ui.Click(page, key);
                Ui.Pump(300);
                // Each screen drawn leaves no text behind: the service's text buffer grew by a
                // screen every 500 ms, and the work on it each poll with it, until the mirror lagged.
                Assert.InRange(((BriraZo.Service.DeviceService)Ui.Field(page, "DeviceService")).smallPackageSB.Length, 0, 1100);
                string[] commands = ui.Commands();
                // At least two polls prove that polling continues after the first screen.
                Assert.True(commands.Count(c => c == "AWAH") >= 2);
                // A key pressed just after a poll reaches the stand-in in one command with it.
                Assert.Equal(new[] { "AWAKs", "AWAKx", "AWAKe", "AWAKu", "AWAKl", "AWAKr", "AWAKd" },
                    Regex.Matches(string.Concat(commands), "AWAK.").Cast<Match>().Select(m => m.Value));
            }
        }

        [Fact]
        public void TheScreenIsMirroredOverUsbAndTheKeysSent()
        {
            using (var ui = new Ui("QUANOFEN2001"))
            {
                // The handshake's table names the screen buffer after "disp": address 0x0800F000, 1040 bytes.
                var table = new byte[1024];
                // The entry is placed at offset 36 of the 1024-byte table.
                Cat("disp", new byte[] { 0x00, 0xF0, 0x00, 0x08, 0x10, 0x04, 0x00 }).CopyTo(table, 36);
                ui.Reply("3F00000000000400", Frames(table), Usb);
                // Screen(130) is 8 × 130 = 1040 bytes, which is the length the table gives.
                ui.Reply("4100F00008100400", Frames(Screen(130)), Usb);
                string[] reports = UsbReports(() =>
                {
                    var page = ui.Open("btnSyncDisplay");
                    AssertScreen(page, ui);
                    foreach (string key in Keys)
                        ui.Click(page, key);
                });
                // The handshake read must come first, then the screen read at the address taken
                // from the table.
                Assert.Equal(new[] { "3F00000000000400", "4100F00008100400" }, reports.Take(2));
                // Substring(14) skips the 7-byte prefix of 14 hex digits. What is left is one byte
                // per key, in the order the keys were clicked.
                Assert.Equal(new[] { "C0", "A0", "90", "84", "81", "82", "88" },
                    reports.Where(r => r.StartsWith("3F000000000001")).Select(r => r.Substring(14)));
            }
        }
    }
}
