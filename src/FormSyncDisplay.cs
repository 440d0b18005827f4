/*
 * Shows a live copy of a device's monochrome screen and forwards its keys, over either a serial
 * port or USB, chosen from saved settings. The constructor builds the services and subscribes a
 * data handler; the Load event then connects, sends a first request and starts a 500 ms poll timer
 * and a 5 s timeout timer. On USB the first accepted reply supplies a 60-byte block whose bytes
 * 40–46 are echoed in every later poll, and the handler is then swapped for the screen decoder.
 * Decoders turn bit-packed bytes into a Bitmap and hand it to the UI thread. ExecutionTime is
 * shared between the data handlers and the timeout timer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BriraZo.Model;
using BriraZo.Helper;
using BriraZo.Service;

namespace BriraZo
{
    /// <summary>
    /// <para>同步显示设备屏幕并远程操作设备按键的窗体。</para>
    /// </summary>
    public class FormSyncDisplay : Form
    {
        /// <summary>
        ///  USB设备通信连接是否成功。（false未连接，true已连接）
        /// </summary>
        private bool USBConnectStatus = false;
        /// <summary>
        /// These fields are static, so they are shared by every instance of this form, and
        /// constructing a new instance overwrites them.
        /// </summary>
        private static string SeriaModel;
        private static string DeviceModel;
        private static USBSerivce UsbService;
        private static USBCommunicationService UsbCommunicationService;
        private static DeviceService DeviceService;
        private static SerialCommunicationService SerialService;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private Panel panel2;
        private Panel panel7;
        private Panel panel5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Panel panel1;
        private GroupBox groupBox1;
        private Button btnReset;
        private Button btnDown;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private Button btnRight;
        private Button btnLeft;
        private Button btnUp;
        private Button btnConfig;
        private Button btnBack;
        /// <summary>
        /// Starts as 60 zero bytes and is replaced by the block copied in
        /// UsbService_RaiseDealedDataEventByLoad. Only indexes 40–46 are read.
        /// </summary>
        private byte[] sendUSBCommand = new byte[60];
        /// <summary>
        /// 最近一次接收到设备数据的时间
        /// </summary>
        private DateTime ExecutionTime = default(DateTime);
        private System.ComponentModel.IContainer components = null;

        public FormSyncDisplay()
        {
            InitializeComponent();
          // Only the exact value "串口通信" selects the serial path here and in every handler; any
          // other value takes the USB path.
          SeriaModel =Properties.Settings.Default.SeriaModel;
          DeviceModel =Properties.Settings.Default.SelectModel;
          if (SeriaModel == "串口通信")
          {
           SerialService = new SerialCommunicationService(Properties.Settings.Default.SerialPort, Convert.ToInt32(Properties.Settings.Default.BaudRate));
           DeviceService = new DeviceService(SerialService);
           DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
           DeviceService.DeviceModel = DeviceModel;
          }
          else
          {
           // Models 2001, 3001 and 3002 share one VID/PID pair, and 6256 uses another. Any other
           // model assigns none of the USB fields in this constructor.
           if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
           {
               //实例USB通信服务类，传入VID(厂牌標別碼) 及 PID(產品識別碼)
               UsbCommunicationService = new USBCommunicationService("C253", "1302");
               //实例化USB服务
               UsbService = new USBSerivce(UsbCommunicationService);
               //接收USB设备数据委托
               UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventByLoad;
           }
           else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString()||DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
           {
               //实例USB通信服务类，传入VID(厂牌標別碼) 及 PID(產品識別碼)
               UsbCommunicationService = new USBCommunicationService("C253", "1302");
               //实例化USB服务
               UsbService = new USBSerivce(UsbCommunicationService);
               //接收USB设备数据委托
               UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventByLoad;
           }
           else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
           {
               //实例USB通信服务类，传入VID(厂牌標別碼) 及 PID(產品識別碼)
               UsbCommunicationService = new USBCommunicationService("0483", "5750");
               //实例化USB服务
               UsbService = new USBSerivce(UsbCommunicationService);
               //接收USB设备数据委托
               UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventByLoad;
           }
          }
        }

        #region 加载、关闭窗体，连接断开设备
        /// <summary>
        /// 窗体加载时，连接设备。
        /// </summary>
        private void OnLoad()
        {
            // A failed connection returns before the timers start, so neither polling nor the
            // timeout check runs.
            if (SeriaModel == "串口通信")
            {
                if (!SerialService.IsOpen())
                {
                    var r = SerialService.Connect();
                    if (!r)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                //发送头部信息 
                var command = Encoding.Default.GetBytes(CommandCode.AWAH.ToString());
                // The request is the enum member's name encoded with Encoding.Default. Each later
                // serial poll resends the same bytes.
                SerialService.SendCommand(command);
            }
            else
            {
                //设备连接检测
                if (!USBConnectStatus)
                {
                    //检测设备是否连接
                    USBConnectStatus = UsbCommunicationService.Connect();
                    if (!USBConnectStatus)
                    {
                        MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                //发送头部 
                var command = new byte[65];
                // Byte 0 is the report ID and byte 1 a length of 63. Bytes 7–8 hold 0x04 and 0x00
                // for this opening request, while the key buttons put 0x01 in byte 7 and a key
                // code in byte 8.
                command[0] = 0;
                command[1] = 63;
                command[2] = 0x00;
                command[3] = 0x00;
                command[4] = 0x00;
                command[5] = 0x00;
                command[6] = 0x00;
                command[7] = 0x04;
                command[8] = 0x00;
                // The received-byte list is cleared and commandAddress set to 0 before sending, so
                // the reply is gathered from empty. The later poll requests use 6.
                UsbService.listByte.Clear();
                UsbService.commandAddress = 0;
                UsbCommunicationService.SendCommand(command);
            }
           
            // Polls for a new screen every 500 ms.
            timer1.Interval = 500;
            timer1.Start();

            //读取超时计时器
            timer2.Interval = 5000;
            // timer2 only checks ExecutionTime; 5 s sets how often that check runs.
            timer2.Start();
        }


        private void FormSyncDisplay_Load(object sender, EventArgs e)
        {
             OnLoad();
        }

        //同步显示
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick requests one screen. On USB, packet bytes 2–8 take sendUSBCommand[40..46],
            // which hold real data only after the load handler has accepted a reply.
            if (SeriaModel == "串口通信")
            {
                var command = Encoding.Default.GetBytes(CommandCode.AWAH.ToString());
                SerialService.SendCommand(command);
            }
            else
            {
                var command = new byte[65];
                //包首(2B)+数据长度(2B) +数据区(6B-65B)
                command[0] = 0;//Report ID
                command[1] = 65;//数据长度
                command[2] = sendUSBCommand[40];
                command[3] = sendUSBCommand[41];
                command[4] = sendUSBCommand[42];
                command[5] = sendUSBCommand[43];
                command[6] = sendUSBCommand[44];
                command[7] = sendUSBCommand[45];
                command[8] = sendUSBCommand[46];
                UsbService.listByte.Clear();
                UsbService.commandAddress = 6;
                UsbCommunicationService.SendCommand(command);
             }
        }

        /// <summary>
        /// 同步显示-加载数据委托
        /// </summary>
        private void UsbService_RaiseDealedDataEventByLoad(object sender, ResultModel e)
        {
            // Handles replies only until the first accepted one. Every call refreshes
            // ExecutionTime, even for a reply that is then ignored.
            ExecutionTime= DateTime.Now;
            var data = e.listByteArray;
            if (data != null && data.Count > 0)
            {
                // Only a first packet whose bytes 41–44 match these four values is accepted. Any
                // other reply is dropped, and this handler stays subscribed for the next one.
                if (data[0][41] == 100 && data[0][42] == 105 && data[0][43] == 115 && data[0][44] == 112)
                {
                    var saveCurrdata = new byte[60];
                    //copy导出数据(60B)进行后续操作
                    Buffer.BlockCopy(data[0], 5, saveCurrdata, 0, 60);
                    this.sendUSBCommand = saveCurrdata;
                    // Unsubscribing before subscribing keeps this handler from running again, so
                    // every later reply goes only to the screen decoder.
                    UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventByLoad;
                    UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent;

                    // Sends the first poll at once rather than waiting up to 500 ms for timer1.
                    var command = new byte[65];
                    //包首(2B)+数据长度(2B) +数据区(6B-65B)
                    command[0] = 0;//Report ID
                    command[1] = 65;//数据长度
                    command[2] = sendUSBCommand[40];
                    command[3] = sendUSBCommand[41];
                    command[4] = sendUSBCommand[42];
                    command[5] = sendUSBCommand[43];
                    command[6] = sendUSBCommand[44];
                    command[7] = sendUSBCommand[45];
                    command[8] = sendUSBCommand[46];
                    UsbService.listByte.Clear();
                    UsbService.commandAddress = 6;
                    UsbCommunicationService.SendCommand(command);
                }
              }
        }
        /// <summary>
        /// 同步显示-显示数据委托
        /// </summary>
        private void UsbService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
            // Expects 8 bands of 130 bytes (1040 bytes). Bit n of the byte at i*130+j becomes
            // pixel (i*8+n, j). For example, byte 261 is band 2, column 1 and fills x 16–23 on row
            // 1. A shorter reply throws inside the try, and the previous image stays on screen.
            ExecutionTime = DateTime.Now;
            var data = e.listByte.ToArray();
            try
            {
                Bitmap bmp = new Bitmap(64, 130);
                int temp, x = 0, rows;
                byte datatemp;

                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 130; j++)
                    {
                        temp = i * 130 + j;
                        datatemp = data[temp];
                        for (int n = 0; n < 8; n++)
                        {
                            x = i * 8 + n;
                            rows = j;
                            bool isWhite = ((datatemp >> n) & 1) == 1;

                            // A set bit draws YellowGreen and a clear bit draws Black, so every
                            // pixel of the 64×130 bitmap is written.
                            if (isWhite)
                            {
                                bmp.SetPixel(x, rows, Color.YellowGreen);
                            }
                            else if (((datatemp >> n) & 1) == 0)
                            {
                                bmp.SetPixel(x, rows, Color.Black);
                            }

                        }
                    }
                }
                // Rotate180FlipX is a vertical flip. The 90° turn after it makes the bitmap
                // 130×64, which pictureEdit1 (260×128, Stretch) shows at exactly twice its size.
                bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                // BeginInvoke posts the assignment to the form's UI thread, so the decoder works
                // from whichever thread the service raises the event on.
                this.BeginInvoke(new MethodInvoker(delegate { pictureEdit1.Image = bmp; }));
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 同步显示-显示数据串口委托
        /// </summary>
        private void DeviceService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
         
            // Each exception, including one from a short buffer, is swallowed, and that frame is
            // skipped.
            try
            {
             ExecutionTime = DateTime.Now;
            Bitmap bmp = new Bitmap(64, 130);
            var data = e.listByte.ToArray();
            int temp, x = 0, rows;
            byte datatemp;
            //1024B数据切割，查找数据首
            var indexStart=0;
            for (int x2 = 0; x2 < data.Length; x2++)
            {
                // Scans for the first four-byte marker. Image data starts 5 bytes after the
                // marker's first byte; a marker at index 10, for example, gives indexStart 15. If
                // no marker is found, a blank bitmap is still shown.
                if (data[x2] == 65 && data[x2 + 1] == 87 && data[x2 + 2] == 65 && data[x2 + 3] == 72)
                {
                    indexStart = x2+5;
                    // Reads 8 bands of 128 bytes (1024 bytes), so rows 128–129 of the 130-row
                    // bitmap are never drawn.
                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 128; j++)
                        {
                            temp = i * 128 + indexStart + j;
                            datatemp = data[temp];
                            for (int n = 0; n < 8; n++)
                            {
                                x = i * 8 + n;
                                rows = j;
                                bool isWhite = ((datatemp >> n) & 1) == 1;

                                if (isWhite)
                                {
                                    bmp.SetPixel(x, rows, Color.YellowGreen);
                                }
                                else if (((datatemp >> n) & 1) == 0)
                                {
                                    bmp.SetPixel(x, rows, Color.Black);
                                }
                            }
                        }
                    }
                    // Only the first frame found in the buffer is decoded.
                    break;
                }
            }
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
            bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            this.BeginInvoke(new MethodInvoker(delegate { pictureEdit1.Image = bmp; }));
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// 菜单键
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Every key button follows this pattern: serial sends the enum name, and USB sends a
            // 63-length packet with 0x01 in byte 7 and a key code in byte 8. USB key packets leave
            // commandAddress as the last poll set it.
            if (SeriaModel=="串口通信")
            {
                var command = Encoding.Default.GetBytes(CommandCode.AWAKx.ToString());
                SerialService.SendCommand(command);
            }
            else
            {
                //发送头部 
                var command = new byte[65];
                command[0] = 0;
                command[1] = 63;
                command[2] = 0x00;
                command[3] = 0x00;
                command[4] = 0x00;
                command[5] = 0x00;
                command[6] = 0x00;
                command[7] = 0x01;
                // 0xA0 is the code for this button. Confirm uses 0x90, reset 0xC0, up 0x84, down
                // 0x88, left 0x81 and right 0x82.
                command[8] = 0xA0;
                UsbService.listByte.Clear();
                UsbCommunicationService.SendCommand(command);
            }
          
        }
        /// <summary>
        /// 确认键
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            if (SeriaModel == "串口通信")
            {
                var command = Encoding.Default.GetBytes(CommandCode.AWAKe.ToString());
                SerialService.SendCommand(command);
            }
            else
            {
                //发送头部 
                var command = new byte[65];
                command[0] = 0;
                command[1] = 63;
                command[2] = 0x00;
                command[3] = 0x00;
                command[4] = 0x00;
                command[5] = 0x00;
                command[6] = 0x00;
                command[7] = 0x01;
                command[8] = 0x90;
                UsbService.listByte.Clear();
                UsbCommunicationService.SendCommand(command);
            }
        }
        /// <summary>
        ///复位键
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (SeriaModel == "串口通信")
            {
                var command = Encoding.Default.GetBytes(CommandCode.AWAKs.ToString());
                SerialService.SendCommand(command);
            }
            else
            {
                //发送头部 
                var command = new byte[65];
                command[0] = 0;
                command[1] = 63;
                command[2] = 0x00;
                command[3] = 0x00;
                command[4] = 0x00;
                command[5] = 0x00;
                command[6] = 0x00;
                command[7] = 0x01;
                command[8] = 0xC0;
                UsbService.listByte.Clear();
                UsbCommunicationService.SendCommand(command);
            }
        }

        /// <summary>
        /// 上键
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (SeriaModel == "串口通信")
            {
                var command = Encoding.Default.GetBytes(CommandCode.AWAKu.ToString());
                SerialService.SendCommand(command);
            }
            else
            {
                //发送头部 
                var command = new byte[65];
                command[0] = 0;
                command[1] = 63;
                command[2] = 0x00;
                command[3] = 0x00;
                command[4] = 0x00;
                command[5] = 0x00;
                command[6] = 0x00;
                command[7] = 0x01;
                command[8] = 0x84;
                UsbService.listByte.Clear();
                UsbCommunicationService.SendCommand(command);
            }
        }

        /// <summary>
        /// 下键
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (SeriaModel == "串口通信")
            {
                var command = Encoding.Default.GetBytes(CommandCode.AWAKd.ToString());
                SerialService.SendCommand(command);
            }
            else
            {
                //发送头部 
                var command = new byte[65];
                command[0] = 0;
                command[1] = 63;
                command[2] = 0x00;
                command[3] = 0x00;
                command[4] = 0x00;
                command[5] = 0x00;
                command[6] = 0x00;
                command[7] = 0x01;
                command[8] = 0x88;
                UsbService.listByte.Clear();
                UsbCommunicationService.SendCommand(command);
            }
        }

        /// <summary>
        /// 左键
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (SeriaModel == "串口通信")
            {
                var command = Encoding.Default.GetBytes(CommandCode.AWAKl.ToString());
                SerialService.SendCommand(command);
            }
            else
            {
                //发送头部 
                var command = new byte[65];
                command[0] = 0;
                command[1] = 63;
                command[2] = 0x00;
                command[3] = 0x00;
                command[4] = 0x00;
                command[5] = 0x00;
                command[6] = 0x00;
                command[7] = 0x01;
                command[8] = 0x81;
                UsbService.listByte.Clear();
                UsbCommunicationService.SendCommand(command);
            }
        }

        /// <summary>
        /// 右键
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (SeriaModel == "串口通信")
            {
                var command = Encoding.Default.GetBytes(CommandCode.AWAKr.ToString());
                SerialService.SendCommand(command);
            }
            else
            {
                //发送头部 
                var command = new byte[65];
                command[0] = 0;
                command[1] = 63;
                command[2] = 0x00;
                command[3] = 0x00;
                command[4] = 0x00;
                command[5] = 0x00;
                command[6] = 0x00;
                command[7] = 0x01;
                command[8] = 0x82;
                UsbService.listByte.Clear();
                UsbCommunicationService.SendCommand(command);
            }
        }

        //设备连接，关闭与设备连接
        private void FormSyncDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The serial port is closed only if it is open, while the USB side is disconnected
            // unconditionally.
            if (SeriaModel == "串口通信")
            {
                if (SerialService.IsOpen())
                {
                    SerialService.Disconnect();
                }
            }
            else
            {
                UsbCommunicationService.Disconnect();
            }

            // A timer already stopped by timer2_Tick is not disposed here; it is left to
            // components in Dispose.
            if (timer1.Enabled)
            {
                timer1.Dispose();
            }

            if (timer2.Enabled)
            {
                timer2.Dispose();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Because the check runs every 5 s, a silent device is reported 15–20 s after its last
            // reply.
            if (DateTime.Now > ExecutionTime.AddSeconds(15))
            {
                // Stopping timer2 shows the message once. timer1 keeps polling.
                timer2.Enabled = false;//停止计时
                FormUIHelper.CloseWaitForm();//关闭监控窗体
                FormUIHelper.ShowMessage("读取超时：长时间没有接收到信息，请检查设备是否连接正常后再次进行读取操作！", MessageType.Error);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns both timers, because they were created with it in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pictureEdit1 is sized 260×128, twice the rotated 130×64 frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new Panel();
            this.panel7 = new Panel();
            this.panel5 = new Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new Panel();
            this.groupBox1 = new GroupBox();
            this.btnReset = new Button();
            this.btnDown = new Button();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.btnRight = new Button();
            this.btnLeft = new Button();
            this.btnUp = new Button();
            this.btnConfig = new Button();
            this.btnBack = new Button();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(800, 40);
            this.panel2.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.Dock = DockStyle.Right;
            this.panel7.Location = new Point(427, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(371, 38);
            this.panel7.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelControl1);
            this.panel5.Dock = DockStyle.Left;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(151, 38);
            this.panel5.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(19, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(84, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "同步显示";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(800, 410);
            this.panel1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.pictureEdit1);
            this.groupBox1.Controls.Add(this.btnRight);
            this.groupBox1.Controls.Add(this.btnLeft);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.btnConfig);
            this.groupBox1.Controls.Add(this.btnBack);
            this.groupBox1.Location = new Point(3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(278, 347);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "同步显示";
            // 
            // btnReset
            // 
            this.btnReset.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnReset.ForeColor = SystemColors.ControlText;
            this.btnReset.Location = new Point(7, 169);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(49, 28);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "复位";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new Point(113, 293);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(49, 28);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new Point(7, 28);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new Size(260, 128);
            this.pictureEdit1.TabIndex = 0;
            // 
            // btnRight
            // 
            this.btnRight.Location = new Point(171, 254);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new Size(49, 28);
            this.btnRight.TabIndex = 5;
            this.btnRight.Text = "→";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new Point(54, 254);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new Size(49, 28);
            this.btnLeft.TabIndex = 4;
            this.btnLeft.Text = "←";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new EventHandler(this.btnLeft_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new Point(113, 220);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(49, 28);
            this.btnUp.TabIndex = 3;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Font = new Font("Symbol", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            this.btnConfig.Location = new Point(218, 168);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new Size(49, 28);
            this.btnConfig.TabIndex = 2;
            this.btnConfig.Text = "¿";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new EventHandler(this.btnConfig_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new Font("宋体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.ForeColor = SystemColors.ControlText;
            this.btnBack.Location = new Point(113, 169);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(49, 28);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "C";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // FormSyncDisplay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormSyncDisplay";
            this.Text = "FormSyncDisplay";
            this.FormClosing += new FormClosingEventHandler(this.FormSyncDisplay_FormClosing);
            this.Load += new EventHandler(this.FormSyncDisplay_Load);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
