using BriraZo.Helper;
using BriraZo.Model;
using BriraZo.Service;
using System;
using System.Text;
using System.Windows.Forms;

namespace BriraZo
{
    /// <summary>
    /// 设备信息(2026以外的型号)
    /// </summary>
    public partial class FormDeviceInfo : Form
    {
        private string SeriaModel;

        private string DeviceModel;

        private USBSerivce UsbService;

        private USBCommunicationService UsbCommunicationService;

        private DeviceService DeviceService;

        private SerialCommunicationService SerialService;

        /// <summary>
        /// 串口下仪器授权信息(AWAG)返回后再读传感器串号(AWAJ)
        /// </summary>
        private bool sensorRequested = false;

        public FormDeviceInfo()
        {
            InitializeComponent();

            SeriaModel = Properties.Settings.Default.SeriaModel;
            DeviceModel = Properties.Settings.Default.SelectModel;

            // Any SeriaModel value other than this exact string selects USB.
            if (SeriaModel == "串口通信")
            {
                SerialService = new SerialCommunicationService(Properties.Settings.Default.SerialPort, Convert.ToInt32(Properties.Settings.Default.BaudRate));
                DeviceService = new DeviceService(SerialService);
                if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // Removing the default handler before adding the 3301 one keeps a received
                    // frame from being handled by both.
                    SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                    SerialService.RaiseReceivedDataEvent += DeviceService.HandleReceivedDataBy3301;
                }
                DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
            }
            else
            {
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    UsbCommunicationService = new USBCommunicationService("0483", "5750");
                }
                else
                {
                    UsbCommunicationService = new USBCommunicationService("C253", "1302");
                }
                UsbService = new USBSerivce(UsbCommunicationService);
                UsbService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
            }
        }

        private void FormDeviceInfo_Load(object sender, EventArgs e)
        {
            if (SeriaModel == "串口通信")
            {
                bool result = SerialService.Connect();
                if (!result)
                {
                    MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                    {
                        // CommandType is set before sending so the reply is handled as device
                        // info.
                        DeviceService.CommandType = "DeviceInfo";
                        SerialService.SendCommand(StringHelper.HexStringToByteArray("41 00 d0 03 08 00 08 00")); //设备信息码
                    }
                    else
                    {
                        SerialService.SendCommand(Encoding.Default.GetBytes(CommandCode.AWAG.ToString())); //读取仪器授权信息
                    }
                }
            }
            else
            {
                bool result = UsbCommunicationService.Connect();
                if (!result)
                {
                    MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The same information read as FormCalibrationManage sends at load.
                    byte[] sendCommand = new byte[65];
                    // The byte layout must match the vendor/product IDs picked in the constructor
                    // for the same models. Byte 0 always stays zero.
                    if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                    {
                        sendCommand[1] = 71;
                    }
                    else
                    {
                        sendCommand[1] = 65;
                        sendCommand[3] = 128;
                        sendCommand[5] = 8;
                    }
                    sendCommand[7] = 4;

                    // Clearing listByte before sending keeps leftover bytes from an earlier reply
                    // out of this one.
                    UsbService.listByte.Clear();
                    UsbService.commandAddress = 5;
                    UsbCommunicationService.SendCommand(sendCommand);
                }
            }
        }

        /// <summary>
        /// 设备信息返回
        /// </summary>
        private void DeviceService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
            // An empty reply shows nothing and does not start the sensor read.
            if (string.IsNullOrEmpty(e.Content))
            {
                return;
            }
            // Erased (0xFF) bytes after the text decode as U+F8F5 on Windows and as U+00FF under Mono.
            string text = e.Content.Replace("\0", "").Replace("\uF8F5", "").Replace("\u00FF", "").Replace("<AWAG>", "").Replace("<AWAJ>", "").Replace("</Data>", "").Trim();
            // BeginInvoke queues the append on the form's UI thread without blocking the thread
            // that raised the event.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                fmContent.Text += text + Environment.NewLine;
            }));

            // Only the first non-empty reply triggers the sensor serial read (AWAJ); the flag
            // keeps the AWAJ reply itself from sending it again. 3301 and USB never send it.
            if (SeriaModel == "串口通信" && DeviceModel != DeviceModelType.QUANOFEN3301.ToString() && !sensorRequested)
            {
                sensorRequested = true;
                SerialService.SendCommand(Encoding.Default.GetBytes(CommandCode.AWAJ.ToString())); //读取传感器串号
            }
        }

        private void FormDeviceInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SeriaModel == "串口通信")
            {
                if (SerialService.IsOpen())
                {
                    SerialService.Disconnect();
                }
            }
            else
            {
                // Runs even if Connect failed at load.
                UsbCommunicationService.Disconnect();
            }
        }
    }
}
