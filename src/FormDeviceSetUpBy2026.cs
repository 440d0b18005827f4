/*
 * Lets a user configure and query a serial-connected device and manage files on it from one form.
 * Most control changes and button clicks turn the user's selection into an ASCII command, such as
 * "AHAF3". The handler stores a reply kind in DeviceService.CommandType, sends the command,
 * disables the form, shows a wait form and starts a one-second timer. Replies come back through
 * DeviceService_RaiseDealedDataEvent, which branches on that same CommandType to show a message,
 * fill the directory grid, queue live audio or rebuild a file read from the device, and then
 * re-enables the form. ExecutionTime is refreshed on each send and each reply, and timer1_Tick
 * reports a timeout once 8 seconds pass without either.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BriraZo.Helper;
using BriraZo.Model;
using BriraZo.Properties;
using BriraZo.Service;
using DevExpress.XtraEditors;
using NAudio.Wave;


namespace BriraZo
{
    public partial class FormDeviceSetUpBy2026 : Form
    {
        #region 参数

        //Grid
        DataTable gridDataTable;
        //时间
        DateTime ExecutionTime;
        //自动复位
        public AutoResetEvent myResetEvent = new AutoResetEvent(true);
        //读取数据暂存
        List<byte> listReadResult = new List<byte>();
        /// <summary>
        /// Plays the audio the device pushes while upload is switched on; it is created and started
        /// in NaudioInit when the form loads.
        /// </summary>
        private WaveOut waveOut;
        /// <summary>
        /// Sits between received bytes and waveOut; the reply handler appends each chunk here while
        /// CommandType is "AHAKL".
        /// </summary>
        private BufferedWaveProvider bufferedWaveProvider;
        /// <summary>
        /// Set when start recording is clicked and cleared when stop is clicked, both without
        /// waiting for the reply; while it is set, sample rate changes, directory changes and
        /// deletes are refused.
        /// </summary>
        private bool soundRecording;
        /// <summary>
        /// Holds which listing was last requested, "根目录" or "当前目录". It is set when the request is
        /// sent, whether or not a listing arrives. Changing directory needs the root, reading a
        /// file back needs the current directory, and delete accepts either.
        /// </summary>
        string LastOperation;
        /// <summary>
        /// Target file chosen in the save dialog before a read-back starts; the reply handler
        /// writes the rebuilt bytes to it.
        /// </summary>
        string ReadDataSavePath;

        /// <summary>
        /// Static like the three fields below, so all instances of this form share them and a later
        /// instance's constructor overwrites them.
        /// </summary>
        private static string SeriaModel;
        private static string DeviceModel;
        /// <summary>
        /// Parses incoming bytes and raises processed replies; its CommandType decides how this
        /// form reads each reply.
        /// </summary>
        private static DeviceService DeviceService;
        private static SerialCommunicationService SerialService;
        #endregion

        #region init

        //RIFF文件头
        private readonly byte[] RIFFByte = { 82, 73, 70, 70 };

        //0看门狗结束标识符
        private readonly byte[] end2Byte = { 60, 47, 65, 72, 65, 71, 62 };

        //1看门狗结束标识符
        private readonly byte[] end1Byte = { 60, 47, 65, 72, 65, 71, 62, 0 };

        //最终结尾标识符
        private readonly byte[] endByte = { 60, 65, 72, 65, 71, 95, 69, 78, 68, 62 };

        //包页结尾标识符不含0标识符（第一包）
        private readonly byte[] page1Byte = { 85, 85, 85, 85, 117, 85, 60, 65, 72, 65, 71 };

        //包页结尾标识符不含0标识符
        private readonly byte[] pageByte = { 85, 85, 85, 85, 85, 117, 85, 60, 65, 72, 65, 71 };

        /// <summary>
        /// Reads link mode and model from settings. Only in serial mode are the port and device
        /// service built, wired together and the port opened.
        /// </summary>
        public FormDeviceSetUpBy2026()
        {
            InitializeComponent();
            SeriaModel = Settings.Default.SeriaModel;
            DeviceModel = Settings.Default.SelectModel;
            //判断模式是否是串口通信
            if (SeriaModel == "串口通信")
            {
                //打开串口工具
                SerialService = new SerialCommunicationService(Settings.Default.SerialPort, Convert.ToInt32(Settings.Default.BaudRate));
                DeviceService = new DeviceService(SerialService);
                // Processed replies are handled in DeviceService_RaiseDealedDataEvent.
                DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
                // The port's receive event is detached from HandleReceivedData and attached to
                // HandleReceivedDataBy2026, so received bytes pass through the 2026 parser only;
                // detaching a handler that is not attached does nothing.
                SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                SerialService.RaiseReceivedDataEvent += DeviceService.HandleReceivedDataBy2026;
                bool success = SerialService.Connect();
                // A failed connect only shows an error; the form still opens with the same service
                // objects.
                if (success == false)
                {
                    MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void OnLoad()
        {
            // The timer ticks each second so timer1_Tick can check the 8-second reply timeout;
            // each command starts it and a reply or timeout stops it.
            timer1.Interval = 1000;
            //初始化采样频率
            fmPT.Properties.Items.Clear();
            // The position of each entry is what the commands carry, so index 0 to 7 here goes out
            // as "AHAF0" to "AHAF7"; reordering items in any list filled below changes what the
            // device receives.
            fmPT.Properties.Items.Add("8192Hz");
            fmPT.Properties.Items.Add("16384Hz");
            fmPT.Properties.Items.Add("32768Hz");
            fmPT.Properties.Items.Add("48000Hz");
            fmPT.Properties.Items.Add("65536Hz");
            fmPT.Properties.Items.Add("96000Hz");
            fmPT.Properties.Items.Add("131072Hz");
            fmPT.Properties.Items.Add("192000Hz");

            //初始化传感器通道数
            fmPassWay.Properties.Items.Clear();
            // Channel index 0 to 3 becomes the first digit of the range and supply commands.
            fmPassWay.Properties.Items.Add("通道1");
            fmPassWay.Properties.Items.Add("通道2");
            fmPassWay.Properties.Items.Add("通道3");
            fmPassWay.Properties.Items.Add("通道4");

            //前置供电和量程
            fmRange.Properties.Items.Clear();
            // The range index is the second digit of "AHAR", so 通道2 with 70mV sends "AHAR12".
            fmRange.Properties.Items.Add("7V");
            fmRange.Properties.Items.Add("0.7V");
            fmRange.Properties.Items.Add("70mV");
            fmRange.Properties.Items.Add("7mV");

            //初始化前置供电
            fmSupply.Properties.Items.Clear();
            fmSupply.Properties.Items.Add("N/A");
            fmSupply.Properties.Items.Add("4mA");

            //初始化录音通道数   
            fmSoundPassway.Properties.Items.Clear();
            // The index goes out as it is, so "4个通道" sends "AHAJ0" and "1个通道" sends "AHAJ1"; the
            // label text is never parsed.
            fmSoundPassway.Properties.Items.Add("4个通道");
            fmSoundPassway.Properties.Items.Add("1个通道");
            fmSoundPassway.Properties.Items.Add("2个通道");

            //初始化开关机时间
            fmTimeOperation.Properties.Items.Clear();
            // fmTime_EditValueChanged maps these indices 0, 1, 2 and 3 to the codes "0", "1", "4"
            // and "5".
            fmTimeOperation.Properties.Items.Add("关机时间");
            fmTimeOperation.Properties.Items.Add("开机时间");
            fmTimeOperation.Properties.Items.Add("定时启动时间");
            fmTimeOperation.Properties.Items.Add("设置日历时钟");
            fmTime.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            fmTime.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            fmTime.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            fmTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            fmTime.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            fmTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Display, edit and mask formats match, so the picked value converts back to a
            // DateTime in fmTime_EditValueChanged.
            fmTime.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";

            //初始化传感器触发方式
            fmTrigger.Properties.Items.Clear();
            // Index 0 and 3 to 6 need a number in fmDelayTime, index 1 needs an interval from
            // fmEquispaced, and index 2 sends at once; see fmTrigger_SelectedIndexChanged.
            fmTrigger.Properties.Items.Add("按键");
            fmTrigger.Properties.Items.Add("等间隔");
            fmTrigger.Properties.Items.Add("定时");
            fmTrigger.Properties.Items.Add("通道1超限");
            fmTrigger.Properties.Items.Add("通道2超限");
            fmTrigger.Properties.Items.Add("通道3超限");
            fmTrigger.Properties.Items.Add("通道4超限");


            //初始化GPS间隔
            fmGPSInterval.Properties.Items.Clear();
            // Index 0 or 1 becomes the digit after "AHAB0".
            fmGPSInterval.Properties.Items.Add("关闭GPS");
            fmGPSInterval.Properties.Items.Add("1秒1次");

            //初始化延迟秒和等间隔时间
            fmDelayTime.Visible = false;
            fmEquispaced.Visible = false;
            labelControl9.Visible = false;

            fmEquispaced.Properties.Items.Clear();
            // The list is not sorted by length: "10sec" and "30sec" are indices 7 and 8, and the
            // index is what follows "AHAA10".
            fmEquispaced.Properties.Items.Add("1min");
            fmEquispaced.Properties.Items.Add("2min");
            fmEquispaced.Properties.Items.Add("5min");
            fmEquispaced.Properties.Items.Add("10min");
            fmEquispaced.Properties.Items.Add("20min");
            fmEquispaced.Properties.Items.Add("30min");
            fmEquispaced.Properties.Items.Add("1hour");
            fmEquispaced.Properties.Items.Add("10sec");
            fmEquispaced.Properties.Items.Add("30sec");

            //初始化表格
            gridDataTable = new DataTable();
            // Column names equal the ColumnID values below, which bind the grid to this table; the
            // reply handler fills rows by the same names.
            gridDataTable.Columns.Add("Name", typeof(string));
            gridDataTable.Columns.Add("Time", typeof(string));
            //初始化表格公共属性和数据
            var listColumn = new List<GridColumnModel>();
            listColumn.Add(new GridColumnModel()
            {
                ColumnID = "Time",
                ColumnParentID = "Root",
                ColumnText = "日期",
                Width = "180",
                EditType = GridColumnEditType.TextBox,
                DataType = SystemDataType.String
            });
            listColumn.Add(new GridColumnModel()
            {
                ColumnID = "Name",
                ColumnParentID = "Root",
                ColumnText = "名称",
                Width = "300",
                EditType = GridColumnEditType.TextBox,
                DataType = SystemDataType.String
            });
            FormUIHelper.InitGridColumn(gridView1, listColumn, false);
            var optionModel = new GridOptionModel
            {
                MultiSelect = false,
                ShowDetailTabs = false,
                ShowGroupPanel = false,
                ShowAutoFilterRow = false,
                AllowFilter = false,
                EditorShowMode = GridEditorShowMode.MouseUp,
                IndicatorWidth = 40
            };
            FormUIHelper.SetGridStyle(gridView1, GridStyle.List, optionModel);
            // Draws row numbers in the 40-pixel indicator column set above.
            gridView1.CustomDrawRowIndicator += OnDevGridCustomDrawRowIndicatorEventHandler;
        }

        private void NaudioInit()
        {
            //Naudio初始化操作
            waveOut = new WaveOut();
            // Received bytes are queued as raw 8-bit mono samples at 8000 per second with no
            // header, so the device data is played in this format.
            WaveFormat wf = new WaveFormat(8000, 8, 1);//音频格式，采样率+精度+通道数 8bit
            bufferedWaveProvider = new BufferedWaveProvider(wf);
            // When more bytes arrive than the buffer holds, the excess is dropped instead of
            // raising an exception, so a burst of upload data does not break the reply handler.
            bufferedWaveProvider.DiscardOnBufferOverflow = true;//是否丢弃多余的数据
            waveOut.Init(bufferedWaveProvider);
            // Playback starts at load and runs until samples are queued; the reply handler only
            // adds data.
            waveOut.Play();
        }

        //发送命令
        private void SendCommand(string commandCode)
        {
            // Waits at most 100 ms for myResetEvent and ignores the result, so the command is sent
            // either way; the event starts signaled, so the first call passes at once and resets
            // it.
            myResetEvent.WaitOne(100);
            // DeviceService.listByte is emptied before the command goes out, so the reply to this
            // command is not appended to what it held before.
            DeviceService.listByte.Clear();

            //创建ASCII命令字符串
            byte[] sendMessageBytes = System.Text.Encoding.Default.GetBytes(commandCode);
            SerialService.SendCommand(sendMessageBytes);
        }

        private void FormDeviceInfo_Load(object sender, EventArgs e)
        {
            // OnLoad fills every list before NaudioInit starts audio; both run once, on Load.
            OnLoad();
            NaudioInit();
        }

        /// <summary>
        /// 表格行号
        /// </summary>
        public void OnDevGridCustomDrawRowIndicatorEventHandler(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            FormUIHelper.SetGridRowIndex(sender, e);
        }

        #region 核心代码

        /// <summary>
        /// 设置仪器采样频率
        /// </summary>
        private void fmPT_SelectedIndexChanged(object sender, EventArgs e)
        {
            //添加录音中的时候 频率无法操作
            if (soundRecording)
            {
                FormUIHelper.ShowMessage("操作失败：录音中不能更改采样频率！", MessageType.Warning);
                // Returns before any command is sent or the filter list is changed.
                return;
            }

            //获取当前仪器采样率对应的高通滤波器
            List<string> high_pass = null;
            if (fmPT.SelectedIndex == 0)
            {
                high_pass = list8192;
            }
            else if (fmPT.SelectedIndex == 1)
            {
                high_pass = list16384;
            }
            else if (fmPT.SelectedIndex == 2)
            {
                high_pass = list32768;
            }
            else if (fmPT.SelectedIndex == 3)
            {
                high_pass = list48000;
            }
            else if (fmPT.SelectedIndex == 4)
            {
                high_pass = list65536;
            }
            else if (fmPT.SelectedIndex == 5)
            {
                high_pass = list96000;
            }
            else if (fmPT.SelectedIndex == 6)
            {
                high_pass = list131072;
            }
            else if (fmPT.SelectedIndex == 7)
            {
                high_pass = list192000;
            }
            // The high-pass list depends on the sample rate. It is refilled on each change and the
            // selection is cleared with the handler detached, so clearing it sends no command.
            fmHight.SelectedIndexChanged -= fmHight_SelectedIndexChanged;
            fmHight.Text = null;
            fmHight.SelectedIndexChanged += fmHight_SelectedIndexChanged;
            fmHight.Properties.Items.Clear();
            foreach (var item in high_pass)
            {
                fmHight.Properties.Items.Add(item);
            }

            //发送命令 0x41 HZ
            var commandCode = $"AHAF{fmPT.SelectedIndex}";
            // CommandType is set before sending because the reply handler reads it to choose a
            // branch; "9" matches no named branch there and ends in the generic success or failure
            // message.
            DeviceService.CommandType = "9";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            // The form stays disabled until the reply handler or timer1_Tick enables it again, so
            // no second command can be started meanwhile.
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        //高通滤波器
        private readonly List<string> list8192 = new List<string>() { "0.17Hz", "0.68Hz", "2.73Hz", "10.92Hz" };
        /// <summary>
        /// Each list scales with its sample rate. The first value is about the rate divided by
        /// 48000 and each next value is four times the one before, so 8192 gives 0.17 and then
        /// 0.68, 2.73 and 10.92. Every list has four entries, so fmHight sends index 0 to 3.
        /// </summary>
        private readonly List<string> list16384 = new List<string>() { "0.34Hz", "1.37Hz", "5.46Hz", "21.85Hz" };
        private readonly List<string> list32768 = new List<string>() { "0.68Hz", "2.73Hz", "10.92Hz", "43.69Hz" };
        private readonly List<string> list48000 = new List<string>() { "1.0Hz", "4.0Hz", "16.0Hz", "64.0Hz" };
        private readonly List<string> list65536 = new List<string>() { "1.37Hz", "5.46Hz", "21.85Hz", "87.38Hz" };
        private readonly List<string> list96000 = new List<string>() { "2.0Hz", "8.0Hz", "32.0Hz", "128.0Hz" };
        private readonly List<string> list131072 = new List<string>() { "2.73Hz", "10.92Hz", "43.69Hz", "174.76Hz" };
        private readonly List<string> list192000 = new List<string>() { "4.0Hz", "16.0Hz", "64.0Hz", "256.0Hz" };

        /// <summary>
        /// 设置仪器高通滤波器
        /// </summary>
        private void fmHight_SelectedIndexChanged(object sender, EventArgs e)
        {
            //发送命令 0x42 HZ
            var commandCode = $"AHAH{fmHight.SelectedIndex}";
            // 64.0Hz at 48000Hz is index 3 and sends "AHAH3".
            DeviceService.CommandType = "9";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 设置录音通道数
        /// </summary>
        private void fmSoundPassway_SelectedIndexChanged(object sender, EventArgs e)
        {
            //格式： AHAJz 0x4A
            var commandCode = $"AHAJ{fmSoundPassway.SelectedIndex}";
            // The selected index alone follows "AHAJ".
            DeviceService.CommandType = "9";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 设置传感器量程
        /// </summary>
        private void fmRange_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(fmPassWay.Text))
            {
                // Only a message is shown; the click is not cancelled.
                FormUIHelper.ShowMessage("请先选择通道后再进行此操作！");
            }
        }

        /// <summary>
        /// 选择通道后 初始化值为空，避免产生bug
        /// </summary>
        private void fmPassWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both handlers are detached while the lists are reset for the new channel, so
            // clearing them sends no command; they are attached again right after.
            fmRange.SelectedIndexChanged -= fmRange_SelectedIndexChanged;
            fmSupply.SelectedIndexChanged -= fmSupply_SelectedIndexChanged;
            fmRange.SelectedIndex = -1;
            fmSupply.SelectedIndex = -1;
            fmRange.SelectedIndexChanged += fmRange_SelectedIndexChanged;
            fmSupply.SelectedIndexChanged += fmSupply_SelectedIndexChanged;
        }

        //设置选择通道的量程
        /// <summary>
        /// 设置传感器量程
        /// </summary>
        private void fmRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            //格式： AHARtk 0x52
            var commandCode = $"AHAR{fmPassWay.SelectedIndex}{fmRange.SelectedIndex}";
            // 通道4 with 7mV sends "AHAR33".
            DeviceService.CommandType = "10";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 设置前置供电
        /// </summary>
        private void fmSupply_SelectedIndexChanged(object sender, EventArgs e)
        {
            //格式： AHAIt0-7 0x49
            var commandCode = $"AHAI{fmPassWay.SelectedIndex}{fmSupply.SelectedIndex}";
            // 通道1 with 4mA sends "AHAI01".
            DeviceService.CommandType = "10";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 选择具体时间 比对选择的操作类型
        /// </summary>
        private void fmTime_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(fmTimeOperation.Text))
            {
                // Only a message is shown; the picker still opens.
                FormUIHelper.ShowMessage("请先选择开关机操作方式后再进行此操作！");
            }
        }

        /// <summary>
        /// 选择开关机操作时 同时清空时间
        /// </summary>
        private void fmTimeOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the time with the handler detached keeps the clear from sending an "AHAP"
            // command.
            fmTime.EditValueChanged -= fmTime_EditValueChanged;
            fmTime.Text = null;
            fmTime.EditValueChanged += fmTime_EditValueChanged;
        }

        /// <summary>
        /// 设置开关机时间
        /// </summary>
        private void fmTime_EditValueChanged(object sender, EventArgs e)
        {
            //读取控件值
            var time = string.Empty;
            // Maps the operation index to its code; with no operation selected the code stays
            // empty.
            if (fmTimeOperation.SelectedIndex == 0)
            {
                time = "0";
            }
            else if (fmTimeOperation.SelectedIndex == 1)
            {
                time = "1";
            }
            else if (fmTimeOperation.SelectedIndex == 2)
            {
                time = "4";
            }
            else if (fmTimeOperation.SelectedIndex == 3)
            {
                time = "5";
            }

            var t = Convert.ToDateTime(fmTime.EditValue);
            // "yyMMddHHmmss" gives twelve digits, two each for year, month, day, hour, minute and
            // second; for power-on time (index 1) the command is "AHAP1" followed by those twelve
            // digits.
            var settingTime = t.ToString("yyMMddHHmmss");
            //格式： AHAPYxxxxxxxxxxxx
            var commandCode = $"AHAP{time}{settingTime}";
            DeviceService.CommandType = "21";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        #region 设置传感器触发方式
        /// <summary>
        /// 设置传感器触发方式
        /// </summary>
        private void fmTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            //为了避免问题，切换选项是进行初始化
            fmEquispaced.SelectedIndexChanged -= fmEquispaced_SelectedIndexChanged;
            // Both follow-up handlers are detached before their controls are reset, so setting
            // SelectedIndex to -1 and Value to 0 sends nothing. Only the handler for the new mode
            // is attached again, and because Leave is removed first it is never attached twice.
            fmEquispaced.SelectedIndex = -1;
            fmDelayTime.Leave -= fmDelayTime_Leave;
            fmDelayTime.Value = 0;
            if (fmTrigger.SelectedIndex == 0)
            {
                labelControl9.Text = "延迟时间";
                labelControl9.Visible = true;
                fmDelayTime.Visible = true;
                fmEquispaced.Visible = false;
                fmDelayTime.Leave += fmDelayTime_Leave;
            }
            else if (fmTrigger.SelectedIndex == 1)
            {
                labelControl9.Text = "等间隔时间";
                labelControl9.Visible = true;
                fmDelayTime.Visible = false;
                fmEquispaced.Visible = true;
                fmEquispaced.SelectedIndexChanged += fmEquispaced_SelectedIndexChanged;
            }
            else if (fmTrigger.SelectedIndex == 2)
            {
                labelControl9.Visible = false;
                fmDelayTime.Visible = false;
                fmEquispaced.Visible = false;
                //格式： AHAAY00 0x01
                var commandCode = $"AHAA200";
                DeviceService.CommandType = "11";
                SendCommand(commandCode);
                FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
                ExecutionTime = System.DateTime.Now;
                this.Enabled = false;
                //开启定时器
                timer1.Start();
            }
            else if (fmTrigger.SelectedIndex == 3 || fmTrigger.SelectedIndex == 4 || fmTrigger.SelectedIndex == 5 || fmTrigger.SelectedIndex == 6)
            {
                // The four channel-limit modes reuse the numeric box for the limit;
                // fmDelayTime_Leave sends it with the trigger index as the first digit.
                labelControl9.Text = "超限数值";
                labelControl9.Visible = true;
                fmDelayTime.Visible = true;
                fmEquispaced.Visible = false;
                fmDelayTime.Leave += fmDelayTime_Leave;
            }
        }

        /// <summary>
        /// 设置传感器触发方式-延迟时间
        /// </summary>
        private void fmDelayTime_Leave(object sender, EventArgs e)
        {
            //读取控件值
            var time = fmDelayTime.EditValue.ToString();
            //判断输入字符有没有小数点
            int pointIndex = time.IndexOf(".");
            // Input with a decimal point gets a warning and no command.
            if (pointIndex > -1)
            {
                FormUIHelper.ShowMessage("输入的数字只能是整数!", MessageType.Warning);
                return;
            }
            //判断时间是否是一位数
            if (time.ToCharArray().Length == 1)
            {
                // One-digit values get a leading zero, so 5 with 按键 (index 0) sends "AHAA005" and
                // 12 with 通道2超限 (index 4) sends "AHAA412"; three or more digits go out unpadded.
                time = "0" + time;
            }
            //格式： AHAAYXX 0x01
            var commandCode = $"AHAA{fmTrigger.SelectedIndex}{time}";
            DeviceService.CommandType = "11";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 设置传感器触发方式-等间隔时间
        /// </summary>
        private void fmEquispaced_SelectedIndexChanged(object sender, EventArgs e)
        {
            //格式： AHAA1jj 0x01
            var commandCode = $"AHAA10{fmEquispaced.SelectedIndex}";
            // 10min is index 3 and sends "AHAA103"; 30sec is index 8 and sends "AHAA108".
            DeviceService.CommandType = "11";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }
        #endregion

        /// <summary>
        /// 设置GPS间隔
        /// </summary>
        private void fmGPSInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            //读取最大时间
            var FMT = "08";
            //格式： AHAB0z08
            var commandCode = $"AHAB0{fmGPSInterval.SelectedIndex}{FMT}";
            // "08" is fixed, so 1秒1次 (index 1) sends "AHAB0108".
            DeviceService.CommandType = "12";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 设置录音时间
        /// </summary>
        private void fmSoundTime_Leave(object sender, EventArgs e)
        {
            var time = fmSoundTime.EditValue.ToString();
            //判断输入字符有没有小数点
            int pointIndex = time.IndexOf(".");
            // Input with a decimal point gets a warning and no command.
            if (pointIndex > -1)
            {
                FormUIHelper.ShowMessage("输入的数字只能是整数!", MessageType.Warning);
                return;
            }
            //判断时间是否是一位数
            if (time.ToCharArray().Length == 1)
            {
                // Pads to three digits, so 7 sends "AHAT007" and 45 sends "AHAT045"; four or more
                // digits go out as they are.
                time = "00" + time;
            }
            else if (time.ToCharArray().Length == 2)
            {
                time = "0" + time;
            }

            //格式： AHATxyz 0x21
            var commandCode = $"AHAT{time}";
            DeviceService.CommandType = "11";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在保存中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 打开定时开关机命令
        /// </summary>
        private void btnOpenStart_Click(object sender, EventArgs e)
        {
            //格式： AHAKP 0x13
            var commandCode = $"AHAKP";
            // The letter after "AHAK" picks the action and its case matters: "AHAKP" here, "AHAKp"
            // in btnCloseStart_Click.
            DeviceService.CommandType = "9";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 关闭定时开关机命令
        /// </summary>
        private void btnCloseStart_Click(object sender, EventArgs e)
        {
            //格式： AHAKp 0x14
            var commandCode = $"AHAKp";
            DeviceService.CommandType = "9";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 打开主动上传语音命令
        /// </summary>
        private void btnOpenUp_Click(object sender, EventArgs e)
        {
            //格式： AHAKL 0x15
            var commandCode = $"AHAKL";
            // With this CommandType the reply handler queues every incoming chunk as audio. There
            // is no wait form and the form stays enabled so the close button can be clicked; the
            // timer still runs and reports a timeout if chunks stop for 8 seconds.
            DeviceService.CommandType = "AHAKL";
            SendCommand(commandCode);
            //关闭按钮用来显示数据 不显示等待窗体
            ExecutionTime = System.DateTime.Now;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 关闭主动上传语音
        /// </summary>
        private void btnCloseUp_Click(object sender, EventArgs e)
        {
            //格式： AHAKl 0x16
            var commandCode = $"AHAKl";
            // Switching CommandType to "AHAKl" stops later chunks from being queued as audio; its
            // reply enables the form and stops the timer. No timer is started here.
            DeviceService.CommandType = "AHAKl";
            SendCommand(commandCode);
        }


        /// <summary>
        /// 启动录音
        /// </summary>
        private void btnStartRecord_Click(object sender, EventArgs e)
        {
            // Set on the click, before any reply confirms that recording started.
            soundRecording = true;
            //格式： AHAKr 0x18
            var commandCode = $"AHAKr";
            DeviceService.CommandType = "9";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 退出录音
        /// </summary>
        private void btnCloseRecord_Click(object sender, EventArgs e)
        {
            // Cleared on the click, before any reply.
            soundRecording = false;
            //格式： AHAKe 0x19
            var commandCode = $"AHAKe";
            DeviceService.CommandType = "9";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 复位仪器
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            //格式： AHAKs 0x17
            var commandCode = $"AHAKs";
            DeviceService.CommandType = "9";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        ///读取仪器设置
        /// </summary>
        private void btnReadSettings_Click(object sender, EventArgs e)
        {
            //读取仪器设置 AHAO0
            var commandCode = $"AHAO0";
            // Settings, status and clock reads share CommandType "AHAO"; each reply is shown as
            // text with one line per ';'-separated item.
            DeviceService.CommandType = "AHAO";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        ///读取仪器状态 
        /// </summary>
        private void btnReadStatus_Click(object sender, EventArgs e)
        {
            //读取仪器状态 AHAO1
            var commandCode = $"AHAO1";
            DeviceService.CommandType = "AHAO";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 读取仪器时钟
        /// </summary>
        private void btnReadClock_Click(object sender, EventArgs e)
        {
            //读取仪器时钟 AHAO2
            var commandCode = $"AHAO2";
            DeviceService.CommandType = "AHAO";
            SendCommand(commandCode);
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        #endregion

        #region file
        /// <summary>
        /// 读取主目录
        /// </summary>
        private void btnFileOriginPath_Click(object sender, EventArgs e)
        {
            //读取主目录 AHAD0
            var commandCode = $"AHAD0";
            // Root and current directory share CommandType "根目录", so both replies fill the grid
            // the same way and only LastOperation tells them apart. No wait form is shown and the
            // form stays enabled.
            DeviceService.CommandType = "根目录";
            SendCommand(commandCode);
            LastOperation = "根目录";
            ExecutionTime = System.DateTime.Now;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 读取当前目录
        /// </summary>
        private void btnFileCurrentPath_Click(object sender, EventArgs e)
        {
            //读取当前目录 AHAD1
            var commandCode = $"AHAD1";
            DeviceService.CommandType = "根目录";
            SendCommand(commandCode);
            LastOperation = "当前目录";
            ExecutionTime = System.DateTime.Now;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 更换目录
        /// </summary>
        private void btnFileChangePath_Click(object sender, EventArgs e)
        {
            //录音中的时候 无法更换路径
            if (soundRecording)
            {
                FormUIHelper.ShowMessage("操作失败：录音中不能更改路径！", MessageType.Warning);
                return;
            }

            //读取选择行数
            int line = FormUIHelper.GetGridSelectedRow(gridView1);
            // A negative row means nothing is selected, and the method returns with no message.
            if (line < 0)
                return;
            //判断是否是在根目录下操作
            if (LastOperation != "根目录")
            {
                FormUIHelper.ShowMessage("操作失败! 只能在根目录下进行此操作。", MessageType.Warning);
                return;
            }
            //更换目录要求：当前目录必须是主目录。  若已经是目录，则不能进行此操作
            string fileName = string.Empty;
            try
            {
                // Takes the text after the first ']' with spaces removed, so "[abc] FOLDER"
                // becomes "FOLDER" and the command "AHACFOLDER]"; a name with no ']' throws and
                // ends in the catch below.
                var name = FormUIHelper.GetGridCellValue(gridView1, line, "Name").ToString()
                    .Replace(" ", "").Split(']')[1];
                fileName = "AHAC" + name + "]";
                DeviceService.CommandType = "更换路径";
                SendCommand(fileName);
            }
            catch (Exception ex)
            {
                FormUIHelper.ShowMessage("操作失败! 解析路径名时出现错误，错误原因：" + ex.Message, MessageType.Warning);
                return;
            }
            FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
            ExecutionTime = System.DateTime.Now;
            this.Enabled = false;
            //开启定时器
            timer1.Start();
        }

        /// <summary>
        /// 读回指定文件
        /// </summary>
        private void btnFileGetRead_Click(object sender, EventArgs e)
        {
            //读取选择行数
            int line = FormUIHelper.GetGridSelectedRow(gridView1);
            if (line < 0)
                return;
            //判断是否是在当前目录下操作
            if (LastOperation != "当前目录")
            {
                FormUIHelper.ShowMessage("操作失败! 只能在当前目录下进行此操作。", MessageType.Warning);
                return;
            }
            //读回指定文件：必须选择文件。若选择文件夹，则无法操作。
            string fileName = string.Empty;
            string command = string.Empty;
            try
            {
                // Entries containing "INDEX" are refused, and names without a '.' are skipped with
                // no message, so only file entries are read.
                fileName = FormUIHelper.GetGridCellValue(gridView1, line, "Name").ToString();

                //判断当前文件是否是文件  
                if (fileName.Contains("INDEX"))
                {
                    FormUIHelper.ShowMessage("操作失败! 请选择正确的文件。", MessageType.Warning);
                    return;
                }
                if (fileName.Contains("."))
                {
                    string[] strArr = fileName.Split('.');
                    // Keeps the last eight characters before the first '.' plus the part after it:
                    // "[ 12345678.WAV" becomes "12345678.WAV" and the command "AHAG12345678.WAV]".
                    // Fewer than eight characters before the dot throws and is caught below.
                    fileName = strArr[0].Substring(strArr[0].Length - 8) + "." + strArr[1];
                    command = "AHAG" + fileName + "]";
                    // Cancelling the dialog gives an empty path and stops before anything is sent.
                    ReadDataSavePath = FormUIHelper.SaveFileNameDialog(fileName);
                    if (string.IsNullOrEmpty(ReadDataSavePath))
                        return;
                    // Bytes left by an earlier read that broke off must not stand in front of this
                    // file.
                    listReadResult.Clear();
                    DeviceService.CommandType = "读回指定文件";
                    SendCommand(command);
                    this.Enabled = false;
                    FormUIHelper.ShowWaitForm("提示信息", "正在读回文件中，请稍等!");
                    ExecutionTime = System.DateTime.Now;
                    //开启定时器
                    timer1.Start();
                }
            }
            catch (Exception ex)
            {
                FormUIHelper.ShowMessage("操作失败! 解析路径名时出现错误，错误原因：" + ex.Message, MessageType.Warning);
                return;
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        private void btnFileDelete_Click(object sender, EventArgs e)
        {
            //录音中的时候 无法删除文件
            if (soundRecording)
            {
                FormUIHelper.ShowMessage("操作失败：录音中不能删除文件！", MessageType.Warning);
                return;
            }

            //读取选择行数
            int line = FormUIHelper.GetGridSelectedRow(gridView1);
            if (line < 0)
                return;
            //判断是否是在根目录或者当前目录下操作
            if (LastOperation != "当前目录" && LastOperation != "根目录")
            {
                FormUIHelper.ShowMessage("操作失败! 只能在根目录或者当前目录下进行此操作。", MessageType.Warning);
                return;
            }
            string fileName = string.Empty, messge = string.Empty;
            try
            {
                fileName = FormUIHelper.GetGridCellValue(gridView1, line, "Name").ToString();
                // The INDEX entry is deleted by the bare name "INDEX". Names with a '.' are
                // trimmed as in btnFileGetRead_Click. Other names are taken as folders and keep
                // the text after ']'.
                if (fileName.Contains("INDEX"))
                {
                    fileName = "INDEX";
                }
                else if (fileName.Contains("."))
                {
                    string[] strArr = fileName.Split('.');
                    fileName = strArr[0].Substring(strArr[0].Length - 8) + "." + strArr[1];
                }
                else
                {
                    fileName = fileName.Replace(" ", "").Split(']')[1];
                }

                // A file trimmed to "12345678.WAV" gives "AHAE12345678.WAV]".
                messge = "AHAE" + fileName + "]";
                DeviceService.CommandType = "删除文件";
                SendCommand(messge);
                FormUIHelper.ShowWaitForm("提示信息", "正在执行操作中，请稍等!");
                ExecutionTime = System.DateTime.Now;
                this.Enabled = false;
                //开启定时器
                timer1.Start();
            }
            catch (Exception ex)
            {
                FormUIHelper.ShowMessage("操作失败! 解析路径名时出现错误，错误原因：" + ex.Message, MessageType.Warning);
                return;
            }
        }
        #endregion

        private void DeviceService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
            // Every processed reply pushes the timeout back, so a stream of chunks keeps
            // timer1_Tick from firing while data still arrives.
            ExecutionTime = System.DateTime.Now;
            try
            {

                // The branch follows the CommandType of the most recent command, so a late reply
                // to an earlier command is read as the current kind.
                if (DeviceService.CommandType == "AHAO")
                {
                    //读取数据格式： $QUANOFEN3001;SN=000000001;ST=00:00:00;SD=2020/03/01;FBW0=00:00:00;FBD0=2020/03/01;FBW1=00:00:00;FBD1=2020/03/01;FBW2=00:00:00;FBD2=2020/03/01;FBW3=00:00:00;FBD3=2020/03/01;SD=2020/03/04;ST=13:48:11;CS=11.6;ADCV=0;V=3.964894;CA=4mA;T=6475528;M=2;FR=133;SA=65536;PA=0;SC=1;GT=1;IT=5;LT=65532;ET=65537;PT=65537;A0=7V;B0=缺省;A1=7V;B1=缺省;A2=7V;B2=缺省;A3=7V;B3=缺省;FQ=8192Hz;HP=0.17Hz;RC=4;TN=8;PN=4;TG=1;IG=0;OG=1;GP=0; CRC
                    //以分号为集合
                    //转换成List
                    List<string> listMessage = e.Content.Split(';').ToList();
                    // Empty pieces, from ";;" or a trailing ';', are skipped; every other piece
                    // becomes its own line ending in ';'.
                    StringBuilder sb = new StringBuilder();
                    foreach (string item in listMessage)
                    {
                        if (string.IsNullOrEmpty(item))
                        {
                            continue;
                        }
                        sb.AppendLine(item + ";");
                    }

                    // UI updates are posted with BeginInvoke so they run on the form's thread.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.Enabled = true;
                        timer1.Enabled = false;
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage(sb.ToString(), MessageType.Info, "读取结果");
                    }));
                }
                else if (DeviceService.CommandType == "AHAKL")
                {
                    //音频输出
                    bufferedWaveProvider.AddSamples(e.listByte.ToArray(), 0, e.listByte.Count());
                }
                else if (DeviceService.CommandType == "AHAKl")
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.Enabled = true;
                        timer1.Enabled = false;
                    }));
                }
                else if (DeviceService.CommandType == "根目录")
                {
                    //清空表格
                    this.gridDataTable.Rows.Clear();
                    // The grid is emptied and rebound first; a reply of just "<" leaves it empty
                    // and returns.
                    FormUIHelper.SetGridDataSource(gridControl1, gridDataTable);

                    // Decoded with Encoding.Default, the same encoding SendCommand uses for the
                    // command text.
                    string dataResult = Encoding.Default.GetString(e.listByte.ToArray());
                    if (dataResult == "<")
                        return;
                    // Each non-empty CRLF-separated line is one directory entry.
                    var listResult = dataResult.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    foreach (var reslut in listResult)
                    {
                        try
                        {
                            // The date is the text between the first '>' and the next '['. Its
                            // three '/' parts and the time after the space are reordered, so a
                            // line ">A/B/C D[NAME<" gives time "C/B/A D" and name "[NAME".
                            string[] times = reslut.Split('>')[1].Split('[')[0].Split('/');
                            string[] timeString = times[2].Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                            string time = timeString[0] + "/" + times[1] + "/" + times[0] + " " + timeString[1];
                            string name = "[" + reslut.Split('[')[1].Split('<')[0];

                            // A line that does not fit this shape throws and is skipped by the
                            // empty catch, so one bad line does not drop the others.
                            DataRow dr = gridDataTable.NewRow();
                            dr["Time"] = time;
                            dr["Name"] = name;
                            this.gridDataTable.Rows.Add(dr);
                        }
                        catch
                        {
                        }
                    }
                    // The form and timer are reset only when at least one row was parsed;
                    // otherwise the timer keeps running and reports a timeout after 8 seconds.
                    if (this.gridDataTable.Rows.Count > 0)
                    {
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            this.Enabled = true;
                            timer1.Enabled = false;
                            FormUIHelper.SetGridDataSource(gridControl1, gridDataTable);
                        }));
                    }
                }
                else if (DeviceService.CommandType == "读回指定文件")
                {
                    //处理数据 转换成音频
                    listReadResult.AddRange(e.listByte);
                    //删除中间 [AHAG0261   2507R15.WAV]
                    //后面 [<AHAG_END>\0], [</AHAG>]

                    //去除后缀  [<AHAG_END>\0]
                    var index3List = ByteHelper.GetIndexByByteArray(listReadResult.ToArray(), 0, endByte).ToList();
                    if (index3List.Count > 0)
                    {
                        // Matches are removed from the last one back, so with matches listed in
                        // order, each removal leaves the offsets still to be used unchanged.
                        for (int i = index3List.Count - 1; i >= 0; i--)
                        {
                            listReadResult.RemoveRange((int)index3List[i], endByte.Length);
                        }

                        //去除RIFF处前面内容
                        var index3RIFFList = ByteHelper.GetIndexByByteArray(listReadResult.ToArray(), 0, RIFFByte).ToList();
                        // Drops everything in front of the RIFF marker; with a single match at
                        // offset 30, the first 30 bytes go and the buffer starts with RIFF.
                        for (int i = index3RIFFList.Count - 1; i >= 0; i--)
                        {
                            listReadResult.RemoveRange(0, (int)index3RIFFList[i]);
                        }

                        //去除标识符没有0x00
                        var index3pageByteList = ByteHelper.GetIndexByByteArray(listReadResult.ToArray(), 0, pageByte).ToList();
                        // pageByte is removed before page1Byte, because page1Byte equals pageByte
                        // without its first byte and so would match inside every pageByte. Each
                        // match removes 17 bytes, the 12 of the marker and the 5 after it.
                        for (int i = index3pageByteList.Count - 1; i >= 0; i--)
                        {
                            listReadResult.RemoveRange((int)index3pageByteList[i], 17);
                        }

                        //去除没\0结尾的第一包
                        var index3page1ByteList = ByteHelper.GetIndexByByteArray(listReadResult.ToArray(), 0, page1Byte).ToList();
                        for (int i = index3page1ByteList.Count - 1; i >= 0; i--)
                        {
                            // Each match removes 16 bytes, the 11-byte marker and the 5 after it.
                            listReadResult.RemoveRange((int)index3page1ByteList[i], 16);
                        }

                        //去除1信息
                        var index3End1List = ByteHelper.GetIndexByByteArray(listReadResult.ToArray(), 0, end1Byte).ToList();
                        // end1Byte is end2Byte followed by a 0, so it is removed first; removing
                        // end2Byte first would leave that 0 behind. Each match removes all 8 bytes
                        // of the marker.
                        for (int i = index3End1List.Count - 1; i >= 0; i--)
                        {
                            listReadResult.RemoveRange((int)index3End1List[i], 8);
                        }

                        //去除0开头看门狗
                        var index3End0List = ByteHelper.GetIndexByByteArray(listReadResult.ToArray(), 0, end2Byte).ToList();
                        for (int i = index3End0List.Count - 1; i >= 0; i--)
                        {
                            // Only the bare marker remains to strip here, since markers followed
                            // by 0 are already gone.
                            listReadResult.RemoveRange((int)index3End0List[i], end2Byte.Length);
                        }


                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            // Runs on the form's thread and replaces any existing file at
                            // ReadDataSavePath; listReadResult keeps its bytes until
                            // btnFileGetRead_Click clears it for the next read.
                            File.WriteAllBytes(ReadDataSavePath, listReadResult.ToArray());
                            this.Enabled = true;
                            timer1.Enabled = false;
                            FormUIHelper.CloseWaitForm();
                            FormUIHelper.ShowMessage("读回指定文件成功!");
                        }));
                    }
                }
                else if (DeviceService.CommandType == "更换路径")
                {
                    string message = string.Empty;
                    // successStatus comes from the processed reply and only picks the message
                    // text.
                    if (e.successStatus)
                    {
                        message = "操作成功；查看操作结果请重新获取目录。";
                    }
                    else
                    {
                        message = "操作失败";
                    }
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.Enabled = true;
                        timer1.Enabled = false;
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage(message);
                    }));
                }
                else if (DeviceService.CommandType == "删除文件")
                {
                    string message = string.Empty;
                    // successStatus picks the text; the failure text covers folders that still
                    // hold files.
                    if (e.successStatus)
                    {
                        message = "删除成功；查看操作结果请重新获取目录。";
                    }
                    else
                    {
                        message = "删除失败；如果删除文件夹时失败，请先清空文件夹再进行删除。";
                    }
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.Enabled = true;
                        timer1.Enabled = false;
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage(message);
                    }));
                }
                else
                {
                    // Every other CommandType, including the numeric ones, ends here with a
                    // generic success or failure message.
                    string message = string.Empty;
                    if (e.successStatus)
                    {
                        message = "操作成功";
                    }
                    else
                    {
                        message = "操作失败";
                    }
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.Enabled = true;
                        timer1.Enabled = false;
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage(message);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception in a branch enables the form again, stops the timer, closes the
                // wait form and shows the error text.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.Enabled = true;
                    timer1.Enabled = false;
                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.ShowMessage("操作过程中出现了意料之外的错误导致操作失败，错误原因" + ex.Message, MessageType.Error);
                }));
            }
        }

        /// <summary>
        /// 处理超时
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // ExecutionTime is set on each send and each reply. With one-second ticks, the timeout
            // shows on the first tick more than 8 seconds after the later of the two, so about 8
            // to 9 seconds.
            if (timer1.Enabled && DateTime.Now > ExecutionTime.AddSeconds(8))
            {
                this.Enabled = true;
                timer1.Enabled = false;
                FormUIHelper.CloseWaitForm();
                FormUIHelper.ShowMessage("读取超时：长时间没有接收到信息，请检查设备是否连接正常后再次进行读取操作！", MessageType.Error);
            }
        }

        private void FormDeviceInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The port is closed only if open; on a link other than serial no service was made.
            // The static service stays referenced after this form closes.
            if (SerialService != null && SerialService.IsOpen())
            {
                SerialService.Disconnect();
            }
        }
    }
}
