/*
 * Runs live monitoring of sound-level and vibration readings over a serial port or USB. A timer
 * sends read requests, and device replies are turned into field/value lists that become grid rows
 * and chart points. The constructor picks the model and transport from saved settings and wires
 * the service events. On load the form reads an address table from the device and copies request
 * bytes out of it. USB reads for 6256 and 3401 run as chains: each reply handler unsubscribes
 * itself, subscribes the next step and sends the next request, so replies must arrive in order.
 * Parsing runs on new threads and passes results to the UI thread with BeginInvoke through the
 * shared listDic field.
 */
using Aspose.Cells;
using BriraZo.Helper;
using BriraZo.Model;
using System.Data;
using BriraZo.Service;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Base;
using BriraZo.Properties;
using System;
using System.Timers;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormMonitor : Form
    {
        /// <summary>
        /// 上次发送时间
        /// </summary>
        private DateTime SendTime;

        public Thread thread;

        /// <summary>
        /// 设备结构体大小
        /// </summary>
        static int StructSize;

        /// <summary>
        /// Transport choice read from settings; the code compares it with "串口通信" for serial and
        /// "USB通信" for USB. It is static, so all instances share it and each constructor overwrites
        /// it.
        /// </summary>
        static string SeriaModel;

        /// <summary>
        /// Selected model name from settings. It is compared everywhere with DeviceModelType member
        /// names to choose the parsing path and the command path.
        /// </summary>
        static string DeviceModel;

        /// <summary>
        /// USB reply processor. The form moves through its request sequence by subscribing and
        /// unsubscribing handlers on RaiseDealedDataEvent. Before each send it sets listByte and
        /// commandAddress on this object.
        /// </summary>
        static USBSerivce UsbService;

        /// <summary>
        /// Raw USB channel used for Connect, SendCommand and Disconnect. The constructor creates it
        /// with identifier strings that depend on the model.
        /// </summary>
        static USBCommunicationService UsbCommunicationService;

        /// <summary>
        /// Serial reply processor. The form sets CommandType, fmTypeSelectIndex and passWayNum on
        /// it and receives parsed results through RaiseDealedDataEvent.
        /// </summary>
        static DeviceService DeviceService;

        /// <summary>
        /// Serial port channel. It is opened on demand by OnLoadConnect and the monitoring buttons,
        /// and closed in FormDataManage_FormClosing.
        /// </summary>
        static SerialCommunicationService SerialService;

        /// <summary>
        /// Starts unsignalled, so each WaitOne(timeout) in this class blocks for the full timeout
        /// unless another thread calls Set.
        /// </summary>
        public AutoResetEvent waitEvent = new AutoResetEvent(false);

        public AutoResetEvent waitDataEvent = new AutoResetEvent(true);

        /// <summary>
        /// OCT开启状态
        /// </summary>
        private int octOpenStatus;

        /// <summary>
        /// 当前图形设置行
        /// </summary>
        private Series chartSeries;

        /// <summary>
        /// USB已连接
        /// </summary>
        private bool USBConnectStatus;

        /// <summary>
        /// 是否第一次打开页面
        /// </summary>
        private bool isFirst = true;

        /// <summary>
        /// OCT上限地址
        /// </summary>
        private int octUp = 0;

        /// <summary>
        /// OCT下限地址
        /// </summary>
        private int octDown = 0;

        /// <summary>
        /// 获取OCT下限地址的集合
        /// </summary>
        List<byte> listOCTByte = null;

        /// <summary>
        /// 发送获取OCT下限地址命令的次数
        /// </summary>
        private int sendCount = 0;

        /// <summary>
        /// OTC上下限地址对应的字段
        /// </summary>
        List<string> listOTCField = new List<string>();

        /// <summary>
        /// Request timer. Each Elapsed stamps SendTime and sends one read request. Its interval is
        /// 1000 ms, 500 ms or a user value of at least 500 ms.
        /// </summary>
        System.Timers.Timer timer1 = new System.Timers.Timer();

        /// <summary>
        /// Watchdog timer that runs every 5000 ms and warns when no reply has refreshed
        /// ExecutionTime for too long. Reply handlers restart it after it has stopped itself.
        /// </summary>
        System.Timers.Timer timer2 = new System.Timers.Timer();

        /// <summary>
        /// 时间间隔时间
        /// </summary>
        private int time1Interval = 0;

        /// <summary>
        /// 数据表
        /// </summary>
        DataTable GridSourceTable;

        /// <summary>
        /// 记录数据
        /// </summary>
        List<Dictionary<string, string>> listDic;

        /// <summary>
        /// 2001/3002噪声下的 Leqt 11项 存储20秒数据  
        /// </summary>
        Dictionary<int, decimal> record1 = new Dictionary<int, decimal>();

        /// <summary>
        /// 2001/3002噪声下的 SPL 90项 存储20秒数据  
        /// </summary>
        Dictionary<int, decimal> record2 = new Dictionary<int, decimal>();

        /// <summary>
        /// 是否通过6256噪声再次去拿数据地址
        /// </summary>
        private int getAddressBy6256Sound = 0;

        /// <summary>
        /// 是否绑定图形设置下拉框
        /// </summary>
        private bool isBindComBox = true;

        /// <summary>
        /// 是否在操作中
        /// </summary>
        private bool InOperation = false;

        /// <summary>
        /// USB启动是发送的命令信息
        /// </summary>
        byte[] monitorUSBCommand = new byte[60];

        /// <summary>
        /// 执行时间
        /// </summary>
        DateTime ExecutionTime = new DateTime();

        /// <summary>
        /// 3401振动1/3OCT结构体大小
        /// </summary>
        private int vib13By3401StructSize = 0;

        /// <summary>
        /// 3401振动1/3OCT数据
        /// </summary>
        private VIB13_resultBy3401 vIB13_resultBy3401 = new VIB13_resultBy3401();

        /// <summary>
        /// 6256振动相关结构体大小
        /// </summary>
        private int low13StructSize = 0;

        /// <summary>
        /// Reply structure sizes, filled by Marshal.SizeOf in the constructor only for 6256 and
        /// 3401. Each parse step copies exactly this many bytes from its reply into unmanaged
        /// memory.
        /// </summary>
        private int vib13StructSize = 0;

        private int vibresStructSize = 0;

        private int linstStructSize = 0;

        /// <summary>
        /// 6256振动相关发送命令
        /// </summary>
        private byte[] low13Send = new byte[65];

        /// <summary>
        /// Each 65-byte request buffer has 0 in byte 0, 65 in byte 1, and seven bytes from the
        /// device address table in bytes 2–8. UsbService_RaiseDealedDataEventByLoad fills them.
        /// </summary>
        private byte[] vib13Send = new byte[65];

        private byte[] vibresSend = new byte[65];

        private byte[] linstSend = new byte[65];

        /// <summary>
        /// 6256振动相关数据
        /// </summary>
        private LOW13_result lOW13_Result = new LOW13_result();

        /// <summary>
        /// Parsed results stay in these fields between chain steps. The final 6256 vibration parse
        /// reads lOW13, VIB13 and VIBall values that earlier replies of the same cycle stored.
        /// </summary>
        private VIB13_result vIB13_Result = new VIB13_result();

        private VIBall_result vIBall_Result = new VIBall_result();

        private vm_linst vm_Linst = new vm_linst();

        /// <summary>
        /// 6256噪声相关结构体大小
        /// </summary>
        private int splallresStructSize = 0;

        private int spl13resStructSize = 0;

        private int octresStructSize = 0;

        /// <summary>
        /// 6256噪声相关发送命令
        /// </summary>
        private byte[] splallresSend = new byte[65];

        /// <summary>
        /// In sound mode, spl13resSend and octresSend are first filled as lookup requests.
        /// UsbService_RaiseDealedDataEvent_6256SoundAgainGetAddress then rewrites them into the
        /// read requests used in every cycle.
        /// </summary>
        private byte[] spl13resSend = new byte[65];

        private byte[] octresSend = new byte[65];

        /// <summary>
        /// 6256噪声相关数据
        /// </summary>
        private SPLall_result splall_Result = new SPLall_result();

        /// <summary>
        /// The final sound parse reads sPL13_Result for the 1/3OCT view and splall_Result for the
        /// total-value view; oCT_Result is parsed from the last reply itself.
        /// </summary>
        private SPL13_result sPL13_Result = new SPL13_result();

        private OCT_result oCT_Result = new OCT_result();

        /// <summary>
        /// 3301监测发送命令
        /// </summary>
        private byte[] lpSend3301 = new byte[8];

        /// <summary>
        /// 2001 1/3OCT字段
        /// </summary>
        private List<string> listFieldBy200113OCT = new List<string>() { "16kHz", "12k5Hz", "10kHz", "8kHz", "6.3kHz", "5kHz", "4kHz", "3k15Hz", "2.5kHz", "2kHz", "1.6kHz", "1k25Hz", "1kHz", "800Hz", "630Hz", "500Hz", "400Hz", "315Hz", "250Hz", "200Hz", "160Hz", "125Hz", "100Hz", "80Hz", "63Hz", "50Hz", "40Hz", "31.5Hz", "25Hz", "20Hz" };

        /// <summary>
        /// 2001 1/1OCT字段
        /// </summary>
        private List<string> listFieldBy200111OCT = new List<string>() { "16kHz", "8kHz", "4kHz", "2kHz", "1kHz", "500Hz", "250Hz", "125Hz", "63Hz", "31.5Hz", "16Hz" };

        /// <summary>
        /// Chooses the transport, model, structure sizes and first reply handlers from settings.
        /// fmType and fmPassWay get their indexes first because the services built below read them.
        /// </summary>
        public FormMonitor()
        {
            InitializeComponent();
            //设置绘图控件的缓存
            chartControl1.CacheToMemory = true;
            //设置绘图控件为手动HitTesting
            chartControl1.RuntimeHitTesting = false;
            //设置绘图控件为手动刷新
            chartControl1.RefreshDataOnRepaint = false;
            // System.Timers.Timer raises Elapsed on a thread-pool thread unless a
            // SynchronizingObject is set. None is set here, so timer1_Tick and timer2_Tick run off
            // the UI thread.
            timer1.Elapsed += new ElapsedEventHandler(timer1_Tick);
            timer2.Elapsed += new ElapsedEventHandler(timer2_Tick);
            SeriaModel = BriraZo.Properties.Settings.Default.SeriaModel;
            DeviceModel = BriraZo.Properties.Settings.Default.SelectModel;
            //3002/6256切换工作模式选项
            isFirst = true;
            // Only 3002 and 6256 have the vibration/sound work-mode selector. A saved ModelType of
            // "振动模式" selects index 0 and any other value selects index 1. isFirst is true around
            // these assignments, so fmType_SelectedIndexChanged takes its first-time branch and
            // does not disable the form.
            if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() || DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                fmType.Visible = true;
                if (BriraZo.Properties.Settings.Default.ModelType == "振动模式")
                {
                    fmType.SelectedIndex = 0;
                }
                else
                {
                    fmType.SelectedIndex = 1;
                }
            }
            else
            {
                fmType.Visible = false;
            }
            //3401 创建通道选项功能
            if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                fmPassWay.Properties.Items.Clear();
                // 3401 replies carry one block per channel, and the selected index later decides
                // which block is parsed.
                fmPassWay.Properties.Items.AddRange(new List<string>() { "通道1", "通道2", "通道3", "通道4" });
                fmPassWay.Visible = true;
                fmPassWay.SelectedIndex = 0;
            }
            //3301 振动创建通道选项功能
            else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString() && fmModel.SelectedIndex == 1)
            {
                fmPassWay.Properties.Items.Clear();
                // 3301 vibration offers the axis channels X, Y, Z and T instead of numbered
                // channels.
                fmPassWay.Properties.Items.AddRange(new List<string>() { "X", "Y", "Z", "T" });
                fmPassWay.Visible = true;
                fmPassWay.SelectedIndex = 0;
            }
            else
            {
                fmPassWay.Visible = false;
            }
            // Cleared after the initial selections, so any later fmType change takes the branch
            // that asks for the page to be reopened.
            isFirst = false;
            //创建连接服务
            if (SeriaModel == "串口通信")
            {
                // The port name and baud rate come from settings. Convert.ToInt32 parses the baud
                // rate and throws if the saved text is not an integer.
                SerialService = new SerialCommunicationService(Settings.Default.SerialPort, Convert.ToInt32(Settings.Default.BaudRate));
                //读取数据服务
                DeviceService = new DeviceService(SerialService);
                DeviceService.DeviceModel = DeviceModel;
                DeviceService.passWayNum = fmPassWay.SelectedIndex;
                if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // For 3301, the serial receive event is moved from
                    // DeviceService.HandleReceivedData to HandleReceivedDataBy3301. The first
                    // parsed reply then goes to the load handler that builds lpSend3301. Other
                    // serial models go straight to the monitoring handler.
                    SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                    SerialService.RaiseReceivedDataEvent += DeviceService.HandleReceivedDataBy3301;
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventByLoad;
                }
                else
                {
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
                }
                // Tells DeviceService the work mode, using the same ModelType rule as fmType
                // above.
                if (BriraZo.Properties.Settings.Default.ModelType == "振动模式")
                {
                    DeviceService.fmTypeSelectIndex = 0;
                }
                else
                {
                    DeviceService.fmTypeSelectIndex = 1;
                }
            }
            else
            {
                // On USB, the model and work mode choose the device identifier strings and the
                // structure size that HandleUSBRaiseDealedDataEvent copies. 2001 and 3002 sound
                // use SLinst_TypeDef, and 3001 and 3002 vibration use Linst_vib_TypeDef. Every USB
                // model starts on UsbService_RaiseDealedDataEventByLoad, which reads the address
                // table.
                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() ||
                    DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmType.SelectedIndex == 1)
                {
                    UsbCommunicationService = new USBCommunicationService("C253", "1302");
                    UsbService = new USBSerivce(UsbCommunicationService);
                    UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventByLoad;
                    StructSize = Marshal.SizeOf(typeof(SLinst_TypeDef));
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() ||
                        DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmType.SelectedIndex == 0)
                {
                    UsbCommunicationService = new USBCommunicationService("C253", "1302");
                    UsbService = new USBSerivce(UsbCommunicationService);
                    UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventByLoad;
                    StructSize = Marshal.SizeOf(typeof(Linst_vib_TypeDef));
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    // 6256 and 3401 use other identifier strings and several reply structures, one
                    // per chain step, so all of their sizes are computed here.
                    UsbCommunicationService = new USBCommunicationService("0483", "5750");
                    UsbService = new USBSerivce(UsbCommunicationService);
                    UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventByLoad;

                    low13StructSize = Marshal.SizeOf(typeof(LOW13_result));
                    vib13StructSize = Marshal.SizeOf(typeof(VIB13_result));
                    vibresStructSize = Marshal.SizeOf(typeof(VIBall_result));
                    linstStructSize = Marshal.SizeOf(typeof(vm_linst));
                    splallresStructSize = Marshal.SizeOf(typeof(SPLall_result));
                    spl13resStructSize = Marshal.SizeOf(typeof(SPL13_result));
                    octresStructSize = Marshal.SizeOf(typeof(OCT_result));
                    vib13By3401StructSize = Marshal.SizeOf(typeof(VIB13_resultBy3401));
                }
            }
            // The fmHz selector applies only to 6256 vibration; its index 1 makes the start
            // buttons refuse views 0 and 2.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() && fmType.SelectedIndex == 0)
            {
                fmHz.Visible = true;
                lblHz.Visible = true;
                fmHz.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on Load. It requests the USB address table first, then sets the chart title and the
        /// view list for the model. fmModel_SelectedIndexChanged is subscribed after SelectedIndex
        /// = 0, so the initial selection does not run the rebuild handler.
        /// </summary>
        private void OnLoadConnect()
        {
            if (SeriaModel == "USB通信")
            {
                // The reply to this request arrives in UsbService_RaiseDealedDataEventByLoad,
                // which prepares every later read request.
                GetSendCommandAddress();
            }
            //初始化图形
            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
            {
                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = "(dB)";
                chartTitle.Alignment = StringAlignment.Near;
                chartTitle.Font = new System.Drawing.Font("Tahoma", 10);
                chartControl1.Titles.Add(chartTitle);
                fmModel.Properties.Items.Add("FSI档声压级");
                fmModel.Properties.Items.Add("ZCA计权短时Leq值");
                fmModel.SelectedIndex = 0;
                fmModel.SelectedIndexChanged += fmModel_SelectedIndexChanged;
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
            {
                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = "(m/s²)，(mm/s)，(mm)";
                chartTitle.Alignment = StringAlignment.Near;
                chartTitle.Font = new System.Drawing.Font("Tahoma", 10);
                chartControl1.Titles.Add(chartTitle);
                fmModel.Properties.Items.Add("机械振动");
                fmModel.Properties.Items.Add("1/3OCT");
                fmModel.SelectedIndex = 0;
                fmModel.SelectedIndexChanged += fmModel_SelectedIndexChanged;
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
            {
                // 3002 gets no view items here because fmType_SelectedIndexChanged fills its list
                // by work mode. Only the title follows the current mode.
                ChartTitle chartTitle = new ChartTitle();
                if (fmType.SelectedIndex == 0)
                {
                    chartTitle.Text = "(m/s²)，(mm/s)，(mm)";
                }
                else
                {
                    chartTitle.Text = "(dB)";
                }
                chartTitle.Alignment = StringAlignment.Near;
                chartTitle.Font = new System.Drawing.Font("Tahoma", 10);
                chartControl1.Titles.Add(chartTitle);
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = "(m/s²)，(mm/s)，(mm)";
                chartTitle.Alignment = StringAlignment.Near;
                chartTitle.Font = new System.Drawing.Font("Tahoma", 10);
                chartControl1.Titles.Add(chartTitle);
                fmModel.Properties.Items.Add("手传振动");
                fmModel.Properties.Items.Add("工作测振仪");
                fmModel.Properties.Items.Add("振动1/3OCT");
                fmModel.SelectedIndex = 0;
                fmModel.SelectedIndexChanged += fmModel_SelectedIndexChanged;
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                ChartTitle chartTitle = new ChartTitle();
                chartTitle.Text = "(dB)";
                chartTitle.Alignment = StringAlignment.Near;
                chartTitle.Font = new System.Drawing.Font("Tahoma", 10);
                chartControl1.Titles.Add(chartTitle);
                fmModel.Properties.Items.Add("噪声");
                fmModel.Properties.Items.Add("振动");
                fmModel.SelectedIndex = 0;
                fmModel.SelectedIndexChanged += fmModel_SelectedIndexChanged;

                //先连接
                if (!SerialService.IsOpen())
                {
                    bool connect = SerialService.Connect();
                    if (!connect)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Sends a fixed hex frame with CommandType "3F". The reply reaches
                // DeviceService_RaiseDealedDataEventByLoad, which builds lpSend3301 from it.
                SendSerialCommandByUSBCode("3F", "3F 00 00 00 00 00 02 00");
            }
            // Starts with one empty series, so the chart has a series before any data arrives.
            CreateChartControlNoData(new List<object>());
        }

        /// <summary>
        /// 初始化表格和图形控件
        /// </summary>
        private void InitFormControl()
        {
            //赋值数据表
            GridSourceTable = new DataTable();
            //创建表格表头
            GridSourceTable.Columns.Add("Time", typeof(string));
            // Columns come from the keys of the current listDic, which holds one single-entry
            // dictionary per field. The table shape is therefore fixed by the first reply after
            // load or after a view change. For example, 2001 FSI with OCT off gives nine columns
            // after Time.
            foreach (Dictionary<string, string> d in listDic)
            {
                GridSourceTable.Columns.Add(d.FirstOrDefault().Key, typeof(string));
            }
            List<GridColumnModel> columnModel = new List<GridColumnModel>();
            columnModel.Add(new GridColumnModel()
            {
                ColumnID = "Time",
                ColumnParentID = "Root",
                ColumnText = "时间",
                Width = "140",
                EditType = GridColumnEditType.TextBox,
                DataType = SystemDataType.String,
            });

            foreach (Dictionary<string,string> d in listDic)
            {
                //重设表格列头显示
                string headText = d.FirstOrDefault().Key;
                // Units are added to the header text only. The column ID stays the bare key, so
                // reply handlers can fill rows by key.
                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() ||
                    DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmType.SelectedIndex == 1)
                {
                    headText = headText + " (dB)";
                }
                else if(DeviceModel == DeviceModelType.QUANOFEN3001.ToString() ||
                    DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmType.SelectedIndex == 0)
                {
                    if (fmModel.Text == "机械振动")
                    {
                        // 3001/3002 mechanical-vibration keys fall into three families: a_* in
                        // m/s², v_* in mm/s and d_* in mm.
                        if (headText== "a_peak" || headText == "a_rms"|| headText == "a_p-p")
                        {
                            headText = headText + " (m/s²)";
                        }
                        else if (headText == "v_peak"||headText == "v_rms"|| headText == "v_p-p")
                        {
                            headText = headText + " (mm/s)";
                        }
                        else if (headText == "d_peak"|| headText == "d_rms"|| headText == "d_p-p")
                        {
                            headText = headText + " (mm)";
                        }
                    }
                    else if(fmModel.Text == "1/3OCT")
                    {
                        headText = headText + " (m/s²)";
                    }
                }
                columnModel.Add(new GridColumnModel()
                {
                    ColumnID = d.FirstOrDefault().Key,
                    ColumnParentID = "Root",
                    ColumnText = headText,
                    Width = "105",
                    EditType = GridColumnEditType.TextBox,
                    DataType = SystemDataType.String,
                });
            }
            // Applies the column definitions and the list style to gridView1 through FormUIHelper.
            FormUIHelper.InitGridColumn(gridView1, columnModel, false);
            GridOptionModel gridOption = new GridOptionModel()
            {
                MultiSelect = true,
                ShowDetailTabs = false,
                ShowGroupPanel = false,
                ShowAutoFilterRow = false,
                AllowFilter = false,
                EditorShowMode = GridEditorShowMode.MouseUp,
                IndicatorWidth = 0
            };
            FormUIHelper.SetGridStyle(gridView1, GridStyle.List, gridOption);

            // Every field starts checked, so all fields are charted until the user unchecks some.
            BindCheckedComBoBoxData(listDic);
            fmShowField.EditValueChanged += fmShowField_EditValueChanged;
            // Line mode needs one named series per field; bar mode reuses the single chartSeries.
            if (fmChartType.Text == "折线图")
            {
                CreateChartControlByLine(new List<object>());
            }
        }

        /// <summary>
        /// 如果暂停后初始化图形
        /// </summary>
        private void CreateChartControlNoData(List<object> listSelectField)
        {
            // Replaces all series with one series without a legend, line or bar according to
            // fmChartType. Points are added only for requested fields found in listDic, each at
            // its latest value. With an empty list the chart stays empty.
            chartControl1.Series.Clear();
            ViewType viewType = ViewType.Line;
            if (fmChartType.Text == "柱状图")
            {
                viewType = ViewType.Bar;
            }
            //创建图形
            chartSeries = new Series("Series1", viewType);
            chartSeries.ShowInLegend = false;
            chartControl1.Series.Add(chartSeries);

            foreach (string field in listSelectField)
            {
                 // listDic holds single-entry dictionaries, so the match is the one whose key
                 // equals the field name.
                 Dictionary<string, string> dic = listDic.FirstOrDefault(c => c.Keys.Contains(field));
                if (dic != null)
                {
                    chartSeries.Points.Add(new SeriesPoint(dic.FirstOrDefault().Key, Convert.ToDouble(dic.FirstOrDefault().Value)));
                }
            }
        }

        /// <summary>
        /// 绑定多选项
        /// </summary>
        private void BindCheckedComBoBoxData(List<Dictionary<string, string>> listDic)
        {
            // Rebuilds the checked list from scratch, with one checked item per field key.
            fmShowField.Properties.Items.Clear();
            foreach (Dictionary<string, string> d in listDic)
            {
                string head = d.FirstOrDefault().Key;
                fmShowField.Properties.Items.Add(head, true);
            }
        }

        /// <summary>
        /// 根据选中字段绑定图形
        /// </summary>
        /// <param name="type">1 操作多选框 2 开启监测</param>
        private void BindChartFiledBySelectFiled(int type)
        {
            // Type 1 comes from the field checkbox and type 2 from each new reply. In line mode
            // each checked field gets one point per reply, labelled with SendTime. In bar mode the
            // whole series is redrawn from the latest values.
            List<object> listSelectField = fmShowField.Properties.Items.GetCheckedValues();
            if (fmChartType.Text == "折线图")
            {
                //折线图处理
                DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection lbc = fmShowField.Properties.GetItems();
                foreach (Dictionary<string, string> d in listDic)
                {
                    string dset = d.FirstOrDefault().Key;
                    // Skips fields that have no series of that name.
                    if(chartControl1.Series[dset] == null) continue;
                    // On a checkbox change, points are cleared first, so each checked line
                    // restarts from the newest value.
                    if (type == 1)
                    {
                        chartControl1.Series[dset].Points.Clear();
                    }
                    if (listSelectField.Contains(dset))
                    {
                        chartControl1.Series[dset].Points.Add(new SeriesPoint(SendTime.ToString("MM-dd HH:mm:ss ff"), Convert.ToDouble(d.FirstOrDefault().Value)));
                        chartControl1.Series[dset].ShowInLegend = true;
                    }
                    else
                    {
                        // Unchecked fields lose both their points and their legend entry.
                        chartControl1.Series[dset].Points.Clear();
                        chartControl1.Series[dset].ShowInLegend = false;
                    }
                }
            }
            else
            {
                //柱状图
                chartSeries.Points.Clear();
                foreach (string field in listSelectField)
                {
                    Dictionary<string, string> dic = listDic.FirstOrDefault(c => c.Keys.Contains(field));
                    if (dic != null)
                    {
                        chartSeries.Points.Add(new SeriesPoint(dic.FirstOrDefault().Key, Convert.ToDouble(dic.FirstOrDefault().Value)));
                    }
                }
            }
        }

        /// <summary>
        /// 折线图处理
        /// </summary>
        private void CreateChartControlByLine(List<object> listSelectField)
        {
            // Returns when no reply has arrived yet. Otherwise it adds one line series per field,
            // named and labelled with the field key, so BindChartFiledBySelectFiled can find it by
            // name.
            if (listDic == null) return;
            foreach (Dictionary<string, string> d in listDic)
            {
                string dic = d.FirstOrDefault().Key;
                //创建图形
                Series series = new Series(dic, ViewType.Line);
                series.LegendText = dic;
                chartControl1.Series.Add(series);
            }
        }

        /// <summary>
        /// 如果USB第一次连接 则获取发送数据地址
        /// </summary>
        private void GetSendCommandAddress()
        {
            // Connects only while USBConnectStatus is false; the start buttons share that flag. On
            // failure no request is sent, so the load handler never runs.
            if (!USBConnectStatus)
            {
                USBConnectStatus = UsbCommunicationService.Connect();
                if (!USBConnectStatus)
                {
                    MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Following the field comments below, byte 0 is the report ID, byte 1 the protocol
            // header, and bytes 7 and 8 the main and sub instruction. The remaining bytes stay
            // zero.
            byte[] outData = new byte[65];
            //Linst_vib
            outData[0] = 0; //report ID
            outData[1] = 0x3F; //协议头 63
            outData[2] = 0x00; //大小端模式
            outData[3] = 0x00; //存储大小
            outData[4] = 0x00; //存储大小（预留）
            outData[5] = 0x00; //读取地址
            outData[6] = 0x00; //读取地址
            outData[7] = 0x04; //主指令
            outData[8] = 0x00; //子指令
            // Every USB send in this class clears UsbService.listByte and sets commandAddress
            // first. This address-table request uses 0.
            UsbService.listByte.Clear();
            UsbService.commandAddress = 0;
            UsbCommunicationService.SendCommand(outData);
        }

        /// <summary>
        /// 发送USB读取数据命令
        /// </summary>
        private void SendSerialCommandByUSBCode(string commandType, string commandCode)
        {
            // Blocks the caller for up to 100 ms before sending, and returns earlier only if
            // waitEvent is set. CommandType is assigned before the send, so it is already in place
            // when the reply is processed.
            waitEvent.WaitOne(100);
            DeviceService.CommandType = commandType;
            // The command is space-separated hex text, which StringHelper converts to raw bytes.
            byte[] data = StringHelper.HexStringToByteArray(commandCode);
            SerialService.SendCommand(data);
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        private static void PutValue(Cells cell, object value, int row, int column, Style style)
        {
            // Writes one Aspose.Cells cell and applies its style. btnExport_Click uses it for the
            // header and the data.
            cell[row, column].PutValue(value);
            cell[row, column].SetStyle(style);
        }

        /// <summary>
        /// 处理USB数据返回事件
        /// </summary>
        public void HandleUSBRaiseDealedDataEvent(object resultModel)
        {
            // Runs on a thread started by UsbService_RaiseDealedDataEvent for 2001, 3001 and 3002.
            // It marshals the reply into a structure and turns the selected view into a fresh
            // listDic of field/value pairs. It then queues the grid and chart updates on the UI
            // thread. ExecutionTime is refreshed first so the watchdog sees the reply.
            try
            {
                ExecutionTime = DateTime.Now;
                listDic = new List<Dictionary<string, string>>();
                Dictionary<string, string> dic = new Dictionary<string, string>();
                ResultModel raiseModel = (ResultModel)resultModel;
                byte[] buff = raiseModel.listByte.ToArray();
                // 分配结构体大小的内存空间
                IntPtr structPtr = Marshal.AllocHGlobal(StructSize);
                // 将byte[]拷贝到分配好的内存空间
                Marshal.Copy(buff, 0, structPtr, StructSize);
                // Both structures are created so the later branches can read either one; only the
                // one that matches the model is filled from the reply.
                union_Linst inst = new union_Linst();
                SLinst_TypeDef inst2 = new SLinst_TypeDef();
                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() ||
                    DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmType.SelectedIndex == 1)
                {
                    inst2 = (SLinst_TypeDef)Marshal.PtrToStructure(structPtr,
                                    typeof(SLinst_TypeDef));
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() ||
                        DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmType.SelectedIndex == 0)
                {
                    inst = (union_Linst)Marshal.PtrToStructure(structPtr,
                                    typeof(union_Linst));
                    // Displacement and velocity fields are multiplied by 1000 to match the mm and
                    // mm/s units in the headers. Acceleration is left as it is.
                    inst.ulvib.Peak_d *= 1000;
                    inst.ulvib.RMS_d *= 1000;
                    inst.ulvib.PP_d *= 1000;
                    inst.ulvib.Peak_v *= 1000;
                    inst.ulvib.RMS_v *= 1000;
                    inst.ulvib.PP_v *= 1000;
                }
                Marshal.FreeHGlobal(structPtr);

                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() ||
                    DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmType.SelectedIndex == 1)
                {
                    // Names and values are built as two parallel lists and then paired by index,
                    // up to the number of names.
                    List<float> ListFloat = new List<float>();
                    List<string> listField = new List<string>();
                    if (fmModel.Text == "FSI档声压级")
                    {
                        listField = new List<string>() { "LZFp", "LZSp", "LZIp", "LCFp", "LCSp", "LCIp", "LAFp", "LASp", "LAIp" };
                        for (int i = 0; i < 9; i++)
                        {
                            ListFloat.Add(inst2.ALL_Linst[i]);
                        }
                    }
                    else if (fmModel.Text == "ZCA计权短时Leq值")
                    {
                        listField = new List<string>() { "LZeq_t", "LCeq_t", "LAeq_t" };
                        for (int i = 0; i < 3; i++)
                        {
                            ListFloat.Add(inst2.ALL_Leqt[i]);
                        }
                    }
                    // OCT bands are added only when octOpenStatus, read from the measurement
                    // settings at load, is 1.
                    if (octOpenStatus == 1)
                    {
                        // A negative OCT_Leqt[13] selects the 1/1-octave layout. The 11 names of
                        // listFieldBy200111OCT apply when the first loaded name contains "16k";
                        // otherwise nine names are used. Twelve values are always added. For
                        // example, the FSI view gives 9 + 11 = 20 names against 9 + 12 = 21
                        // values, so the last value stays unpaired.
                        if (inst2.OCT_Leqt[13] < 0)
                        {
                            if (listOTCField[0].Contains("16k"))
                            {
                                listField.AddRange(listFieldBy200111OCT);
                            }
                            else
                            {
                                listField.AddRange(new List<string> { "8kHz", "4kHz", "2kHz", "1kHz", "500Hz", "250Hz", " 125Hz", "63Hz", "31Hz5" });
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                ListFloat.Add(inst2.OCT_Leqt[i]);
                            }
                        }
                        else
                        {
                            // 1/3-octave layout: when the first loaded name contains "10k",
                            // listOTCField itself is cut to 28 names, and that cut stays for later
                            // replies. Thirty values are added and paired with as many names as
                            // exist.
                            if (listOTCField[0].Contains("10k"))
                            {
                                listOTCField = listOTCField.Take(28).ToList();
                            }
                            listField.AddRange(listOTCField);
                            for (int i = 0; i < 30; i++)
                            {
                                ListFloat.Add(inst2.OCT_Leqt[i]);
                            }
                        }
                    }
                    // Spaces are removed from names, so " 125Hz" becomes "125Hz". Values are
                    // formatted to one decimal place.
                    for (int i = 0; i < listField.Count; i++)
                    {
                        dic = new Dictionary<string, string>();
                        dic.Add(listField[i].Replace(" ", ""), ListFloat[i].ToString("0.0"));
                        listDic.Add(dic);
                    }
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() ||
                    DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmType.SelectedIndex == 0)
                {
                    if (fmModel.Text == "机械振动")
                    {
                        // Nine keys in a/v/d order, each as peak, RMS and peak-to-peak, with four
                        // decimals.
                        dic.Add("a_peak", inst.ulvib.Peak_a.ToString("0.0000"));
                        listDic.Add(dic);

                        dic = new Dictionary<string, string>();
                        dic.Add("a_rms", inst.ulvib.RMS_a.ToString("0.0000"));
                        listDic.Add(dic);

                        dic = new Dictionary<string, string>();
                        dic.Add("a_p-p", inst.ulvib.PP_a.ToString("0.0000"));
                        listDic.Add(dic);

                        dic = new Dictionary<string, string>();
                        dic.Add("v_peak", inst.ulvib.Peak_v.ToString("0.0000"));
                        listDic.Add(dic);

                        dic = new Dictionary<string, string>();
                        dic.Add("v_rms", inst.ulvib.RMS_v.ToString("0.0000"));
                        listDic.Add(dic);

                        dic = new Dictionary<string, string>();
                        dic.Add("v_p-p", inst.ulvib.PP_v.ToString("0.0000"));
                        listDic.Add(dic);

                        dic = new Dictionary<string, string>();
                        dic.Add("d_peak", inst.ulvib.Peak_d.ToString("0.0000"));
                        listDic.Add(dic);

                        dic = new Dictionary<string, string>();
                        dic.Add("d_rms", inst.ulvib.RMS_d.ToString("0.0000"));
                        listDic.Add(dic);

                        dic = new Dictionary<string, string>();
                        dic.Add("d_p-p", inst.ulvib.PP_d.ToString("0.0000"));
                        listDic.Add(dic);
                    }
                    else
                    {
                        // For vibration 1/3OCT, band indexes octUp through octDown inclusive are
                        // used for both listOTCField and OCT_Leqt. For example, octUp 2 and
                        // octDown 5 give four columns, listOTCField[2] to [5].
                        if (octOpenStatus == 1)
                        {
                            for (int i = octUp; i <= octDown; i++)
                            {
                                dic = new Dictionary<string, string>();
                                dic.Add(listOTCField[i], inst.ulvib.OCT_Leqt[i].ToString("0.0000"));
                                listDic.Add(dic);
                            }
                        }
                    }
                }
                // Runs on the UI thread. The first reply after load or a view change builds the
                // grid columns and chart series from this listDic. Each reply then adds one row
                // stamped with SendTime, the time its request was sent, and fills only columns
                // that exist.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (isBindComBox)
                    {
                        isBindComBox = false;
                        InitFormControl();
                    }

                    if (GridSourceTable != null && listDic.Count > 0)
                    {
                        DataRow row = GridSourceTable.NewRow();
                        row["Time"] = SendTime.ToString("MM-dd HH:mm:ss.ff");
                        foreach (Dictionary<string, string> rowDic in listDic)
                        {
                            if (GridSourceTable.Columns.Contains(rowDic.FirstOrDefault().Key))
                            {
                                row[rowDic.FirstOrDefault().Key] = rowDic.FirstOrDefault().Value;
                            }
                        }
                        GridSourceTable.Rows.Add(row);
                    }
                    if (GridSourceTable != null) gridControl1.DataSource = GridSourceTable;
                    // Adds chart points for the checked fields and restarts the watchdog if it had
                    // timed out.
                    BindChartFiledBySelectFiled(2);
                    if (!timer2.Enabled) timer2.Start();
                }));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 返回数据为USB 6256的数据
        /// </summary>
        private void HandleUSBRaiseDealedDataEventBy62563401(object resultModel)
        {
            // Runs on a thread started by UsbService_RaiseDealedDataEvent_Last with the final
            // reply of a 6256 or 3401 read cycle. Only that reply is parsed here; values from
            // earlier steps come from the fields stored by the other chain handlers.
            try
            {
                ExecutionTime = DateTime.Now;
                listDic = new List<Dictionary<string, string>>();
                Dictionary<string, string> dic = new Dictionary<string, string>();
                ResultModel raiseModel = (ResultModel)resultModel;
                byte[] buff = raiseModel.listByte.ToArray();
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    // 6256 vibration: the final reply is a vm_linst. Views 0 to 3 read
                    // vIBall_Result, vm_Linst, lOW13_Result and vIB13_Result in turn. Views 0 and
                    // 2 give fields only when fmHz is at index 0; otherwise listDic stays empty
                    // and no row is added.
                    if (fmType.SelectedIndex == 0)
                    {
                        // 分配结构体大小的内存空间
                        IntPtr structPtr = Marshal.AllocHGlobal(linstStructSize);
                        // 将byte[]拷贝到分配好的内存空间
                        Marshal.Copy(buff, 0, structPtr, linstStructSize);
                        vm_Linst = new vm_linst();
                        vm_Linst = (vm_linst)Marshal.PtrToStructure(structPtr, typeof(vm_linst));
                        Marshal.FreeHGlobal(structPtr);

                        if (fmModel.SelectedIndex == 0 && fmHz.SelectedIndex == 0)
                        {
                            List<float> Listflaot = new List<float>();
                            List<string> listField = new List<string>();
                            listField = new List<string>() { "VLa_e1(dB)", "VLwk_e1(dB)", "VLwm_e1(dB)", "VLwz_e1(dB)", "VLwx_e1(dB)", "VLwh(dB)" };
                            // vlb_exp1 entries are taken out of order, at indexes 8, 3, 4, 5, 7
                            // and 6, to match the six names.
                            Listflaot = new List<float>() { vIBall_Result.vlb_exp1[8], vIBall_Result.vlb_exp1[3], vIBall_Result.vlb_exp1[4], vIBall_Result.vlb_exp1[5], vIBall_Result.vlb_exp1[7], vIBall_Result.vlb_exp1[6] };
                            for (int i = 0; i < Listflaot.Count; i++)
                            {
                                dic = new Dictionary<string, string>();
                                dic.Add(listField[i], Listflaot[i].ToString());
                                listDic.Add(dic);
                            }
                        }
                        else if (fmModel.SelectedIndex == 1)
                        {
                            List<float> Listflaot = new List<float>();
                            List<string> listField = new List<string>();
                            listField = new List<string>() { "apeak(m/s^2)", "arms(m/s^2)", "aP-P(m/s^2)", "Vpeak(mm/s)", "Vrms(mm/s)", "VP-P(mm/s)", "Dpeak(mm)", "Drms(mm)", "DP-P(mm)" };
                            // Index 0, 1 and 2 of vm_peak1, vm_rms1 and vm_pp1 are placed under
                            // the acceleration, velocity and displacement names, in that order.
                            Listflaot = new List<float>() { vm_Linst.vm_peak1[0], vm_Linst.vm_rms1[0], vm_Linst.vm_pp1[0], vm_Linst.vm_peak1[1], vm_Linst.vm_rms1[1], vm_Linst.vm_pp1[1], vm_Linst.vm_peak1[2], vm_Linst.vm_rms1[2], vm_Linst.vm_pp1[2] };
                            for (int i = 0; i < Listflaot.Count; i++)
                            {
                                dic = new Dictionary<string, string>();
                                dic.Add(listField[i], Listflaot[i].ToString());
                                listDic.Add(dic);
                            }
                        }
                        else if (fmModel.SelectedIndex == 2 && fmHz.SelectedIndex == 0)
                        {
                            // The 37 names are paired with the first 37 entries of vl_low13oct,
                            // and each gets a "(dB)" suffix.
                            List<string> listField = new List<string>() { "VLwk", "VLwm", "VLwz", "VLwx", "VLap", "VLBL", "VLwu", "315Hz", "250Hz", "200Hz", "160Hz", "125Hz", "100Hz", "80Hz", "63Hz", "50Hz", "40Hz", "31.5Hz", "25Hz", "20Hz", "16Hz", "12.5Hz", "10Hz", "8Hz", "6.3Hz", "5Hz", "4Hz", "3.15Hz", "2.5Hz", "2Hz", "1.6Hz", "1.25Hz", "1Hz", " 0.8Hz", "0.63Hz", " 0.5Hz", "0.4Hz" };
                            for (int i = 0; i < listField.Count; i++)
                            {
                                dic = new Dictionary<string, string>();
                                dic.Add(listField[i] + "(dB)", lOW13_Result.vl_low13oct[i].ToString());
                                listDic.Add(dic);
                            }
                        }
                        else if (fmModel.SelectedIndex == 3)
                        {
                            List<string> listField = new List<string>() { "VAP", "VBL", "2.5kHz", "2kHz", "1.6kHz", "1k25Hz", "1kHz", "800Hz", "630Hz", "500Hz", "400Hz", "315Hz", "250Hz", "200Hz", "160Hz", "125Hz", "100Hz", "80Hz", "63Hz", "50Hz", "40Hz", "31.5Hz", "25Hz", "20Hz", "16Hz", "12.5Hz", "10Hz", "8Hz", "6.3Hz", "5Hz", "4Hz", "3.15Hz", "2.5Hz", "2Hz", "1.6Hz" };
                            // An fmHz index other than 0 switches to a band list shifted to higher
                            // frequencies. Both lists have 35 names, covering vib_13oct[0] to
                            // [34].
                            if (fmHz.SelectedIndex != 0)
                            {
                                listField = new List<string>() { "VAP", "VBL", "20kHz", "16kHz", "12k5Hz", "10kHz", "8kHz", "6.3kHz", "5kHz", "4kHz", "3k15Hz", "2.5kHz", "2kHz", "1.6kHz", "1k25Hz", "1kHz", "800Hz", "630Hz", "500Hz", "400Hz", "315Hz", "250Hz", "200Hz", "160Hz", "125Hz", "100Hz", "80Hz", "63Hz", "50Hz", "40Hz", "31.5Hz", "25Hz", "20Hz", "16Hz", "12.5Hz" };
                            }
                            for (int i = 0; i < listField.Count; i++)
                            {
                                dic = new Dictionary<string, string>();
                                dic.Add(listField[i] + "(m/s^2)", vIB13_Result.vib_13oct[i].ToString());
                                listDic.Add(dic);
                            }
                        }

                    }
                    else if (fmType.SelectedIndex == 1)
                    {
                        // 分配结构体大小的内存空间
                        IntPtr structPtr = Marshal.AllocHGlobal(octresStructSize);
                        // 将byte[]拷贝到分配好的内存空间
                        Marshal.Copy(buff, 0, structPtr, octresStructSize);
                        oCT_Result = new OCT_result();
                        oCT_Result = (OCT_result)Marshal.PtrToStructure(structPtr, typeof(OCT_result));
                        Marshal.FreeHGlobal(structPtr);

                        // 6256 sound: the final reply is an OCT_result. View 0 reads spl_all,
                        // stored by the low13 step, skipping indexes 3 and 7. View 1 reads every
                        // second spl_oct entry from 7 to 27. View 2 reads sPL13_Result.
                        if (fmModel.SelectedIndex == 0)
                        {
                            List<string> listField = new List<string>() { "LZFi(dB)", "LZSi(dB)", "LZIi(dB)", "LCFi(dB)", "LCSi(dB)", "LCIi(dB)", "LAFi(dB)", "LASi(dB)", "LAIi(dB)" };
                            List<float> listFloat = new List<float>() { splall_Result.spl_all[0], splall_Result.spl_all[1], splall_Result.spl_all[2], splall_Result.spl_all[4], splall_Result.spl_all[5], splall_Result.spl_all[6], splall_Result.spl_all[8], splall_Result.spl_all[9], splall_Result.spl_all[10] };
                            for (int i = 0; i < listFloat.Count; i++)
                            {
                                dic = new Dictionary<string, string>();
                                dic.Add(listField[i], listFloat[i].ToString("0.0"));
                                listDic.Add(dic);
                            }
                        }
                        else if (fmModel.SelectedIndex == 1)
                        {
                            List<string> listField = new List<string>() { "16kHz(dB)", "8kHz(dB)", "4kHz(dB)", "2kHz(dB)", "1kHz(dB)", "500Hz(dB)", "250Hz(dB)", "125Hz(dB)", "63Hz(dB)", "31_5Hz(dB)", "16Hz(dB)" };
                            List<float> listFloat = new List<float>() { oCT_Result.spl_oct[7], oCT_Result.spl_oct[9], oCT_Result.spl_oct[11], oCT_Result.spl_oct[13], oCT_Result.spl_oct[15], oCT_Result.spl_oct[17], oCT_Result.spl_oct[19], oCT_Result.spl_oct[21], oCT_Result.spl_oct[23], oCT_Result.spl_oct[25], oCT_Result.spl_oct[27] };
                            for (int i = 0; i < listFloat.Count; i++)
                            {
                                dic = new Dictionary<string, string>();
                                dic.Add(listField[i], listFloat[i].ToString("0.0"));
                                listDic.Add(dic);
                            }
                        }
                        else if (fmModel.SelectedIndex == 2)
                        {
                            List<string> listField = new List<string>() { "25kHz(dB)", "20kHz(dB)", "16kHz(dB)", "12k5Hz(dB)", "10kHz(dB)", "8kHz(dB)", "6k3Hz(dB)", "5kHz(dB)", "4kHz(dB)", "3k15Hz(dB)", "2k5Hz(dB)", "2kHz(dB)", "1k6Hz(dB)", "1k25Hz(dB)", "1kHz(dB)", "800Hz(dB)", "630Hz(dB)", "500Hz(dB)", "400Hz(dB)", "315Hz(dB)", "250Hz(dB)", "200Hz(dB)", "160Hz(dB)", "125Hz(dB)", "100Hz(dB)", "80Hz(dB)", "63Hz(dB)", "50Hz(dB)", "40Hz(dB)", "31_5Hz(dB)", "25Hz(dB)", "20Hz(dB)", "16Hz(dB)", "12_5Hz(dB)", "10Hz(dB)" };
                            for (int i = 0; i < listField.Count; i++)
                            {
                                dic = new Dictionary<string, string>();
                                // Name i takes spl_disp13oct[14 + 2i], so the 35 names cover
                                // indexes 14, 16, …, 82.
                                dic.Add(listField[i], sPL13_Result.spl_disp13oct[14 + i * 2].ToString("0.0"));
                                listDic.Add(dic);
                            }
                        }

                    }
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    // 3401 replies hold one vm_linst block per channel, and the selected block
                    // starts at index × linstStructSize. For example, with a 200-byte block,
                    // channel 3 (index 2) reads bytes 400–599.
                    byte[] data = buff.Skip(fmPassWay.SelectedIndex * linstStructSize).Take(linstStructSize).ToArray();
                    // 分配结构体大小的内存空间
                    IntPtr structPtr = Marshal.AllocHGlobal(linstStructSize);
                    // 将byte[]拷贝到分配好的内存空间
                    Marshal.Copy(data, 0, structPtr, linstStructSize);
                    vm_Linst = new vm_linst();
                    vm_Linst = (vm_linst)Marshal.PtrToStructure(structPtr, typeof(vm_linst));
                    Marshal.FreeHGlobal(structPtr);
                    //auw值
                    double auw = BitConverter.ToSingle(new byte[] { data[0], data[1], data[2], data[3] }, 0);
                    // 3401 views: 0 reads vIBall_Result, 1 reads vm_Linst and 2 reads
                    // vIB13_resultBy3401. The earlier steps of the cycle stored these from the
                    // channel selected at that time.
                    if (fmModel.SelectedIndex == 0)
                    {
                        List<float> Listflaot = new List<float>();
                        List<string> listField = new List<string>();
                        listField = new List<string>() { "VLa_e1(dB)", "VLwk_e1(dB)", "VLwm_e1(dB)", "VLwz_e1(dB)", "VLwx_e1(dB)" };
                        Listflaot = new List<float>() { vIBall_Result.vlb_exp1[8], vIBall_Result.vlb_exp1[3], vIBall_Result.vlb_exp1[4], vIBall_Result.vlb_exp1[5], vIBall_Result.vlb_exp1[7] };
                        for (int i = 0; i < Listflaot.Count; i++)
                        {
                            dic = new Dictionary<string, string>();
                            dic.Add(listField[i], Listflaot[i].ToString("0.0000"));
                            listDic.Add(dic);
                        }
                    }
                    else if (fmModel.SelectedIndex == 1)
                    {
                        List<float> Listflaot = new List<float>();
                        List<string> listField = new List<string>();
                        listField = new List<string>() { "apeak(m/s^2)", "arms(m/s^2)", "aP-P(m/s^2)", "Vpeak(mm/s)", "Vrms(mm/s)", "VP-P(mm/s)", "Dpeak(mm)", "Drms(mm)", "DP-P(mm)" };
                        Listflaot = new List<float>() { vm_Linst.vm_peak1[0], vm_Linst.vm_rms1[0], vm_Linst.vm_pp1[0], vm_Linst.vm_peak1[1], vm_Linst.vm_rms1[1], vm_Linst.vm_pp1[1], vm_Linst.vm_peak1[2], vm_Linst.vm_rms1[2], vm_Linst.vm_pp1[2] };
                        for (int i = 0; i < Listflaot.Count; i++)
                        {
                            dic = new Dictionary<string, string>();
                            dic.Add(listField[i], Listflaot[i].ToString("0.0000"));
                            listDic.Add(dic);
                        }
                    }
                    else if (fmModel.SelectedIndex == 2)
                    {
                        //统一展示
                        List<string> listField = new List<string>() { "VAP", "VBL", "2.5kHz", "2kHz", "1.6kHz", "1k25Hz", "1kHz", "800Hz", "630Hz", "500Hz", "400Hz", "315Hz", "250Hz", "200Hz", "160Hz", "125Hz", "100Hz", "80Hz", "63Hz", "50Hz", "40Hz", "31.5Hz", "25Hz", "20Hz", "16Hz", "12.5Hz", "10Hz", "8Hz", "6.3Hz", "5Hz", "4Hz", "3.15Hz", "2.5Hz", "2Hz", "1.6Hz" };
                        for (int i = 0; i < listField.Count; i++)
                        {
                            dic = new Dictionary<string, string>();
                            dic.Add(listField[i] + "(m/s^2)", vIB13_resultBy3401.vib_13oct[i].ToString("0.0000"));
                            listDic.Add(dic);
                        }
                    }
                }
                // Same UI update as the other parsers; a row is added only when the selected view
                // produced fields.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (isBindComBox)
                    {
                        isBindComBox = false;
                        InitFormControl();
                    }

                    if (GridSourceTable != null && listDic.Count > 0)
                    {
                        DataRow row = GridSourceTable.NewRow();
                        row["Time"] = SendTime.ToString("MM-dd HH:mm:ss.ff");
                        foreach (Dictionary<string, string> rowDic in listDic)
                        {
                            if (GridSourceTable.Columns.Contains(rowDic.FirstOrDefault().Key))
                            {
                                row[rowDic.FirstOrDefault().Key] = rowDic.FirstOrDefault().Value;
                            }
                        }
                        GridSourceTable.Rows.Add(row);
                    }
                    if (GridSourceTable != null) gridControl1.DataSource = GridSourceTable;
                    BindChartFiledBySelectFiled(2);
                    if (!timer2.Enabled) timer2.Start();
                }));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 处理返回串口数据事件
        /// </summary>
        private void HandleSerialRaiseDealedDataEvent(object resultModel)
        {
            try
            {
                // Runs on a thread started by DeviceService_RaiseDealedDataEvent. DeviceService
                // has already parsed the reply into field/value pairs, which replace listDic as
                // they are. ExecutionTime is refreshed even when an empty result is then dropped.
                ExecutionTime = DateTime.Now;
                ResultModel raiseModel = (ResultModel)resultModel;
                if (raiseModel.listDic == null || raiseModel.listDic.Count == 0) return;
                // 6256 sound over serial: while the grid still waits for its first build, a result
                // with the same field count as the previous listDic is ignored. The build
                // therefore waits for a reply whose count differs.
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() && fmType.SelectedIndex == 1 && listDic != null && isBindComBox && listDic.Count == raiseModel.listDic.Count)
                {
                    return;
                }
                listDic = new List<Dictionary<string, string>>();
                listDic = raiseModel.listDic;
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (isBindComBox)
                    {
                        isBindComBox = false;
                        InitFormControl();
                    }
                    // No Count check is needed here because empty results have already returned
                    // above.
                    if (GridSourceTable != null)
                    {
                        DataRow row = GridSourceTable.NewRow();
                        row["Time"] = SendTime.ToString("MM-dd HH:mm:ss.ff");
                        foreach (Dictionary<string, string> dic in listDic)
                        {
                            if (GridSourceTable.Columns.Contains(dic.FirstOrDefault().Key))
                            {
                                row[dic.FirstOrDefault().Key] = dic.FirstOrDefault().Value;
                            }
                        }
                        GridSourceTable.Rows.Add(row);
                    }
                    if (GridSourceTable != null) gridControl1.DataSource = GridSourceTable;
                    BindChartFiledBySelectFiled(2);
                    if (!timer2.Enabled) timer2.Start();
                }));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 3301USB通道数据处理
        /// </summary>
        private void HandleUSBRaiseDealedDataEventBy3301(object raiseModel)
        {
            try
            {
                // Runs on a thread started by DeviceService_RaiseDealedDataEventBy3301 for 3301
                // serial replies. The whole reply is copied to unmanaged memory and read as
                // Result_Linst. View 0 lists sound levels, and any other view lists the vibration
                // values of the selected axis.
                ExecutionTime = DateTime.Now;
                listDic = new List<Dictionary<string, string>>();
                Dictionary<string, string> dic = new Dictionary<string, string>();
                ResultModel resultModel = (ResultModel)raiseModel;
                byte[] buff = resultModel.listByte.ToArray();
                // 分配结构体大小的内存空间
                IntPtr structPtr = Marshal.AllocHGlobal(buff.Length);
                // 将byte[]拷贝到分配好的内存空间
                Marshal.Copy(buff, 0, structPtr, buff.Length);
                Result_Linst inst = (Result_Linst)Marshal.PtrToStructure(structPtr, typeof(Result_Linst));
                Marshal.FreeHGlobal(structPtr);
                if (fmModel.SelectedIndex == 0)
                {
                    List<float> ListFloat = new List<float>();
                    List<string> listField = new List<string>() { "LZFp", "LZSp", "LZIp", "LCFp", "LCSp", "LCIp", "LAFp", "LASp", "LAIp", "LZeq_t", "LCeq_t", "LAeq_t" };
                    // Nine instant levels, then three Leq values, paired in order with the twelve
                    // names and given "(dB)".
                    for (int i = 0; i < 9; i++)
                    {
                        ListFloat.Add(inst.ulspl.ALL_Linst[i]);
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        ListFloat.Add(inst.ulspl.ALL_Leqt[i]);
                    }

                    for (int i = 0; i < listField.Count; i++)
                    {
                        dic = new Dictionary<string, string>();
                        dic.Add(listField[i] + "(dB)", ListFloat[i].ToString("0.0"));
                        listDic.Add(dic);
                    }
                }
                else
                {
                    // Selects axis X, Y, Z or T by fmPassWay index. With no selection the default
                    // structure remains, so all six values come out as zero.
                    Linst_vib_TypeDefBy3301 vib = new Linst_vib_TypeDefBy3301();
                    if (fmPassWay.SelectedIndex == 0)
                    {
                        vib = inst.ulvibX;
                    }
                    else if (fmPassWay.SelectedIndex == 1)
                    {
                        vib = inst.ulvibY;
                    }
                    else if (fmPassWay.SelectedIndex == 2)
                    {
                        vib = inst.ulvibZ;
                    }
                    else if (fmPassWay.SelectedIndex == 3)
                    {
                        vib = inst.ulvibT;
                    }
                    dic.Add("a_peak(m/s²)", vib.Peak_a.ToString("0.0000"));
                    listDic.Add(dic);

                    dic = new Dictionary<string, string>();
                    dic.Add("a_rms(m/s²)", vib.RMS_a.ToString("0.0000"));
                    listDic.Add(dic);

                    dic = new Dictionary<string, string>();
                    dic.Add("a_pp(m/s²)", vib.PP_a.ToString("0.0000"));
                    listDic.Add(dic);

                    dic = new Dictionary<string, string>();
                    dic.Add("awh(m/s²)", vib.awh.ToString("0.0000"));
                    listDic.Add(dic);

                    dic = new Dictionary<string, string>();
                    dic.Add("Vla(dB)", vib.VLa.ToString("0.0000"));
                    listDic.Add(dic);

                    dic = new Dictionary<string, string>();
                    dic.Add("Vlwh(dB)", vib.VLwh.ToString("0.0000"));
                    listDic.Add(dic);
                }

                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (isBindComBox)
                    {
                        isBindComBox = false;
                        InitFormControl();
                    }

                    if (GridSourceTable != null && listDic.Count > 0)
                    {
                        DataRow row = GridSourceTable.NewRow();
                        row["Time"] = SendTime.ToString("MM-dd HH:mm:ss.ff");
                        foreach (Dictionary<string, string> rowDic in listDic)
                        {
                            if (GridSourceTable.Columns.Contains(rowDic.FirstOrDefault().Key))
                            {
                                row[rowDic.FirstOrDefault().Key] = rowDic.FirstOrDefault().Value;
                            }
                        }
                        GridSourceTable.Rows.Add(row);
                    }
                    if (GridSourceTable != null) gridControl1.DataSource = GridSourceTable;
                    BindChartFiledBySelectFiled(2);
                    if (!timer2.Enabled) timer2.Start();
                }));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Load handler; all connection and table setup happens in OnLoadConnect.
        /// </summary>
        private void FormDataManage_Load(object sender, EventArgs e)
        {
            OnLoadConnect();
        }

        /// <summary>
        /// 1秒监测
        /// </summary>
        private void btnSecond_Click(object sender, EventArgs e)
        {
            // Starts 1-second monitoring. It refuses while monitoring already runs, and for 6256
            // vibration with fmHz at index 1 in views 0 and 2.
            if (InOperation)
            {
                FormUIHelper.ShowMessage("操作失败：请先停止监测后，才能进行切换操作！", MessageType.Warning);
                return;
            }
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() && fmType.SelectedIndex == 0 && fmHz.SelectedIndex == 1 && (fmModel.SelectedIndex == 0 || fmModel.SelectedIndex == 2))
            {
                FormUIHelper.ShowMessage("操作失败：当设备的采样频率设置为65536时，手传振动和低频1/3OCT不能进行监测！", MessageType.Warning);
                return;
            }
            // Only the rows are cleared, not the table, so the column layout from the last reply
            // is kept.
            if (GridSourceTable != null && GridSourceTable.Rows.Count > 0)
            {
                GridSourceTable.Rows.Clear();
            }
            FormUIHelper.SetGridDataSource(gridControl1, GridSourceTable);
            if (SeriaModel == "串口通信")
            {
                if (!SerialService.IsOpen())
                {
                    bool connect = SerialService.Connect();
                    if (!connect)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                // USB 3001/3002 views other than 机械振动 need the field names read at load. An empty
                // listOTCField means those names were not read.
                if (fmModel.Text != "机械振动" && (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString()))
                {
                    if (!(listOTCField.Count > 0))
                    {
                        MessageBox.Show("页面加载时获取采样频率失败，请重新打开页面后再进行操作！", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (!USBConnectStatus)
                {
                    USBConnectStatus = UsbCommunicationService.Connect();
                    if (!USBConnectStatus)
                    {
                        MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            if (timer1.Enabled)
            {
                timer1.Dispose();
            }
            // Points from the previous run are removed, but the series themselves stay.
            foreach (Series series in chartControl1.Series)
            {
                series.Points.Clear();
            }
            // InOperation blocks mode switches and export, and lets
            // fmChartType_SelectedIndexChanged restart timer1, until btnStop_Click clears it.
            InOperation = true;
            lblStatus.Text = "当前状态：瞬时监测";
            ExecutionTime = DateTime.Now;
            // timer1 sends a request every 1000 ms. timer2 checks every 5000 ms for a reply gap
            // longer than 30 s.
            time1Interval = 1000;
            timer1.Interval = 1000;
            timer1.Start();
            timer2.Interval = 5000;
            timer2.Start();
        }

        /// <summary>
        /// 0.5秒监测
        /// </summary>
        private void btnHalfSecond_Click(object sender, EventArgs e)
        {
            // Same checks and start sequence as btnSecond_Click, but with a 500 ms request
            // interval; the watchdog keeps its fixed 30 s limit.
            if (InOperation)
            {
                FormUIHelper.ShowMessage("操作失败：请先停止监测后，才能进行切换操作！", MessageType.Warning);
                return;
            }
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() && fmType.SelectedIndex == 0 && fmHz.SelectedIndex == 1 && (fmModel.SelectedIndex == 0 || fmModel.SelectedIndex == 2))
            {
                FormUIHelper.ShowMessage("操作失败：当设备的采样频率设置为65536时，手传振动和低频1/3OCT不能进行监测！", MessageType.Warning);
                return;
            }
            if (GridSourceTable != null && GridSourceTable.Rows.Count > 0)
            {
                GridSourceTable.Rows.Clear();
            }
            FormUIHelper.SetGridDataSource(gridControl1, GridSourceTable);
            if (SeriaModel == "串口通信")
            {
                if (!SerialService.IsOpen())
                {
                    bool connect = SerialService.Connect();
                    if (!connect)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                if (fmModel.Text != "机械振动" && (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString()))
                {
                    if (!(listOTCField.Count > 0))
                    {
                        MessageBox.Show("页面加载时获取采样频率失败，请重新打开页面后再进行操作！", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (!USBConnectStatus)
                {
                    USBConnectStatus = UsbCommunicationService.Connect();
                    if (!USBConnectStatus)
                    {
                        MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            if (timer1.Enabled)
            {
                timer1.Dispose();
            }
            foreach (Series series in chartControl1.Series)
            {
                series.Points.Clear();
            }
            InOperation = true;
            // The status text matters because timer2_Tick picks its timeout rule from it.
            lblStatus.Text = "当前状态：0.5S监测";
            ExecutionTime = DateTime.Now;
            time1Interval = 500;
            timer1.Interval = 500;
            timer1.Start();
            timer2.Interval = 5000;
            timer2.Start();
        }

        /// <summary>
        /// 自定义间隔监测
        /// </summary>
        private void btnCustom_Click(object sender, EventArgs e)
        {
            // Same start sequence as btnSecond_Click, but with an interval entered by the user.
            if (InOperation)
            {
                FormUIHelper.ShowMessage("操作失败：请先停止监测后，才能进行切换操作！", MessageType.Warning);
                return;
            }
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() && fmType.SelectedIndex == 0 && fmHz.SelectedIndex == 1 && (fmModel.SelectedIndex == 0 || fmModel.SelectedIndex == 2))
            {
                FormUIHelper.ShowMessage("操作失败：当设备的采样频率设置为65536时，手传振动和低频1/3OCT不能进行监测！", MessageType.Warning);
                return;
            }
            // The interval is checked before any connection attempt. Empty input, text
            // Convert.ToInt32 rejects, and values below 500 each end with a warning. For example,
            // "750" is accepted, "499" is refused and "1.5" is caught as non-integer.
            string interval = FormUIHelper.Prompt("提示信息", "请输入监测的间隔时间单位为毫秒 1秒=1000毫秒");
            if (string.IsNullOrEmpty(interval))
            {
                FormUIHelper.ShowMessage("操作失败：请输入间隔时间！", MessageType.Warning);
                return;
            }
            else
            {
                try
                {
                    if (Convert.ToInt32(interval) < 500)
                    {
                        FormUIHelper.ShowMessage("操作失败：间隔时间不能低于500毫秒，请输入正确的间隔时间！", MessageType.Warning);
                        return;
                    }
                    else
                    {
                        timer1.Interval = Convert.ToInt32(interval);
                        time1Interval = (int)timer1.Interval;
                    }
                }
                catch (Exception)
                {
                    FormUIHelper.ShowMessage("操作失败：间隔时间只能为整数，请输入正确的间隔时间！", MessageType.Warning);
                    return;
                }
            }

            if (GridSourceTable != null && GridSourceTable.Rows.Count > 0)
            {
                GridSourceTable.Rows.Clear();
            }
            FormUIHelper.SetGridDataSource(gridControl1, GridSourceTable);
            if (SeriaModel == "串口通信")
            {
                if (!SerialService.IsOpen())
                {
                    bool connect = SerialService.Connect();
                    if (!connect)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                if (fmModel.Text != "机械振动" && (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString()))
                {
                    if (!(listOTCField.Count > 0))
                    {
                        MessageBox.Show("页面加载时获取采样频率失败，请重新打开页面后再进行操作！", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (!USBConnectStatus)
                {
                    USBConnectStatus = UsbCommunicationService.Connect();
                    if (!USBConnectStatus)
                    {
                        MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            if (timer1.Enabled)
            {
                timer1.Dispose();
            }
            foreach (Series series in chartControl1.Series)
            {
                series.Points.Clear();
            }
            InOperation = true;
            // The status text contains "自定义间隔监测", which makes timer2_Tick scale its timeout to
            // five request intervals.
            lblStatus.Text = "当前状态:自定义间隔监测 监测间隔:" + timer1.Interval + "毫秒";
            ExecutionTime = DateTime.Now;
            timer1.Start();
            timer2.Interval = 5000;
            timer2.Start();
        }

        /// <summary>
        /// Stops both timers and clears InOperation. Handlers stay subscribed, so a reply that
        /// still arrives is processed as usual.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            InOperation = false;
            timer1.Enabled = false;
            timer2.Enabled = false;
            lblStatus.Text = "当前状态：停止监测";
            // For 3401 and 6256, the UI thread blocks with the form disabled for up to 5000 ms or
            // 3000 ms, unless waitEvent is set first. timer1 is already off, so no new read cycle
            // starts meanwhile.
            if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                FormUIHelper.ShowWaitForm("提示信息", "正在停止监测中,请稍等!");
                this.Enabled = false;
                waitEvent.WaitOne(5000);
                this.Enabled = true;
                FormUIHelper.CloseWaitForm();
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                FormUIHelper.ShowWaitForm("提示信息", "正在停止监测中,请稍等!");
                this.Enabled = false;
                waitEvent.WaitOne(3000);
                this.Enabled = true;
                FormUIHelper.CloseWaitForm();
            }
        }

        /// <summary>
        /// 开启监测Timer
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on each timer1 interval, off the UI thread. SendTime is stamped before the
            // request and later becomes the row time of the reply it produces.
            SendTime = DateTime.Now;
            if (SeriaModel == "串口通信")
            {
                if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // 3301: the serial buffer is cleared and CommandType set to "Monitor", then
                    // lpSend3301, built from the load reply, is sent.
                    DeviceService.listByte.Clear();
                    DeviceService.CommandType = "Monitor";
                    SerialService.SendCommand(lpSend3301);
                }
                else
                {
                    string commandCode;
                    if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                    {
                        // Over serial, 6256 and 3401 send the AWA0 command text and pass the view
                        // index as CommandType. Other models send AWA1 for the 机械振动 and FSI档声压级
                        // views and AWA2 otherwise. The enum member name itself is the text sent,
                        // encoded with Encoding.Default.
                        commandCode = CommandCode.AWA0.ToString();
                        DeviceService.CommandType = fmModel.SelectedIndex.ToString();
                    }
                    else if (fmModel.Text == "机械振动" || fmModel.Text == "FSI档声压级")
                    {
                        commandCode = CommandCode.AWA1.ToString();
                    }
                    else
                    {
                        commandCode = CommandCode.AWA2.ToString();
                    }
                    byte[] data = Encoding.Default.GetBytes(commandCode);
                    SerialService.SendCommand(data);
                }
            }
            else
            {
                // 6256 starts each cycle with low13Send in vibration mode or splallresSend in
                // sound mode. The chain handlers send the rest of the cycle as replies arrive.
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    UsbService.listByte.Clear();
                    if (fmType.SelectedIndex == 0)
                    {
                        UsbService.commandAddress = 8;
                        UsbCommunicationService.SendCommand(low13Send);
                    }
                    else if (fmType.SelectedIndex == 1)
                    {
                        UsbService.commandAddress = 3;
                        UsbCommunicationService.SendCommand(splallresSend);
                    }
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    // 3401 starts each cycle with vib13Send; its reply goes to the vib13 step.
                    UsbService.listByte.Clear();
                    UsbService.commandAddress = 15;
                    UsbCommunicationService.SendCommand(vib13Send);
                }
                else
                {
                    //发送获取的USB循环命令
                    byte[] outData = new byte[65];
                    // 2001, 3001 and 3002 use one request per tick: header 0x41 followed by bytes
                    // 4–10 of monitorUSBCommand, the seven bytes after its first four.
                    outData[0] = 0;
                    outData[1] = 0x41; //65
                    outData[2] = monitorUSBCommand[4];
                    outData[3] = monitorUSBCommand[5];
                    outData[4] = monitorUSBCommand[6];
                    outData[5] = monitorUSBCommand[7];
                    outData[6] = monitorUSBCommand[8];
                    outData[7] = monitorUSBCommand[9];
                    outData[8] = monitorUSBCommand[10];
                    UsbService.listByte.Clear();
                    //发送读取命令
                    UsbService.commandAddress = 2;
                    UsbCommunicationService.SendCommand(outData);
                }
            }
        }

        /// <summary>
        /// USB启动后初始化数据事件
        /// 设备开启时 加载命令数据事件
        /// </summary>
        private void UsbService_RaiseDealedDataEventByLoad(object sender, ResultModel e)
        {
            // Handles the address-table reply to GetSendCommandAddress. For each known
            // four-character tag it takes the first match and copies the bytes at match+4 through
            // match+10 into bytes 2–8 of a request, after 0 and 65. For example, a tag found at 24
            // supplies bytes 28–34. It then replaces itself with the model's next handler.
            byte[] result = e.listByte.ToArray();
            if (result != null && result.Length > 0)
            {
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    //1/3OCT声压级(dB)
                    byte[] head = new byte[] { (byte)'L', (byte)'1', (byte)'3', (byte)'i' };
                    //1/3OCT振动速度(m/s2)
                    byte[] head2 = new byte[] { (byte)'A', (byte)'1', (byte)'3', (byte)'i' };
                    //实际时间的A计权声级
                    byte[] head3 = new byte[] { (byte)'a', (byte)'r', (byte)'e', (byte)'1' };
                    //对应的Leq值
                    byte[] head4 = new byte[] { (byte)'V', (byte)'m', (byte)'L', (byte)'p' };
                    byte[] head5 = new byte[] { (byte)'S', (byte)'A', (byte)'L', (byte)'L' };
                    //S1/3OCT序列
                    byte[] head6 = new byte[] { (byte)'S', (byte)'1', (byte)'3', (byte)'i' };
                    byte[] head7 = new byte[] { (byte)'S', (byte)'1', (byte)'1', (byte)'i' };
                    // 6256 vibration needs four requests per cycle; the tags L13i, A13i, are1 and
                    // VmLp fill low13Send, vib13Send, vibresSend and linstSend. Nothing is sent
                    // now, because timer1 starts each cycle.
                    if (fmType.SelectedIndex == 0)
                    {
                        // A tag that is not found leaves its request buffer unchanged.
                        List<long> IndexList_13oct = ByteHelper.GetIndexByByteArray(result, 0, head).ToList();
                        if (IndexList_13oct.Count > 0)
                        {
                            long Index = IndexList_13oct.FirstOrDefault();
                            low13Send[0] = 0;
                            low13Send[1] = 65; // 0x41协议的数据大小65h
                            low13Send[2] = result[Index + 4];
                            low13Send[3] = result[Index + 5];
                            low13Send[4] = result[Index + 6];
                            low13Send[5] = result[Index + 7];
                            low13Send[6] = result[Index + 8];
                            low13Send[7] = result[Index + 9];
                            low13Send[8] = result[Index + 10]; //单片机指令序列对应的地址
                        }
                        List<long> IndexList_vib13oct = ByteHelper.GetIndexByByteArray(result, 0, head2).ToList();
                        if (IndexList_vib13oct.Count > 0)
                        {
                            long Index = IndexList_vib13oct.FirstOrDefault();
                            vib13Send[0] = 0;
                            vib13Send[1] = 65;
                            vib13Send[2] = result[Index + 4];
                            vib13Send[3] = result[Index + 5];
                            vib13Send[4] = result[Index + 6];
                            vib13Send[5] = result[Index + 7];
                            vib13Send[6] = result[Index + 8];
                            vib13Send[7] = result[Index + 9];
                            vib13Send[8] = result[Index + 10]; //单片机指令序列对应的地址
                        }
                        List<long> IndexList_vibres = ByteHelper.GetIndexByByteArray(result, 0, head3).ToList();
                        if (IndexList_vibres.Count > 0)
                        {
                            long Index = IndexList_vibres.FirstOrDefault();
                            vibresSend[0] = 0;
                            vibresSend[1] = 65;
                            vibresSend[2] = result[Index + 4];
                            vibresSend[3] = result[Index + 5];
                            vibresSend[4] = result[Index + 6];
                            vibresSend[5] = result[Index + 7];
                            vibresSend[6] = result[Index + 8];
                            vibresSend[7] = result[Index + 9];
                            vibresSend[8] = result[Index + 10]; //单片机指令序列对应的地址
                        }
                        List<long> IndexList_linst = ByteHelper.GetIndexByByteArray(result, 0, head4).ToList();
                        if (IndexList_linst.Count > 0)
                        {
                            long Index = IndexList_linst.FirstOrDefault();
                            linstSend[0] = 0;
                            linstSend[1] = 65;
                            linstSend[2] = result[Index + 4];
                            linstSend[3] = result[Index + 5];
                            linstSend[4] = result[Index + 6];
                            linstSend[5] = result[Index + 7];
                            linstSend[6] = result[Index + 8];
                            linstSend[7] = result[Index + 9];
                            linstSend[8] = result[Index + 10]; //单片机指令序列对应的地址
                        }
                        // After this swap, replies go to UsbService_RaiseDealedDataEvent_low13,
                        // the first step of each read cycle.
                        UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventByLoad; //移除加载事件（循环事件）
                        UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_low13;

                    }
                    else if (fmType.SelectedIndex == 1)
                    {
                        // 6256 sound: SALL fills splallresSend fully. S13i and S11i each supply
                        // only four bytes, followed by the fixed bytes 0x04, 0x00, 0x00, forming
                        // lookup requests whose replies provide the final four bytes.
                        List<long> IndexList_splallres = ByteHelper.GetIndexByByteArray(result, 0, head5).ToList();
                        if (IndexList_splallres.Count > 0)
                        {
                            //第一次
                            long Index = IndexList_splallres.FirstOrDefault();
                            splallresSend[0] = 0;
                            splallresSend[1] = 65; // 0x41协议的数据大小65h
                            splallresSend[2] = result[Index + 4];
                            splallresSend[3] = result[Index + 5];
                            splallresSend[4] = result[Index + 6];
                            splallresSend[5] = result[Index + 7];
                            splallresSend[6] = result[Index + 8];
                            splallresSend[7] = result[Index + 9];
                            splallresSend[8] = result[Index + 10]; //单片机指令序列对应的地址
                        }
                        List<long> IndexList_spl13res = ByteHelper.GetIndexByByteArray(result, 0, head6).ToList();
                        if (IndexList_spl13res.Count > 0)
                        {
                            //第二次
                            long Index = IndexList_spl13res.FirstOrDefault();
                            spl13resSend[0] = 0;
                            spl13resSend[1] = 65; // 0x41协议的数据大小65h
                            spl13resSend[2] = result[Index + 4];
                            spl13resSend[3] = result[Index + 5];
                            spl13resSend[4] = result[Index + 6];
                            spl13resSend[5] = result[Index + 7];
                            spl13resSend[6] = 0x04;
                            spl13resSend[7] = 0x00;
                            spl13resSend[8] = 0x00; //第二次发送单片机指令序列对应的地址
                        }
                        List<long> IndexList_octres = ByteHelper.GetIndexByByteArray(result, 0, head7).ToList();
                        if (IndexList_octres.Count > 0)
                        {
                            //第三次
                            long Index = IndexList_octres.FirstOrDefault();
                            octresSend[0] = 0;
                            octresSend[1] = 65; // 0x41协议的数据大小65h
                            octresSend[2] = result[Index + 4];
                            octresSend[3] = result[Index + 5];
                            octresSend[4] = result[Index + 6];
                            octresSend[5] = result[Index + 7];
                            octresSend[6] = 0x04;
                            octresSend[7] = 0x00;
                            octresSend[8] = 0x00; //第三次发送单片机指令序列对应的地址
                        }
                        UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventByLoad; //移除加载事件（循环事件）
                        UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_6256SoundAgainGetAddress;
                        // State 1 tells the next handler that the reply to the spl13resSend lookup
                        // comes first; that lookup is sent right away with commandAddress 11.
                        getAddressBy6256Sound = 1;

                        UsbService.listByte.Clear();
                        UsbService.commandAddress = 11;
                        //第二次发送
                        UsbCommunicationService.SendCommand(spl13resSend);
                    }
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    // 3401 needs three requests per cycle; the tags A13i, are1 and VmLp fill
                    // vib13Send, vibresSend and linstSend, and each cycle starts at the vib13
                    // step.
                    byte[] head = new byte[] { (byte)'A', (byte)'1', (byte)'3', (byte)'i' };
                    byte[] head2 = new byte[] { (byte)'a', (byte)'r', (byte)'e', (byte)'1' };
                    byte[] head3 = new byte[] { (byte)'V', (byte)'m', (byte)'L', (byte)'p' };
                    List<long> IndexList_13oct = ByteHelper.GetIndexByByteArray(result, 0, head).ToList();
                    if (IndexList_13oct.Count > 0)
                    {
                        long Index = IndexList_13oct.FirstOrDefault();
                        vib13Send[0] = 0;
                        vib13Send[1] = 65; // 0x41协议的数据大小65h
                        vib13Send[2] = result[Index + 4];
                        vib13Send[3] = result[Index + 5];
                        vib13Send[4] = result[Index + 6];
                        vib13Send[5] = result[Index + 7];
                        vib13Send[6] = result[Index + 8];
                        vib13Send[7] = result[Index + 9];
                        vib13Send[8] = result[Index + 10]; //协议指令序列对应的地址
                    }
                    List<long> IndexList_vibres = ByteHelper.GetIndexByByteArray(result, 0, head2).ToList();
                    if (IndexList_vibres.Count > 0)
                    {
                        long Index = IndexList_vibres.FirstOrDefault();
                        vibresSend[0] = 0;
                        vibresSend[1] = 65;
                        vibresSend[2] = result[Index + 4];
                        vibresSend[3] = result[Index + 5];
                        vibresSend[4] = result[Index + 6];
                        vibresSend[5] = result[Index + 7];
                        vibresSend[6] = result[Index + 8];
                        vibresSend[7] = result[Index + 9];
                        vibresSend[8] = result[Index + 10]; //协议指令序列对应的地址
                    }
                    List<long> IndexList_linst = ByteHelper.GetIndexByByteArray(result, 0, head3).ToList();
                    if (IndexList_linst.Count > 0)
                    {
                        long Index = IndexList_linst.FirstOrDefault();
                        linstSend[0] = 0;
                        linstSend[1] = 65;
                        linstSend[2] = result[Index + 4];
                        linstSend[3] = result[Index + 5];
                        linstSend[4] = result[Index + 6];
                        linstSend[5] = result[Index + 7];
                        linstSend[6] = result[Index + 8];
                        linstSend[7] = result[Index + 9];
                        linstSend[8] = result[Index + 10]; //协议指令序列对应的地址
                    }

                    UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventByLoad; //移除加载事件（循环事件）
                    UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_vib13;
                }
                else
                {
                    // 2001/3001/3002: a reply whose first two bytes are 0x4C and 0x70 is kept, up
                    // to 60 bytes, as monitorUSBCommand. timer1_Tick and the settings request
                    // later read fixed slots of it.
                    if (result[0] == 0x4C && result[1] == 0x70)
                    {
                        monitorUSBCommand = result.Take(60).ToArray();
                    }
                    //存储USB循环命令
                    byte[] head = new byte[] { (byte)'O', (byte)'C', (byte)'T', (byte)'I' };
                    // The OCTI tag supplies the request for the OCT byte list. It is sent with
                    // commandAddress 4, and its reply starts
                    // UsbService_RaiseDealedDataEventByGetOTCAddress.
                    List<long> indexList = ByteHelper.GetIndexByByteArray(result, 0, head).ToList();
                    if (indexList.Count > 0)
                    {
                        long index = indexList.FirstOrDefault();
                        byte[] outData = new byte[65];
                        outData[0] = 0;
                        outData[1] = 65;
                        outData[2] = result[index + 4];
                        outData[3] = result[index + 5];
                        outData[4] = result[index + 6];
                        outData[5] = result[index + 7];
                        outData[6] = result[index + 8];
                        outData[7] = result[index + 9];
                        outData[8] = result[index + 10];
                        //移除加载事件（循环事件）
                        UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventByLoad;
                        UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventByGetOTCAddress;
                        UsbService.listByte.Clear();
                        //发送读取命令
                        UsbService.commandAddress = 4;
                        UsbCommunicationService.SendCommand(outData);
                    }
                    else
                    {
                        //这样执行不会获取OCT上下限地址
                        UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventByLoad;
                        // Without an OCTI tag, monitoring goes straight to the normal handler.
                        // listOTCField stays empty, so the start buttons refuse the non-机械振动 views
                        // on 3001/3002.
                        UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent;
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            FormUIHelper.ShowMessage("获取OCT上下限地址失败,请更新设备软件版本!", MessageType.Error);
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// 统计量和声压级数据会返回，第二次应再发送命令
        /// </summary>
        private void UsbService_RaiseDealedDataEvent_6256SoundAgainGetAddress(object sender, ResultModel e)
        {
            // Two-round address lookup for 6256 sound, driven by getAddressBy6256Sound. Round 1
            // takes the first four reply bytes, turns spl13resSend into its read form and sends
            // the octresSend lookup. Round 2 does the same for octresSend, resets the state to 0
            // and hands replies to the low13 step. No request is sent, so the first cycle waits
            // for timer1.
            ExecutionTime = DateTime.Now;
            byte[] result = e.listByte.ToArray();
            if (getAddressBy6256Sound == 1)
            {
                spl13resSend[0] = 0;
                spl13resSend[1] = 0x41; // 0x41协议的数据大小65h
                spl13resSend[2] = result[0];
                spl13resSend[3] = result[1];
                spl13resSend[4] = result[2];
                spl13resSend[5] = result[3];
                spl13resSend[6] = 0x60;
                spl13resSend[7] = 0x09;
                spl13resSend[8] = 0x00;
                getAddressBy6256Sound = 2;
                UsbService.listByte.Clear();
                UsbService.commandAddress = 11;
                //第三次发送
                UsbCommunicationService.SendCommand(octresSend);
            }
            else if (getAddressBy6256Sound == 2)
            {
                octresSend[0] = 0;
                octresSend[1] = 0x41; // 0x41协议的数据大小65h
                octresSend[2] = result[0];
                octresSend[3] = result[1];
                octresSend[4] = result[2];
                octresSend[5] = result[3];
                octresSend[6] = 0xC0;
                octresSend[7] = 0x03;
                octresSend[8] = 0x00;
                getAddressBy6256Sound = 0;
                UsbService.listByte.Clear();
                UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_6256SoundAgainGetAddress;
                UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_low13;
            }
        }

        /// <summary>
        /// 获取OTC地址事件
        /// </summary>
        private void UsbService_RaiseDealedDataEventByGetOTCAddress(object sender, ResultModel e)
        {
            // Reads the OCT field names one by one, then the measurement settings. The first reply
            // is the byte list, four bytes per name request, and sendCount counts the bytes used.
            // Each later reply's Content is a name, up to 30. For example, a 120-byte list gives
            // 30 name requests; at 120 the settings request goes out and sendCount becomes 124, so
            // the next reply is parsed as Measure_TypeDef.
            if (sendCount == 0)
            {
                listOCTByte = e.listByte;
            }
            else
            {
                //赋值OTC字段 最多30个
                if (listOTCField.Count < 30)
                {
                    // With 30 names already read, this cap keeps the settings reply out of the
                    // list.
                    listOTCField.Add(e.Content);
                }
            }

            //将OCT上下限的地址发送过去
            if (sendCount == listOCTByte.Count)
            {
                byte[] outData = new byte[65];
                outData[0] = 0;
                outData[1] = 65; //65
                // Bytes 16–22 lie at the same offsets from position 12 as bytes 4–10 do from
                // position 0, and they form the settings request.
                outData[2] = monitorUSBCommand[16];
                outData[3] = monitorUSBCommand[17];
                outData[4] = monitorUSBCommand[18];
                outData[5] = monitorUSBCommand[19];
                outData[6] = monitorUSBCommand[20];
                outData[7] = monitorUSBCommand[21];
                outData[8] = monitorUSBCommand[22];
                // Adding 4 moves sendCount past the list length, which routes the next reply to
                // the settings branch.
                sendCount += 4;
                UsbService.listByte.Clear();
                UsbService.commandAddress = 3;
                UsbCommunicationService.SendCommand(outData);
            }
            else if (sendCount > listOCTByte.Count)
            {
                //转换测量设置结构体
                byte[] data = e.listByte.ToArray();
                // 分配结构体大小的内存空间
                int structSize = Marshal.SizeOf(typeof(Measure_TypeDef));
                IntPtr structPtr = Marshal.AllocHGlobal(structSize);
                // 将byte[]拷贝到分配好的内存空间
                Marshal.Copy(data, 0, structPtr, structSize);
                Measure_TypeDef Measure = (Measure_TypeDef)Marshal.PtrToStructure(structPtr, typeof(Measure_TypeDef));
                Marshal.FreeHGlobal(structPtr);
                //OCT上下限的地址
                octUp = Measure.octupf0;
                octDown = Measure.octdownf0;
                //OCT开启状态
                string binaryString = ByteHelper.GetBinaryByByte(new byte[] { Measure.octswitch });
                if (!string.IsNullOrEmpty(binaryString))
                {
                    try
                    {
                        octOpenStatus = Convert.ToInt32(binaryString.ToCharArray()[0].ToString());
                    }
                    catch
                    {
                    }
                }
                // From here on, each monitoring reply starts HandleUSBRaiseDealedDataEvent on a
                // new thread.
                UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventByGetOTCAddress;
                UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent;
            }
            //发送获取OTC地址的命令
            else
            {
                // Name request: four list bytes from sendCount, then 0x08, 0x00, 0x00, sent with
                // commandAddress 1.
                byte[] outData = new byte[65];
                outData[0] = 0; //report ID
                outData[1] = 0x41; //65
                outData[2] = listOCTByte[sendCount];
                outData[3] = listOCTByte[sendCount + 1];
                outData[4] = listOCTByte[sendCount + 2];
                outData[5] = listOCTByte[sendCount + 3];
                outData[6] = 0x08; //主指令
                outData[7] = 0x00; //子指令
                outData[8] = 0x00;
                sendCount += 4;
                UsbService.listByte.Clear();
                UsbService.commandAddress = 1;
                UsbCommunicationService.SendCommand(outData);
            }
        }

        /// <summary>
        /// 6256的USB发送 low13数据；转换成功后，第二次发送 vib13
        /// </summary>
        private void UsbService_RaiseDealedDataEvent_low13(object sender, ResultModel e)
        {
            // First step of each 6256 cycle. It swaps itself for the vib13 step before parsing, so
            // the next reply goes there. Vibration replies are stored in lOW13_Result and followed
            // by vib13Send with commandAddress 9. Sound replies are stored in splall_Result and
            // followed by spl13resSend with commandAddress 14.
            ExecutionTime = DateTime.Now;
            byte[] result = e.listByte.ToArray();
            UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_low13;
            UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_vib13;
            UsbService.listByte.Clear();
            //低频1/3OCT返回数据
            if (fmType.SelectedIndex == 0)
            {
                // 分配结构体大小的内存空间
                IntPtr structPtr = Marshal.AllocHGlobal(low13StructSize);
                // 将byte[]拷贝到分配好的内存空间
                Marshal.Copy(result, 0, structPtr, low13StructSize);
                lOW13_Result = new LOW13_result();
                lOW13_Result = (LOW13_result)Marshal.PtrToStructure(structPtr, typeof(LOW13_result));
                Marshal.FreeHGlobal(structPtr);
                UsbService.commandAddress = 9;
                //第二次发送
                UsbCommunicationService.SendCommand(vib13Send);
            }
            //声压级返回数据
            else if (fmType.SelectedIndex == 1)
            {
                // 分配结构体大小的内存空间
                IntPtr structPtr = Marshal.AllocHGlobal(splallresStructSize);
                // 将byte[]拷贝到分配好的内存空间
                Marshal.Copy(result, 0, structPtr, splallresStructSize);
                splall_Result = new SPLall_result();
                splall_Result = (SPLall_result)Marshal.PtrToStructure(structPtr, typeof(SPLall_result));
                Marshal.FreeHGlobal(structPtr);
                UsbService.commandAddress = 14;
                //统计量和声压级数据会返回，第二次应再发送命令
                UsbCommunicationService.SendCommand(spl13resSend);
            }
        }

        /// <summary>
        /// 振动USB转换成功后，第二次发送 vibres数据
        /// </summary>
        private void UsbService_RaiseDealedDataEvent_vib13(object sender, ResultModel e)
        {
            // Second step of a 6256 cycle. Vibration stores vIB13_Result and sends vibresSend (10)
            // for the vibres step. Sound stores sPL13_Result and sends octresSend (12), going
            // straight to the last step. For 3401 this is the first step: the selected channel's
            // block is stored and vibresSend (16) follows.
            ExecutionTime = DateTime.Now;
            byte[] result = e.listByte.ToArray();
            UsbService.listByte.Clear();
            //6256
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                //振动返回数据
                if (fmType.SelectedIndex == 0)
                {
                    // 分配结构体大小的内存空间
                    IntPtr structPtr = Marshal.AllocHGlobal(vib13StructSize);
                    // 将byte[]拷贝到分配好的内存空间
                    Marshal.Copy(result, 0, structPtr, vib13StructSize);
                    vIB13_Result = new VIB13_result();
                    vIB13_Result = (VIB13_result)Marshal.PtrToStructure(structPtr, typeof(VIB13_result));
                    Marshal.FreeHGlobal(structPtr);
                    UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_vib13;
                    UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_vibres;
                    UsbService.commandAddress = 10;
                    //第三次发送
                    UsbCommunicationService.SendCommand(vibresSend);
                }
                //噪声返回数据
                else if (fmType.SelectedIndex == 1)
                {
                    // 分配结构体大小的内存空间
                    IntPtr structPtr = Marshal.AllocHGlobal(spl13resStructSize);
                    // 将byte[]拷贝到分配好的内存空间
                    Marshal.Copy(result, 0, structPtr, spl13resStructSize);
                    try
                    {
                        sPL13_Result = new SPL13_result();
                        sPL13_Result = (SPL13_result)Marshal.PtrToStructure(structPtr, typeof(SPL13_result));
                    }
                    catch (Exception ex)
                    {
                    }
                    Marshal.FreeHGlobal(structPtr);
                    UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_vib13;
                    UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_Last;
                    UsbService.commandAddress = 12;
                    //第三次发送
                    UsbCommunicationService.SendCommand(octresSend);
                }
            }
            //3401 事件
            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // The channel block starts at index × vib13By3401StructSize, the same rule the
                // final 3401 parse uses with its own size.
                byte[] data = result.Skip(fmPassWay.SelectedIndex * vib13By3401StructSize).Take(vib13By3401StructSize).ToArray();
                // 分配结构体大小的内存空间
                IntPtr structPtr = Marshal.AllocHGlobal(vib13By3401StructSize);
                // 将byte[]拷贝到分配好的内存空间
                Marshal.Copy(data, 0, structPtr, vib13By3401StructSize);
                vIB13_resultBy3401 = new VIB13_resultBy3401();
                vIB13_resultBy3401 = (VIB13_resultBy3401)Marshal.PtrToStructure(structPtr, typeof(VIB13_resultBy3401));
                Marshal.FreeHGlobal(structPtr);
                UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_vib13;
                UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_vibres;
                UsbService.commandAddress = 16;
                //第三次发送
                UsbCommunicationService.SendCommand(vibresSend);
            }
        }

        /// <summary>
        /// 转换成功后，第三次发送 linst
        /// </summary>
        private void UsbService_RaiseDealedDataEvent_vibres(object sender, ResultModel e)
        {
            // Third step for 6256 vibration and second for 3401. It stores vIBall_Result, using
            // the selected channel's block on 3401. It then sends linstSend with commandAddress 11
            // or 17, and that reply reaches UsbService_RaiseDealedDataEvent_Last.
            ExecutionTime = DateTime.Now;
            byte[] result = e.listByte.ToArray();
            //6256
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                // 分配结构体大小的内存空间
                IntPtr structPtr = Marshal.AllocHGlobal(vibresStructSize);
                // 将byte[]拷贝到分配好的内存空间
                Marshal.Copy(result, 0, structPtr, vibresStructSize);
                vIBall_Result = new VIBall_result();
                vIBall_Result = (VIBall_result)Marshal.PtrToStructure(structPtr, typeof(VIBall_result));
                Marshal.FreeHGlobal(structPtr);
                UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_vibres;
                UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_Last;
                UsbService.listByte.Clear();
                UsbService.commandAddress = 11;
                UsbCommunicationService.SendCommand(linstSend);
            }
            //3401
            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                byte[] data = result.Skip(fmPassWay.SelectedIndex * vibresStructSize).Take(vibresStructSize).ToArray();
                // 分配结构体大小的内存空间
                IntPtr structPtr = Marshal.AllocHGlobal(vibresStructSize);
                // 将byte[]拷贝到分配好的内存空间
                Marshal.Copy(data, 0, structPtr, vibresStructSize);
                vIBall_Result = new VIBall_result();
                vIBall_Result = (VIBall_result)Marshal.PtrToStructure(structPtr, typeof(VIBall_result));
                Marshal.FreeHGlobal(structPtr);
                UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_vibres;
                UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_Last;
                UsbService.listByte.Clear();
                //振动
                UsbService.commandAddress = 17;
                UsbCommunicationService.SendCommand(linstSend);
            }
        }

        /// <summary>
        /// USB处理监测数据
        /// </summary>
        private void UsbService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
            // Parsing runs on a new thread for each reply, so this event handler returns at once.
            Thread thread = new Thread(HandleUSBRaiseDealedDataEvent);
            thread.Start(e);
        }

        /// <summary>
        /// 6256的USB处理监测数据 linst
        /// </summary>
        private void UsbService_RaiseDealedDataEvent_Last(object sender, ResultModel e)
        {
            // Closes the cycle by resetting the handler chain to its first step, low13 for 6256
            // and vib13 for 3401. This happens before the final reply is parsed on a new thread,
            // so the reply to the next tick takes the first step.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_Last;
                UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_low13;
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEvent_Last;
                UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEvent_vib13;
            }
            Thread thread = new Thread(HandleUSBRaiseDealedDataEventBy62563401);
            thread.Start(e);
        }

        /// <summary>
        /// 串口处理监测数据
        /// </summary>
        private void DeviceService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
            // Serial replies are also parsed on a new thread each.
            Thread thread = new Thread(HandleSerialRaiseDealedDataEvent);
            thread.Start(e);
        }

        /// <summary>
        /// 加载USB命令事件 3301
        /// </summary>
        private void DeviceService_RaiseDealedDataEventByLoad(object sender, ResultModel e)
        {
            // 3301 load reply: searches for the tag "Lp" followed by two spaces. lpSend3301
            // becomes 0x41, the six bytes at match+4 through match+9, and 0x00. The handler moves
            // replies to the 3301 monitoring handler only when the tag is found; otherwise it
            // stays subscribed for the next reply.
            byte[] result = e.listByte.ToArray();
            byte[] head = new byte[] { (byte)'L', (byte)'p', (byte)' ', (byte)' ' };
            List<long> indexList = ByteHelper.GetIndexByByteArray(result, 0, head).ToList();
            if (indexList.Count > 0)
            {
                long index = indexList.FirstOrDefault();
                lpSend3301[0] = 0x41;
                lpSend3301[1] = result[index + 4];
                lpSend3301[2] = result[index + 5];
                lpSend3301[3] = result[index + 6];
                lpSend3301[4] = result[index + 7];
                lpSend3301[5] = result[index + 8];
                lpSend3301[6] = result[index + 9];
                lpSend3301[7] = 0x00;
                DeviceService.RaiseDealedDataEvent -= DeviceService_RaiseDealedDataEventByLoad;
                DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventBy3301;
            }
        }

        /// <summary>
        /// 返回数据为USB 3301的数据
        /// </summary>
        private void DeviceService_RaiseDealedDataEventBy3301(object sender, ResultModel e)
        {
            // 3301 monitoring replies, parsed on a new thread by
            // HandleUSBRaiseDealedDataEventBy3301.
            Thread thread = new Thread(HandleUSBRaiseDealedDataEventBy3301);
            thread.Start(e);
        }

        /// <summary>
        /// 切换选项
        /// </summary>
        private void fmModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            //2001 3002 选项切换问题 致绑定问题
            FormUIHelper.ShowWaitForm("提示信息", "切换中，请稍等......");
            // Switching views resets the grid so the next reply rebuilds it: isBindComBox is set,
            // the table is dropped and the columns are cleared. The chart returns to line type
            // with one empty series, and the title shows the new view's units.
            isBindComBox = true;
            GridSourceTable = null;
            gridView1.Columns.Clear();
            //图形容易报错 先清空折线图
            fmChartType.SelectedIndex = 0;
            CreateChartControlNoData(new List<object>());
            string ModelType = string.Empty;
            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
            {
                ModelType = "(dB)";
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
            {
                if (fmModel.Text == "机械振动")
                {
                    ModelType = "(m/s²)，(mm/s)，(mm)";
                }
                else
                {
                    ModelType = "(m/s²)";
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
            {
                if (fmModel.Text == "机械振动")
                {
                    ModelType = "(m/s²)，(mm/s)，(mm)";
                }
                else if (fmModel.Text == "1/3OCT")
                {
                    ModelType = "(m/s²)";
                }
                else
                {
                    ModelType = "(dB)";
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                // 3301 shows the axis selector only for the 振动 view.
                if (fmModel.Text == "振动")
                {
                    ModelType = "(m/s²)，(dB)";
                    fmPassWay.Properties.Items.Clear();
                    fmPassWay.Properties.Items.AddRange(new List<string>() { "X", "Y", "Z", "T" });
                    fmPassWay.Visible = true;
                    fmPassWay.SelectedIndex = 0;
                }
                else
                {
                    ModelType = "(dB)";
                    fmPassWay.Visible = false;
                }
            }

            //清空合适的图形
            chartControl1.Titles.Clear();
            ChartTitle chartTitle = new ChartTitle();
            chartTitle.Text = ModelType;
            chartTitle.Alignment = StringAlignment.Near;
            chartTitle.Font = new System.Drawing.Font("Tahoma", 10);
            chartControl1.Titles.Add(chartTitle);
            FormUIHelper.CloseWaitForm();
        }

        /// <summary>
        /// 切换选项
        /// </summary>
        private void fmShowField_EditValueChanged(object sender, EventArgs e)
        {
            // Checking or unchecking fields redraws the chart with type 1, which clears line
            // points first.
            BindChartFiledBySelectFiled(1);
        }

        /// <summary>
        /// 如果发现图形绘制就错误操作
        /// </summary>
        private void fmChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // timer1 is held while the series are rebuilt for the new type, and restarts only if
            // monitoring is running. Line type needs a reply in listDic to name its series;
            // without one, a single empty series is created.
            timer1.Stop();
            chartControl1.Series.Clear();
            List<object> listSelectField = fmShowField.Properties.Items.GetCheckedValues();
            if (fmChartType.Text == "折线图" && listDic != null)
            {
                //折线图处理
                CreateChartControlByLine(listSelectField);
            }
            else
            {
                CreateChartControlNoData(listSelectField);
            }
            if (InOperation)
            {
                timer1.Start();
            }
        }

        /// <summary>
        /// 控制多选框显示文本
        /// </summary>
        private void fmShowField_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Shows 全部选中 when the comma-separated checked text splits into as many parts as there
            // are items, and 显示设置 otherwise.
            string CheckItems = fmShowField.Properties.GetCheckedItems().ToString();
            List<string> listItems = new List<string>();
            if (CheckItems.Contains(","))
            {
                string[] Check = CheckItems.Split(',');
                foreach (string item in Check)
                {
                    listItems.Add(item);
                }
            }
            if (listItems != null && listItems.Count > 0)
            {
                if (listItems.Count() == fmShowField.Properties.Items.Count)
                {
                    e.DisplayText = "全部选中";
                }
                else
                {
                    e.DisplayText = "显示设置";
                }
            }
            else
            {
                e.DisplayText = "显示设置";
            }
        }

        /// <summary>
        /// 导出文件
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid to an Excel file through Aspose.Cells: a bold header row, then one
            // sheet row per data row. It refuses while monitoring or when there are no rows, and
            // an empty path from the save dialog cancels.
            if (InOperation)
            {
                FormUIHelper.ShowMessage("操作失败：请先停止监测后，才能进行导出操作！", MessageType.Warning);
                return;
            }
            if (GridSourceTable == null || GridSourceTable.Rows.Count <= 0)
            {
                FormUIHelper.ShowMessage("操作失败：没有找到需要导出的数据！", MessageType.Warning);
                return;
            }
            string path = FormUIHelper.SaveFileNameDialog(FileExpandName.Xls);
            if (string.IsNullOrEmpty(path)) return;
            FormUIHelper.ShowWaitForm("提示信息", "正在导出中,请稍等......");
            Workbook workbook = new Workbook();
            Worksheet worksheet = workbook.Worksheets[0];
            worksheet.Name = "实时监测";
            Cells cells = worksheet.Cells;
            // style is the bold header style, style2 the centred style for the time column and
            // style4 the right-aligned style for numbers.
            Style style = workbook.Styles[workbook.Styles.Add()];//新增样式  
            style.HorizontalAlignment = TextAlignmentType.Center;//文字居中  
            style.Font.Name = "宋体";//文字字体  
            style.Font.IsBold = true;//粗体
            style.Font.Size = 12;
            Style style2 = workbook.Styles[workbook.Styles.Add()];//新增样式  
            style2.HorizontalAlignment = TextAlignmentType.Center;//文字居中  
            style2.Font.Size = 10;
            Style style3 = workbook.Styles[workbook.Styles.Add()];//新增样式  
            style3.HorizontalAlignment = TextAlignmentType.Left;//文字居左  
            style3.Font.Size = 10;
            Style style4 = workbook.Styles[workbook.Styles.Add()];//新增样式  
            style4.HorizontalAlignment = TextAlignmentType.Right;//文字居右  
            style4.Font.Size = 10;
            int column = 0;
            foreach (DataColumn c in GridSourceTable.Columns)
            {
                string label = c.ColumnName;
                // Header units follow the grid rules: 3001/3002 mechanical-vibration keys by
                // family, 1/3OCT in m/s², and other 3001/3002 views and 2001 in dB, with Time
                // unchanged. Keys of the other models already carry their units.
                if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    if (fmModel.Text == "机械振动")
                    {
                        if (label == "a_peak" || label == "a_rms" || label == "a_p-p")
                        {
                            label = label + " (m/s²)";
                        }
                        else if (label == "v_peak" || label == "v_rms" || label == "v_p-p")
                        {
                            label = label + " (mm/s)";
                        }
                        else if (label == "d_peak" || label == "d_rms" || label == "d_p-p")
                        {
                            label = label + " (mm)";
                        }
                    }
                    else if (fmModel.Text == "1/3OCT")
                    {
                        if (label != "Time")
                        {
                            label = label + " (m/s²)";
                        }
                    }
                    else
                    {
                        if (label != "Time")
                        {
                            label = label + " (dB)";
                        }
                    }
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                {
                    if (label != "Time")
                    {
                        label = label + " (dB)";
                    }
                }
                PutValue(cells, label, 0, column, style);
                cells.SetColumnWidth(column, 20);
                column++;
            }
            int row = 1;
            foreach (DataRow dataRow in GridSourceTable.Rows)
            {
                for (int col = 0; col < GridSourceTable.Columns.Count; col++)
                {
                    if (col == 0)
                    {
                        PutValue(cells, dataRow[col], row, col, style2);
                    }
                    else
                    {
                        PutValue(cells, Convert.ToDouble(dataRow[col]), row, col, style4);
                    }
                }
                cells.SetRowHeight(row, 20);
                row++;
            }
            try
            {
                workbook.Save(path);
            }
            catch (Exception)
            {
                // A file that cannot be written (held open elsewhere) is reported, and the wait
                // form is closed.
                FormUIHelper.CloseWaitForm();
                FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                return;
            }
            FormUIHelper.CloseWaitForm();
            FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
        }
        /// <summary>
        /// Watchdog, every 5 s. Custom monitoring times out after five request intervals (2000 ms
        /// gives 10 s), and other modes after 30 s. On timeout it disables itself and warns once;
        /// the next reply restarts it.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (InOperation && timer2.Enabled)
            {
                if (lblStatus.Text.Contains("自定义间隔监测"))
                {
                    if (DateTime.Now > ExecutionTime.AddMilliseconds(timer1.Interval * 5))
                    {
                        timer2.Enabled = false;
                        FormUIHelper.ShowMessage("读取超时：长时间没有接收到信息，请确认设备连接正常后，重新进行监测操作！", MessageType.Error);
                    }
                }
                else
                {
                    if (DateTime.Now > ExecutionTime.AddSeconds(30))
                    {
                        timer2.Enabled = false;
                        FormUIHelper.ShowMessage("读取超时：长时间没有接收到信息，请确认设备连接正常后，重新进行监测操作！", MessageType.Error);
                    }
                }
            }
        }

        private void FormDataManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes whichever transport is in use and disposes both timers.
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
            //关闭定时器
            timer1.Dispose();
            timer2.Dispose();
        }

        /// <summary>
        /// 切换3002/6256工作模式
        /// </summary>
        private void fmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Work-mode switch for 3002 and 6256. The fmModel handler is detached while the list
            // is refilled, so clearing items does not run the rebuild. The mode is saved to
            // settings, and StructSize and DeviceService.fmTypeSelectIndex are updated.
            timer1.Stop();
            //绑定指定图形标题
            chartControl1.Titles.Clear();
            //清空所有选项
            fmModel.Properties.Items.Clear();
            fmModel.SelectedIndexChanged -= fmModel_SelectedIndexChanged;

            Settings.Default.ModelType = fmType.Text;
            Settings.Default.Save();

            if (fmType.SelectedIndex == 0)
            {
                if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    fmModel.Properties.Items.Add("机械振动");
                    fmModel.Properties.Items.Add("1/3OCT");
                    StructSize = Marshal.SizeOf(typeof(Linst_vib_TypeDef));
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    fmModel.Properties.Items.Add("统计和手传");
                    fmModel.Properties.Items.Add("工作测振仪");
                    fmModel.Properties.Items.Add("低频1/3OCT");
                    fmModel.Properties.Items.Add("振动1/3OCT");
                }
                if (DeviceService != null)
                {
                    DeviceService.fmTypeSelectIndex = 0;
                }
            }
            else if (fmType.SelectedIndex == 1)
            {
                if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    fmModel.Properties.Items.Add("FSI档声压级");
                    fmModel.Properties.Items.Add("ZCA计权短时Leq值");
                    StructSize = Marshal.SizeOf(typeof(SLinst_TypeDef));
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    fmModel.Properties.Items.Add("总值分析结果");
                    fmModel.Properties.Items.Add("1/1OCT");
                    fmModel.Properties.Items.Add("1/3OCT");
                }
                if (DeviceService != null)
                {
                    DeviceService.fmTypeSelectIndex = 1;
                }
            }
            // After construction, a mode change only shows a message and disables the form. The
            // new mode takes effect when the page is reopened and the constructor reads the saved
            // setting.
            if (!isFirst)
            {
                FormUIHelper.ShowMessage("切换工作模式后请重新打开该页面!", MessageType.Info);
                this.Enabled = false;
            }
            else
            {
                // First run: selects the first view, then attaches fmModel_SelectedIndexChanged,
                // the same order OnLoadConnect uses for the other models.
                fmModel.SelectedIndex = 0;
                fmModel.SelectedIndexChanged += fmModel_SelectedIndexChanged;
                if (InOperation)
                {
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// Shows a warning when the view selector is clicked during monitoring.
        /// </summary>
        private void fmModel_Click(object sender, EventArgs e)
        {
            if (InOperation)
            {
                FormUIHelper.ShowMessage("操作失败：请先停止监测后，才能进行切换操作！", MessageType.Warning);
                return;
            }
        }

        /// <summary>
        /// Shows a warning when the sampling selector is clicked during monitoring.
        /// </summary>
        private void fmHz_Click(object sender, EventArgs e)
        {
            if (InOperation)
            {
                FormUIHelper.ShowMessage("操作失败：请先停止监测后，才能进行切换操作！", MessageType.Warning);
                return;
            }
        }

        /// <summary>
        /// Shows a warning when the channel selector is clicked during monitoring.
        /// </summary>
        private void fmPassWay_Click(object sender, EventArgs e)
        {
            if (InOperation)
            {
                FormUIHelper.ShowMessage("操作失败：请先停止监测后，才能进行切换操作！", MessageType.Warning);
                return;
            }
        }

        /// <summary>
        /// Serial DeviceService receives the channel index here; the USB 3401 steps and the 3301
        /// parser read fmPassWay.SelectedIndex directly when they parse.
        /// </summary>
        private void fmPassWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SeriaModel == "串口通信" && DeviceService != null)
            {
                DeviceService.passWayNum = fmPassWay.SelectedIndex;
            }
        }
    }
}
