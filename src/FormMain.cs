/*
 * Hosts the app's main window: a left column of menu buttons and a fill panel, panelChild, in
 * which one page form at a time is embedded. At startup the constructor picks which menu entries
 * are visible from the device model saved in Settings. Every click handler first calls
 * FormUIHelper.CloseWaitForm, clears the previous page with ClosePreForm and embeds a new one with
 * OpenForm; all but the device-manage and file-check handlers first require CheckContentSerialData
 * to pass. The data-manage page is the exception to clearing: ClosePreForm(true) only hides it,
 * and its handler reuses the hidden instance unless the saved model has changed, which it tracks
 * in SelectModel.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using BriraZo.Helper;
using BriraZo.Properties;
using System.Reflection;

namespace BriraZo
{
    public partial class FormMain : XtraForm
    {
        /// <summary>
        /// Device model that was saved in Settings when the data-manage page was last opened; null
        /// until then. btnDataManage_Click compares it with Settings to decide whether the kept
        /// page can be reused.
        /// </summary>
        public string SelectModel;
        /// <summary>
        /// Page instance kept across menu switches. Other handlers call ClosePreForm(true), which
        /// hides this form rather than closing it.
        /// </summary>
        public FormDataManage formDataManage; //数据管理页面

        public FormMain()
        {
            InitializeComponent();
            formDataManage = new FormDataManage(this);
            this.Text = "衡远智能上位机管理系统   V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Runs after InitializeComponent because the menu panels exist only from then on. It
            // is called only here, so the menu reflects the model saved at startup.
            ShowPanelBtn();
        }

        /// <summary>
        /// 默认打开界面
        /// </summary>
        void ShowPanelBtn()
        {
            // Each branch sets seven panels; panelDeviceManage is never touched and stays visible.
            // A model matching no branch, such as an empty setting, leaves every entry visible as
            // the designer created it.
            if (Settings.Default.SelectModel == DeviceModelType.QUANOFEN2001.ToString() ||
                            Settings.Default.SelectModel == DeviceModelType.QUANOFEN3001.ToString() ||
                            Settings.Default.SelectModel == DeviceModelType.QUANOFEN3002.ToString())
            {
                panelDataManage.Visible = true;
                panelMonitor.Visible = true;
                panelCalibrationManage.Visible = true;
                panelPointManage.Visible = true;
                panelSyncDisplay.Visible = true;
                panelFileCheck.Visible = false;
                panelDeviceInfo.Visible = true;

            }
            else if (Settings.Default.SelectModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                panelDataManage.Visible = true;
                panelMonitor.Visible = true;
                panelCalibrationManage.Visible = true;
                // These two entries are hidden for this model, and btnSyncDisplay_Click and
                // btnPointManage_Click also turn it away with a warning.
                panelPointManage.Visible = false;
                panelSyncDisplay.Visible = false;
                panelFileCheck.Visible = true;
                panelDeviceInfo.Visible = true;
            }
            else if (Settings.Default.SelectModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                panelDataManage.Visible = true;
                panelMonitor.Visible = true;
                panelCalibrationManage.Visible = true;
                panelPointManage.Visible = false;
                panelSyncDisplay.Visible = false;
                panelFileCheck.Visible = false;
                panelDeviceInfo.Visible = true;
            }
            else if (Settings.Default.SelectModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                panelDataManage.Visible = true;
                panelMonitor.Visible = true;
                panelCalibrationManage.Visible = true;
                panelPointManage.Visible = true;
                panelSyncDisplay.Visible = false;
                panelFileCheck.Visible = false;
                panelDeviceInfo.Visible = true;
            }
            else if (Settings.Default.SelectModel == DeviceModelType.QUANOFEN2026.ToString())
            {
                // For this model only the device-info and device-manage entries remain.
                panelDataManage.Visible = false;
                panelMonitor.Visible = false;
                panelCalibrationManage.Visible = false;
                panelPointManage.Visible = false;
                panelSyncDisplay.Visible = false;
                panelFileCheck.Visible = false;
                panelDeviceInfo.Visible = true;
            }
        }
        /// <summary>
        /// 关闭前面打开的页面
        /// </summary>
        /// <param name="closeFlag"></param>
        private void ClosePreForm(bool closeFlag)
        {
            // Loops over a copy, because closing an embedded form takes it out of
            // panelChild.Controls while the loop runs.
            foreach (Control ctrl in new System.Collections.ArrayList(panelChild.Controls))
            {
                if (ctrl is Form)
                {
                    Form frm = (Form)ctrl;
                    // With closeFlag true the data-manage page is hidden and re-enabled, so its
                    // state survives. With false it is closed like every other form, which lets
                    // btnDataManage_Click replace it. The match relies on the form's Name
                    // property.
                    if (frm.Name == "FormDataManage" && closeFlag)
                    {
                        frm.Hide();
                        frm.Enabled = true;
                    }
                    else
                    {
                        frm.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 在childPanel中显示form窗口
        /// </summary>
        /// <param name="objFrm"></param>
        public void OpenForm(Form objFrm)//窗体打开
        {
            // Must come before Parent is set, because a top-level form cannot be added to another
            // control. The form is then borderless and docked to fill panelChild.
            objFrm.TopLevel = false;
            objFrm.FormBorderStyle = FormBorderStyle.None;
            objFrm.Parent = this.panelChild;
            objFrm.Dock = DockStyle.Fill;
            objFrm.Show();
        }

        /// <summary>
        /// 检查串口设置信息
        /// </summary>
        /// <returns></returns>
        bool CheckContentSerialData()
        {
            // Passes when a model and a communication mode are saved. In the serial-port mode, a
            // port and a baud rate are also required; any other non-empty mode passes without
            // them. Example: model set, serial mode, empty port gives false.
            bool Flag = false;

            if (!string.IsNullOrEmpty(Settings.Default.SelectModel))
            {
                if (!string.IsNullOrEmpty(Settings.Default.SeriaModel))
                {
                    if (Settings.Default.SeriaModel == "串口通信")
                    {
                        if (!string.IsNullOrEmpty(Settings.Default.SerialPort) && !string.IsNullOrEmpty(Settings.Default.BaudRate)
                            && !string.IsNullOrEmpty(Settings.Default.SelectModel))
                        {
                            Flag = true;
                        }
                    }
                    else
                    {
                        Flag = true;
                    }

                }
            }
            return Flag;
        }


        /// <summary>
        /// 数据报表设置页面
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDataManage_Click(object sender, EventArgs e)
        {
            FormUIHelper.CloseWaitForm();//打开页面之前先关闭关闭正在等待的窗体
            if (CheckContentSerialData() == false)
            {
                FormUIHelper.ShowMessage("请先在仪器管理界面设置设备型号,通信方式,串口号或波特率后再打开页面!", MessageType.Error);
            }
            else
            {
                bool fileFlag = false;
                // Looks for a data-manage page still held, hidden, in panelChild.
                foreach (Control ctrl in panelChild.Controls)
                {
                    if (ctrl is Form)
                    {
                        Form frm = (Form)ctrl;
                        if (frm.Name == "FormDataManage")
                        {
                            fileFlag = true;
                        }
                    }
                }
                // A new page is built on the first click (SelectModel null and no page present) or
                // after the saved model changes. Otherwise the hidden page is shown again with its
                // state intact.
                if (SelectModel != Settings.Default.SelectModel || fileFlag == false)
                {
                    // Closes every embedded form, including any older data-manage page, before the
                    // new instance replaces it.
                    ClosePreForm(false);
                    formDataManage = new FormDataManage(this);
                    OpenForm(formDataManage);
                }
                else
                {
                    ClosePreForm(true);
                    OpenForm(formDataManage);
                }
                // Recorded after the page opens, so that the next click can detect a model change.
                SelectModel = Settings.Default.SelectModel;
            }
        }

        /// <summary>
        /// 监控设置页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            FormUIHelper.CloseWaitForm();//打开页面之前先关闭关闭正在等待的窗体
            if (CheckContentSerialData() == false)
            {
                FormUIHelper.ShowMessage("请先在仪器管理界面设置设备型号,通信方式,串口号或波特率后再打开页面!", MessageType.Error);
            }
            else
            {
                ClosePreForm(true);
                // A new monitor page is built on each click; any earlier one was closed just
                // above.
                OpenForm(new FormMonitor());
            }
        }

        /// <summary>
        /// 校准系统页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibrationManage_Click(object sender, EventArgs e)
        {
            FormUIHelper.CloseWaitForm();//打开页面之前先关闭关闭正在等待的窗体
            if (CheckContentSerialData() == false)
            {
                FormUIHelper.ShowMessage("请先在仪器管理界面设置设备型号,通信方式,串口号或波特率后再打开页面!", MessageType.Error);
            }
            else
            {
                ClosePreForm(true);
                OpenForm(new FormCalibrationManage());
            }
        }

        /// <summary>
        /// 设备信息面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeviceInfo_Click(object sender, EventArgs e)
        {
            FormUIHelper.CloseWaitForm();//打开页面之前先关闭关闭正在等待的窗体
            if (CheckContentSerialData() == false)
            {
                FormUIHelper.ShowMessage("请先在仪器管理界面设置设备型号,通信方式,串口号或波特率后再打开页面!", MessageType.Error);
            }
            else
            {
                ClosePreForm(true);
                // This model gets its own device setup page in place of FormDeviceInfo.
                if (Settings.Default.SelectModel == DeviceModelType.QUANOFEN2026.ToString())
                {
                    OpenForm(new FormDeviceSetUpBy2026());
                }
                else
                {
                    OpenForm(new FormDeviceInfo());
                }
            }
        }

        /// <summary>
        /// 仪器管理页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeviceManage_Click(object sender, EventArgs e)
        {
            // No settings check here, because this page is where the error message in the other
            // handlers sends the user to enter the model, mode, port and baud rate. It also gets
            // this window as a reference.
            FormUIHelper.CloseWaitForm();//打开页面之前先关闭关闭正在等待的窗体
            ClosePreForm(true);
            OpenForm(new FormDeviceManage(this));
        }
        /// <summary>
        /// 信号同步显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSyncDisplay_Click(object sender, EventArgs e)
        {
            FormUIHelper.CloseWaitForm();//打开页面之前先关闭关闭正在等待的窗体
            if (CheckContentSerialData() == false)
            {
                FormUIHelper.ShowMessage("请先在仪器管理界面设置设备型号,通信方式,串口号或波特率后再打开页面!", MessageType.Error);
            }
            else
            {
                // The refusal returns before ClosePreForm, so the current page stays open.
                if (Settings.Default.SelectModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    FormUIHelper.ShowMessage("操作已取消！取消原因：该设备不支持此功能。", MessageType.Warning);
                }
                else
                {
                    ClosePreForm(true);
                    OpenForm(new FormSyncDisplay());
                }
            }
        }

        /// <summary>
        /// 信号点数管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPointManage_Click(object sender, EventArgs e)
        {
            FormUIHelper.CloseWaitForm();//打开页面之前先关闭关闭正在等待的窗体
            if (CheckContentSerialData() == false)
            {
                FormUIHelper.ShowMessage("请先在仪器管理界面设置设备型号,通信方式,串口号或波特率后再打开页面!", MessageType.Error);
            }
            else
            {
                if (Settings.Default.SelectModel == DeviceModelType.QUANOFEN6256.ToString())
                {
                    FormUIHelper.ShowMessage("操作已取消！取消原因：该设备不支持此功能。", MessageType.Warning);
                }
                else
                {
                    ClosePreForm(true);
                    OpenForm(new FormPointManage());
                }
            }
        }

        /// <summary>
        /// 数据回放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileCheck_Click(object sender, EventArgs e)
        {
            // Opens without the settings check that guards most other pages.
            FormUIHelper.CloseWaitForm();//打开页面之前先关闭关闭正在等待的窗体
            ClosePreForm(true);
            OpenForm(new FormFileCheck());
        }


    }
}
