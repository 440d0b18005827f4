/*
 * Lets the user read, edit and write back the list of measuring-point names stored on a device,
 * over a serial port or a USB link chosen from the saved settings. The constructor builds the
 * static services for that link. Read sends a request and subscribes a one-shot handler that
 * splits the returned 2048-byte image into 16-byte name slots and binds them to the grid. Save
 * packs the grid back into the same 2048-byte image and sends it with a model-specific sequence,
 * some of it as a chain of handlers where each one subscribes the next. ExecutionTime is refreshed
 * by replies, and timer1 gives up after 30 seconds of silence, removing any handler still
 * attached.
 */
using BriraZo.Helper;
using BriraZo.Model;
using BriraZo.Properties;
using BriraZo.Service;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormPointManage : Form
    {
        /// <summary>
        /// Set only after a read has filled the grid; Add and Save refuse to run until then, so a
        /// save always starts from a list read from the device.
        /// </summary>
        private bool BindDataFlag = false;
        /// <summary>
        /// Remembers a successful USB connect for this form so later reads skip Connect; the serial
        /// path asks SerialService.IsOpen each time instead.
        /// </summary>
        private bool USBConnectStatus = false;
        private List<byte> listCurrentByte = new List<byte>();
        /// <summary>
        /// The 2048-byte image built by Save, 16 bytes per row followed by zero fill; the
        /// clear-first serial handler and the USB write chain read it after Save has returned.
        /// </summary>
        private List<byte> listSaveByte = new List<byte>();
        /// <summary>
        /// Collects the two 1024-byte halves of a non-3301 serial read before they are decoded.
        /// </summary>
        private List<byte> listSerialByte = new List<byte>();
        /// <summary>
        /// Calibration bytes read at the start of a USB save and written back unchanged in
        /// UsbService_RaiseDealedDataEventReadModel.
        /// </summary>
        private List<byte> listCalibrationByte = new List<byte>();
        /// <summary>
        /// Time of the last request or reply; timer1_Tick times out 30 seconds after it, so each
        /// reply that refreshes it extends the wait.
        /// </summary>
        private DateTime ExecutionTime = new DateTime();
        /// <summary>
        /// Both are copied from settings in the constructor; the serial-mode string selects the
        /// serial path everywhere in the form, and any other value selects the USB path.
        /// </summary>
        private static string SeriaModel;
        private static string DeviceModel;

        private DataTable gridDataTable;
        /// <summary>
        /// The services are static, so every instance of the form shares them, and each constructor
        /// call reassigns the ones for the chosen link.
        /// </summary>
        private static USBSerivce UsbService;
        private static USBCommunicationService UsbCommunicationService;
        private static DeviceService DeviceService;
        private static SerialCommunicationService SerialService;
        /// <summary>
        /// Because it starts signaled, the first WaitOne returns at once and resets it; later
        /// WaitOne calls block for their full timeout unless something calls Set, which makes each
        /// call a fixed delay.
        /// </summary>
        public AutoResetEvent myResetEvent = new AutoResetEvent(true); //设置线程等待(其实是为了避免发送命令和接收返回值太频繁了，导致指令丢失)

        public FormPointManage()
        {
            InitializeComponent();
            // Settings are read once here, so a changed setting only affects a form created
            // afterwards.
            SeriaModel= Settings.Default.SeriaModel;
            DeviceModel=Settings.Default.SelectModel;
            if (SeriaModel == "串口通信")
            {
                // Convert.ToInt32 throws if the stored baud rate is not a number.
                SerialService = new SerialCommunicationService(Settings.Default.SerialPort, Convert.ToInt32(Settings.Default.BaudRate));
                DeviceService = new DeviceService(SerialService);
                if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // Removing HandleReceivedData (a no-op if it was not attached) and adding
                    // HandleReceivedDataBy3301 makes the 3301 parser the one fed by this port.
                    SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                    SerialService.RaiseReceivedDataEvent += DeviceService.HandleReceivedDataBy3301;
                }
            }
            else
            {
                // Both USB model branches build the same pair of services with the same
                // identifiers; any other model leaves the USB fields as they were.
                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                {
                    UsbCommunicationService = new USBCommunicationService("C253", "1302");
                    UsbService = new USBSerivce(UsbCommunicationService);
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString()||DeviceModel== DeviceModelType.QUANOFEN3002.ToString())
                {
                    UsbCommunicationService = new USBCommunicationService("C253", "1302");
                    UsbService = new USBSerivce(UsbCommunicationService);
                }
            }
        }

        /// <summary>
        /// Builds a one-column table and configures gridView1 for it; the table is bound to the
        /// grid only after a read completes.
        /// </summary>
        private void LoadData()
        {
            //创建表格数据源
            gridDataTable = new DataTable();
            gridDataTable.Columns.Add("origin", typeof(string));

            //表格初始化
            List<GridColumnModel> columnList = new List<GridColumnModel>();
            columnList.Add(new GridColumnModel { ColumnID = "origin", ColumnParentID = "Root", ColumnText = "测点列表", Width = "300", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
            FormUIHelper.InitGridColumn(gridView1, columnList, false);

            //表格样式初始化
            GridOptionModel gridOption = new GridOptionModel()
            {
                MultiSelect = true,             //启用多选
                ShowDetailTabs = false,             //启用明细
                ShowGroupPanel = false,             //显示组合栏
                ShowAutoFilterRow = false,          //显示追加过滤器
                AllowFilter = true,                 //启用过滤器
                EditorShowMode = GridEditorShowMode.MouseUp,        //编辑状态
                IndicatorWidth = 40

            };
            // Multi-select is what lets Delete remove several rows in one click.
            FormUIHelper.SetGridStyle(gridView1, GridStyle.List, gridOption);

            //设置列权限
            FormUIHelper.SetGridColumnAllowUpdate(gridView1, "origin", true);

            //设置自动序号
            gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnDevGridCustomDrawRowIndicatorEventHandler);
        }

        /// <summary>
        /// Sends a command name as Encoding.Default bytes after the fixed delay from myResetEvent;
        /// used by the non-3301 serial read.
        /// </summary>
        private void SendCommand(string commandCode)
        {
            myResetEvent.WaitOne(100); //等待一段时间，避免发送命令和接收返回值太频繁了，导致指令丢失
            byte[] cmd = Encoding.Default.GetBytes(commandCode);//将C#字符串直接转换成字节数组
            SerialService.SendCommand(cmd);
        }

        /// <summary>
        /// Parses a hex string into raw bytes and stores commandType on DeviceService before
        /// sending, so it is already set when the reply to this command arrives.
        /// </summary>
        private void SendSerialCommandByUSBCode(string commandType,string commandCode)
        {
            myResetEvent.WaitOne(100); //等待一段时间，避免发送命令和接收返回值太频繁了，导致指令丢失
            DeviceService.CommandType = commandType;
            byte[] cmd = StringHelper.HexStringToByteArray(commandCode);
            SerialService.SendCommand(cmd);
        }

        /// <summary>
        /// Clears UsbService.listByte before every USB send so bytes from an earlier reply do not
        /// mix into the buffer for the next one.
        /// </summary>
        private void SendCommandUSB(byte[] sendByte)
        {
            UsbService.listByte.Clear();
            UsbCommunicationService.SendCommand(sendByte);
        }

        private void FormPointManage_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        public void OnDevGridCustomDrawRowIndicatorEventHandler(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            FormUIHelper.SetGridRowIndex(sender, e);
        }

        /// <summary>
        /// Clears the table and unbinds the grid before the request, so the reply handler can
        /// refill gridDataTable with no control bound to it; the handler rebinds it when done.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            gridDataTable.Rows.Clear();
            gridControl1.DataSource = null;
            // A fresh buffer keeps bytes from an earlier read out of the two-part serial reply.
            listSerialByte = new List<byte>();
            if (SeriaModel == "串口通信")
            {
                if (!SerialService.IsOpen())
                {
                    bool mayby = SerialService.Connect();
                    if (!mayby)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Clearing the parser's buffers drops any partial reply left from a previous
                // exchange.
                DeviceService.listByte.Clear();
                DeviceService.smallPackageSB.Clear();
                if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // A handler is added on every click and is removed only by itself on success
                    // or by the timeout.
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventBy3301;
                    SendSerialCommandByUSBCode("PointManage", "41 00 e0 03 08 00 08 00"); //发送读取命令进去
                }
                else
                {
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
                    SendCommand(CommandCode.AWAP02.ToString()); //发送读取命令进去
                }
            }
            else
            {
                if (!USBConnectStatus)
                {
                    USBConnectStatus = UsbCommunicationService.Connect();
                    if (!USBConnectStatus)
                    {
                        MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                UsbService.RaiseDealedDataEvent += USBService_RaiseDealedDataEvent;

                // USB requests are 65-byte reports with byte 0 set to 0x00 and the command in
                // bytes 1 to 8; the remaining bytes stay zero.
                byte[] sendByte = new byte[65];
                sendByte[0] = 0x00;
                sendByte[1] = 0x41;
                sendByte[2] = 0x00;
                sendByte[3] = 0xC8;
                sendByte[4] = 0x00;
                sendByte[5] = 0x08;
                sendByte[6] = 0x00;
                sendByte[7] = 0x08;
                sendByte[8] = 0x00;
                UsbService.listByte.Clear();
                UsbService.commandAddress = 7;
                SendCommandUSB(sendByte);
            }

            ExecutionTime = DateTime.Now;
            // The timer ticks every 5 seconds but only times out once 30 seconds have passed since
            // ExecutionTime.
            timer1.Interval = 5000;
            timer1.Start();
            FormUIHelper.ShowWaitForm("提示信息", "正在查询数据中，请稍等......");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // 128 rows of 16 bytes fill the 2048-byte image exactly, so this limit keeps Save's
            // image within size.
            if (gridView1.DataRowCount >= 128)
            {
                FormUIHelper.ShowMessage($"新增失败：最多只能添加128个测点！", MessageType.Warning);
                return;
            }
            if (BindDataFlag)
            {
                // New rows hold an empty string, which Save rejects until the user fills it in.
                gridDataTable.Rows.Add("");
                // Focusing the last row and opening its editor lets the user type the name right
                // away.
                gridView1.FocusedRowHandle = gridView1.RowCount - 1;
                gridView1.ShowEditorByMouse();
            }
            else
            {
                FormUIHelper.ShowMessage($"新增失败：请先读取测点后再进行新增操作！", MessageType.Warning);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<int> selectList = FormUIHelper.GetGridSelectedRows(gridView1);
            if (selectList.Count==0)
            {
                FormUIHelper.ShowMessage($"删除失败：请选中需要删除的测点！", MessageType.Warning);
                return;
            }

            // Rows are deleted from the end of the selection backwards so that, for an ascending
            // list, removing one row does not shift the handles still to be deleted.
            for (int i = selectList.Count - 1; i >= 0; i--)
            {
                gridView1.DeleteRow(selectList[i]);
            }
        }

        /// <summary>
        /// Validates every row and packs it into listSaveByte, then starts the write for the
        /// current model; the first invalid row stops the save with nothing sent.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!BindDataFlag)
            {
                FormUIHelper.ShowMessage($"保存失败：请先读取测点后再进行保存操作！", MessageType.Warning);
                return;
            }
            listSaveByte = new List<byte>();
            //表格校验
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                string origin = FormUIHelper.GetGridCellValue(gridView1, i, "origin").ToString();

                if (string.IsNullOrEmpty(origin))
                {
                    string message = $"校验失败：测点名称不能为空，第{i + 1}行的测点名称：{origin} 不符合规则，请修改！";
                    FormUIHelper.ShowMessage(message, MessageType.Warning);
                    return;
                }
                // The limit counts bytes in Encoding.Default, not characters, so a name of
                // multibyte characters reaches 12 sooner.
                List<byte> listByte= Encoding.Default.GetBytes(origin).ToList();
                if (listByte.Count>12)
                {
                    string message = $"校验失败：测点名称不能大于12个字节，第{i + 1}行的测点名称：{origin} 不符合规则，请修改！";
                    FormUIHelper.ShowMessage(message, MessageType.Warning);
                    return;
                }

                // Each name is padded with zeros to a 16-byte slot; for example a 3-byte name gets
                // 13 zero bytes. Since names are at most 12 bytes, the last 4 bytes of every slot
                // are always zero.
                int isMiss= 16- listByte.Count;
                for (int j = 0; j < isMiss; j++)
                {
                    listByte.Add(0x00);
                }
                listSaveByte.AddRange(listByte);
            }
            // The form stays disabled until a save path re-enables it. The USB and clear-first
            // serial paths do this when their final handler runs, or at the 30 s timeout.
            Enabled = false;
            ExecutionTime = DateTime.Now;
            FormUIHelper.ShowWaitForm("提示信息", "正在保存数据中，请稍等......");
            // Zero fill brings the image to 2048 bytes; with 5 rows, 80 bytes are used and 1968
            // zeros are appended.
            int length = 2048 - listSaveByte.Count();
            for (int i = 0; i < length; i++)
            {
                listSaveByte.Add(0x00);
            }

            // The 3301 write sends two hex commands and then the whole image in one block, with
            // 500 ms pauses, and reports success without waiting for a reply, so timer1 is not
            // started.
            if (DeviceModel== DeviceModelType.QUANOFEN3301.ToString())
            {
                myResetEvent.WaitOne(500);
                SendSerialCommandByUSBCode("PointManage", "57 00 e0 03 08 5a a5 00");
                myResetEvent.WaitOne(500);
                SendSerialCommandByUSBCode("PointManage", "57 00 e0 03 08 00 08 00");
                myResetEvent.WaitOne(500);

                SerialService.SendCommand(listSaveByte.ToArray());

                Enabled = true;
                FormUIHelper.CloseWaitForm();
                FormUIHelper.ShowMessage("保存成功！");
            }
            else
            {
                // Other serial models first send a fixed clear frame;
                // DeviceService_RaiseDealedDataEventByClear sends the image once the reply to it
                // is complete.
                if (SeriaModel == "串口通信")
                {
                    DeviceService.listByte.Clear();
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventByClear;
                    byte[] sendByte = new byte[] { 0x41, 0x57, 0x41, 0x6D, 0x0E, 0x00, 0x66, 0x5F, 0x6E, 0x61, 0x6D, 0x65, 0xBA, 0x03 }; //清理全部的数据发送给设备
                    SerialService.SendCommand(sendByte);
                    myResetEvent.WaitOne(200);
                    timer1.Start();
                }
                else
                {
                    // The USB save is a chain: read calibration, then read the region under 0xC0,
                    // then write everything back. Each handler removes itself and adds the next.
                    UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventReadCalibration;
                    byte[] sendByte = new byte[65];
                    sendByte[0] = 0x00;
                    sendByte[1] = 0x41;
                    sendByte[2] = 0x00;
                    sendByte[3] = 0xD0;
                    sendByte[4] = 0x00;
                    sendByte[5] = 0x08;
                    sendByte[6] = 0x00;
                    sendByte[7] = 0x20;
                    sendByte[8] = 0x00;
                    UsbService.listByte.Clear();
                    UsbService.commandAddress = 13;
                    SendCommandUSB(sendByte);
                    timer1.Start();
                }
             }
        }

        /// <summary>
        /// Handles the two-part non-3301 serial read: the first reply triggers the request for the
        /// second half, and the second decodes all 2048 bytes into grid rows.
        /// </summary>
        private void DeviceService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
            //更新数据时间
            ExecutionTime = DateTime.Now;

            // The two recognised headers differ only in byte 5 (0x32 versus 0x33); any other reply
            // is ignored but still refreshes ExecutionTime.
            if (e.listByte[0] == 0x41 && e.listByte[1] == 0x57 && e.listByte[2] == 0x41 && e.listByte[3] == 0x50 && e.listByte[4] == 0x30 && e.listByte[5] == 0x32)
            {
                // The payload starts at byte 7, and at most 1024 bytes are taken from each reply,
                // so two replies make up the 2048-byte image.
                listSerialByte.AddRange(e.listByte.Skip(7).Take(1024).ToList());

                SendCommand(CommandCode.AWAP03.ToString()); //发送读取命令进去
            }
            else if(e.listByte[0] == 0x41 && e.listByte[1] == 0x57 && e.listByte[2] == 0x41 && e.listByte[3] == 0x50 && e.listByte[4] == 0x30 && e.listByte[5] == 0x33)
            {
                listSerialByte.AddRange(e.listByte.Skip(7).Take(1024).ToList());
                // The image holds 128 slots of 16 bytes and each non-empty slot becomes one row;
                // BlockCopy needs listSerialByte to hold 2048 bytes.
                for (int i = 0; i < 2048; i += 16) //获取序列值
                {
                    byte[] bytes = new byte[16];
                    Buffer.BlockCopy(listSerialByte.ToArray(), i, bytes, 0, 16);

                    //空的字符串不要显示
                    if (bytes.Max() == 0x00 || bytes.Min() == 0xFF)
                    {
                        continue;
                    }
                    bool isEnd=false; //是否到达结尾
                    List<byte> listResult = new List<byte>();
                    // Scanning from the end drops trailing zeros only; once a non-zero byte is
                    // met, every earlier byte, zeros included, is kept. For 50 31 00 00 ... the
                    // result is the two bytes 50 31.
                    for (int j = bytes.Length - 1; j >= 0; j--)
                    {
                        if (bytes[j] != 0) isEnd = true;
                        if (isEnd)
                        {
                            listResult.Insert(0, bytes[j]);
                        }
                    }

                    string result = Encoding.Default.GetString(listResult.ToArray());
                    DataRow dataRow = gridDataTable.NewRow();
                    dataRow["origin"] = result;
                    gridDataTable.Rows.Add(dataRow);
                }

                // The handler removes itself before the UI work so a later reply is not decoded
                // again.
                DeviceService.RaiseDealedDataEvent -= DeviceService_RaiseDealedDataEvent;
                // The flag, timer, wait form and grid binding are updated through BeginInvoke on
                // the form's thread; disabling timer1 there stops the timeout.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    BindDataFlag = true;
                    timer1.Enabled = false;
                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.SetGridDataSource(gridControl1, gridDataTable);
                }));
            }
        }

        /// <summary>
        /// The 3301 parser delivers the whole image in one event, so the slots are decoded directly
        /// from e.listByte with the same rules as above; ExecutionTime is not refreshed here.
        /// </summary>
        private void DeviceService_RaiseDealedDataEventBy3301(object sender, ResultModel e)
        {
            for (int i = 0; i < 2048; i += 16) //获取序列值
            {
                byte[] bytes = new byte[16];
                Buffer.BlockCopy(e.listByte.ToArray(), i, bytes, 0, 16);

                //空的字符串不要显示
                if (bytes.Max() == 0x00 || bytes.Min() == 0xFF)
                {
                    continue;
                }
                bool isEnd = false; //是否到达结尾
                List<byte> listResult = new List<byte>();
                for (int j = bytes.Length - 1; j >= 0; j--)
                {
                    if (bytes[j] != 0) isEnd = true;
                    if (isEnd)
                    {
                        listResult.Insert(0, bytes[j]);
                    }
                }

                string result = Encoding.Default.GetString(listResult.ToArray());
                DataRow dataRow = gridDataTable.NewRow();
                dataRow["origin"] = result;
                gridDataTable.Rows.Add(dataRow);
            }

            DeviceService.RaiseDealedDataEvent -= DeviceService_RaiseDealedDataEventBy3301;
            this.BeginInvoke(new MethodInvoker(() =>
            {
                BindDataFlag = true;
                timer1.Enabled = false;
                FormUIHelper.CloseWaitForm();
                FormUIHelper.SetGridDataSource(gridControl1, gridDataTable);
            }));
        }

        /// <summary>
        /// QUANOFEN2001A和AHAI3001识别用
        /// </summary>
        private void USBService_RaiseDealedDataEvent(object sender, ResultModel e)
        {
            ExecutionTime = DateTime.Now;
            // Same slot decoding as the serial handlers, from the single USB reply in e.listByte,
            // which must hold at least 2048 bytes.
            for (int i = 0; i < 2048; i += 16) //获取序列值
            {
                byte[] bytes = new byte[16];
                Buffer.BlockCopy(e.listByte.ToArray(), i, bytes, 0, 16);
                //空的字符串不要显示
                if (bytes.Max() == 0x00 || bytes.Min() == 0xFF)
                {
                    continue;
                }
                bool isEnd = false; //是否到达结尾
                List<byte> listResult = new List<byte>();
                for (int j = bytes.Length - 1; j >= 0; j--)
                {
                    if (bytes[j] != 0) isEnd = true;
                    if (isEnd)
                    {
                        listResult.Insert(0, bytes[j]);
                    }
                }

                string result = Encoding.Default.GetString(listResult.ToArray());
                DataRow dataRow = gridDataTable.NewRow();
                dataRow["origin"] = result;
                gridDataTable.Rows.Add(dataRow);
            }

            UsbService.RaiseDealedDataEvent -= USBService_RaiseDealedDataEvent;
            this.BeginInvoke(new MethodInvoker(() =>
            {
                BindDataFlag = true;
            timer1.Enabled = false;
            FormUIHelper.CloseWaitForm();
            FormUIHelper.SetGridDataSource(gridControl1, gridDataTable);
                }));
        }

        /// <summary>
        /// Runs for each processed reply to the clear frame; only the one with PackageEndFlag set
        /// sends the image, and earlier ones just refresh ExecutionTime and pause 300 ms.
        /// </summary>
        private void DeviceService_RaiseDealedDataEventByClear(object sender, ResultModel e)
        {
            ExecutionTime = DateTime.Now;
            myResetEvent.WaitOne(300);
            if (e.PackageEndFlag==true)
            {
                DeviceService.RaiseDealedDataEvent -= DeviceService_RaiseDealedDataEventByClear;
                // The 2048-byte image goes out in two 1036-byte frames: 10 header bytes, 1024 data
                // bytes and a 2-byte checksum. Bytes 4 and 5 hold the length low byte first, so
                // 1036 gives 12 and 4.
                for (int i = 0; i < listSaveByte.Count(); i+=1024)
                {
                    myResetEvent.WaitOne(500);//等待一段时间，避免发送命令和接收返回值太频繁了，导致指令丢失
                    int length = 1024 + 12;
                    byte[] sendByte = new byte[length];
                    sendByte[0] = 0x41;
                    sendByte[1] = 0x57;
                    sendByte[2] = 0x41;
                    sendByte[3] = 0x70;
                    sendByte[4] = (byte)(length % 256);
                    sendByte[5] = (byte)(length / 256);
                    // Only byte 7 differs between the frames: 0xC8 for the first 1024 bytes and
                    // 0xCC for the second.
                    if (i == 0)
                    {
                        sendByte[6] = 0x00;
                        sendByte[7] = 0xC8;
                        sendByte[8] = 0x00;
                        sendByte[9] = 0x08;
                    }
                    else
                    {
                        sendByte[6] = 0x00;
                        sendByte[7] = 0xCC;
                        sendByte[8] = 0x00;
                        sendByte[9] = 0x08;
                    }
                    Buffer.BlockCopy(listSaveByte.ToArray(), i, sendByte, 10, 1024);
                    //累加和为数据帧the_first_byte~the_last_data_byte的累加和， 求余操作
                    uint add = 0;
                    // The checksum adds up bytes 0 to 1033 and stores the low byte, then the next
                    // byte; a sum of 0x1234 gives 0x34 and 0x12, and anything above 16 bits is
                    // lost in the cast.
                    for (int k = 0; k < length - 2; k++)
                    {
                        add += sendByte[k];
                    }
                    sendByte[length - 2] = (byte)(add % 256);
                    sendByte[length - 1] = (byte)(add / 256);

                    SerialService.SendCommand(sendByte);
                }

                // Success is shown once both frames are sent; no reply to them is awaited.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    Enabled = true;
                    timer1.Enabled = false;
                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.ShowMessage("保存成功！");
                }));
            }
        }




        /// <summary>
        /// First step of the USB save: keeps the calibration bytes from the reply to the 0xD0 read,
        /// then asks for the region under 0xC0 and hands control to
        /// UsbService_RaiseDealedDataEventReadModel.
        /// </summary>
        private void UsbService_RaiseDealedDataEventReadCalibration(object sender, ResultModel e)
        {
            // Take(8192) caps the data at eight 1024-byte chunks, which is the number of cases the
            // switch in the next step has.
            listCalibrationByte = e.listByte.Take(8192).ToList();
            ExecutionTime = DateTime.Now;
            UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventReadCalibration;
            UsbService.RaiseDealedDataEvent += UsbService_RaiseDealedDataEventReadModel;
            byte[] sendByte = new byte[65];
            sendByte[0] = 0x00;
            sendByte[1] = 0x41;
            sendByte[2] = 0x00;
            sendByte[3] = 0xC0;
            sendByte[4] = 0x00;
            sendByte[5] = 0x08;
            sendByte[6] = 0x00;
            sendByte[7] = 0x08;
            sendByte[8] = 0x00;
            UsbService.listByte.Clear();
            UsbService.commandAddress = 7;
            SendCommandUSB(sendByte);
        }

        /// <summary>
        /// Last step: writes back the bytes just read under 0xC0, then the calibration, then the
        /// new point image under 0xC8, each as a header report followed by 64-byte data reports.
        /// </summary>
        private void UsbService_RaiseDealedDataEventReadModel(object sender, ResultModel e)
        {
            // timer1 is stopped first, because none of the sends below refresh ExecutionTime.
            timer1.Enabled = false;
            ExecutionTime = System.DateTime.Now;
            byte[] modelData = listSaveByte.ToArray();
            byte[] runData = e.listByte.Take(2048).ToArray();
            byte[] calibationData = listCalibrationByte.ToArray();


            UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventReadModel;

            // The first report, with 0x5A 0xA5 in bytes 6 and 7, is followed by a 500 ms pause
            // before the region writes begin.
            byte[] sendByte = new byte[65];
            sendByte[0] = 0x00;
            sendByte[1] = 0x57;
            sendByte[2] = 0x00;
            sendByte[3] = 0xC0;
            sendByte[4] = 0x00;
            sendByte[5] = 0x08;
            sendByte[6] = 0x5A;
            sendByte[7] = 0xA5;
            sendByte[8] = 0x00;
            UsbService.listByte.Clear();
            SendCommandUSB(sendByte);

            myResetEvent.WaitOne(500);

            sendByte = new byte[65];
            sendByte[0] = 0x00;
            sendByte[1] = 0x57;
            sendByte[2] = 0x00;
            sendByte[3] = 0xC0;
            sendByte[4] = 0x00;
            sendByte[5] = 0x08;
            sendByte[6] = 0x00;
            sendByte[7] = 0x08;
            sendByte[8] = 0x00;
            UsbService.listByte.Clear();
            UsbService.commandAddress = 8;
            SendCommandUSB(sendByte);

            // The 2048 run bytes go out as 32 reports, with 64 bytes each placed after byte 0;
            // BlockCopy needs the length to be a multiple of 64.
            for (int i = 0; i < runData.Count(); i += 64)
            {
                sendByte = new byte[65];
                sendByte[0] = 0x00;
                Buffer.BlockCopy(runData, i, sendByte, 1, 64);
                SendCommandUSB(sendByte);
            }

            // Only whole 1024-byte chunks are sent: 8192 bytes give 8 chunks under 0xD0 to 0xEC in
            // steps of 4, each as 16 reports. A 5000-byte buffer gives 4 chunks, and its last 904
            // bytes are not written.
            int num = calibationData.Length / 1024;
            for(int k = 0; k < num; k++)
            {
                byte[] sendCalibationData = calibationData.Skip(k * 1024).Take(1024).ToArray();
                sendByte = new byte[65];
                sendByte[0] = 0x00;
                sendByte[1] = 0x57;
                sendByte[2] = 0x00;
                switch(k)
                {
                    case 0:
                        sendByte[3] = 0xD0; break;
                    case 1:
                        sendByte[3] = 0xD4; break;
                    case 2:
                        sendByte[3] = 0xD8; break;
                    case 3:
                        sendByte[3] = 0xDC; break;
                    case 4:
                        sendByte[3] = 0xE0; break;
                    case 5:
                        sendByte[3] = 0xE4; break;
                    case 6:
                        sendByte[3] = 0xE8; break;
                    case 7:
                        sendByte[3] = 0xEC; break;
                }

                sendByte[4] = 0x00;
                sendByte[5] = 0x08;
                sendByte[6] = 0x00;
                sendByte[7] = 0x04;
                sendByte[8] = 0x00;
                UsbService.listByte.Clear();
                UsbService.commandAddress = 8;
                SendCommandUSB(sendByte);

                for (int i = 0; i < sendCalibationData.Count(); i += 64)
                {
                    sendByte = new byte[65];
                    sendByte[0] = 0x00;
                    Buffer.BlockCopy(sendCalibationData, i, sendByte, 1, 64);
                    SendCommandUSB(sendByte);
                }
            }

            // The point image from Save goes last, as 32 reports under 0xC8, the same region
            // btnRead reads it from.
            sendByte = new byte[65];
            sendByte[0] = 0x00;
            sendByte[1] = 0x57;
            sendByte[2] = 0x00;
            sendByte[3] = 0xC8;
            sendByte[4] = 0x00;
            sendByte[5] = 0x08;
            sendByte[6] = 0x00;
            sendByte[7] = 0x08;
            sendByte[8] = 0x00;
            UsbService.listByte.Clear();
            UsbService.commandAddress = 8;
            SendCommandUSB(sendByte);

            for (int i = 0; i < modelData.Count(); i += 64)
            {
                sendByte = new byte[65];
                sendByte[0] = 0x00;
                Buffer.BlockCopy(modelData, i, sendByte, 1, 64);
                SendCommandUSB(sendByte);
            }

            // Success is reported once every report has been handed to the USB service; no
            // acknowledgement is checked.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                Enabled = true;
                FormUIHelper.CloseWaitForm();
                FormUIHelper.ShowMessage("保存成功！");
            }));

        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Checking timer1.Enabled skips a tick that was already queued when a handler stopped
            // the timer.
            if (timer1.Enabled)
            {
                // The timeout closes the wait form and shows an error. The read or save is given
                // up: the handlers it added come off, so the next one's replies are handled once,
                // and the page is usable again.
                if (DateTime.Now > ExecutionTime.AddSeconds(30))
                {
                    timer1.Enabled = false;
                    Enabled = true;
                    // Every handler for the active link is removed; removing one that is not
                    // attached does nothing.
                    if (SeriaModel == "串口通信")
                    {
                        DeviceService.RaiseDealedDataEvent -= DeviceService_RaiseDealedDataEvent;
                        DeviceService.RaiseDealedDataEvent -= DeviceService_RaiseDealedDataEventBy3301;
                        DeviceService.RaiseDealedDataEvent -= DeviceService_RaiseDealedDataEventByClear;
                    }
                    else
                    {
                        UsbService.RaiseDealedDataEvent -= USBService_RaiseDealedDataEvent;
                        UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventReadCalibration;
                        UsbService.RaiseDealedDataEvent -= UsbService_RaiseDealedDataEventReadModel;
                    }
                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.ShowMessage("读取超时：长时间没有接收到信息，请检查设备是否连接正常后再次进行读取操作！", MessageType.Error);
                }
            }
        }

        /// <summary>
        /// Closes the link the settings chose: the serial port is disconnected only if open, while
        /// the USB service is always asked to disconnect.
        /// </summary>
        private void FormPointManage_FormClosing(object sender, FormClosingEventArgs e)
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
                UsbCommunicationService.Disconnect();
            }
        }
    }
}
