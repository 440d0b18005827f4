using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BriraZo.Service;
using Xunit;

namespace Tests
{
    public class SerialLinkTests
    {
        const string Port = "/dev/ttyS98";
        static readonly string Reply = "<AWAG>\r\nModel:QUANOFEN5688\r\n</Data>";

        // Runs the check against the serial instrument stand-in (stubs/SerialDevice, on /dev/ttyS98)
        // answering AWAG. Needs root (for /dev) and the modem-line shim in LD_PRELOAD, as
        // "./build.sh test" runs it.
        static void WithDevice(Action<Process> check)
        {
            string folder = Path.Combine(Path.GetTempPath(), "replies-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "AWAG"), Encoding.ASCII.GetBytes(Reply));
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/SerialDevice/bin/Debug/net48/SerialDevice.exe");
            File.Delete(Port);
            var device = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 98 \"" + folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                for (int i = 0; i < 100 && !File.Exists(Port); i++)
                    Thread.Sleep(100);
                check(device);
            }
            finally
            {
                if (!device.HasExited)
                    device.Kill();
                device.WaitForExit();
                File.Delete(Port);
                Directory.Delete(folder, true);
            }
        }

        // Asks AWAG through the program's own serial services, after a wait past the 5 s read timeout.
        [Fact]
        public void AwagReplyArrivesAfterAReadTimeout()
        {
            WithDevice(device =>
            {
                var comm = new SerialCommunicationService(Port, 115200);
                try
                {
                    Assert.True(comm.Connect());
                    var service = new DeviceService(comm);
                    string content = null;
                    var received = new ManualResetEventSlim();
                    service.RaiseDealedDataEvent += (s, e) => { content = e.Content; received.Set(); };
                    Thread.Sleep(5500);
                    Assert.True(comm.SendCommand(Encoding.ASCII.GetBytes("AWAG")));
                    Assert.True(received.Wait(5000));
                    Assert.Equal(Reply, content);
                }
                finally
                {
                    comm.Disconnect();
                }
            });
        }

        // As pages use the link: the port let go and at once opened again, by another service and
        // by the same one; the reply to a command sent then arrives whole and once, on the new link.
        [Fact]
        public void AReplyAfterAnImmediateReopeningArrivesWholeAndOnce()
        {
            WithDevice(device =>
            {
                for (int i = 0; i < 8; i++)
                {
                    var first = new SerialCommunicationService(Port, 115200);
                    Assert.True(first.Connect());
                    first.Disconnect();
                    var next = i % 2 == 0 ? new SerialCommunicationService(Port, 115200) : first;
                    var bytes = new List<byte>();
                    next.RaiseReceivedDataEvent += (s, e) => { lock (bytes) bytes.AddRange(e.Data); };
                    try
                    {
                        Assert.True(next.Connect());
                        Assert.True(next.SendCommand(Encoding.ASCII.GetBytes("AWAG")));
                        Thread.Sleep(1000);
                        lock (bytes) Assert.Equal(Reply, Encoding.ASCII.GetString(bytes.ToArray()));
                    }
                    finally
                    {
                        next.Disconnect();
                    }
                }
            });
        }
    
        // The instrument goes (the stand-in ends and its pty hangs up): the read loop stops,
        // instead of handing on empty reads at once, over and over.
        [Fact]
        public void WhenTheInstrumentGoesTheReadLoopStops()
        {
            WithDevice(device =>
            {
                var comm = new SerialCommunicationService(Port, 115200);
                int events = 0;
                comm.RaiseReceivedDataEvent += (s, e) => Interlocked.Increment(ref events);
                try
                {
                    Assert.True(comm.Connect());
                    device.Kill();
                    device.WaitForExit();
                    Thread.Sleep(1000);
                    Assert.Equal(0, events);
                }
                finally
                {
                    comm.Disconnect();
                }
            });
        }
    }
}
