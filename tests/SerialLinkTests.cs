using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using BriraZo.Service;
using Xunit;

namespace Tests
{
    public class SerialLinkTests
    {
        // Asks AWAG through the program's own serial services and the serial instrument stand-in
        // (stubs/SerialDevice, on /dev/ttyS98), after a wait past the 5 s read timeout. Needs root
        // (for /dev) and the modem-line shim in LD_PRELOAD, as "./build.sh test" runs it.
        [Fact]
        public void AwagReplyArrivesAfterAReadTimeout()
        {
            string folder = Path.Combine(Path.GetTempPath(), "replies-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string reply = "<AWAG>\r\nModel:QUANOFEN5688\r\n</Data>";
            File.WriteAllBytes(Path.Combine(folder, "AWAG"), Encoding.ASCII.GetBytes(reply));
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/SerialDevice/bin/Debug/net48/SerialDevice.exe");
            File.Delete("/dev/ttyS98");
            var device = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 98 \"" + folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            var comm = new SerialCommunicationService("/dev/ttyS98", 115200);
            try
            {
                for (int i = 0; i < 100 && !File.Exists("/dev/ttyS98"); i++)
                    Thread.Sleep(100);
                Assert.True(comm.Connect());
                var service = new DeviceService(comm);
                string content = null;
                var received = new ManualResetEventSlim();
                service.RaiseDealedDataEvent += (s, e) => { content = e.Content; received.Set(); };
                Thread.Sleep(5500);
                Assert.True(comm.SendCommand(Encoding.ASCII.GetBytes("AWAG")));
                Assert.True(received.Wait(5000));
                Assert.Equal(reply, content);
            }
            finally
            {
                comm.Disconnect();
                if (!device.HasExited)
                    device.Kill();
                device.WaitForExit();
                File.Delete("/dev/ttyS98");
                Directory.Delete(folder, true);
            }
        }
    }
}
