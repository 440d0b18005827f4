/*
 * Sets up the data-management page and runs its three device reads. On load it builds either a
 * serial or a USB communication stack, chosen by SeriaModel and DeviceModel, and hooks a
 * model-specific handler for processed data; playback mode skips all of this. Each read button
 * clears earlier results, connects if needed and sends a model-specific request. It then disables
 * the form, shows a wait form and starts timer1. If timer1 is still running 30 s after the
 * request, timer1_Tick gives the read up, re-enables the form and detaches the per-read receive
 * handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using NAudio.Wave;
using System.Collections.Generic;
using System.Linq;
using UsbLibrary;
using BriraZo.Service;
using BriraZo.Model;
using BriraZo.Helper;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// Runs once when the form loads. Controls are initialised before the playback check, so
        /// playback mode still gets a prepared page but no device service, and
        /// FormDataManage_VisibleChanged likewise does nothing in playback mode.
        /// </summary>
        private void FormDataManage_Load(object sender, EventArgs e)
        {
            OnLoadInitControl();
            if (playbackMode)
            {
                return;
            }

            //创建连接服务
            if (SeriaModel == "串口通信")
            {
                // Port name and baud rate come from the application settings, and Convert.ToInt32
                // throws if the stored baud rate is not numeric. DeviceService wraps this port and
                // is told the model.
                SerialService = new SerialCommunicationService(Properties.Settings.Default.SerialPort, Convert.ToInt32(Properties.Settings.Default.BaudRate));
                DeviceService = new DeviceService(SerialService);
                DeviceService.DeviceModel = DeviceModel;
                if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // The 3301 swaps HandleReceivedData for HandleReceivedDataBy3301. Removing a
                    // handler that is not subscribed does nothing, so this line is correct either
                    // way, and a block is never parsed by both handlers.
                    SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                    SerialService.RaiseReceivedDataEvent += DeviceService.HandleReceivedDataBy3301;
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventBy3301;
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    // 6256 and 3401 leave the receive subscriptions as they are and only add a
                    // listener for processed data.
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventByQUANOFEN6256;
                }
                else
                {
                    // Each read button attaches its own receive handler and removes it at the end.
                    SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                    DeviceService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
                }
            }
            else
            {
                // In USB mode the pair of hex id strings given to USBCommunicationService depends
                // on the model. Each branch hooks the same processed-data handler that serial mode
                // uses for that model.
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    UsbCommunicationService = new USBCommunicationService("0483", "5750");
                    UsbService = new USBSerivce(UsbCommunicationService);
                    UsbService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEventByQUANOFEN6256;
                }
                else
                {
                    UsbCommunicationService = new USBCommunicationService("C253", "1302");
                    UsbService = new USBSerivce(UsbCommunicationService);
                    UsbService.RaiseDealedDataEvent += DeviceService_RaiseDealedDataEvent;
                }
            }
        }

        /// <summary>
        /// The page is hidden rather than closed when another page opens, so its port is released
        /// here, as the other pages release theirs when they close.
        /// </summary>
        private void FormDataManage_VisibleChanged(object sender, EventArgs e)
        {
            // Only hiding matters here. Showing the page again does not reconnect, because each
            // read button connects on demand.
            if (Visible || playbackMode)
            {
                return;
            }
            if (SeriaModel == "串口通信")
            {
                if (SerialService != null && SerialService.IsOpen())
                {
                    SerialService.Disconnect();
                }
            }
            else if (UsbCommunicationService != null)
            {
                UsbCommunicationService.Disconnect();
                // Clearing the flag makes the next read button call
                // UsbCommunicationService.Connect again.
                USBConnectStatus = false;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                // The timer ticks every 5 s, but it times out only after 30 s without a reply.
                if (DateTime.Now > ExecutionTime.AddSeconds(30))
                {
                    // Setting myResetEvent lets any thread waiting on it continue once the read is
                    // dropped.
                    myResetEvent.Set();

                    // Stopping the timer and re-enabling the form undo what the read buttons set
                    // before sending.
                    timer1.Enabled = false;
                    this.Enabled = true;
                    // The read is given up: its receive handler comes off as at the end of a read,
                    // so the next read's blocks are handled once.
                    if (SeriaModel == "串口通信" && DeviceModel != DeviceModelType.QUANOFEN6256.ToString() && DeviceModel != DeviceModelType.QUANOFEN3401.ToString() && DeviceModel != DeviceModelType.QUANOFEN3301.ToString())
                    {
                        // The condition picks the serial models whose buttons subscribe on each
                        // read. The timer cannot tell which button ran, so all three per-read
                        // handlers are removed; removing one that is not attached does nothing.
                        SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                        SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedDataByOperation;
                        SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedDataByTimeCourse;
                    }

                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.ShowMessage("读取超时：长时间没有接收到信息，请检查设备是否连接正常后再次进行读取操作！", MessageType.Error);
                }
            }
        }


        /// <summary>
        /// Rebuilds the chart series from scratch each time the chart type changes. Clearing first
        /// keeps series of the previous type off the chart.
        /// </summary>
        private void fmChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            chartControl1.Series.Clear();

            // The 3301 hand-vibration view gets four series, one for each channel X, Y, Z and T;
            // every other case gets two.
            if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString() && selectName == "手传振动")
            {
                //手传振动展示四根波形图
                if (fmChartType.Text == "折线图")
                {
                    chartSeries = new Series("通道:X", ViewType.Line);
                    chartSeries1 = new Series("通道:Y", ViewType.Line);
                    chartSeries2 = new Series("通道:Z", ViewType.Line);
                    chartSeries3 = new Series("通道:T", ViewType.Line);
                }
                else if (fmChartType.Text == "柱状图")
                {
                    chartSeries = new Series("通道:X", ViewType.Bar);
                    chartSeries1 = new Series("通道:Y", ViewType.Bar);
                    chartSeries2 = new Series("通道:Z", ViewType.Bar);
                    chartSeries3 = new Series("通道:T", ViewType.Bar);
                }

                // Each series takes its arguments from a Keys member and its values from a Value
                // member of the data bound to it later.
                chartSeries.ArgumentDataMember = "Keys";
                chartSeries.ValueDataMembers[0] = "Value";
                chartSeries.ShowInLegend = false;

                chartSeries1.ArgumentDataMember = "Keys";
                chartSeries1.ValueDataMembers[0] = "Value";
                chartSeries1.ShowInLegend = false;

                chartSeries2.ArgumentDataMember = "Keys";
                chartSeries2.ValueDataMembers[0] = "Value";
                chartSeries2.ShowInLegend = false;

                chartSeries3.ArgumentDataMember = "Keys";
                chartSeries3.ValueDataMembers[0] = "Value";
                chartSeries3.ShowInLegend = false;

                var list = new List<Series>() { chartSeries, chartSeries1, chartSeries2 ,chartSeries3};

                chartControl1.Series.AddRange(list.ToArray());
            }
            else
            {
                if (fmChartType.Text == "折线图")
                {
                    chartSeries = new Series("Series1", ViewType.Line);
                    chartSeries1 = new Series("Series2", ViewType.Line);
                }
                else if (fmChartType.Text == "柱状图")
                {
                    chartSeries = new Series("Series1", ViewType.Bar);
                    chartSeries1 = new Series("Series2", ViewType.Bar);
                }

                chartSeries.ArgumentDataMember = "Keys";
                chartSeries.ValueDataMembers[0] = "Value";
                chartSeries.ShowInLegend = false;

                chartSeries1.ArgumentDataMember = "Keys";
                chartSeries1.ValueDataMembers[0] = "Value";
                chartSeries1.ShowInLegend = false;

                var list = new List<Series>() { chartSeries, chartSeries1 };

                chartControl1.Series.AddRange(list.ToArray());
                ((XYDiagram)chartControl1.Diagram).SecondaryAxesY.Clear();
                // For 3001 and 3002 records outside the 1/3OCT analysis view, chartSeries1 is
                // passed to CreateAxisY2. A null selectModel, before anything is selected, skips
                // this.
                if (selectModel != null && (selectModel.DeviceType == DeviceModelType.QUANOFEN3001.ToString() || selectModel.DeviceType == DeviceModelType.QUANOFEN3002.ToString()))
                {
                    if (selectName != "1/3OCT分析")
                    {
                        CreateAxisY2(chartSeries1);
                    }
                }
            }
            // Binding runs last, once the new series exist. fmShowField_EditValueChanged makes the
            // same call, so changing the fields or the chart type refreshes the chart the same
            // way.
            BindChartFiledBySelectFiled();
        }

        /// <summary>
        /// Replaces the checked-items text with a short label: 全部选中 when every item is checked,
        /// otherwise 显示设置. The list is filled only when the text contains a comma, so zero or one
        /// checked item leaves the count at 0 and gives 显示设置. Example: three items, all checked,
        /// split into 3 parts; that equals Items.Count, so the label is 全部选中.
        /// </summary>
        private void fmShowField_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            string str = fmShowField.Properties.GetCheckedItems().ToString();
            List<string> lisFiles = new List<string>();
            if (str.Contains(","))
            {
                string[] arr = str.Split(',');
                foreach (string item in arr)
                {
                    lisFiles.Add(item);
                }
            }
            if (lisFiles != null && lisFiles.Count > 0)
            {
                if (lisFiles.Count() == fmShowField.Properties.Items.Count)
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

        private void fmShowField_EditValueChanged(object sender, EventArgs e)
        {
            BindChartFiledBySelectFiled();
        }

        /// <summary>
        /// Starts the statistics read. Result holders, grid columns, chart series, the tree and the
        /// content box are all reset first so nothing from the previous read stays on screen.
        /// resultBuilder and listResultContent are reset only by this button.
        /// </summary>
        private void btnReadData_Click(object sender, EventArgs e)
        {
            //重新绑定数据
            listModel.Clear();
            listDicModel.Clear();
            resultBuilder.Clear();
            listResultContent.Clear();
            gridView1.Columns.Clear();
            chartControl1.Series.Clear();
            //清除之前返回的数据集合
            listResultByteBy3301.Clear();

            functionTreeList.Nodes.Clear();
            functionTreeList.DataSource = null;
            fmContent.Hide();
            fmContent.Text = "";
            ImportFlag = false;
            // OnExecuteBtn records which of the three buttons started the current read.
            OnExecuteBtn = btnReadData.Name;

            if (SeriaModel == "串口通信")
            {
                if (!SerialService.IsOpen())
                {
                    // A failed connect returns before anything is sent, with the form still
                    // enabled and no timer running.
                    bool con = SerialService.Connect();
                    if (!con)
                    {
                        MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The DeviceService buffers are emptied before sending, so bytes left from an
                // earlier or abandoned read are not joined to this reply.
                DeviceService.listByte.Clear();
                DeviceService.bigPackageSB.Clear();
                DeviceService.smallPackageSB.Clear();
                //串口发送数据
                if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // The 3301 request is an eight-byte frame written into the shared
                    // sendCommandBy3301 buffer; btnTimeCourse_Click sends the same frame.
                    sendCommandBy3301[0] = 0x41;
                    sendCommandBy3301[1] = 0x00;
                    sendCommandBy3301[2] = 0x00;
                    sendCommandBy3301[3] = 0x03;
                    sendCommandBy3301[4] = 0x20;
                    sendCommandBy3301[5] = 0x00;
                    sendCommandBy3301[6] = 0x40;
                    sendCommandBy3301[7] = 0x00;

                    SendSerialCommandByUSBCode("DataManage", sendCommandBy3301);
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    DeviceService.CommandType = "统计结果";
                    SendCommand(CommandCode.AWAF01536.ToString());
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    // The subscription is added on every click; it comes off when the read ends
                    // or times out, so each received block is handled once.
                    SerialService.RaiseReceivedDataEvent += new EventHandler<DataEventModel>(DeviceService.HandleReceivedData);

                    SendCommand(CommandCode.AWAF02048.ToString());
                }
            }
            else
            {
                // USB mode tracks the connection with its own flag rather than asking the device.
                // The flag is cleared when the page is hidden.
                if (!USBConnectStatus)
                {
                    USBConnectStatus = UsbCommunicationService.Connect();
                    if (!USBConnectStatus)
                    {
                        MessageBox.Show("USB通信连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Requests are 65-byte buffers; only the first nine bytes are set and the rest
                // stay zero.
                byte[] readBuffer = new byte[65];
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    readBuffer[0] = 0;
                    readBuffer[1] = 70;
                    readBuffer[2] = 0;
                    readBuffer[3] = 0;
                    readBuffer[4] = 6;
                    readBuffer[5] = 0;
                    readBuffer[6] = 0;
                    readBuffer[7] = 4;
                    readBuffer[8] = 0;
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    readBuffer[0] = 0;
                    readBuffer[1] = 70;
                    readBuffer[2] = 0;
                    readBuffer[3] = 0;
                    readBuffer[4] = 8;
                    readBuffer[5] = 0;
                    readBuffer[6] = 0;
                    readBuffer[7] = 4;
                    readBuffer[8] = 0;
                }
                // Bytes 2 to 5 are read as one Int32 by BitConverter, which follows the machine's
                // byte order. On a little-endian machine {0, 0, 6, 0} gives 6 × 65536 = 393216 for
                // 6256/3401, and {0, 0, 8, 0} gives 524288 for 2001/3001/3002.
                byte[] arryAddress = new byte[] { readBuffer[2], readBuffer[3], readBuffer[4], readBuffer[5] };
                UsbService.commandAddress = BitConverter.ToInt32(arryAddress, 0);
                // UsbService.sb is emptied before a request only by this button.
                UsbService.sb.Clear();
                SendCommandUSB(readBuffer);
            }

            // The form stays disabled while the device answers, and timer1_Tick re-enables it on
            // timeout.
            this.Enabled = false;
            panel9.Visible = true;
            lblStatus.Text = "统计数据";

            chartControl1.Titles.Clear();
            fmShowField.Properties.Items.Clear();
            fmChartType.Properties.Items.Clear();

            fmChartType.Properties.Items.Add("柱状图");
            fmChartType.Properties.Items.Add("折线图");
            // Bar is added first, so index 0 selects the bar chart. Setting the index after the
            // items were cleared changes it, which rebuilds the series through
            // fmChartType_SelectedIndexChanged.
            fmChartType.SelectedIndex = 0;
            FormUIHelper.ShowWaitForm("提示信息", "正在读取数据,请稍等!");
            // ExecutionTime is taken after the request is sent. timer1_Tick measures 30 s from it
            // but checks only every 5000 ms, so a timeout is noticed 30 to 35 s after sending.
            ExecutionTime = DateTime.Now;
            timer1.Interval = 5000;
            timer1.Start();
        }

        /// <summary>
        /// Starts the operation-record read. The 6256, 3401 and 3301 cannot supply these records,
        /// so they only get a warning. Unlike btnReadData_Click, this read keeps resultBuilder,
        /// listResultContent and listResultByteBy3301, and it has no 3301 path.
        /// </summary>
        private void btnOperation_Click(object sender, EventArgs e)
        {
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString() || DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                FormUIHelper.ShowMessage("操作已取消！取消原因：该设备不支持读取此项数据。", MessageType.Warning);
            }
            else
            {
                //重新绑定数据
                listModel.Clear();
                listDicModel.Clear();
                gridView1.Columns.Clear();
                chartControl1.Series.Clear();

                functionTreeList.Nodes.Clear();
                functionTreeList.DataSource = null;
                fmContent.Hide();
                fmContent.Text = "";
                ImportFlag = false;
                OnExecuteBtn = btnOperation.Name;

                if (SeriaModel == "串口通信")
                {
                    if (!SerialService.IsOpen())
                    {
                        bool con = SerialService.Connect();
                        if (!con)
                        {
                            MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    DeviceService.listByte.Clear();
                    DeviceService.bigPackageSB.Clear();
                    DeviceService.smallPackageSB.Clear();
                    // HandleReceivedDataByOperation is attached for this read only, and
                    // timer1_Tick removes it if no reply comes.
                    SerialService.RaiseReceivedDataEvent += new EventHandler<DataEventModel>(DeviceService.HandleReceivedDataByOperation);
                    SendCommand(CommandCode.AWAF01024.ToString());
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

                    byte[] readBuffer = new byte[65];
                    readBuffer[0] = 0;
                    readBuffer[1] = 70;
                    readBuffer[2] = 0;
                    readBuffer[3] = 0;
                    readBuffer[4] = 4;
                    readBuffer[5] = 0;
                    readBuffer[6] = 0;
                    readBuffer[7] = 4;
                    readBuffer[8] = 0;
                    // Here bytes 2 to 5 are {0, 0, 4, 0}, which BitConverter reads as 262144 on a
                    // little-endian machine.
                    byte[] arryAddress = new byte[] { readBuffer[2], readBuffer[3], readBuffer[4], readBuffer[5] };
                    UsbService.commandAddress = BitConverter.ToInt32(arryAddress, 0);
                    SendCommandUSB(readBuffer);
                }

                this.Enabled = false;
                // panel9 is hidden for operation records, while the other two reads show it.
                panel9.Visible = false;
                lblStatus.Text = "操作记录";

                chartControl1.Titles.Clear();
                fmShowField.Properties.Items.Clear();
                fmChartType.Properties.Items.Clear();

                fmChartType.Properties.Items.Add("柱状图");
                fmChartType.Properties.Items.Add("折线图");
                fmChartType.SelectedIndex = 0;
                FormUIHelper.ShowWaitForm("提示信息", "正在读取数据,请稍等!");
                ExecutionTime = DateTime.Now;
                timer1.Interval = 5000;
                timer1.Start();
            }
        }

        /// <summary>
        /// Starts the time-course read. Only the 6256 and 3401 are refused, and the 3301 gets the
        /// same frame as in btnReadData_Click.
        /// </summary>
        private void btnTimeCourse_Click(object sender, EventArgs e)
        {
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                FormUIHelper.ShowMessage("操作已取消！取消原因：该设备不支持读取此项数据。", MessageType.Warning);
            }
            else
            {
                //重新绑定数据
                listModel.Clear();
                listDicModel.Clear();
                gridView1.Columns.Clear();
                chartControl1.Series.Clear();
                //清除之前返回的数据集合
                listResultByteBy3301.Clear();

                functionTreeList.Nodes.Clear();
                functionTreeList.DataSource = null;
                fmContent.Hide();
                fmContent.Text = "";
                ImportFlag = false;
                OnExecuteBtn = btnTimeCourse.Name;
                // These lists are replaced with new instances rather than cleared, so any
                // reference to the old lists still holds the previous read's contents.
                listTimeCourseField = new List<string>();
                listDic = new List<Dictionary<string, string>>();
                selectDicModel = new Dictionary<string, List<Dictionary<string, string>>>();
                listDicModel = new List<Dictionary<string, List<Dictionary<string, string>>>>();

                if (SeriaModel == "串口通信")
                {
                    if (!SerialService.IsOpen())
                    {
                        bool con = SerialService.Connect();
                        if (!con)
                        {
                            MessageBox.Show("串口连接失败", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    DeviceService.listByte.Clear();
                    DeviceService.bigPackageSB.Clear();
                    DeviceService.smallPackageSB.Clear();
                    //串口发送数据
                    if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                    {
                        sendCommandBy3301[0] = 0x41;
                        sendCommandBy3301[1] = 0x00;
                        sendCommandBy3301[2] = 0x00;
                        sendCommandBy3301[3] = 0x03;
                        sendCommandBy3301[4] = 0x20;
                        sendCommandBy3301[5] = 0x00;
                        sendCommandBy3301[6] = 0x40;
                        sendCommandBy3301[7] = 0x00;

                        SendSerialCommandByUSBCode("DataManage", sendCommandBy3301);
                    }
                    else
                    {
                        // All other serial models attach HandleReceivedDataByTimeCourse for this
                        // read, and timer1_Tick removes it on timeout.
                        SerialService.RaiseReceivedDataEvent += new EventHandler<DataEventModel>(DeviceService.HandleReceivedDataByTimeCourse);
                        SendCommand(CommandCode.AWAF04096.ToString());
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

                    byte[] readBuffer = new byte[65];
                    readBuffer[0] = 0;
                    readBuffer[1] = 70;
                    readBuffer[2] = 0;
                    readBuffer[3] = 0;
                    readBuffer[4] = 0x10;
                    readBuffer[5] = 0;
                    readBuffer[6] = 0;
                    readBuffer[7] = 4;
                    readBuffer[8] = 0;
                    // Byte 4 is 0x10 here, so the Int32 from bytes 2 to 5 is 16 × 65536 = 1048576
                    // on a little-endian machine.
                    byte[] arryAddress = new byte[] { readBuffer[2], readBuffer[3], readBuffer[4], readBuffer[5] };
                    UsbService.commandAddress = BitConverter.ToInt32(arryAddress, 0);
                    SendCommandUSB(readBuffer);
                }

                this.Enabled = false;
                panel9.Visible = true;
                lblStatus.Text = "时间历程";

                chartControl1.Titles.Clear();
                fmShowField.Properties.Items.Clear();
                fmChartType.Properties.Items.Clear();

                // A time course offers only the line chart, so index 0 is the line chart.
                fmChartType.Properties.Items.Add("折线图");
                fmChartType.SelectedIndex = 0;
                FormUIHelper.ShowWaitForm("提示信息", "正在读取数据,请稍等!");
                ExecutionTime = DateTime.Now;
                timer1.Interval = 5000;
                timer1.Start();
            }
        }
    }

}
