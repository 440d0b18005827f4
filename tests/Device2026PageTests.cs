/*
 * Tests the 2026 device page over a serial link: each test opens the page with the 设备信息 button,
 * registers the answers to the commands it expects, works the combos, buttons and file grid, and
 * then checks the messages shown, the commands heard, the grid and the saved files. Answer builds
 * the "<command:status>" replies to set commands, List fetches a directory listing into the grid
 * that the file tests use, and Heard looks a command up among those the Ui recorded. One test
 * resets a static serial service field of the page class, since a static value lasts from one test
 * to the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriraZo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NAudio.Wave;
using Xunit;

namespace Tests
{
    /// <summary>The 2026 page (2026 over serial, 设备信息 button) against the serial stand-in.</summary>
    public class Device2026PageTests
    {
        // A set command is answered with command length + 4 bytes; byte [len-2] '?' means failure.
        static void Answer(Ui ui, string command, char status = '!') => ui.Reply(command, "<" + command + ":" + status + ">");

        static Form Open(Ui ui) => ui.Open("btnDeviceInfo");

        /// <summary>
        /// Setting SelectedIndex in code runs the same change handling as a user's pick, so the
        /// page sends that combo's command.
        /// </summary>
        static void Pick(Form page, string combo, int index) => ((ComboBoxEdit)Ui.Field(page, combo)).SelectedIndex = index;

        /// <summary>
        /// The list is read under a lock on itself, since commands may be recorded while a test
        /// checks it.
        /// </summary>
        static bool Heard(Ui ui, string command) { lock (ui.Heard) return ui.Heard.Contains(command); }

        [Fact]
        public void EachSettingSendsItsCommandAndShowsTheAnswer()
        {
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                Form page = Open(ui);
                // Every answer except AHAJ2 succeeds, and the length rule holds: "AHAF2" is
                // answered with the nine bytes "<AHAF2:!>", whose byte 7 is the status.
                foreach (string c in new[] { "AHAF2", "AHAH1", "AHAF0", "AHAR11", "AHAI11", "AHAP5250314102030", "AHAA200", "AHAA102", "AHAB0108" })
                    Answer(ui, c);
                // The fourth message is the only "操作失败", in line with the '?' given to AHAJ2
                // alone.
                Answer(ui, "AHAJ2", '?');
                // Twelve picks in this order: fmPT is picked twice, first 2 and then back to 0,
                // and fmTrigger is picked 2 and then 1.
                var steps = new (string combo, int index)[] { ("fmPT", 2), ("fmHight", 1), ("fmPT", 0), ("fmSoundPassway", 2),
                    ("fmPassWay", 1), ("fmRange", 1), ("fmSupply", 1), ("fmTimeOperation", 3), ("fmTrigger", 2), ("fmTrigger", 1), ("fmEquispaced", 2), ("fmGPSInterval", 1) };
                foreach (var (combo, index) in steps)
                {
                    // The count taken before each pick lets the wait find the message that this
                    // pick adds.
                    int before = ui.Messages.Count;
                    Pick(page, combo, index);
                    if (combo == "fmTimeOperation")
                        ((DateEdit)Ui.Field(page, "fmTime")).EditValue = new DateTime(2025, 3, 14, 10, 20, 30);
                    // The channel pick and fmTrigger set to 1 show no message, so they are not
                    // waited for: ten of the twelve steps add one message each.
                    if (combo != "fmPassWay" && !(combo == "fmTrigger" && index == 1))
                        Assert.True(ui.WaitFor(() => ui.Messages.Count > before && page.Enabled), combo);
                }
                // The recording time is sent when its box loses focus.
                Answer(ui, "AHAT045");
                var time = (SpinEdit)Ui.Field(page, "fmSoundTime");
                // The value 45 is expected as three digits, "AHAT045".
                time.EditValue = 45m;
                // Making the spin box active and then moving to fmPT is what makes it lose focus.
                page.ActiveControl = time;
                page.ActiveControl = (Control)Ui.Field(page, "fmPT");
                // Ten step messages plus the recording-time message make eleven.
                Assert.True(ui.WaitFor(() => ui.Messages.Count == 11 && page.Enabled));
                Assert.Equal(new[] { "操作成功", "操作成功", "操作成功", "操作失败", "操作成功", "操作成功", "操作成功", "操作成功", "操作成功", "操作成功", "操作成功" }, ui.Messages);
                // Changing the sample rate clears the high-pass choice without sending "AHAH-1";
                // the front supply is set with "AHAI".
                Assert.False(Heard(ui, "AHAH-1"));
                Assert.True(Heard(ui, "AHAI11"));
            }
        }

        [Fact]
        public void OperationButtonsSendTheirCommands()
        {
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                Form page = Open(ui);
                // One answer for each of the four buttons clicked below, all succeeding.
                foreach (string c in new[] { "AHAKr", "AHAKe", "AHAKP", "AHAKp" })
                    Answer(ui, c);
                foreach (string button in new[] { "btnStartRecord", "btnCloseRecord", "btnOpenStart", "btnCloseStart" })
                {
                    int before = ui.Messages.Count;
                    ui.Click(page, button);
                    // The wait also needs the page enabled, so the next click is not made while
                    // the page is still disabled.
                    Assert.True(ui.WaitFor(() => ui.Messages.Count > before && page.Enabled), button);
                }
                // Reset waits for its answer like the others, so a failed reset is reported.
                Answer(ui, "AHAKs", '?');
                ui.Click(page, "btnReset");
                // Five messages in all, with the reset's failure last.
                Assert.True(ui.WaitFor(() => ui.Messages.Count == 5 && page.Enabled));
                Assert.Equal(new[] { "操作成功", "操作成功", "操作成功", "操作成功", "操作失败" }, ui.Messages);
            }
        }

        [Fact]
        public void LiveAudioTurnsOnAndOffWhileTheSoundFlows()
        {
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                Form page = Open(ui);
                // <AHAKL> DB 01 AHAd_08k08b1024: + 1024 PCM bytes, then <AHAd>AHAd_08k08b1024: + 1024 bytes, repeated.
                var stream = new List<byte>(Encoding.ASCII.GetBytes("<AHAKL>")) { 0xDB, 0x01 };
                var pcm = new List<byte>();
                for (int n = 0; n < 8; n++)
                {
                    stream.AddRange(Encoding.ASCII.GetBytes((n > 0 ? "<AHAd>" : "") + "AHAd_08k08b1024:"));
                    // Block n holds n*20 + i%20, so block 2 repeats 40..59; each block differs
                    // from the others, and their order can be checked.
                    byte[] block = Enumerable.Range(0, 1024).Select(i => (byte)(n * 20 + i % 20)).ToArray();
                    stream.AddRange(block);
                    // pcm keeps all eight blocks in the order sent.
                    pcm.AddRange(block);
                }
                ui.Reply("AHAKL", stream.ToArray());
                // The answer to the close command "AHAKl".
                ui.Reply("AHAKl", "<AHAd><AHAKl>");
                ui.Click(page, "btnOpenUp");
                // The page's NAudio buffer, read by reflection, shows the bytes queued for
                // playback.
                var sound = (BufferedWaveProvider)Ui.Field(page, "bufferedWaveProvider");
                // The last block is held until the next marker comes.
                Assert.True(ui.WaitFor(() => sound.BufferedBytes >= 7 * 1024));
                ui.Click(page, "btnCloseUp");
                // Closing is done once the command was heard and timer1 has stopped.
                Assert.True(ui.WaitFor(() => Heard(ui, "AHAKl") && !((Timer)Ui.Field(page, "timer1")).Enabled));
                Assert.True(page.Enabled);
                // Turning the sound on or off shows no message.
                Assert.Empty(ui.Messages);
                // The player, made with a callback window, took its two buffers before the sound
                // came (stubs/native/winmm.c), so the buffer holds all that arrived, in order.
                var played = new byte[sound.BufferedBytes];
                sound.Read(played, 0, played.Length);
                // Read takes the bytes out of the buffer, and the comparison is by sequence, so
                // the buffer must hold exactly the first seven blocks, in order.
                Assert.Equal(pcm.Take(7 * 1024), played);
            }
        }

        [Fact]
        public void ReadsSettingsStatusAndClock()
        {
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                Form page = Open(ui);
                // Each reply lists '\0'-separated fields between "<AHAO>" and "</AHAO>"; AHAO0,
                // AHAO1 and AHAO2 answer the settings, status and clock buttons.
                ui.Reply("AHAO0", "<AHAO>$QUANOFEN2026\0SN=000000001\0FQ=8192Hz\0</AHAO>");
                ui.Reply("AHAO1", "<AHAO>V=3.96\0CA=4mA\0</AHAO>");
                ui.Reply("AHAO2", "<AHAO>SD=2025/03/14\0ST=10:20:31\0</AHAO>");
                foreach (string button in new[] { "btnReadSettings", "btnReadStatus", "btnReadClock" })
                {
                    int before = ui.Messages.Count;
                    ui.Click(page, button);
                    Assert.True(ui.WaitFor(() => ui.Messages.Count > before && page.Enabled), button);
                }
                // Splits on either line-end character and drops empty entries.
                string[] Lines(string text) => text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // Each field is shown on a line of its own with ';' added, so "SN=000000001\0"
                // becomes "SN=000000001;".
                Assert.Equal(new[] { "$QUANOFEN2026;", "SN=000000001;", "FQ=8192Hz;" }, Lines(ui.Messages[0]));
                Assert.Equal(new[] { "V=3.96;", "CA=4mA;" }, Lines(ui.Messages[1]));
                Assert.Equal(new[] { "SD=2025/03/14;", "ST=10:20:31;" }, Lines(ui.Messages[2]));
            }
        }

        // Listing lines: ">dd/MM/yyyy HH:mm:ss[NAME<" (folders "[ DIR] NAME"), one a line.
        const string Root = "<AHAD>14/03/2025 10:20:30[ DIR] DATA<\r\n<AHAD>13/03/2025 09:00:00[  512] INDEX.TXT<\r\n";
        /// <summary>
        /// Two files; the text after each size bracket is what later commands send, such as
        /// "25031402.WAV".
        /// </summary>
        const string Current = "<AHAD>14/03/2025 10:21:00[  4096]25031401.WAV<\r\n<AHAD>14/03/2025 10:22:00[  4096]25031402.WAV<\r\n";

        /// <summary>
        /// Registers the listing under its command, clicks the root button for "AHAD0" and the
        /// current-folder button for any other command, and returns the grid once it shows both
        /// entries.
        /// </summary>
        static GridView List(Ui ui, Form page, string command, string listing)
        {
            ui.Reply(command, listing);
            ui.Click(page, command == "AHAD0" ? "btnFileOriginPath" : "btnFileCurrentPath");
            var grid = (GridView)Ui.Field(page, "gridView1");
            Assert.True(ui.WaitFor(() => grid.RowCount == 2 && page.Enabled));
            return grid;
        }

        [Fact]
        public void ListsTheRootDirectory()
        {
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                GridView grid = List(ui, Open(ui), "AHAD0", Root);
                // The date is turned from dd/MM/yyyy to yyyy/MM/dd, "14/03/2025" to "2025/03/14",
                // and the name keeps its bracket part.
                Assert.Equal("2025/03/14 10:20:30", grid.GetRowCellValue(0, "Time"));
                Assert.Equal("[ DIR] DATA", grid.GetRowCellValue(0, "Name"));
                Assert.Equal("2025/03/13 09:00:00", grid.GetRowCellValue(1, "Time"));
                Assert.Equal("[  512] INDEX.TXT", grid.GetRowCellValue(1, "Name"));
            }
        }

        [Fact]
        public void ChangesToAFolderOfTheRoot()
        {
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                Form page = Open(ui);
                // Focusing row 0 selects the "[ DIR] DATA" folder.
                List(ui, page, "AHAD0", Root).FocusedRowHandle = 0;
                // The command is "AHAC", the name after the bracket and a closing "]", so "DATA"
                // gives "AHACDATA]".
                ui.Reply("AHACDATA]", "<AHAC_OK>\r\n");
                ui.Click(page, "btnFileChangePath");
                Assert.True(ui.WaitFor(() => ui.Messages.Count == 1 && page.Enabled));
                Assert.Equal("操作成功；查看操作结果请重新获取目录。", ui.Messages[0]);
                Assert.True(Heard(ui, "AHACDATA]"));
            }
        }

        [Fact]
        public void ReadsAFileBackToWav()
        {
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                Form page = Open(ui);
                GridView grid = List(ui, page, "AHAD1", Current);
                // 800 samples of an 8-bit sine around 128 with amplitude 100, so every sample lies
                // between 28 and 228.
                byte[] pcm = Enumerable.Range(0, 800).Select(i => (byte)(128 + 100 * Math.Sin(i / 5.0))).ToArray();
                var wav = new MemoryStream();
                // Disposing the writer finishes the WAV header of 8000 Hz, 8 bits and one channel
                // before wav.ToArray is taken; a MemoryStream returns its bytes even after it is
                // closed.
                using (var writer = new WaveFileWriter(wav, new WaveFormat(8000, 8, 1)))
                    writer.Write(pcm, 0, pcm.Length);
                // The device sends the file's name, the WAV bytes from "RIFF", then <AHAG_END>.
                ui.Reply("AHAG25031401.WAV]", Encoding.ASCII.GetBytes("[AHAG25031401.WAV]").Concat(wav.ToArray()).Concat(Encoding.ASCII.GetBytes("<AHAG_END>")).ToArray());
                // A first read that breaks off inside its file times out after 8 s.
                ui.Reply("AHAG25031402.WAV]", Encoding.ASCII.GetBytes("[AHAG25031402.WAV]").Concat(wav.ToArray().Take(100)).ToArray());
                // Row 1 is 25031402.WAV, whose reply breaks off after 100 WAV bytes with no end
                // marker.
                grid.FocusedRowHandle = 1;
                // The broken read still asks for a save path, answered with broken.wav.
                Ui.Answer(Path.Combine(ui.Replies, "broken.wav"));
                ui.Click(page, "btnFileGetRead");
                Assert.True(ui.WaitFor(() => ui.Messages.Count == 1 && page.Enabled));
                Assert.StartsWith("读取超时", ui.Messages[0]);
                // Row 0 then reads the complete file.
                grid.FocusedRowHandle = 0;
                string path = Path.Combine(ui.Replies, "got.wav");
                // The save dialog: the file name is typed and Save pressed.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    if (dialog == null)
                        return;
                    // The timer is disposed first so it cannot fire again while the dialog is
                    // filled.
                    timer.Dispose();
                    var controls = new List<Control>();
                    // Walks the dialog's controls breadth-first, collecting every nested one.
                    for (var open = new Queue<Control>(new[] { dialog }); open.Count > 0; )
                        foreach (Control c in open.Dequeue().Controls) { controls.Add(c); open.Enqueue(c); }
                    // The file-name box shows the grid's name, "25031401.WAV", and is replaced by
                    // the full path.
                    controls.OfType<ComboBox>().First(c => c.Text == "25031401.WAV").Text = path;
                    controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                };
                timer.Start();
                ui.Click(page, "btnFileGetRead");
                Assert.True(ui.WaitFor(() => ui.Messages.Count == 2 && page.Enabled));
                Assert.Equal("读回指定文件成功!", ui.Messages[1]);
                // The saved file must equal the WAV bytes exactly, without the bracketed name
                // before them or the end marker after them.
                Assert.Equal(wav.ToArray(), File.ReadAllBytes(path));
            }
        }

        [Fact]
        public void APageOnAUsbLinkIsLeftWithoutError()
        {
            // As at a fresh start: no earlier page made the serial service.
            typeof(FormDeviceSetUpBy2026).GetField("SerialService", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            // With the USB link named, the 2026 page is opened and then the device management
            // page.
            using (var ui = new Ui("QUANOFEN2026", "USB通信"))
            {
                Open(ui);
                // The program reports what a page's handler throws through this event.
                Exception thrown = null;
                // The handler keeps any exception in thrown and is removed again before the
                // assertion, so later tests are not affected.
                System.Threading.ThreadExceptionEventHandler record = (s, e) => thrown = e.Exception;
                Application.ThreadException += record;
                ui.Open("btnDeviceManage");
                Application.ThreadException -= record;
                Assert.Null(thrown);
            }
        }

        [Fact]
        public void DeletesAFile()
        {
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                Form page = Open(ui);
                // Row 1 is 25031402.WAV, so the delete command is "AHAE" with that name and a
                // closing "]".
                List(ui, page, "AHAD1", Current).FocusedRowHandle = 1;
                ui.Reply("AHAE25031402.WAV]", "<AHAE_OK>\r\n");
                ui.Click(page, "btnFileDelete");
                Assert.True(ui.WaitFor(() => ui.Messages.Count == 1 && page.Enabled));
                Assert.Equal("删除成功；查看操作结果请重新获取目录。", ui.Messages[0]);
                Assert.True(Heard(ui, "AHAE25031402.WAV]"));
            }
        }
    }
}
