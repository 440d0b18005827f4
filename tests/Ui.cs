using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BriraZo;
using BriraZo.Properties;

namespace Tests
{
    /// <summary>
    /// Drives the program as a user does: saved settings, FormMain as Program creates it, menu and
    /// page buttons clicked, dialogs read and closed; with the instrument stand-ins behind it.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly FormMain Main;
        public readonly List<string> Messages = new List<string>();
        public readonly string Replies = Path.Combine(Path.GetTempPath(), "replies-" + Guid.NewGuid().ToString("N"));
        private readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 100 };
        private Process device;
        /// <summary>The commands the serial stand-in got, in order, by the names it prints.</summary>
        public readonly List<string> Heard = new List<string>();
        // One port per test process, so that runs side by side don't share a stand-in.
        public static readonly int PortNumber = 100 + Process.GetCurrentProcess().Id % 800;
        public static readonly string Port = "/dev/ttyS" + PortNumber;

        /// <summary>Saves the model and link as the settings page does; "USB通信" or "串口通信".</summary>
        public Ui(string model, string link = "USB通信")
        {
            Settings.Default.SelectModel = model;
            Settings.Default.SeriaModel = link;
            Settings.Default.SerialPort = link == "串口通信" ? Port : "";
            Settings.Default.BaudRate = link == "串口通信" ? "115200" : "";
            Settings.Default.Save();
            Directory.CreateDirectory(Replies);
            // USB devices: the folder holds one folder per VID_PID (see stubs/UsbLibrary).
            Environment.SetEnvironmentVariable("USB_HID_DEVICES", Replies);
            if (link == "串口通信")
            {
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/SerialDevice/bin/Debug/net48/SerialDevice.exe");
                File.Delete(Port);
                device = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + PortNumber + " \"" + Replies + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                device.OutputDataReceived += (s, e) =>
                {
                    if (e.Data != null && e.Data.Contains("  "))
                        lock (Heard) Heard.Add(e.Data.Split(new[] { "  " }, StringSplitOptions.None)[0]);
                };
                device.BeginOutputReadLine();
                for (int i = 0; i < 100 && !File.Exists(Port); i++)
                    Thread.Sleep(100);
            }
            dialogs.Tick += (s, e) => CloseDialogs();
            dialogs.Start();
            Main = new FormMain();
            Main.Show();
            Pump(300);
        }

        /// <summary>A reply file: serial by command text, USB by device folder and report hex.</summary>
        public void Reply(string name, byte[] bytes, string usbDevice = null)
        {
            string folder = usbDevice == null ? Replies : Path.Combine(Replies, usbDevice);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name), bytes);
        }

        public void Reply(string name, string text, string usbDevice = null)
        {
            Reply(name, Encoding.Default.GetBytes(text), usbDevice);
        }

        /// <summary>The commands heard so far, once the stand-in's printout has caught up.</summary>
        public string[] Commands()
        {
            Pump(300);
            lock (Heard) return Heard.ToArray();
        }

        /// <summary>Clicks a menu button of FormMain and returns the page it shows.</summary>
        public Form Open(string button)
        {
            Click(Main, button);
            return Main.panelChild.Controls.OfType<Form>().LastOrDefault(f => f.Visible);
        }

        /// <summary>Clicks a button field of a form (a user's click raises Click the same way).</summary>
        public void Click(Form form, string button)
        {
            ((Button)Field(form, button)).PerformClick();
            Pump(200);
        }

        public static object Field(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        // Set while a save dialog is accepted over an existing file: its question whether to
        // overwrite is answered with its first button, OK.
        private static bool overwriting;

        /// <summary>
        /// Fills the next dialog the page opens, as a user types into it: the save or open dialog's
        /// file name, or the InputBox's text box; then accepts it, and agrees to overwrite a file
        /// that exists.
        /// </summary>
        public static void Answer(string text)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "DialogForm")
                    {
                        var dialog = Field(form, "owner");
                        ((Control)Field(dialog, "fileNameComboBox")).Text = text;
                        timer.Stop();
                        overwriting = dialog is SaveFileDialog && File.Exists(text);
                        ((Button)Field(dialog, "openSaveButton")).PerformClick();
                        return;
                    }
                    TextBox box = form.Controls.OfType<TextBox>().FirstOrDefault();
                    if (form.Text == "提示信息" && box != null)
                    {
                        box.Text = text;
                        timer.Stop();
                        form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Pump(50);
            }
            return true;
        }

        public static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>Reads and closes the program's message windows and system message boxes.</summary>
        private void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm" && overwriting)
                {
                    overwriting = false;
                    ((Button[])Field(form, "buttons"))[0].PerformClick();
                    continue;
                }
                if (form is BriraZo.BaseForm.FormMessageBox)
                    Messages.Add(((Control)Field(form, "fmContent")).Text);
                else if (form.GetType().Name == "MessageBoxForm")
                    Messages.Add((string)Field(form, "msgbox_text"));
                else
                    continue;
                form.Close();
            }
        }

        public void Dispose()
        {
            dialogs.Stop();
            // Last opened first: the page closes (its FormClosing stops its timers and link)
            // before FormMain, whose closing would dispose it without a FormClosing.
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                form.Close();
            Pump(100);
            Main.Dispose();
            if (device != null)
            {
                if (!device.HasExited)
                    device.Kill();
                device.WaitForExit();
                File.Delete(Port);
            }
            Directory.Delete(Replies, true);
        }
    }
}
