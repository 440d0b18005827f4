/*
 * Lets the user pick an instrument model and how to connect to it, and keeps that choice both in
 * the application settings and in the main window. At load, OnLoadData fills the lists and
 * restores the saved model, connection, port and baud rate. Only after that does it attach the
 * change handlers, so restoring does not save again or touch the main window. Later, a model
 * chosen from the list or by clicking a picture highlights that picture, shows the matching
 * description, rebuilds the connection list and calls ShowMainBtn to switch the main window's
 * panels. A changed model or connection also closes any hosted child form named FormDataManage.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormDeviceManage : Form
    {
        /// <summary>
        /// Descriptions shown in fmInfo. Each model branch in OnLoadData, in
        /// fmDeviceModel_SelectedIndexChanged and in the picture clicks picks one of these by
        /// model.
        /// </summary>
        private const string Info2001 = "        QUANOFEN2001型环境噪声监测仪系列分为1型（级）和2型（级），均采用数字信号处理技术，模块化设计，具有可靠性高、稳定性、动态范围宽、无需量程转换等优点、耗电省、体积小等优点。可广泛应用于各种噪声监测、监控的场合。分析功能强大，集常规声级计、积分声级计、统计分析仪、个人声暴露计、实时频谱分析仪、时间历程记录仪等为一体，可同时启动测量，一机多用。";
        private const string Info3001 = "        QUANOFEN3001物联网型工作测振仪是一种具有物联网技术的振动分析仪器。可以对振动加速度、速度、位移的峰值、峰峰值、有效值同时进行测量。测量结果可以保存在仪器内部，也可以实时通过蓝牙、WIFI、4G网络、RS485接口上传到计算机、前端服务器、云服务器上。既可以用于振动现场测量，也可以用于振动长期在线监测。用户还可以选配振动1/3 OCT频谱分析功能，用于振动特征分析。";
        private const string Info3002 = "        QUANOFEN3002工作测振仪是一款手持式振动分析仪器。可以对振动加速度、速度、位移的峰值、峰峰值、有效值，振动频率同时进行测量。测量结果可以保存在仪器内部，也可以实时通过蓝牙、RS485/RS232接口上传到计算机、前端服务器或云服务器上。既可以用于振动现场测量，也可以用于振动长期在线监测。用户还可以选配振动1/3 OCT频谱分析功能，用于振动特征分析。通过对关键设备的振动实时监测，可以及时发现设备故障隐患，准确掌握机组运行状态，延长关键设备的使用寿命，提高生产效率和生产质量。";
        private const string Info6256 = "        QUANOFEN6256型多功能振动分析仪是一种采用数字信号处理技术的手持式振动分析仪，它既能测量环振振动、全身振动、手传振动，又可以测量设备振动;信号的加速度、速度、位移，又可以对振动信号进行1/3OCT频谱分析FFT分析。是AWA6256AWA6256B+，AWA6291的更新换代产品。一台仪器就可以替代工作测振动、人体对振动的响应测量仪器、实时1/3OCT分析仪 FFT分析仪、记录仪。";
        private const string Info3401 = "        QUANOFEN3401型四通道振动分析仪是一种采用数字信号处理技术的手持式四通道振动分析仪，它既能测量环振振动、全身振动、手传振动，又可以测量设备振动;既能测量振动信号的加速度，速度，位移，又可以对振动信号进行1/3OCT频谱分析FFT分析。";
        private const string Info3301 = "";
        private const string Info2026 = "        QUANOFEN3401型四通道振动分析仪是一种采用数字信号处理技术的手持式四通道振动分析仪，它既能测量环振振动、全身振动、手传振动，又可以测量设备振动;既能测量振动信号的加速度，速度，位移，又可以对振动信号进行1/3OCT频谱分析FFT分析。";

        /// <summary>
        /// Main window that hosts this form. ShowMainBtn and both closing loops read its panels and
        /// its panelChild, so it must be set before any of those run.
        /// </summary>
        FormMain form = null;
        public FormDeviceManage(FormMain formMain)
        {
            // Assigned before InitializeComponent, so the reference is already in place when the
            // designer wires Load and the picture clicks.
            form = formMain;
            InitializeComponent();
        }
        /// <summary>
        /// 程序数据的初始化加载
        /// </summary>
        void OnLoadData()
        {

            // These three group boxes hold the pictures for QUANOFEN2026, QUANOFEN3401 and
            // QUANOFEN3301. Hiding them leaves the four pictures that match the four list entries
            // added below.
            groupBox9.Visible = false;
            groupBox7.Visible = false;
            groupBox8.Visible = false;

            //设置可选的设备型号
            fmDeviceModel.Properties.Items.Add("QUANOFEN2001");
            // The order of these entries sets the indices that the branches below assign:
            // QUANOFEN2001 is 0, QUANOFEN3001 is 1, QUANOFEN3002 is 2 and QUANOFEN6256 is 3.
            fmDeviceModel.Properties.Items.Add("QUANOFEN3001");
            fmDeviceModel.Properties.Items.Add("QUANOFEN3002");
            fmDeviceModel.Properties.Items.Add("QUANOFEN6256");

            //获取当前设备的串口号
            List<string> list = SerialPort.GetPortNames().ToList();
            // Ports are read once, when the form loads, so a port attached later shows up only
            // after the form loads again. The same list is used below to check a saved port before
            // it is restored.
            fmSerialPort.Properties.Items.AddRange(list);
            //判断是否有连接方式
            if (!string.IsNullOrEmpty(Properties.Settings.Default.SeriaModel))
            {
                // The saved connection text goes straight into the box while its item list is
                // still empty. That list is built further down from the saved model. If nothing
                // was saved, the serial labels and boxes keep their default visibility.
                string SeriaModel = Properties.Settings.Default.SeriaModel;
                fmSeriaModel.Text = SeriaModel;
                // Only the exact serial entry text shows the port and baud rate fields. Any other
                // saved text, such as the USB entry, hides both labels and both boxes.
                if (SeriaModel == "串口通信")
                {
                    labelControl5.Visible = true;
                    labelControl6.Visible = true;
                    fmSerialPort.Visible = true;
                    fmBaudRate.Visible = true;
                }
                else
                {
                    labelControl5.Visible = false;
                    labelControl6.Visible = false;
                    fmSerialPort.Visible = false;
                    fmBaudRate.Visible = false;
                }
            }
            //获取串口号选择框
            if (!string.IsNullOrEmpty(Properties.Settings.Default.SerialPort))
            {
                // A saved port that is not among the ports found now is skipped, and the box stays
                // without a selection.
                if (list.Contains(Properties.Settings.Default.SerialPort))
                {
                    fmSerialPort.Text = Properties.Settings.Default.SerialPort;
                }
            }
            //读取波特率选择框
            if (!string.IsNullOrEmpty(Properties.Settings.Default.BaudRate))
            {
                // The baud rate is restored as saved, with no check against the designer items
                // 115200, 19200 and 9600.
                fmBaudRate.Text = Properties.Settings.Default.BaudRate;
            }
            //获取仪器的默认设置
            if (!string.IsNullOrEmpty(Properties.Settings.Default.SelectModel))
            {
                fmDeviceModel.Text = Properties.Settings.Default.SelectModel;
                // The connection list depends on the model. QUANOFEN3301 and QUANOFEN2026 offer
                // only serial, and every other model offers serial and USB. The list is rebuilt
                // after the saved connection text was applied above.
                this.fmSeriaModel.Properties.Items.Clear();
                if (this.fmDeviceModel.Text == DeviceModelType.QUANOFEN3301.ToString() || this.fmDeviceModel.Text == DeviceModelType.QUANOFEN2026.ToString())
                {
                    this.fmSeriaModel.Properties.Items.Add("串口通信");
                }
                else
                {
                    this.fmSeriaModel.Properties.Items.Add("串口通信");
                    this.fmSeriaModel.Properties.Items.Add("USB通信");
                }
                // Each branch highlights one picture with UltraFlat, removes the border from all
                // the others, shows the matching description and selects the matching list index.
                // For example, a saved model of QUANOFEN6256 gets the serial and USB entries, a
                // bordered pic6256, Info6256 in fmInfo and SelectedIndex 3. Saved text that
                // matches no branch leaves the pictures and fmInfo as the designer set them.
                if (fmDeviceModel.Text == DeviceModelType.QUANOFEN2001.ToString())
                {
                    pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    fmInfo.Text = Info2001;
                    // The index follows the order in which the entries were added at the top of
                    // this method.
                    fmDeviceModel.SelectedIndex = 0;
                }
                else if (fmDeviceModel.Text == DeviceModelType.QUANOFEN3001.ToString())
                {
                    pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

                    fmInfo.Text = Info3001;
                    fmDeviceModel.SelectedIndex = 1;
                }
                else if (fmDeviceModel.Text == DeviceModelType.QUANOFEN3002.ToString())
                {
                    pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    fmInfo.Text = Info3002;
                    fmDeviceModel.SelectedIndex = 2;
                }
                else if (fmDeviceModel.Text == DeviceModelType.QUANOFEN6256.ToString())
                {
                    pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    fmInfo.Text = Info6256;
                    fmDeviceModel.SelectedIndex = 3;
                }
                else if (fmDeviceModel.Text == DeviceModelType.QUANOFEN3301.ToString())
                {//添加选中效果
                    pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    fmInfo.Text = Info3301;
                    fmDeviceModel.SelectedIndex = 4;
                }
                else if (fmDeviceModel.Text == DeviceModelType.QUANOFEN3401.ToString())
                {
                    pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    fmInfo.Text = Info3401;
                    fmDeviceModel.SelectedIndex = 5;
                }
                else if (fmDeviceModel.Text == DeviceModelType.QUANOFEN2026.ToString())
                {
                    pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    this.pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    fmInfo.Text = Info2026;
                    fmDeviceModel.SelectedIndex = 6;
                }
            }
            // The handlers are attached only after all the restoring above. Because of this,
            // setting Text and SelectedIndex during load does not write the settings back, call
            // ShowMainBtn or close child forms. Moving these lines earlier would make loading act
            // like a user change.
            fmBaudRate.SelectedIndexChanged += new EventHandler(this.fmBaudRate_SelectedIndexChanged);
            fmSerialPort.SelectedIndexChanged += new EventHandler(this.fmSerialPort_SelectedIndexChanged);
            fmDeviceModel.SelectedIndexChanged += new EventHandler(this.fmDeviceModel_SelectedIndexChanged);
            fmSeriaModel.SelectedIndexChanged += new EventHandler(this.fmSeriaModel_SelectedIndexChanged);
        }
        /// <summary>
        /// 展示主界面上的按钮
        /// </summary>
        /// <param name="deviceModel"></param>
        private void ShowMainBtn(string deviceModel)
        {
            // Clears the connection choice on every model change, so the user picks again from the
            // list rebuilt for the new model. After load, if a selection existed, this raises
            // fmSeriaModel_SelectedIndexChanged. That handler then saves the cleared choice and
            // updates the serial fields.
            fmSeriaModel.SelectedIndex = -1;
            // Each model branch sets all seven main window panels, so panels turned off for one
            // model come back when another model is chosen. Text that matches no branch leaves
            // every panel as it was.
            if (deviceModel == DeviceModelType.QUANOFEN2001.ToString() ||
                deviceModel == DeviceModelType.QUANOFEN3001.ToString() ||
                deviceModel == DeviceModelType.QUANOFEN3002.ToString())
            {
                // QUANOFEN2001, QUANOFEN3001 and QUANOFEN3002 get every panel except file check.
                form.panelDataManage.Visible = true;
                form.panelMonitor.Visible = true;
                form.panelCalibrationManage.Visible = true;
                form.panelPointManage.Visible = true;
                form.panelSyncDisplay.Visible = true;
                form.panelFileCheck.Visible = false;
                form.panelDeviceInfo.Visible = true;
            }
            else if (deviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                // QUANOFEN6256 shows file check in place of point management and sync display.
                form.panelDataManage.Visible = true;
                form.panelMonitor.Visible = true;
                form.panelCalibrationManage.Visible = true;
                form.panelPointManage.Visible = false;
                form.panelSyncDisplay.Visible = false;
                form.panelFileCheck.Visible = true;
                form.panelDeviceInfo.Visible = true;
            }
            else if (deviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // QUANOFEN3401 keeps only the data, monitor, calibration and device info panels.
                form.panelDataManage.Visible = true;
                form.panelMonitor.Visible = true;
                form.panelCalibrationManage.Visible = true;
                form.panelPointManage.Visible = false;
                form.panelSyncDisplay.Visible = false;
                form.panelFileCheck.Visible = false;
                form.panelDeviceInfo.Visible = true;
            }
            else if (deviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                // QUANOFEN3301 has the QUANOFEN3401 set plus point management.
                form.panelDataManage.Visible = true;
                form.panelMonitor.Visible = true;
                form.panelCalibrationManage.Visible = true;
                form.panelPointManage.Visible = true;
                form.panelSyncDisplay.Visible = false;
                form.panelFileCheck.Visible = false;
                form.panelDeviceInfo.Visible = true;
            }
            else if (deviceModel == DeviceModelType.QUANOFEN2026.ToString())
            {
                // For QUANOFEN2026 only the device info panel stays visible.
                form.panelDataManage.Visible = false;
                form.panelMonitor.Visible = false;
                form.panelCalibrationManage.Visible = false;
                form.panelPointManage.Visible = false;
                form.panelSyncDisplay.Visible = false;
                form.panelFileCheck.Visible = false;
                form.panelDeviceInfo.Visible = true;
            }
        }

        /// <summary>
        /// OnLoadData runs on Load rather than in the constructor, so every designer control
        /// already exists.
        /// </summary>
        private void FormDeviceManage_Load(object sender, EventArgs e)
        {
            OnLoadData();
        }
        /// <summary>
        /// 串口选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmSerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved at once on every change. OnLoadData reads it back only when it names a port
            // that exists at that time.
            Properties.Settings.Default.SerialPort = this.fmSerialPort.Text;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// 波特率选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The baud rate is stored as the displayed text, for example "9600", and OnLoadData
            // restores it as text.
            Properties.Settings.Default.BaudRate = this.fmBaudRate.Text;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// 更改设备类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmDeviceModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This saved text is what OnLoadData matches against the DeviceModelType names on the
            // next load.
            Properties.Settings.Default.SelectModel = this.fmDeviceModel.Text;
            Properties.Settings.Default.Save();

            // ShowMainBtn clears the connection selection before the branches below rebuild the
            // connection list, so the list for the new model starts with nothing chosen.
            ShowMainBtn(this.fmDeviceModel.Text);
            //判断当前设备类型，显示对应仪器信息
            if (this.fmDeviceModel.Text == DeviceModelType.QUANOFEN2001.ToString())
            {
                // The branches differ only in description and list. QUANOFEN3301 and QUANOFEN2026
                // get only the serial entry, and every other model gets serial and USB. Text that
                // matches no branch leaves both the description and the list unchanged.
                fmInfo.Text = Info2001;
                this.fmSeriaModel.Properties.Items.Clear();
                this.fmSeriaModel.Properties.Items.Add("串口通信");
                this.fmSeriaModel.Properties.Items.Add("USB通信");
            }
            else if (this.fmDeviceModel.Text == DeviceModelType.QUANOFEN3001.ToString())
            {
                fmInfo.Text = Info3001;
                this.fmSeriaModel.Properties.Items.Clear();
                this.fmSeriaModel.Properties.Items.Add("串口通信");
                this.fmSeriaModel.Properties.Items.Add("USB通信");
            }
            else if (this.fmDeviceModel.Text == DeviceModelType.QUANOFEN3002.ToString())
            {
                fmInfo.Text = Info3002;
                this.fmSeriaModel.Properties.Items.Clear();
                this.fmSeriaModel.Properties.Items.Add("串口通信");
                this.fmSeriaModel.Properties.Items.Add("USB通信");
            }
            else if (this.fmDeviceModel.Text == DeviceModelType.QUANOFEN6256.ToString())
            {
                fmInfo.Text = Info6256;
                this.fmSeriaModel.Properties.Items.Clear(); ;
                this.fmSeriaModel.Properties.Items.Add("串口通信");
                this.fmSeriaModel.Properties.Items.Add("USB通信");
            }
            else if (this.fmDeviceModel.Text == DeviceModelType.QUANOFEN3401.ToString())
            {
                fmInfo.Text = Info3401;
                this.fmSeriaModel.Properties.Items.Clear(); ;
                this.fmSeriaModel.Properties.Items.Add("串口通信");
                this.fmSeriaModel.Properties.Items.Add("USB通信");
            }
            else if (this.fmDeviceModel.Text == DeviceModelType.QUANOFEN3301.ToString())
            {
                fmInfo.Text = Info3301;
                this.fmSeriaModel.Properties.Items.Clear(); ;
                this.fmSeriaModel.Properties.Items.Add("串口通信");
            }
            else if (this.fmDeviceModel.Text == DeviceModelType.QUANOFEN2026.ToString())
            {
                fmInfo.Text = Info2026;
                this.fmSeriaModel.Properties.Items.Clear(); ;
                this.fmSeriaModel.Properties.Items.Add("串口通信");
            }
            // Hosted child forms are matched by Name rather than by type. Only a form named
            // FormDataManage is closed, and all other child forms stay open.
            foreach (Control item in form.panelChild.Controls)
            {
                if (item is Form)
                {
                    Form childFrom = (Form)item;
                    if (childFrom.Name == "FormDataManage")
                    {
                        childFrom.Close();
                    }
                }
            }
        }
        /// <summary>
        /// 通信方式选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmSeriaModel_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The connection text is saved on every change, including the change raised when
            // ShowMainBtn clears the selection.
            Properties.Settings.Default.SeriaModel = this.fmSeriaModel.Text;
            Properties.Settings.Default.Save();
            // Anything other than the exact serial entry hides the port and baud rate fields,
            // including the USB entry or no selection at all.
            if (this.fmSeriaModel.Text == "串口通信")
            {

                labelControl5.Visible = true;
                labelControl6.Visible = true;
                fmBaudRate.Visible = true;
                fmSerialPort.Visible = true;
            }
            else
            {
                labelControl5.Visible = false;
                labelControl6.Visible = false;
                fmSerialPort.Visible = false;
                fmBaudRate.Visible = false;
            }
            // This is the same loop as in fmDeviceModel_SelectedIndexChanged, so switching the
            // connection also closes a hosted FormDataManage.
            foreach (Control item in form.panelChild.Controls)
            {
                if (item is Form)
                {
                    Form childFrom = (Form)item;
                    if (childFrom.Name == "FormDataManage")
                    {
                        childFrom.Close();
                    }
                }
            }
        }



        /// <summary>
        /// Click on the QUANOFEN2001 picture. It highlights that picture, shows its description,
        /// selects index 0 and sets up the main window for this model.
        /// </summary>
        private void pic2001_Click(object sender, EventArgs e)
        {
            pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fmInfo.Text = Info2001;
            // When the index differs from the current one, fmDeviceModel_SelectedIndexChanged runs
            // here. It saves the model, rebuilds the list, calls ShowMainBtn and closes
            // FormDataManage. The lines below then repeat the list and the ShowMainBtn call. As a
            // result, clicking the picture that is already selected still resets the connection
            // list and the main window panels.
            fmDeviceModel.SelectedIndex = 0;
            this.fmSeriaModel.Properties.Items.Clear();
            this.fmSeriaModel.Properties.Items.Add("串口通信");
            this.fmSeriaModel.Properties.Items.Add("USB通信");
            // ShowMainBtn gets the model name directly rather than fmDeviceModel.Text, so the
            // panels follow the clicked picture even when the list selection did not change.
            ShowMainBtn(DeviceModelType.QUANOFEN2001.ToString());
        }

        private void pic3001_Click(object sender, EventArgs e)
        {
            pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fmInfo.Text = Info3001;
            // This works the same way as the QUANOFEN2001 click. The handler only saves when the
            // index actually changes.
            fmDeviceModel.SelectedIndex = 1;
            this.fmSeriaModel.Properties.Items.Clear();
            this.fmSeriaModel.Properties.Items.Add("串口通信");
            this.fmSeriaModel.Properties.Items.Add("USB通信");
            // For QUANOFEN3001, ShowMainBtn shows every panel except file check, the same as for
            // QUANOFEN2001.
            ShowMainBtn(DeviceModelType.QUANOFEN3001.ToString());
        }

        private void pic3002_Click(object sender, EventArgs e)
        {
            pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fmInfo.Text = Info3002;
            // This works the same way as the QUANOFEN2001 click. The handler only saves when the
            // index actually changes.
            fmDeviceModel.SelectedIndex = 2;
            this.fmSeriaModel.Properties.Items.Clear();
            this.fmSeriaModel.Properties.Items.Add("串口通信");
            this.fmSeriaModel.Properties.Items.Add("USB通信");
            ShowMainBtn(DeviceModelType.QUANOFEN3002.ToString());
        }

        private void pic6256_Click(object sender, EventArgs e)
        {
            pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fmInfo.Text = Info6256;
            // This works the same way as the QUANOFEN2001 click. The handler only saves when the
            // index actually changes.
            fmDeviceModel.SelectedIndex = 3;
            this.fmSeriaModel.Properties.Items.Clear();
            this.fmSeriaModel.Properties.Items.Add("串口通信");
            this.fmSeriaModel.Properties.Items.Add("USB通信");
            // For QUANOFEN6256, ShowMainBtn hides point management and sync display and shows file
            // check.
            ShowMainBtn(DeviceModelType.QUANOFEN6256.ToString());
        }

        private void pic3301_Click(object sender, EventArgs e)
        {
            // OnLoadData hides the box holding this picture, so this handler runs only if that box
            // is made visible again.
            pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fmInfo.Text = Info3301;
            fmDeviceModel.SelectedIndex = 4;
            this.fmSeriaModel.Properties.Items.Clear();
            this.fmSeriaModel.Properties.Items.Add("串口通信");
            // With a single serial entry left in the list, the port and baud rate fields apply
            // whenever a connection is chosen for this model.
            ShowMainBtn(DeviceModelType.QUANOFEN3301.ToString());
        }

        private void pic3401_Click(object sender, EventArgs e)
        {
            // Like the QUANOFEN3301 picture, this one sits in a box hidden at load. Unlike
            // QUANOFEN3301, this model offers both the serial and the USB entries.
            pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fmInfo.Text = Info3401;
            fmDeviceModel.SelectedIndex = 5;
            this.fmSeriaModel.Properties.Items.Clear();
            this.fmSeriaModel.Properties.Items.Add("串口通信");
            this.fmSeriaModel.Properties.Items.Add("USB通信");
            // For QUANOFEN3401, ShowMainBtn keeps only the data, monitor, calibration and device
            // info panels.
            ShowMainBtn(DeviceModelType.QUANOFEN3401.ToString());
        }

        private void pic2026_Click(object sender, EventArgs e)
        {
            // This picture's box is also hidden by OnLoadData, so this handler needs that box to
            // be shown again before it can run.
            pic2026.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            pic2001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3002.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic6256.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3401.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pic3301.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            fmInfo.Text = Info3401;
            fmDeviceModel.SelectedIndex = 6;
            // Only serial is offered for this model, as for QUANOFEN3301.
            this.fmSeriaModel.Properties.Items.Clear();
            this.fmSeriaModel.Properties.Items.Add("串口通信");
            // For QUANOFEN2026, ShowMainBtn leaves only the device info panel visible in the main
            // window.
            ShowMainBtn(DeviceModelType.QUANOFEN2026.ToString());
        }
    }
}
