/*
 * Holds the state of a WinForms form that shows measurement results as a tree, a grid, a text box
 * and a chart, and that talks to an instrument over serial or USB services. The constructor links
 * the form to its main form, builds the controls, locks the text box against editing and copies
 * two saved settings into static fields. The send helpers all go through static service objects,
 * so every instance of the form shares one connection. Playback mode hides the instrument and
 * export buttons and leaves opening a file as the only action. CreateAxisY2 moves a chart series
 * onto a new secondary Y axis.
 */
using BriraZo.Model;
using BriraZo.Service;
using DevExpress.Utils.Extensions;
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// Public and assigned by the constructor, so it holds the main form passed in at
        /// construction.
        /// </summary>
        public FormMain mainForm = null;

        private string selectName;
        private bool ImportFlag = false;

        private Series chartSeries;
        private Series chartSeries1;
        private Series chartSeries2;
        private Series chartSeries3;

        private string OnExecuteBtn;

        byte[] sendCommandBy3301 = new byte[8];

        /// <summary>
        /// Starts at DateTime.MinValue, which is the default for DateTime.
        /// </summary>
        private DateTime ExecutionTime = default(DateTime);

        private string importType;

        List<byte> listResultByteBy3301 = new List<byte>();

        private bool USBConnectStatus = false;

        /// <summary>
        /// Playback works on files only: no link is made.
        /// </summary>
        private bool playbackMode = false;

        List<string> listResultContent = new List<string>();
        /// <summary>
        /// Static, like DeviceModel, so each new form overwrites the value for every instance of
        /// this class.
        /// </summary>
        private static string SeriaModel;

        private ResultModel selectModel;

        private static string DeviceModel;

        private List<ResultModel> listModel = new List<ResultModel>();

        /// <summary>
        /// These service references are static: every form instance sends through the same objects.
        /// </summary>
        private static USBSerivce UsbService;
        private static USBCommunicationService UsbCommunicationService;
        private static DeviceService DeviceService;

        private List<string> listTimeCourseField = new List<string>();

        List<Dictionary<string, string>> listDic = new List<Dictionary<string, string>>();

        private Dictionary<string, List<Dictionary<string, string>>> selectDicModel;

        private List<Dictionary<string, List<Dictionary<string, string>>>> listDicModel = new List<Dictionary<string, List<Dictionary<string, string>>>>();

        private static SerialCommunicationService SerialService;



        DataTable selectTable = new DataTable();

        DataTable treeDataTable = new DataTable();


        /// <summary>
        /// One empty table per data section, all created when the form is built.
        /// </summary>
        DataTable starlog_Table = new DataTable();
        DataTable starone_Table = new DataTable();
        DataTable star24hour_Table = new DataTable();
        DataTable vibrateini_Table = new DataTable();
        DataTable low13oct_Table = new DataTable();
        DataTable vib13oct_Table = new DataTable();
        DataTable viblog_Table = new DataTable();
        DataTable handtrans_Table = new DataTable();
        DataTable vibfftini_Table = new DataTable();
        DataTable overallini_Table = new DataTable();
        DataTable int11oct_Table = new DataTable();
        DataTable int13oct_Table = new DataTable();
        DataTable intsplfft_Table = new DataTable();
        DataTable dosimeter_Table = new DataTable();
        DataTable log13oct_Table = new DataTable();

        private StringBuilder resultBuilder = new StringBuilder();

        List<DataTable> listTableBy6256 = new List<DataTable>();

        Dictionary<string, string> dic6256Content = new Dictionary<string, string>();

        /// <summary>
        /// 时间历程字段按单位分组: list1 加速度 (m/s²), list2 速度 (m/s), list3 位移 (mm), list4 振级 (dB)
        /// </summary>
        private List<string> list1 = new List<string> { "a_peak", "a_rms", "a_p-p" };
        private List<string> list2 = new List<string> { "v_peak", "v_rms", "v_p-p" };
        private List<string> list3 = new List<string> { "d_peak", "d_rms", "d_p-p" };
        private List<string> list4 = new List<string> { "VLa", "VLwh" };

        /// <summary>
        /// 6256/3401 以折线图显示的数据段(没有柱状图分支的数据段)
        /// </summary>
        private List<string> list6256LineFiled = new List<string> { "Stat.-LOG", "Stat.-24H", "LOW 1/3 OCT", "VIB 1/3 OCT", "VIB 1/3-LOG", "VIB.-LOG", "Hand-LOG", "VIB FFT-INI", "1/1 OCT-INT", "1/3 OCT-INT", "SPL FFT-INI", "1/3 OCT-LOG", "1/1 OCT-LOG", "ALL-LOG_SLM", "LOW 1/3-LOG" };

        /// <summary>
        /// 测量结果的分类,也是导出Excel的工作表顺序
        /// </summary>
        private List<string> listAllTreeType = new List<string> { "总值", "声暴露", "统计结果", "机械振动", "手传振动", "1/3OCT分析", "1/1OCT分析", "24小时统计" };
        /// <summary>
        /// 异常状态等待信号
        /// </summary>
        public AutoResetEvent myResetEvent = new AutoResetEvent(true);

        /// <summary>
        /// The fields from here on are the form's controls, created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Button btnOutputData;
        private System.Windows.Forms.Button btnReadData;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraTreeList.TreeList functionTreeList;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        private DevExpress.XtraEditors.CheckedComboBoxEdit fmShowField;
        private DevExpress.XtraEditors.ComboBoxEdit fmChartType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Panel panel8;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private System.Windows.Forms.Button btnOperation;
        private System.Windows.Forms.Button btnTimeCourse;
        private System.Windows.Forms.Panel panel10;
        private DevExpress.XtraEditors.MemoEdit fmContent;
        private System.Windows.Forms.Button btnOutputFile;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="formMain"></param>
        public FormDataManage(FormMain formMain)
        {
            // Assigned before InitializeComponent, so the field is already set while the controls
            // are being built.
            mainForm = formMain;
            InitializeComponent();

            // Has to come after InitializeComponent, because fmContent does not exist before that
            // call.
            fmContent.ReadOnly = true;

            // Read from the saved application settings each time a form is constructed.
            SeriaModel = Properties.Settings.Default.SeriaModel;

            DeviceModel = Properties.Settings.Default.SelectModel;

            InitQUANOFEN6256DataTable();
        }
        
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void OnLoadInitControl()
        {
            // Builds a one-row table for the tree: ID and ParentId make the hierarchy, and
            // TreeName is the text shown.
            DataTable dt = new DataTable();

            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("ParentId", typeof(string));
            dt.Columns.Add("TreeName", typeof(string));

            DataRow dr = dt.NewRow();
            // No row has ID "0", so this row has no parent in the table and is shown as the single
            // root.
            dr["ParentId"] = "0";
            dr["ID"] = "1";
            dr["TreeName"] = "测量结果";

            dt.Rows.Add(dr);


            // Clears the old nodes before rebinding, so nodes from an earlier load do not remain.
            functionTreeList.Nodes.Clear();

            // BeginUpdate and EndUpdate wrap the rebinding, so the tree redraws once after all
            // three properties are set.
            functionTreeList.BeginUpdate();
            functionTreeList.DataSource = dt;
            functionTreeList.KeyFieldName = "ID";
            functionTreeList.ParentFieldName = "ParentId";
            functionTreeList.EndUpdate();
        }
        
        /// <summary>
        /// 发送调试助手数据
        /// </summary>
        /// <param name="commandCode"></param>
        private void SendCommand(string commandCode)
        {
            // The event starts signalled, so the first wait returns at once and resets it; later
            // calls wait up to 100 ms for a new signal. The return value is ignored, so the send
            // goes ahead either way.
            myResetEvent.WaitOne(100);
             
            // Turns the command text into bytes with the system's default encoding before it goes
            // to the serial port.
            byte[] buffer = Encoding.Default.GetBytes(commandCode);

            SerialService.SendCommand(buffer);
        }
        
        /// <summary>
        /// 发送串口命令 发送USB数据
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="sendByte"></param>
        private void SendSerialCommandByUSBCode(string commandType, byte[] sendByte)
        {
            // Same 100 ms wait as SendCommand, and the send goes ahead even if the wait times out.
            myResetEvent.WaitOne(100);
            // CommandType is set before the send, so it already holds this command's type when the
            // bytes go out.
            DeviceService.CommandType = commandType;
            SerialService.SendCommand(sendByte);
        }

        /// <summary>
        /// USB
        /// </summary>
        /// <param name="sendByte"></param>
        private void SendCommandUSB(byte[] sendByte)
        {
            // Empties the receive buffer first, so bytes collected after this send are not mixed
            // with older data.
            UsbService.listByte.Clear();

            UsbCommunicationService.SendCommand(sendByte);
        }       

        /// <summary>
        /// 数据回放(FormFileCheck): 只打开本程序保存的文件再显示, 不连接仪器
        /// </summary>
        protected void ShowPlaybackMode()
        {
            // The flag goes up first, then the title changes and five buttons are hidden;
            // btnOpenFile stays visible.
            playbackMode = true;
            labelControl1.Text = "数据回放";
            btnReadData.Visible = false;
            btnOperation.Visible = false;
            btnTimeCourse.Visible = false;
            // Both output buttons are hidden too, so a form in playback mode cannot export data.
            btnOutputData.Visible = false;
            btnOutputFile.Visible = false;
        }

        /// <summary>
        /// 创建备用Y轴,并把曲线放到这根轴上
        /// </summary>
        /// <param name="series"></param>
        private void CreateAxisY2(Series series)
        {
            // Each call makes and adds another axis named "AxisY2", so calling it for two series
            // adds two axes. The casts below throw if the chart's diagram is not an XYDiagram or
            // if the series view is not an XY view.
            SecondaryAxisY axisY2 = new SecondaryAxisY("AxisY2");
            ((XYDiagram)chartControl1.Diagram).SecondaryAxesY.Add(axisY2);
            ((XYDiagramSeriesViewBase)series.View).AxisY = axisY2;
        }
    }
}
