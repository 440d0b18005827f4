// Stand-in for UsbLibrary (a USB HID wrapper that no registry serves). There is no HID device here:
// a device is a folder <VID>_<PID> (4 hex digits each) under the folder named by the environment
// variable USB_HID_DEVICES. Each 65-byte output report is answered from the file in that folder
// named by the upper-case hex of report bytes 1-8; its bytes arrive as 65-byte input reports
// (report id 0, then 64 bytes), raised from a reader thread of the device's own.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);
    public delegate void DeviceRemovedEventHandler(object sender, DeviceRemovedEventArgs e);

    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;
        public DataRecievedEventArgs(byte[] data) { this.data = data; }
    }

    public class DeviceRemovedEventArgs : EventArgs { }

    public class UsbHidPort
    {
        public int VendorId { get; set; }
        public int ProductId { get; set; }
        public SpecifiedDevice SpecifiedDevice { get; private set; }
        public event EventHandler OnSpecifiedDeviceArrived;
        public event DeviceRemovedEventHandler OnSpecifiedDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;

        public bool CheckDevicePresent()
        {
            string root = Environment.GetEnvironmentVariable("USB_HID_DEVICES");
            string folder = string.IsNullOrEmpty(root) ? null : Path.Combine(root, VendorId.ToString("X4") + "_" + ProductId.ToString("X4"));
            if (folder != null && Directory.Exists(folder))
            {
                if (SpecifiedDevice == null || SpecifiedDevice.Disposed)
                {
                    SpecifiedDevice = new SpecifiedDevice(folder, data => OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(data)));
                    OnSpecifiedDeviceArrived?.Invoke(this, EventArgs.Empty);
                }
                return true;
            }
            if (SpecifiedDevice != null)
            {
                SpecifiedDevice.Dispose();
                SpecifiedDevice = null;
                OnSpecifiedDeviceRemoved?.Invoke(this, new DeviceRemovedEventArgs());
            }
            return false;
        }
    }

    public class SpecifiedDevice : IDisposable
    {
        private readonly string folder;
        private readonly Action<byte[]> received;
        private readonly BlockingCollection<byte[]> replies = new BlockingCollection<byte[]>();
        internal bool Disposed { get; private set; }

        internal SpecifiedDevice(string folder, Action<byte[]> received)
        {
            this.folder = folder;
            this.received = received;
            new Thread(ReadLoop) { IsBackground = true, Name = "HID reader" }.Start();
        }

        public void SendData(byte[] data)
        {
            if (Disposed) throw new ObjectDisposedException("SpecifiedDevice");
            string name = BitConverter.ToString(data, 1, Math.Min(8, data.Length - 1)).Replace("-", "");
            Console.WriteLine("USB> " + name);
            string file = Path.Combine(folder, name);
            if (File.Exists(file)) replies.Add(File.ReadAllBytes(file));
        }

        private void ReadLoop()
        {
            try
            {
                foreach (byte[] reply in replies.GetConsumingEnumerable())
                {
                    for (int offset = 0; offset < reply.Length; offset += 64)
                    {
                        byte[] report = new byte[65];
                        Buffer.BlockCopy(reply, offset, report, 1, Math.Min(64, reply.Length - offset));
                        received(report);
                    }
                }
            }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            if (Disposed) return;
            Disposed = true;
            replies.CompleteAdding();
        }
    }
}
