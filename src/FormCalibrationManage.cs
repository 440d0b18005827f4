/*
 * Reads calibration records from a device over a serial port or USB, shows them in a DevExpress
 * grid and exports them to an Excel workbook through Aspose.Cells. The constructor reads the
 * transport and model from application settings, builds the transport services, and binds the read
 * button and the service's processed-data event to one pair of handlers per model family. On load
 * a first request is sent, and the first processed reply is kept as device-information text. Each
 * read click then starts a chain of requests driven by the replies. The chain ends when a handler
 * parses the whole batch into a DataTable and binds it through BeginInvoke on the form's thread.
 * The click, the reply handlers and timer1 share a reply counter, a last-activity time and the
 * collected bytes or text, and timer1 abandons a read that has been silent for 30 seconds.
 */
using BriraZo.Helper;
using BriraZo.Model;
using BriraZo.Service;
using Aspose.Cells;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormCalibrationManage : Form
    {
        /// <summary>
        /// Decides how the next processed reply is used: while true, the reply is taken as device
        /// information rather than calibration data. It starts true and is cleared by the first
        /// reply in any of the three reply handlers. OnLoadSendCommand also clears it when the
        /// connection fails, and in that case deviceInfo is never set for this form instance, so
        /// the export refuses to run.
        /// </summary>
        private bool FirstReturn = true;

        /// <summary>
        /// Counts data replies within one read started by btnRead_Click, which sets it to 1.
        /// DeviceService_RaiseDealedDataEvent and DeviceService_RaiseDealedDataEventBy3301 use its
        /// value to pick the next address, and they increment it after every data reply, including
        /// the one that triggers parsing. The QUANOFEN6256 path never reads it.
        /// </summary>
        private int sendCount;

        /// <summary>
        /// Time of the last read activity. The read clicks set it right after starting timer1, and
        /// every data reply refreshes it. timer1_Tick compares the current time with this value
        /// plus 30 seconds, so the initial DateTime.MinValue is replaced before any comparison made
        /// during a read.
        /// </summary>
        private DateTime ExecutionTime = DateTime.MinValue;

        /// <summary>
        /// Holds one byte array per data reply of a read, in arrival order, and btnRead_Click
        /// empties it. The parsers walk each array in 64-byte slices and decode every slice on its
        /// own, so text that crosses a 64-byte boundary ends up split across two decode attempts.
        /// </summary>
        private List<byte[]> listResultByte = new List<byte[]>();

        /// <summary>
        /// Text of the first processed reply after the form opens. btnExport_Click splits it on CR
        /// LF and reads the model, serial number and sensor fields from fixed line positions. When
        /// it is null or empty, the export stops with a warning.
        /// </summary>
        private string deviceInfo;

        /// <summary>
        /// Collects the Content of QUANOFEN6256 and QUANOFEN3401 replies marked for display, across
        /// all requests of one read. btnRead6256_Click clears it, and the handler splits it into
        /// records only when a reply signals the end of the read.
        /// </summary>
        private StringBuilder resultBuilder = new StringBuilder();

        /// <summary>
        /// Backing table for the Time/Lx/Cal grid of the other models, recreated in LoadData, with
        /// X, Y and Z added for QUANOFEN3301. Every column is typed string.
        /// </summary>
        private DataTable gridDataTable;

        /// <summary>
        /// Created signalled, so the first WaitOne(100) returns at once and, being an auto-reset
        /// event, unsignals it. After that, each WaitOne times out after 100 ms unless timer1_Tick
        /// has called Set. In practice it inserts a pause of up to 100 ms before every send and
        /// before every reply handler runs.
        /// </summary>
        private AutoResetEvent myResetEvent = new AutoResetEvent(true);

        /// <summary>
        /// Holds parsed QUANOFEN6256 or QUANOFEN3401 records. Its columns are created in the
        /// constructor from the model setting, and LoadData uses them again as grid columns. For
        /// other models it has no columns and is never filled.
        /// </summary>
        private DataTable result6256Table = new DataTable();

        #region model 设备通信模式 serviceModel 设备模式 服务
        /// <summary>
        /// Transport and model strings from settings, plus the services built from them. These
        /// fields are static, so all instances of the form share them. Each constructor run
        /// overwrites the two strings and, on the branch it takes, the services, and then
        /// subscribes this instance's handlers to the new services.
        /// </summary>
        private static string SeriaModel;

        private static string DeviceModel;

        private static USBSerivce UsbService;

        private static USBCommunicationService UsbCommunicationService;

        private static DeviceService DeviceService;

        private static SerialCommunicationService SerialService;
        #endregion

        public FormCalibrationManage()
        {
            InitializeComponent();

            // SeriaModel is compared against the literal "串口通信" throughout, and any other value,
            // including an empty setting, selects the USB path. DeviceModel is compared against
            // DeviceModelType names, so a setting that matches none of them gets no table columns,
            // no grid columns and, on USB, no services.
            SeriaModel = Properties.Settings.Default.SeriaModel;
            DeviceModel = Properties.Settings.Default.SelectModel;

            // Column names here are also the grid column IDs and the keys that the QUANOFEN6256
            // handler writes to. Renaming one here means renaming it there too.
            if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // For QUANOFEN3401 the order of these six columns matters: LoadData picks width
                // and data type by index 0 to 5, and the export writes headings and values in this
                // column order.
                result6256Table.Columns.Add("校准日期", typeof(string));
                result6256Table.Columns.Add("校准幅值(m/s^2)", typeof(string));
                result6256Table.Columns.Add("校准器频率(Hz)", typeof(string));
                result6256Table.Columns.Add("传感器型号", typeof(string));
                result6256Table.Columns.Add("传感器串号", typeof(string));
                result6256Table.Columns.Add("传感器灵敏度(mV/m.s^-2)", typeof(string));
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                // For QUANOFEN6256, ten string columns. LoadData shows them in this order at a
                // fixed width of 130, and the export writes them in the same order.
                result6256Table.Columns.Add("校准日期", typeof(string));
                result6256Table.Columns.Add("环境条件", typeof(string));
                result6256Table.Columns.Add("传感器型号", typeof(string));
                result6256Table.Columns.Add("传感器串号", typeof(string));
                result6256Table.Columns.Add("传感器灵敏度", typeof(string));
                result6256Table.Columns.Add("测量范围", typeof(string));
                result6256Table.Columns.Add("校准器频率", typeof(string));
                result6256Table.Columns.Add("振动校准幅值", typeof(string));
                result6256Table.Columns.Add("声校准器声压级", typeof(string));
                result6256Table.Columns.Add("自由场修正量", typeof(string));
            }

            // The transport branch decides which services exist. On serial, UsbService and
            // UsbCommunicationService are not assigned here, and on USB, DeviceService and
            // SerialService are not. That is why the later methods test SeriaModel before touching
            // either set.
            if (SeriaModel == "串口通信")
            {
                // A BaudRate setting that is not an integer makes Convert.ToInt32 throw here,
                // inside the constructor. DeviceService wraps the serial service, and it is
                // DeviceService's processed-data event that the handlers below subscribe to.
                SerialService = new SerialCommunicationService(Properties.Settings.Default.SerialPort, Convert.ToInt32(Properties.Settings.Default.BaudRate));
                DeviceService = new DeviceService(SerialService);

                // QUANOFEN3401 shares the QUANOFEN6256 protocol. The service is always told
                // QUANOFEN6256, and only the start address sent by btnRead6256_Click differs:
                // "AWAF01024" or USB byte 4 = 4 for QUANOFEN3401, and "AWAF00768" or byte 4 = 3
                // for QUANOFEN6256.
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString()) //QUANOFEN3401 只适用于6256
                {
                    // For this family CommandType is set once to the calibration-information type.
                    // SendCommand leaves it unchanged, while SendSerialCommandByUSBCode overwrites
                    // it on every call.
                    DeviceService.CommandType = "校准信息";
                    DeviceService.DeviceModel = DeviceModelType.QUANOFEN6256.ToString();

                    // Each branch attaches one click handler and one processed-data handler, and
                    // the two must match. The QUANOFEN6256 handler relies on flags and accumulated
                    // text in the reply, while the other handlers count replies and collect raw
                    // bytes that the click has prepared them for.
                    btnRead.Click += new EventHandler(btnRead6256_Click);
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventByQUANOFEN6256;
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // QUANOFEN3301 replies are routed to a separate receive handler. This swap
                    // must happen before connecting so that no reply reaches the default handler.
                    SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                    SerialService.RaiseReceivedDataEvent += DeviceService.HandleReceivedDataBy3301;

                    btnRead.Click += new EventHandler(btnRead_Click);
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventBy3301;
                }
                else
                {
                    // Serial QUANOFEN2001, QUANOFEN3001, QUANOFEN3002 and any other remaining
                    // model use the counting handler, and the receive handler is not swapped for
                    // them.
                    btnRead.Click += new EventHandler(btnRead_Click);
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
                }
            }
            else
            {
                // There are only three USB branches. For any other model no USB service is created
                // or wired in this constructor, and btnRead gets no click handler from it.
                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                {
                    // USB devices are opened by vendor and product ID as hex strings. QUANOFEN6256
                    // and QUANOFEN3401 use a different pair from the other models.
                    UsbCommunicationService = new USBCommunicationService("C253", "1302");
                    // The QUANOFEN2001 branch and the QUANOFEN3001/QUANOFEN3002 branch build the
                    // same vendor/product pair and wire the same handlers. The models differ only
                    // later, in the addresses they request and in how the replies are parsed.
                    UsbService = new USBSerivce(UsbCommunicationService);

                    btnRead.Click += new EventHandler(btnRead_Click);
                    UsbService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    UsbCommunicationService = new USBCommunicationService("C253", "1302");
                    UsbService = new USBSerivce(UsbCommunicationService);

                    btnRead.Click += new EventHandler(btnRead_Click);
                    UsbService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString()) //QUANOFEN3401 只适用于6256
                {
                    UsbCommunicationService = new USBCommunicationService("0483", "5750");
                    UsbService = new USBSerivce(UsbCommunicationService);

                    // The QUANOFEN6256-family reply handler is the same as on serial. On USB,
                    // however, follow-up requests are sent as integers packed into report bytes 2
                    // to 5 instead of as command text.
                    btnRead.Click += new EventHandler(btnRead6256_Click);
                    UsbService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventByQUANOFEN6256;
                }
            }
        }

        private void LoadData()
        {
            // Recreated on every call. The Time, Lx and Cal columns are added for every model,
            // including QUANOFEN6256 and QUANOFEN3401, even though reads for those two fill
            // result6256Table instead.
            gridDataTable = new DataTable();
            gridDataTable.Columns.Add("Time", typeof(string));
            gridDataTable.Columns.Add("Lx", typeof(string));
            gridDataTable.Columns.Add("Cal", typeof(string));

            List<GridColumnModel> gridColumnModelList = new List<GridColumnModel>();
            // The caption carries the unit per model: pC and m/s² for QUANOFEN3001, dB for
            // QUANOFEN2001, and none for QUANOFEN3002, whose parsed values already include a unit
            // label.
            if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
            {
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Time", ColumnParentID = "Root", ColumnText = "校准时间", Width = "150", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Lx", ColumnParentID = "Root", ColumnText = "Lx (pC)", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.Decimal });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Cal", ColumnParentID = "Root", ColumnText = "Cal (m/s²)", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.Decimal });
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
            {
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Time", ColumnParentID = "Root", ColumnText = "校准时间", Width = "150", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Lx", ColumnParentID = "Root", ColumnText = "Lx (dB)", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.Decimal });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Cal", ColumnParentID = "Root", ColumnText = "Cal (dB)", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.Decimal });
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
            {
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Time", ColumnParentID = "Root", ColumnText = "校准时间", Width = "150", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Lx", ColumnParentID = "Root", ColumnText = "Lx", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.Decimal });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Cal", ColumnParentID = "Root", ColumnText = "Cal", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.Decimal });
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                // With no expression set, DataColumn.ToString() returns the column name, so each
                // grid column's ID and caption equal the result6256Table column name.
                foreach (var item in result6256Table.Columns)
                {
                    gridColumnModelList.Add(new GridColumnModel { ColumnID = item.ToString(), ColumnParentID = "Root", ColumnText = item.ToString(), Width = "130", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // Width and data type are chosen by column index to match the six columns the
                // constructor adds for QUANOFEN3401. Index 3 gets 400, index 4 gets 255, and
                // indexes 1 and 2 are marked Decimal. An index above 5 would keep width 0 and type
                // String.
                for (int i = 0; i < result6256Table.Columns.Count; i++)
                {
                    int width = 0;
                    SystemDataType systemDataType = SystemDataType.String;
                    if (i == 0)
                    {
                        width = 130;
                        systemDataType = SystemDataType.String;
                    }
                    else if (i == 1)
                    {
                        width = 110;
                        systemDataType = SystemDataType.Decimal;
                    }
                    else if (i == 2)
                    {
                        width = 110;
                        systemDataType = SystemDataType.Decimal;
                    }
                    else if (i == 3)
                    {
                        width = 400;
                        systemDataType = SystemDataType.String;
                    }
                    else if (i == 4)
                    {
                        width = 255;
                        systemDataType = SystemDataType.String;
                    }
                    else if (i == 5)
                    {
                        width = 185;
                        systemDataType = SystemDataType.String;
                    }

                    gridColumnModelList.Add(new GridColumnModel { ColumnID = result6256Table.Columns[i].ToString(), ColumnParentID = "Root", ColumnText = result6256Table.Columns[i].ToString(), Width = width.ToString(), EditType = GridColumnEditType.TextBox, DataType = systemDataType });
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                // All QUANOFEN3301 columns are String because its handler stores every value as
                // text: Lx and Cal with a dB label, and X, Y and Z as whatever text follows their
                // markers.
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Time", ColumnParentID = "Root", ColumnText = "校准时间", Width = "150", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Lx", ColumnParentID = "Root", ColumnText = "Lx", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Cal", ColumnParentID = "Root", ColumnText = "Cal", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "X", ColumnParentID = "Root", ColumnText = "X", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Y", ColumnParentID = "Root", ColumnText = "Y", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                gridColumnModelList.Add(new GridColumnModel { ColumnID = "Z", ColumnParentID = "Root", ColumnText = "Z", Width = "120", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                // Only QUANOFEN3301 rows have X/Y/Z. The export writes these columns only for that
                // model.
                gridDataTable.Columns.Add("X", typeof(string));
                gridDataTable.Columns.Add("Y", typeof(string));
                gridDataTable.Columns.Add("Z", typeof(string));
            }

            FormUIHelper.InitGridColumn(gridView1, gridColumnModelList, false);

            var gridOptionModel = new GridOptionModel
            {
                MultiSelect = true,

                ShowDetailTabs = false,
                ShowGroupPanel = false,
                ShowAutoFilterRow = false,
                AllowFilter = true,

                EditorShowMode = GridEditorShowMode.MouseUp,

                IndicatorWidth = 40
            };
            FormUIHelper.SetGridStyle(gridView1, GridStyle.List, gridOptionModel);
            // The draw handler is subscribed on each LoadData call. In this form LoadData runs
            // only from FormCalibrationManage_Load, so it is attached once.
            gridView1.CustomDrawRowIndicator += OnDevGridCustomDrawRowIndicatorEventHandler;
        }

        /// <summary>
        /// 窗体加载后 需要使设备进入到校校准状态 并发送命令读取校准数据
        /// </summary>
        private void OnLoadSendCommand()
        {
            // Sends the request whose reply becomes deviceInfo. Serial QUANOFEN3301 sends a hex
            // device-information frame, other serial models send the AWAG text command, and USB
            // models send a 65-byte report. When the connection fails nothing is sent, and any
            // later reply counts as data.
            if (SeriaModel == "串口通信")
            {
                bool result = SerialService.Connect();
                if (!result)
                {
                    // No information read was sent, so the first reply will be calibration data.
                    FirstReturn = false;
                    MessageBox.Show("串口连接失败");
                }
                else
                {
                    //只有3301的标识码读取是串口通信下的下划线 'DeviceInfo'代表3301
                    if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                    {
                        // SendSerialCommandByUSBCode sets DeviceService.CommandType to
                        // "DeviceInfo" before the bytes go out, so that value is in place when the
                        // reply arrives. btnRead_Click switches it to "CalibrationManage" later.
                        SendSerialCommandByUSBCode("DeviceInfo", "41 00 d0 03 08 00 08 00"); //设备信息码
                    }
                    else
                    {
                        // The AWAG text goes out through SendCommand, which encodes it with
                        // Encoding.Default. For these ASCII letters the bytes are the same on any
                        // ASCII-compatible code page. The first processed reply after this is
                        // stored as deviceInfo.
                        SendCommand(CommandCode.AWAG.ToString()); //自动清除记录
                    }
                }
            }
            else
            {
                bool result = UsbCommunicationService.Connect();
                if (!result)
                {
                    FirstReturn = false;
                    MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // USB requests are fixed 65-byte arrays with byte 0 left at 0. The
                    // QUANOFEN6256 family puts 71 in byte 1. The other models put 65 in byte 1,
                    // 128 in byte 3 and 8 in byte 5, the same layout btnRead_Click uses apart from
                    // byte 3.
                    byte[] sendCommand = new byte[65];
                    if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                    {
                        sendCommand[0] = 0;
                        sendCommand[1] = 71;
                        sendCommand[2] = 0;
                        sendCommand[3] = 0;
                        sendCommand[4] = 0;
                        sendCommand[5] = 0;

                        sendCommand[6] = 0;
                        sendCommand[7] = 4;
                        sendCommand[8] = 0;
                    }
                    else
                    {
                        sendCommand[0] = 0;
                        sendCommand[1] = 65;
                        sendCommand[2] = 0;
                        sendCommand[3] = 128;
                        sendCommand[4] = 0;
                        sendCommand[5] = 8;

                        sendCommand[6] = 0;
                        sendCommand[7] = 4;
                        sendCommand[8] = 0;
                    }

                    // The service's byte list is emptied before sending so that this reply is
                    // collected from the start. Here commandAddress is set to 5 for every model,
                    // including the QUANOFEN6256 family, whose read click later derives it from
                    // report bytes 2 to 5.
                    UsbService.listByte.Clear();
                    UsbService.commandAddress = 5;
                    UsbCommunicationService.SendCommand(sendCommand);
                }
            }
        }

        /// <summary>
        /// 发送命令（串口传输）
        /// </summary>
        /// <param name="commandCode"></param>
        private void SendCommand(string commandCode)
        {
            // Pauses up to 100 ms on myResetEvent before writing, so a send that directly follows
            // a reply or another send is spaced out. The command is sent as its characters, not
            // parsed as hex.
            myResetEvent.WaitOne(100);
            byte[] sendCommand = Encoding.Default.GetBytes(commandCode);
            SerialService.SendCommand(sendCommand);
        }

        /// <summary>
        /// 发送命令（串口传输）
        /// </summary>
        /// <param name="commandCode"></param>
        private void SendSerialCommandByUSBCode(string commandType, string commandCode)
        {
            myResetEvent.WaitOne(100);
            DeviceService.CommandType = commandType;
            // CommandType is set before sending, so it already holds the new type when the reply
            // to these bytes comes back. The command text is space-separated hex and is turned
            // into raw bytes, whereas SendCommand sends the characters themselves.
            byte[] sendCommand = StringHelper.HexStringToByteArray(commandCode);
            SerialService.SendCommand(sendCommand);
        }

        #region 文件导出
        private static void PutValue(Cells cell, object value, int row, int column, Style style)
        {
            // Writes the value and then applies the style to the same cell, so every exported cell
            // carries an explicit style. Row and column indexes are zero-based, so row 0, column 0
            // is the first cell.
            cell[row, column].PutValue(value);
            cell[row, column].SetStyle(style);
        }
        #endregion

        #region UI事件

        private void FormCalibrationManage_Load(object sender, EventArgs e)
        {
            // LoadData runs before OnLoadSendCommand, so gridDataTable and the grid columns exist
            // before any reply handler can run.
            LoadData();
            OnLoadSendCommand();
        }

        public void OnDevGridCustomDrawRowIndicatorEventHandler(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            FormUIHelper.SetGridRowIndex(sender, e);
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Resets the per-read state: the counter restarts at 1, bytes from an earlier read are
            // dropped, and the grid stays unbound until the final reply binds the refilled table.
            // resultBuilder and result6256Table are not touched here.
            sendCount = 1;
            listResultByte.Clear();
            gridDataTable.Rows.Clear();
            gridControl1.DataSource = null;

            if (SeriaModel == "串口通信")
            {
                // The port is reopened on demand when it is not open, for example after a failed
                // connect at load. A failed connect ends the click before the wait form appears,
                // the buttons are disabled or timer1 starts.
                if (!SerialService.IsOpen())
                {
                    bool result = SerialService.Connect();
                    if (!result)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                FormUIHelper.ShowWaitForm("提示信息", "正在读取校准信息，请稍等!");
                if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // QUANOFEN3301 sends its first calibration-block request with CommandType
                    // switched from device information to calibration data.
                    // DeviceService_RaiseDealedDataEventBy3301 requests the next block when the
                    // reply to this one arrives.
                    SendSerialCommandByUSBCode("CalibrationManage", "41 00 e8 03 08 00 08 00"); //校准数据码
                }
                else
                {
                    // The first serial address is d0 for QUANOFEN2001 and QUANOFEN3002 and e0 for
                    // QUANOFEN3001, the same values as byte 3 of the USB report below (208 = 0xD0,
                    // 224 = 0xE0).
                    string commandCode = string.Empty;
                    if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                    {
                        commandCode = "41 57 41 55 41 00 d0 00 08 00 04 00";
                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                    {
                        commandCode = "41 57 41 55 41 00 e0 00 08 00 04 00";
                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                    {
                        commandCode = "41 57 41 55 41 00 d0 00 08 00 04 00";
                    }

                    var sendCommand2 = StringHelper.HexStringToByteArray(commandCode);
                    SerialService.SendCommand(sendCommand2);
                }
            }
            else
            {
                FormUIHelper.ShowWaitForm("提示信息", "正在读取校准信息，请稍等!");
                // The USB read report carries the start address in byte 3. Each transport keeps
                // its own copy of the address table, here and in
                // DeviceService_RaiseDealedDataEvent, so an address change has to be made in both
                // the hex strings and the byte values.
                byte[] lastCommand = new byte[65];
                lastCommand[0] = 0;
                lastCommand[1] = 65;
                lastCommand[2] = 0;

                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                {
                    lastCommand[3] = 208;
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                {
                    lastCommand[3] = 224; //最后一个位置使用来区分通道的  QUANOFEN2001-C1 0xD4(212) QUANOFEN3001-C1 0xE4(228)
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    lastCommand[3] = 208; //最后一个位置使用来区分通道的  QUANOFEN3002-C1 0xD4(212) C2 0xD8(216) C3 0xDC(220) C4 0xE0(224) C5 0xE4(228) C6 0xE8(232) C7 0xEC(236)
                }
                lastCommand[4] = 0;
                lastCommand[5] = 8;
                lastCommand[6] = 0;
                lastCommand[7] = 4;
                lastCommand[8] = 0;

                UsbService.listByte.Clear();
                UsbService.commandAddress = 5;
                UsbCommunicationService.SendCommand(lastCommand);
            }

            // Both buttons stay disabled until the final reply binds the grid or timer1_Tick
            // reports a timeout. The 5000 ms interval sets how often the 30-second silence check
            // runs.
            btnRead.Enabled = false;
            btnExport.Enabled = false;
            timer1.Interval = 5000;
            timer1.Start();

            ExecutionTime = DateTime.Now;
        }

        /// <summary>
        /// 读取数据 QUANOFEN6256 QUANOFEN3401
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead6256_Click(object sender, EventArgs e)
        {
            // Clears the accumulated text and the previous records. The grid keeps showing the old
            // sorted copy, because it is bound to a separate table, until the end-of-read reply
            // binds a new one.
            resultBuilder.Clear();
            result6256Table.Rows.Clear();

            if (SeriaModel == "串口通信")
            {
                if (!SerialService.IsOpen())
                {
                    bool result = SerialService.Connect();
                    if (!result)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    SendCommand("AWAF01024");
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    SendCommand("AWAF00768");
                }
            }
            else
            {
                byte[] lastCommand = new byte[65];
                lastCommand[0] = 0;
                lastCommand[1] = 70;
                lastCommand[2] = 0;
                lastCommand[3] = 0;
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    lastCommand[4] = 3;
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    lastCommand[4] = 4;
                }
                lastCommand[5] = 0;
                lastCommand[6] = 0;
                lastCommand[7] = 4;
                lastCommand[8] = 0;
                // BitConverter.ToInt32 reads report bytes 2 to 5 in the machine's byte order. On a
                // little-endian machine {0,0,3,0} gives 3 × 65536 = 196608 for QUANOFEN6256, and
                // {0,0,4,0} gives 262144 for QUANOFEN3401. The handler packs follow-up addresses
                // into the same four bytes.
                var byteTemp = new byte[] { lastCommand[2], lastCommand[3], lastCommand[4], lastCommand[5] };
                UsbService.commandAddress = BitConverter.ToInt32(byteTemp, 0);
                UsbService.listByte.Clear();
                UsbCommunicationService.SendCommand(lastCommand);
            }

            FormUIHelper.ShowWaitForm("提示信息", "正在读取校准信息，请稍等!");
            btnRead.Enabled = false;
            btnExport.Enabled = false;
            timer1.Interval = 5000;
            timer1.Start();
            ExecutionTime = DateTime.Now;
        }

        /// <summary>
        /// 接收结果数据处理完成后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
            // Each reply first waits on myResetEvent, which after its first use means a pause of
            // up to 100 ms before the reply is processed.
            myResetEvent.WaitOne(100);
            // The first reply after the form opens is taken as the device-info text that the
            // export uses, unless the connection failed at load and no information was asked for.
            // Only once is this done per form instance, because FirstReturn is never set back to
            // true.
            if (FirstReturn)
            {
                FirstReturn = false;
                deviceInfo = e.Content;

                if (SeriaModel == "串口通信")
                {
                    // After the device-information reply, the serial service's byte list and both
                    // string builders are emptied, so the first calibration reply starts in empty
                    // buffers. No request is sent from this branch; the first data request comes
                    // from the read click.
                    DeviceService.listByte.Clear();
                    DeviceService.bigPackageSB.Clear();
                    DeviceService.smallPackageSB.Clear();
                }
            }
            else
            {
                if (SeriaModel == "串口通信")
                {
                    // The first 11 bytes of each serial reply are dropped before storing.
                    // RemoveRange changes e.listByte itself and throws ArgumentException when the
                    // list holds fewer than 11 bytes; that exception is outside any try and leaves
                    // the handler.
                    e.listByte.RemoveRange(0, 11);
                    // ToArray takes a copy of the list's current bytes as one new array, and that
                    // array is appended as a single entry.
                    listResultByte.AddRange(new List<byte[]> { e.listByte.ToArray() });
                }
                else
                {
                    listResultByte.AddRange(new List<byte[]> { e.listByte.ToArray() });
                }

                ExecutionTime = DateTime.Now;

                // The serial hex string and the USB report are both prepared for the next address,
                // but only the one matching SeriaModel is sent. The seventh hex pair and report
                // byte 3 name the same address: sendCount 2 on QUANOFEN2001 gives d8 and 216
                // (0xD8).
                byte[] lastCommand = new byte[65];
                lastCommand[0] = 0;
                lastCommand[1] = 65;
                lastCommand[2] = 0;

                lastCommand[4] = 0;
                lastCommand[5] = 8;
                lastCommand[6] = 0;
                lastCommand[7] = 4;
                lastCommand[8] = 0;

                string commandCode = string.Empty;

                //每台AHAI3002
                if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    // QUANOFEN3002 reads eight blocks. The click asks for 0xD0, and replies 1 to 7
                    // ask for 0xD4, 0xD8, 0xDC, 0xE0, 0xE4, 0xE8 and 0xEC in steps of 4. Reply 8
                    // falls to default, so nothing is sent and the parse branch runs.
                    switch (sendCount)
                    {
                        case 1:
                            commandCode = "41 57 41 55 41 00 d4 00 08 00 04 00";
                            lastCommand[3] = 212;
                            break;
                        case 2:
                            commandCode = "41 57 41 55 41 00 d8 00 08 00 04 00";
                            lastCommand[3] = 216;
                            break;
                        case 3:
                            commandCode = "41 57 41 55 41 00 dc 00 08 00 04 00";
                            lastCommand[3] = 220;
                            break;
                        case 4:
                            commandCode = "41 57 41 55 41 00 e0 00 08 00 04 00";
                            lastCommand[3] = 224;
                            break;
                        case 5:
                            commandCode = "41 57 41 55 41 00 e4 00 08 00 04 00";
                            lastCommand[3] = 228;
                            break;
                        case 6:
                            commandCode = "41 57 41 55 41 00 e8 00 08 00 04 00";
                            lastCommand[3] = 232;
                            break;
                        case 7:
                            commandCode = "41 57 41 55 41 00 ec 00 08 00 04 00";
                            lastCommand[3] = 236;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // QUANOFEN2001 steps through d4, d8 and dc after the click's d0, and
                    // QUANOFEN3001 steps through e4, e8 and ec after the click's e0, so both read
                    // four blocks before parsing.
                    switch (sendCount)
                    {
                        case 1:
                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                            {
                                commandCode = "41 57 41 55 41 00 d4 00 08 00 04 00";
                                lastCommand[3] = 212;
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                            {
                                commandCode = "41 57 41 55 41 00 e4 00 08 00 04 00";
                                lastCommand[3] = 228;
                            }
                            break;
                        case 2:
                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                            {
                                commandCode = "41 57 41 55 41 00 d8 00 08 00 04 00";
                                lastCommand[3] = 216;
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                            {
                                commandCode = "41 57 41 55 41 00 e8 00 08 00 04 00";
                                lastCommand[3] = 232;
                            }
                            break;
                        case 3:
                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                            {
                                commandCode = "41 57 41 55 41 00 dc 00 08 00 04 00";
                                lastCommand[3] = 220;
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                            {
                                commandCode = "41 57 41 55 41 00 ec 00 08 00 04 00";
                                lastCommand[3] = 236;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // sendCount runs 1..3 for QUANOFEN2001 and QUANOFEN3001 and 1..7 for QUANOFEN3002.
                // Each reply after the device-info reply stores its bytes and, while sendCount is
                // in range, requests the next address. The first reply past the range parses
                // everything collected so far. Example for QUANOFEN2001: the read click requests
                // 0xD0, and the next three replies request 0xD4, 0xD8 and 0xDC. The fifth reply
                // (sendCount 4) then triggers parsing.
                if (DeviceModel != DeviceModelType.QUANOFEN3002.ToString() && (sendCount == 1 || sendCount == 2 || sendCount == 3))
                {
                    if (SeriaModel == "串口通信")
                    {
                        var sendCommand2 = StringHelper.HexStringToByteArray(commandCode);
                        DeviceService.listByte.Clear();
                        SerialService.SendCommand(sendCommand2);
                    }
                    else
                    {
                        UsbService.listByte.Clear();
                        UsbService.commandAddress = 5;
                        UsbCommunicationService.SendCommand(lastCommand);
                    }
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && (sendCount == 1 || sendCount == 2 || sendCount == 3 || sendCount == 4 || sendCount == 5 || sendCount == 6 || sendCount == 7))
                {
                    if (SeriaModel == "串口通信")
                    {
                        var sendCommand2 = StringHelper.HexStringToByteArray(commandCode);
                        DeviceService.listByte.Clear();
                        SerialService.SendCommand(sendCommand2);
                    }
                    else
                    {
                        UsbService.listByte.Clear();
                        UsbService.commandAddress = 5;
                        UsbCommunicationService.SendCommand(lastCommand);
                    }
                }
                else
                {
                    // timer1 is stopped before parsing, so timer1_Tick can no longer report a
                    // timeout for this read.
                    timer1.Enabled = false;

                    try
                    {
                        #region 溯源传感器数据处理
                        foreach (var item in this.listResultByte)
                        {
                            // Each stored array is cut into 64-byte slices, and the last slice
                            // takes whatever remains. For example, a 150-byte array gives slices
                            // starting at 0, 64 and 128, of 64, 64 and 22 bytes.
                            for (int eachBufferBegin = 0; eachBufferBegin < item.Length; eachBufferBegin += 64)
                            {
                                int oneLength = 64;
                                if (eachBufferBegin + 64 > item.Length) //防止下表越界
                                {
                                    oneLength = item.Length - eachBufferBegin;
                                }

                                //取出一组数据
                                byte[] oneBuffer = new byte[oneLength];
                                Buffer.BlockCopy(item.ToArray(), eachBufferBegin, oneBuffer, 0, oneLength);

                                //数据从0开始填充 因为不存在的数据的字节数组占位的都是255
                                if (oneBuffer.Min() == 255 || oneBuffer.Max() == 0)
                                {
                                    continue;
                                }

                                var indexArr = new byte[] { 0x0D, 0x0A }; //查询回车换行符所在的位置 分为两种情况 如果存在回车换行符 就不须通过<AWAU>来分割数据
                                // The text ends at the first CR LF, or, if there is none, at the
                                // first four-byte marker. FirstOrDefault gives 0 when the helper
                                // yields no index, so 0 means "not found", and a match at offset 0
                                // is treated the same way. If both searches give 0, the whole
                                // slice is decoded; otherwise only the bytes before the match are
                                // decoded. For example, a CR LF at offset 40 keeps bytes 0 to 39.
                                long indexByByteArray = ByteHelper.GetIndexByByteArray(oneBuffer, 0, indexArr).FirstOrDefault();

                                if (indexByByteArray == 0)
                                {
                                    var flagBuffer = new byte[] { 0x3C, 0x41, 0x57, 0x41 };
                                    indexByByteArray = ByteHelper.GetIndexByByteArray(oneBuffer, 0, flagBuffer).FirstOrDefault();
                                }

                                var resultStr = string.Empty;
                                if (indexByByteArray == 0)
                                {
                                    resultStr = Encoding.GetEncoding("gb2312").GetString(oneBuffer.ToArray());
                                }
                                else
                                {
                                    resultStr = Encoding.GetEncoding("gb2312").GetString(oneBuffer.Take(Convert.ToInt32(indexByByteArray)).ToArray());
                                }

                                if (string.IsNullOrEmpty(resultStr))
                                {
                                    continue;
                                }

                                //截取字符的起始部分是否为<AWAU,A
                                if (resultStr.Contains("AWAU,A"))
                                {
                                    string[] splitStrByHex08 = resultStr.Split('\u0008');
                                    if (splitStrByHex08.Length >= 2)
                                    {
                                        resultStr = resultStr.Split('\u0008')[1];
                                    }
                                }
                                else if (resultStr.Contains("<AWAU>"))
                                {
                                    resultStr = resultStr.Split(new string[] { "<AWAU>" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                    if (resultStr.Substring(resultStr.Length - 2, 2) != "^2") //判空后就变成了^ 并且数据内容没有^ 没有发到设备
                                    {
                                        resultStr += "^2";
                                    }
                                }

                                // The lower-cased text is split on " lx=" and then on " cal=".
                                // Piece 0 becomes Time, and the two remaining pieces hold Lx and
                                // Cal with their units, which is why units are matched as "db",
                                // "pc" and "mv". On QUANOFEN2001, "t1 lx=94.0db cal=94.0db" gives
                                // Time "t1", Lx 94.0 and Cal 94.0. Time is stored lower-cased, and
                                // text lacking either marker adds no row.
                                var arrayResult = resultStr.ToLower().Split(new string[] { " lx=" }, StringSplitOptions.RemoveEmptyEntries);
                                if (arrayResult.Length >= 2)
                                {
                                    var lxCal = arrayResult[1].ToLower().Split(new string[] { " cal=" }, StringSplitOptions.RemoveEmptyEntries);
                                    if (lxCal.Length >= 2)
                                    {
                                        DataRow dataRow = gridDataTable.NewRow();
                                        dataRow["Time"] = arrayResult[0];

                                        // Rows.Add sits inside this try. A value that
                                        // Convert.ToDecimal cannot read, or a unit split that
                                        // leaves nothing to index, therefore drops the whole row
                                        // silently instead of adding it half filled.
                                        try
                                        {
                                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                                            {
                                                dataRow["Lx"] = Convert.ToDecimal(lxCal[0].ToLower().Split(new string[] { "db" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                                                dataRow["Cal"] = Convert.ToDecimal(lxCal[1].ToLower().Split(new string[] { "db" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                                            }
                                            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                                            {
                                                // Lx is read from the text before "pc" when it
                                                // contains "pc", otherwise from the text before
                                                // "mv", and only the number is kept. Cal is the text
                                                // before the first "m", so "9.81m/s^2" gives 9.81.
                                                if (lxCal[0].ToLower().Contains("pc"))
                                                {
                                                    dataRow["Lx"] = Convert.ToDecimal(lxCal[0].ToLower().Split(new string[] { "pc" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                                                }
                                                else
                                                {
                                                    dataRow["Lx"] = Convert.ToDecimal(lxCal[0].ToLower().Split(new string[] { "mv" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                                                }
                                                dataRow["Cal"] = Convert.ToDecimal(lxCal[1].ToLower().Split(new string[] { "m" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                                            }
                                            else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                                            {
                                                // IndexOf > 0 means a unit at position 0 does not
                                                // match. For QUANOFEN3002 the values are stored as
                                                // text with the unit appended, not converted to
                                                // decimals. A later match overwrites an earlier one.
                                                if (lxCal[0].ToLower().IndexOf("db") > 0)
                                                {
                                                    // On QUANOFEN3002, "12.5mv" gives "12.5  (mv)" and
                                                    // "94.0db" gives "94.0  (dB)", with two spaces
                                                    // before the label. A value containing none of the
                                                    // listed units leaves that column DBNull, but the
                                                    // row is still added.
                                                    dataRow["Lx"] = lxCal[0].ToLower().Split(new string[] { "db" }, StringSplitOptions.RemoveEmptyEntries)[0] + "  (dB)";
                                                }
                                                if (lxCal[1].ToLower().IndexOf("db") > 0)
                                                {
                                                    dataRow["Cal"] = lxCal[1].ToLower().Split(new string[] { "db" }, StringSplitOptions.RemoveEmptyEntries)[0] + "  (dB)";
                                                }

                                                if (lxCal[0].ToLower().IndexOf("mv") > 0 || lxCal[0].ToLower().IndexOf("pc") > 0)
                                                {
                                                    if (lxCal[0].ToLower().Contains("mv"))
                                                    {
                                                        dataRow["Lx"] = lxCal[0].ToLower().Split(new string[] { "mv" }, StringSplitOptions.RemoveEmptyEntries)[0] + "  (mv)";
                                                    }
                                                    else
                                                    {
                                                        dataRow["Lx"] = lxCal[0].ToLower().Split(new string[] { "pc" }, StringSplitOptions.RemoveEmptyEntries)[0] + "  (pC)";
                                                    }
                                                }
                                                if (lxCal[1].ToLower().IndexOf("m/s^2") > 0)
                                                {
                                                    dataRow["Cal"] = lxCal[1].ToLower().Split(new string[] { "m/s^2" }, StringSplitOptions.RemoveEmptyEntries)[0] + "  (m/s^2)";
                                                }
                                            }

                                            gridDataTable.Rows.Add(dataRow);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    catch (Exception)
                    {
                        // A failure in the slicing or normalizing steps ends up here. The wait
                        // form is closed and a message is shown, and the method returns before
                        // sendCount++, with timer1 already stopped and the buttons not re-enabled.
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("错误信息：展示查询到的数据时出现错误，请重启软件后再进行查询", MessageType.Error);
                        return;
                    }

                    // BeginInvoke queues the button, grid and wait-form updates on the form's
                    // thread. gridDataTable is bound in one step, after all its rows are added.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        btnRead.Enabled = true;
                        btnExport.Enabled = true;
                        FormUIHelper.SetGridDataSource(gridControl1, gridDataTable);
                        FormUIHelper.CloseWaitForm();
                    }));
                }

                // The device-information reply does not reach this line, so the count starts at 1
                // with the first data reply.
                sendCount++;
            }
        }

        /// <summary>
        /// 接收结果数据处理完成后事件 QUANOFEN6256 QUANOFEN3401
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceService_RaiseDealedDataEventByQUANOFEN6256(object sender, ResultModel e)
        {
            myResetEvent.WaitOne(100);
            // Same first-reply handling as in the counting handler: the reply becomes deviceInfo,
            // the serial buffers are emptied, and no request is sent.
            if (FirstReturn)
            {
                FirstReturn = false;
                deviceInfo = e.Content;

                if (SeriaModel == "串口通信")
                {
                    DeviceService.listByte.Clear();
                    DeviceService.bigPackageSB.Clear();
                    DeviceService.smallPackageSB.Clear();
                }
            }
            else
            {
                // Here the reply itself says what to do, through three independent flags. ShowData
                // appends its Content, SendCommand asks for another request built from
                // SendCommandCode, and SendCommandEnd starts parsing. One reply may set several
                // flags, and they are checked in that order.
                ExecutionTime = DateTime.Now;
                if (e.ShowData)
                {
                    resultBuilder.Append(e.Content);
                }

                if (e.SendCommand)
                {
                    if (SeriaModel == "串口通信")
                    {
                        // On serial the code is sent as text through SendCommand, which adds
                        // another pause of up to 100 ms on myResetEvent.
                        SendCommand(e.SendCommandCode);
                    }
                    else
                    {
                        // On USB the code must be an integer string, and Convert.ToInt32 throws
                        // for anything else. Its four bytes from BitConverter.GetBytes go into
                        // report bytes 2 to 5, the reverse of the commandAddress calculation in
                        // btnRead6256_Click; "196608" gives 0, 0, 3, 0 on a little-endian machine.
                        // commandAddress itself is not changed here.
                        var byteTemp = BitConverter.GetBytes(Convert.ToInt32(e.SendCommandCode));

                        byte[] sendCommand = new byte[65];
                        sendCommand[0] = 0;
                        sendCommand[1] = 70;
                        sendCommand[2] = byteTemp[0];
                        sendCommand[3] = byteTemp[1];
                        sendCommand[4] = byteTemp[2];
                        sendCommand[5] = byteTemp[3];
                        sendCommand[6] = 0;
                        sendCommand[7] = 4;
                        sendCommand[8] = 0;
                        UsbService.listByte.Clear();
                        UsbCommunicationService.SendCommand(sendCommand);
                    }
                }

                if (e.SendCommandEnd)
                {
                    try
                    {
                        // The collected text is cut at each "校准日期" label. The empty piece before a
                        // leading label is skipped, and the label is put back so the date line
                        // parses like the other lines. Each piece becomes one row, even if none of
                        // its lines matches a known key.
                        foreach (var item in resultBuilder.ToString().Split(new string[] { "校准日期" }, StringSplitOptions.None))
                        {
                            if (string.IsNullOrEmpty(item))
                            {
                                continue;
                            }

                            var tempStr = "校准日期" + item;

                            DataRow dataRow = result6256Table.NewRow();

                            // Each line is split on ':' with empty entries removed, and index [1]
                            // is read immediately. A line with nothing after its colon therefore
                            // throws, the catch below rethrows it, and it leaves this handler.
                            // Only the text up to a second ':' becomes the value, so "a:1:2" gives
                            // "1".
                            var tempArr = tempStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (var item1 in tempArr)
                            {
                                var key = item1.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                var value = item1.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[1];

                                if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                                {
                                    if (key.Contains("校准日期"))
                                    {
                                        // The date is taken by removing the literal "校准日期 :"
                                        // prefix rather than from value, so colons later in the
                                        // date text are kept. If the line lacks that exact prefix,
                                        // space included, the whole line is stored.
                                        dataRow["校准日期"] = item1.Split(new string[] { "校准日期 :" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                    }
                                    else if (key.Contains("校准幅值"))
                                    {
                                        // Units are stripped so the values sit under column
                                        // headers that already carry the unit. Because of the
                                        // else-if order, a key is assigned to the first label it
                                        // contains.
                                        dataRow["校准幅值(m/s^2)"] = value.Replace("m/s^2", "");
                                    }
                                    else if (key.Contains("校准器频率"))
                                    {
                                        dataRow["校准器频率(Hz)"] = value.Replace("Hz", "");
                                    }
                                    else if (key.Contains("传感器型号"))
                                    {
                                        dataRow["传感器型号"] = value;
                                    }
                                    else if (key.Contains("传感器串号"))
                                    {
                                        dataRow["传感器串号"] = value;
                                    }
                                    else if (key.Contains("传感器灵敏度"))
                                    {
                                        dataRow["传感器灵敏度(mV/m.s^-2)"] = value.Replace("Lx=", "").Replace("mV/m.s^-2", "");
                                    }
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                                {
                                    if (key.Contains("校准日期"))
                                    {
                                        dataRow["校准日期"] = item1.Split(new string[] { "校准日期 :" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                    }
                                    else if (key.Contains("环境条件"))
                                    {
                                        dataRow["环境条件"] = value;
                                    }
                                    else if (key.Contains("传感器型号"))
                                    {
                                        dataRow["传感器型号"] = value;
                                    }
                                    else if (key.Contains("传感器串号"))
                                    {
                                        dataRow["传感器串号"] = value;
                                    }
                                    else if (key.Contains("传感器灵敏度"))
                                    {
                                        // QUANOFEN6256 values keep their units; only the "Lx="
                                        // prefix is removed from the sensitivity.
                                        dataRow["传感器灵敏度"] = value.Replace("Lx=", "");
                                    }
                                    else if (key.Contains("测量范围"))
                                    {
                                        dataRow["测量范围"] = value;
                                    }
                                    else if (key.Contains("校准器频率"))
                                    {
                                        dataRow["校准器频率"] = value;
                                    }
                                    else if (key.Contains("振动校准幅值"))
                                    {
                                        dataRow["振动校准幅值"] = value;
                                    }
                                    else if (key.Contains("声校准器声压级"))
                                    {
                                        dataRow["声校准器声压级"] = value;
                                    }
                                    else if (key.Contains("自由场修正量"))
                                    {
                                        dataRow["自由场修正量"] = value;
                                    }
                                }
                            }

                            result6256Table.Rows.Add(dataRow);
                        }

                        // The grid receives a sorted copy made through
                        // result6256Table.DefaultView, and that Sort stays set on the view
                        // afterwards. Dates are strings, so the descending order is text order,
                        // which matches date order only if every date has the same fixed-width
                        // layout.
                        DataTable dtCopy = result6256Table.Copy();
                        DataView dataView = result6256Table.DefaultView;
                        dataView.Sort = "校准日期 DESC";
                        dtCopy = dataView.ToTable();

                        // In this handler timer1 is stopped inside the queued UI work after
                        // parsing, whereas the other two handlers stop it before parsing.
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            timer1.Enabled = false;
                            btnRead.Enabled = true;
                            btnExport.Enabled = true;
                            FormUIHelper.SetGridDataSource(gridControl1, dtCopy);
                            FormUIHelper.CloseWaitForm();
                        }));
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 接收结果数据处理完成后事件 QUANOFEN3301
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceService_RaiseDealedDataEventBy3301(object sender, ResultModel e)
        {
            myResetEvent.WaitOne(100);
            if (FirstReturn)
            {
                FirstReturn = false;
                deviceInfo = e.Content;

                if (SeriaModel == "串口通信")
                {
                    DeviceService.listByte.Clear();
                    DeviceService.bigPackageSB.Clear();
                    DeviceService.smallPackageSB.Clear();
                }
            }
            else
            {
                // Each data reply is stored whole. Unlike the serial branch of
                // DeviceService_RaiseDealedDataEvent, no leading bytes are removed.
                listResultByte.AddRange(new List<byte[]> { e.listByte.ToArray() });

                ExecutionTime = DateTime.Now;

                // The QUANOFEN3301 read uses two blocks. The click requests 0x03E8, the first data
                // reply requests 0x03F0, and the second data reply triggers parsing.
                if (sendCount == 1)
                {
                    SendSerialCommandByUSBCode("CalibrationManage", "41 00 f0 03 08 00 08 00"); //校准数据码
                }
                else if (sendCount == 2)
                {
                    // Parsing runs once, at sendCount 2. Later replies, with sendCount 3 and up,
                    // are only stored and counted.
                    timer1.Enabled = false;

                    try
                    {
                        #region 溯源传感器数据处理
                        foreach (var item in this.listResultByte)
                        {
                            // Same 64-byte slicing, filler check and CR LF or marker search as in
                            // DeviceService_RaiseDealedDataEvent, where a match at offset 0 also
                            // counts as not found.
                            for (int eachBufferBegin = 0; eachBufferBegin < item.Length; eachBufferBegin += 64)
                            {
                                int oneLength = 64;
                                if (eachBufferBegin + 64 > item.Length) //防止下表越界
                                {
                                    oneLength = item.Length - eachBufferBegin;
                                }

                                //取出一组数据
                                byte[] oneBuffer = new byte[oneLength];
                                Buffer.BlockCopy(item.ToArray(), eachBufferBegin, oneBuffer, 0, oneLength);

                                //数据从0开始填充 因为不存在的数据的字节数组占位的都是255
                                if (oneBuffer.Min() == 255 || oneBuffer.Max() == 0)
                                {
                                    continue;
                                }

                                var indexArr = new byte[] { 0x0D, 0x0A }; //查询回车换行符所在的位置 分为两种情况 如果存在回车换行符 就不须通过<AWAU>来分割数据
                                long indexByByteArray = ByteHelper.GetIndexByByteArray(oneBuffer, 0, indexArr).FirstOrDefault();

                                if (indexByByteArray == 0)
                                {
                                    var flagBuffer = new byte[] { 0x3C, 0x41, 0x57, 0x41 };
                                    indexByByteArray = ByteHelper.GetIndexByByteArray(oneBuffer, 0, flagBuffer).FirstOrDefault();
                                }

                                var resultStr = string.Empty;
                                if (indexByByteArray == 0)
                                {
                                    resultStr = Encoding.GetEncoding("gb2312").GetString(oneBuffer.ToArray());
                                }
                                else
                                {
                                    resultStr = Encoding.GetEncoding("gb2312").GetString(oneBuffer.Take(Convert.ToInt32(indexByByteArray)).ToArray());
                                }

                                if (string.IsNullOrEmpty(resultStr))
                                {
                                    continue;
                                }

                                // The " lx=" test comes first because "lx=" also contains "x=", so
                                // an Lx/Cal record would otherwise be read as an X/Y/Z record.
                                // Both tests require the marker past position 0. Text that ends
                                // right after " lx=" leaves arrayResult with one piece, and index
                                // [1] then throws outside the inner try, reaching the outer catch.
                                if (resultStr.ToLower().IndexOf(" lx=") > 0)
                                {
                                    var arrayResult = resultStr.ToLower().Split(new string[] { " lx=" }, StringSplitOptions.RemoveEmptyEntries);
                                    var lxCal = arrayResult[1].ToLower().Split(new string[] { " cal=" }, StringSplitOptions.RemoveEmptyEntries);
                                    if (lxCal.Length >= 2)
                                    {
                                        DataRow dataRow = gridDataTable.NewRow();
                                        dataRow["Time"] = arrayResult[0];

                                        try
                                        {
                                            // Lx and Cal are kept as text with a "  (dB)" label
                                            // only when they contain "db" past position 0.
                                            // Otherwise the column stays DBNull, and the row is
                                            // still added.
                                            if (lxCal[0].ToLower().IndexOf("db") > 0)
                                            {
                                                dataRow["Lx"] = lxCal[0].ToLower().Split(new string[] { "db" }, StringSplitOptions.RemoveEmptyEntries)[0] + "  (dB)";
                                            }
                                            if (lxCal[1].ToLower().IndexOf("db") > 0)
                                            {
                                                dataRow["Cal"] = lxCal[1].ToLower().Split(new string[] { "db" }, StringSplitOptions.RemoveEmptyEntries)[0] + "  (dB)";
                                            }
                                            gridDataTable.Rows.Add(dataRow);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                else if (resultStr.ToLower().IndexOf("x=") > 0)
                                {
                                    DataRow dataRow1 = gridDataTable.NewRow();
                                    try
                                    {
                                        // An X/Y/Z record is taken apart from the right: Cal after
                                        // "cal=", then Z, Y and X, and the text left before "x="
                                        // becomes Time. "t1 x=1.0 y=2.0 z=3.0 cal=4.0" gives Cal
                                        // "4.0", Z "3.0 ", Y "2.0 ", X "1.0 " and Time "t1 ",
                                        // trailing spaces kept. A missing label makes an index
                                        // throw, and the empty catch drops the row.
                                        var resultArr = resultStr.ToLower().Split(new string[] { "cal=" }, StringSplitOptions.RemoveEmptyEntries);
                                        dataRow1["Cal"] = resultArr[1];

                                        resultArr = resultArr[0].ToLower().Split(new string[] { "z=" }, StringSplitOptions.RemoveEmptyEntries);
                                        dataRow1["Z"] = resultArr[1];

                                        resultArr = resultArr[0].ToLower().Split(new string[] { "y=" }, StringSplitOptions.RemoveEmptyEntries);
                                        dataRow1["Y"] = resultArr[1];

                                        resultArr = resultArr[0].ToLower().Split(new string[] { "x=" }, StringSplitOptions.RemoveEmptyEntries);
                                        dataRow1["X"] = resultArr[1];

                                        dataRow1["Time"] = resultArr[0];

                                        gridDataTable.Rows.Add(dataRow1);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    catch (Exception)
                    {
                        // As in the counting handler, a failure outside the per-row try ends the
                        // read with an error message and returns before sendCount++.
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("错误信息：展示查询到的数据时出现错误，请重启软件后再进行查询", MessageType.Error);
                        return;
                    }

                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        btnRead.Enabled = true;
                        btnExport.Enabled = true;
                        FormUIHelper.SetGridDataSource(gridControl1, gridDataTable);
                        FormUIHelper.CloseWaitForm();
                    }));
                }

                sendCount++;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The header row is built from deviceInfo, which is set only by the first processed
            // reply. If the connection failed at load, FirstReturn is already false, so this check
            // fails for the whole life of this form instance.
            if (string.IsNullOrEmpty(deviceInfo))
            {
                FormUIHelper.ShowMessage("获取信息失败，请重启软件后再次尝试导出操作！", MessageType.Warning);
                return;
            }

            // RowCount is taken from gridView1 rather than from a DataTable, so the check depends
            // on the rows the view reports.
            if (gridView1.RowCount <= 0)
            {
                FormUIHelper.ShowMessage("没有找到需要导出的数据，请先查询出数据后再进行导出！", MessageType.Warning);
                return;
            }

            string savePath = FormUIHelper.SaveFileNameDialog(FileExpandName.Xls);
            if (string.IsNullOrEmpty(savePath)) return;

            FormUIHelper.ShowWaitForm("提示信息", "正在导出中,请稍等......");

            #region excel文件导出
            // The workbook uses its first worksheet. Row 0 holds the device header, row 2 the
            // column headings, and data starts at row 3, with row 1 left empty.
            Workbook book = new Workbook();   //创建Excel对象
            Worksheet sheet = book.Worksheets[0];   //获取工作薄中第一个工作表
            sheet.Name = "校准记录";    //设置工作表的名称为“校准记录”
            Cells cells = sheet.Cells;

            //Style
            Style titleStyle = book.Styles[book.Styles.Add()];//新增样式
            titleStyle.HorizontalAlignment = TextAlignmentType.Center;//文字居中
            titleStyle.Font.Name = "宋体";//文字字体
            titleStyle.Font.IsBold = true;//粗体
            titleStyle.Font.Size = 12;//文字大小

            Style currencyStyle = book.Styles[book.Styles.Add()];//新增样式
            currencyStyle.HorizontalAlignment = TextAlignmentType.Center;//文字居中
            currencyStyle.Font.Size = 10;//文字大小

            Style leftAlignedStyle = book.Styles[book.Styles.Add()];//新增样式
            leftAlignedStyle.HorizontalAlignment = TextAlignmentType.Left;//文字居左
            leftAlignedStyle.Font.Size = 10;//文字大小

            Style decimalStyle = book.Styles[book.Styles.Add()];//新增样式
            decimalStyle.HorizontalAlignment = TextAlignmentType.Right;//文字居右
            decimalStyle.Font.Size = 10;//文字大小
            decimalStyle.Custom = "0.00";//设置为2小数点

            #region 表数据填充
            // The header lines are read by index: model, serial number, then the sensor line(s).
            // deviceInfoArr[1] and [2] (and [3] for QUANOFEN3401) are accessed without a length
            // check, so shorter device info throws.
            var deviceInfoArr = deviceInfo.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();

            // Each header line is split on ':', and only the piece between the first colon and any
            // second colon is written. A first line "M:ABC" puts "型号:" in the first cell and "ABC"
            // in the second; a line without a colon writes nothing for that pair.
            var modelTempArr = deviceInfoArr[0].Split(new char[] { ':' });
            if (modelTempArr.Length >= 2)
            {
                PutValue(cells, "型号:", 0, 0, titleStyle);
                PutValue(cells, deviceInfoArr[0].Split(':')[1], 0, 1, currencyStyle);
            }

            var socketTempArr = deviceInfoArr[1].Split(new char[] { ':' });
            if (socketTempArr.Length >= 2)
            {
                PutValue(cells, "机号:", 0, 2, titleStyle);
                PutValue(cells, deviceInfoArr[1].Split(':')[1], 0, 3, currencyStyle);
            }

            if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // For QUANOFEN3401 the sensor model and serial come from two separate lines,
                // indexes 2 and 3. They are written to columns 4 to 7 under labels marked Triaxis.
                var sensorModeTempArr = deviceInfoArr[2].Split(new char[] { ':' });
                if (sensorModeTempArr.Length >= 2)
                {
                    PutValue(cells, "传感器型号(Triaxis):", 0, 4, titleStyle);
                    PutValue(cells, sensorModeTempArr[1], 0, 5, currencyStyle);
                }

                var sensorSocketTempArr = deviceInfoArr[3].Split(new char[] { ':' });
                if (sensorSocketTempArr.Length >= 2)
                {
                    PutValue(cells, "传感器串号(Triaxis):", 0, 6, titleStyle);
                    PutValue(cells, sensorSocketTempArr[1], 0, 7, currencyStyle);
                }
            }
            else
            {
                var sensorArrTempArr = deviceInfoArr[2].Split(new char[] { ':' });
                if (sensorArrTempArr.Length >= 2)
                {
                    // For models other than QUANOFEN3401, the sensor line value is "model-serial".
                    // Only the text up to the second '-' is used, so a hyphen inside the model
                    // shifts the fields.
                    var deviceSensorArr = sensorArrTempArr[1].Split(new char[] { '-' });
                    // A value "M1-42" puts "M1" in column 5 and "42" in column 7. A value without
                    // '-' writes neither sensor pair.
                    if (deviceSensorArr.Length >= 2)
                    {
                        PutValue(cells, "传感器型号:", 0, 4, titleStyle);
                        PutValue(cells, deviceSensorArr[0], 0, 5, currencyStyle);

                        PutValue(cells, "传感器串号:", 0, 6, titleStyle);
                        PutValue(cells, deviceSensorArr[1], 0, 7, currencyStyle);
                    }
                }
            }
            // Row 0 is 30 high for the device header. Rows 1 and 2 get 30 only in the branches for
            // the other models below, while the QUANOFEN6256-family headings in row 2 get 20.
            cells.SetRowHeight(0, 30);

            if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                cells.SetColumnWidth(0, 25);
                cells.SetColumnWidth(1, 25);
                cells.SetColumnWidth(2, 25);
                cells.SetColumnWidth(3, 70);
                cells.SetColumnWidth(4, 50);
                cells.SetColumnWidth(5, 35);
                cells.SetColumnWidth(6, 25);
                cells.SetColumnWidth(7, 25);
                cells.SetColumnWidth(8, 28);
                cells.SetColumnWidth(9, 50);
                cells.SetColumnWidth(10, 28);
                cells.SetColumnWidth(11, 50);
            }
            else
            {
                cells.SetColumnWidth(0, 25);
                cells.SetColumnWidth(1, 25);
                cells.SetColumnWidth(2, 25);
                cells.SetColumnWidth(3, 25);
                cells.SetColumnWidth(4, 25);
                cells.SetColumnWidth(5, 25);
                cells.SetColumnWidth(6, 25);
                cells.SetColumnWidth(7, 25);
                cells.SetColumnWidth(8, 25);
                cells.SetColumnWidth(9, 25);
            }

            // i is the next sheet row to write, starting at 3, directly below the headings in row
            // 2.
            int i = 3;
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // For the QUANOFEN6256 family, the export takes the view's DataSource as a
                // DataView and copies it with ToTable. The column order and row order therefore
                // follow that view, including the descending date sort.
                var srouceData = (gridView1.DataSource as DataView).ToTable();

                for (int k = 0; k < srouceData.Columns.Count; k++)
                {
                    PutValue(cells, srouceData.Columns[k], 2, k, titleStyle);
                    cells.SetRowHeight(2, 20);
                }

                for (int j = 0; j < srouceData.Rows.Count; j++)
                {
                    for (int k = 0; k < srouceData.Rows[j].ItemArray.Length; k++)
                    {
                        // Every value is written with the centred style, not decimalStyle,
                        // including the amplitude and frequency columns that the grid marks
                        // Decimal.
                        PutValue(cells, srouceData.Rows[j].ItemArray[k], i, k, currencyStyle);
                    }

                    cells.SetRowHeight(i, 20);
                    i++;
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                // Lx, Cal, X, Y and Z headings go to columns 1 to 5, and Time values go to column
                // 0.
                PutValue(cells, "Lx", 2, 1, titleStyle);
                PutValue(cells, "Cal ", 2, 2, titleStyle);
                PutValue(cells, "X", 2, 3, titleStyle);
                PutValue(cells, "Y ", 2, 4, titleStyle);
                PutValue(cells, "Z", 2, 5, titleStyle);
                cells.SetRowHeight(1, 30);
                cells.SetRowHeight(2, 30);
                // Rows come from gridDataTable in table order rather than from gridView1, so
                // sorting or filtering done in the grid does not change the file.
                foreach (DataRow item in this.gridDataTable.Rows)
                {
                    PutValue(cells, item["Time"].ToString(), i, 0, currencyStyle);
                    PutValue(cells, item["Lx"], i, 1, decimalStyle);
                    PutValue(cells, item["Cal"], i, 2, decimalStyle);
                    PutValue(cells, item["X"], i, 3, decimalStyle);
                    PutValue(cells, item["Y"], i, 4, decimalStyle);
                    PutValue(cells, item["Z"], i, 5, decimalStyle);
                    cells.SetRowHeight(i, 20);
                    i++;
                }
            }
            else
            {
                // The other models get a "校准时间" heading in column 0 and unit headings matching the
                // LoadData captions. QUANOFEN3002 headings carry no unit because its values
                // already include one.
                PutValue(cells, "校准时间", 2, 0, titleStyle);
                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                {
                    PutValue(cells, "Lx (dB)", 2, 1, titleStyle);
                    PutValue(cells, "Cal (dB)", 2, 2, titleStyle);
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                {
                    PutValue(cells, "Lx (pC)", 2, 1, titleStyle);
                    PutValue(cells, "Cal (m/s²)", 2, 2, titleStyle);
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    PutValue(cells, "Lx", 2, 1, titleStyle);
                    PutValue(cells, "Cal ", 2, 2, titleStyle);
                }
                cells.SetRowHeight(1, 30);
                cells.SetRowHeight(2, 30);
                foreach (DataRow item in this.gridDataTable.Rows)
                {
                    PutValue(cells, item["Time"].ToString(), i, 0, currencyStyle);
                    PutValue(cells, item["Lx"], i, 1, decimalStyle);
                    PutValue(cells, item["Cal"], i, 2, decimalStyle);
                    cells.SetRowHeight(i, 20);
                    i++;
                }
            }
            #endregion

            try
            {
                book.Save(savePath);
            }
            catch (Exception)
            {
                // A file that cannot be written (held open elsewhere) is reported as on the data
                // page, and the wait form is closed.
                FormUIHelper.CloseWaitForm();
                FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                return;
            }

            FormUIHelper.CloseWaitForm();
            FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
            #endregion
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {

            // The Enabled test makes a tick that is processed after a handler has stopped the
            // timer do nothing.
            if (timer1.Enabled)
            {
                // The read is abandoned when nothing has arrived for 30 s since ExecutionTime,
                // which every data reply refreshes. With the 5000 ms interval, the timeout shows
                // between 30 and 35 s after the last activity.
                if (DateTime.Now > ExecutionTime.AddSeconds(30))
                {
                    // Set signals myResetEvent, so the next WaitOne returns at once instead of
                    // waiting up to 100 ms. The counter, collected bytes and text are left as they
                    // are until the next read click resets them.
                    myResetEvent.Set();

                    timer1.Enabled = false;
                    btnRead.Enabled = true;
                    btnExport.Enabled = true;

                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.ShowMessage("读取超时：长时间没有接收到信息，请检查设备是否连接正常后再次进行读取操作！", MessageType.Error);
                }
            }
        }

        private void FormCalibrationManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The serial port is closed only when it is open, while the USB connection is always
            // told to disconnect, even if Connect failed at load. The static services stay
            // referenced after the form closes until another instance's constructor replaces them.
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

            timer1.Dispose();
        }
    }
}
