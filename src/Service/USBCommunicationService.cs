/*
 * Wraps a UsbHidPort as a USBICommunication. Connect parses the hex vendor and product ids and
 * asks the port whether that device is present. SendCommand writes through the port's specified
 * device, and tries Connect once when it is not connected. Each report the port delivers is passed
 * on through RaiseReceivedDataEvent. Removal of the device triggers Disconnect, which disposes the
 * device and clears isConnected.
 */
using BriraZo.Interface;
using BriraZo.Model;
using System;
using UsbLibrary;

namespace BriraZo.Service
{
    public class USBCommunicationService : USBICommunication
    {
        public event EventHandler<DataEventModel> RaiseReceivedDataEvent;//USB数据事件
        private UsbHidPort usbHid = new UsbHidPort();
        private string Vid;
        private string Pid;
        private bool isConnected = false;
        /// <summary>
        /// Empty ids are never parsed, so the UsbHidPort keeps its own defaults for them. The three
        /// handlers are attached once here, before any Connect.
        /// </summary>
        public USBCommunicationService(string vid = "", string pid = "")
        {
            Vid = vid;
            Pid = pid;
            usbHid.OnSpecifiedDeviceArrived += new System.EventHandler(this.usb_OnSpecifiedDeviceArrived);
            usbHid.OnSpecifiedDeviceRemoved += new DeviceRemovedEventHandler(this.usb_OnSpecifiedDeviceRemoved);
            usbHid.OnDataRecieved += new DataRecievedEventHandler(this.usb_OnDataRecieved);
        }

        public bool Connect()
        {
            bool result = false;
            try
            {
                if (Vid != "")
                {
                    // Ids are hex text, so "1A" gives 26. Text that is not hex throws, the empty
                    // catch swallows it, and Connect returns false.
                    usbHid.VendorId = Int32.Parse(Vid, System.Globalization.NumberStyles.HexNumber);
                }
                if (Pid != "")
                {
                    usbHid.ProductId = Int32.Parse(Pid, System.Globalization.NumberStyles.HexNumber);
                }
                // isConnected is only ever set here, never cleared, so a false result leaves an
                // earlier true in place.
                result = usbHid.CheckDevicePresent();
                if (result)
                {
                    isConnected = true;
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// 硬件交互：发送命令
        /// </summary>
        public bool SendCommand(byte[] _bSend)
        {
            bool flag = false;
            try
            {
                if (usbHid.SpecifiedDevice != null && isConnected == true)
                {
                    usbHid.SpecifiedDevice.SendData(_bSend);
                    flag = true;
                }
                else
                {
                    // After a successful Connect, the send still happens only if the port holds a
                    // specified device; otherwise flag stays false.
                    if (Connect())
                    {
                        if (usbHid.SpecifiedDevice != null)
                        {
                            usbHid.SpecifiedDevice.SendData(_bSend);
                            flag = true;
                        }
                    }
                }

            }
            catch (Exception e)
            {

            }
            return flag;
        }

        private void usb_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {

        }
        private void usb_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            byte[] data = new byte[65];
            Buffer.BlockCopy(args.data, 0, data, 0, 65);
            DataEventModel dataEventArgs = new DataEventModel(args.data);
            RaiseReceivedDataEvent?.Invoke(this, dataEventArgs);
        }
        private void usb_OnSpecifiedDeviceRemoved(object sender, DeviceRemovedEventArgs e)
        {
            Disconnect();
        }
        public bool Disconnect()
        {
            bool flag = false;
            try
            {
                if (usbHid != null && usbHid.SpecifiedDevice != null)
                {
                    // An empty Vid or Pid leaves the UsbHidPort default for that id, as in Connect.
                    if (Vid != "")
                        usbHid.VendorId = Int32.Parse(Vid, System.Globalization.NumberStyles.HexNumber);
                    if (Pid != "")
                        usbHid.ProductId = Int32.Parse(Pid, System.Globalization.NumberStyles.HexNumber);
                    // Disposal and clearing isConnected happen only when a device is held. With
                    // none, Disconnect returns false and changes nothing.
                    usbHid.SpecifiedDevice.Dispose();
                    isConnected = false;
                    flag = true;
                }
            }
            catch (Exception e)
            {

            }
            return flag;
        }
    }

}
