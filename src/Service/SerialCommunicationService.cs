using BriraZo.Interface;
using BriraZo.Model;
using System;
using System.IO.Ports;

namespace BriraZo.Service
{
    //ICommunication接口的实现类，采用的是SerialPort，通过SerialPort的相关API实现该接口
    public class SerialCommunicationService : ICommunication
    {
        public event EventHandler<MessageEventModel> RaiseMessageEvent;// 串口异常事件
        public event EventHandler<DataEventModel> RaiseReceivedDataEvent;//串口数据事件
        //串口号
        private string _port;
        //波特率
        private int _baudRate;
        private SerialPort _serialPort;
        private byte[] _buffer = new byte[2000];
        /// <summary>
        /// Only stores the settings; the port is created and opened in Connect.
        /// </summary>
        public SerialCommunicationService(string port, int baudRate)
        {
            this._port = port;
            this._baudRate = baudRate;
        }
        /// <summary>
        /// Returns false on any failure, including a bad port name or a port in use; the exception
        /// is not passed on.
        /// </summary>
        public bool Connect()
        {
            bool flag = false;
            try
            {
                _serialPort = new SerialPort();
                _serialPort.BaudRate = this._baudRate;
                _serialPort.PortName = this._port;
                _serialPort.DataBits = 8;
                _serialPort.Parity = Parity.None;
                _serialPort.ReadTimeout = 5000;
                _serialPort.StopBits = StopBits.One;
                _serialPort.RtsEnable = true;
                _serialPort.DtrEnable = true;
                _serialPort.ErrorReceived += SerialPort_ErrorReceived;
                _serialPort.Open();
                // Starts the receive loop only after Open succeeds, since ReadAsync needs an open
                // BaseStream.
                ReadData();
                flag = true;
            }
            catch (Exception)
            {
            }
            return flag;
        }
        private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            OnMessageEvent(MessageCode.CommunicationFail);
        }
        /// <summary>
        /// Self-restarting read loop: each completed read raises one data event and then starts the
        /// next read, so one event may carry any part of a device packet.
        /// </summary>
        private void ReadData()
        {
            // The loop reads only the port it was started on, and ends with that port: after a
            // reconnect, the new port has its own loop.
            SerialPort port = _serialPort;
            Action kickoffRead = null;
            kickoffRead = async delegate
            {
                try
                {
                    int actualLength = await port.BaseStream.ReadAsync(_buffer, 0, _buffer.Length);
                    // No bytes is the end of the stream: under Mono, a hung-up port (the device
                    // gone), where each further read would return at once with nothing.
                    if (actualLength == 0 || !port.IsOpen) return;
                    // Copies out the bytes read, because _buffer is reused by the next read while
                    // handlers may still hold this array.
                    byte[] received = new byte[actualLength];
                    Buffer.BlockCopy(_buffer, 0, received, 0, actualLength);
                    DataEventModel dataEventArgs = new DataEventModel(received);
                    RaiseReceivedDataEvent?.Invoke(this, dataEventArgs);
                    // The loop ends when a read throws, for example after Close; a read timeout
                    // (Mono honours ReadTimeout) only starts the next read while the port is open.
                    kickoffRead();
                }
                catch (Exception e)
                {
                    if (e is TimeoutException && port.IsOpen) kickoffRead();
                }
            };
            kickoffRead();
        }
        public bool Disconnect()
        {
            bool result = false;
            try
            {
                // Throws if Connect never created the port, in which case false is returned.
                _serialPort.Close();
                _serialPort = null;
                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }
        private void OnMessageEvent(MessageCode code)
        {
            MessageEventModel e = new MessageEventModel(code);
            RaiseMessageEvent?.Invoke(this, e);
        }
        //判断串口是否处于打开状态
        public bool IsOpen()
        {
            if (_serialPort == null)
                return false;
            return _serialPort.IsOpen;
        }
        /// <summary>
        /// 发送命令
        /// </summary>
        public bool SendCommand(byte[] command)
        {
            bool result = false;
            try
            {
                // Throws if the port is null or closed; the failure is reported through
                // RaiseMessageEvent as well as the return value.
                _serialPort.Write(command, 0, command.Length);
                result = true;
            }
            catch (Exception)
            {
                OnMessageEvent(MessageCode.CommunicationFail);
            }
            return result;
        }
    }
}
