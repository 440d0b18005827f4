using System;
using System.Linq;
using System.Windows.Forms;
using BriraZo;
using BriraZo.Properties;
using Xunit;

namespace Tests
{
    public class FormMainTests
    {
        [Fact]
        public void EachMenuButtonOpensItsPage()
        {
            using (var ui = new Ui("QUANOFEN2001"))
            {
                Assert.IsType<FormDataManage>(ui.Open("btnDataManage"));
                Assert.IsType<FormMonitor>(ui.Open("btnMonitor"));
                Assert.IsType<FormCalibrationManage>(ui.Open("btnCalibrationManage"));
                Assert.IsType<FormPointManage>(ui.Open("btnPointManage"));
                Assert.IsType<FormSyncDisplay>(ui.Open("btnSyncDisplay"));
                Assert.IsType<FormDeviceInfo>(ui.Open("btnDeviceInfo"));
                Assert.IsType<FormDeviceManage>(ui.Open("btnDeviceManage"));
                // The data page is kept, hidden, while another page is shown.
                Assert.Same(ui.Main.formDataManage, ui.Open("btnDataManage"));
                // With another model saved, the data page is built anew, and every page before it is
                // closed.
                ui.Open("btnDeviceManage");
                // The model is saved straight into the settings. Opening the data page afterwards
                // is what picks the change up.
                Settings.Default.SelectModel = "QUANOFEN3001";
                Form data = ui.Open("btnDataManage");
                Assert.Equal(new[] { data }, ui.Main.panelChild.Controls.OfType<Form>());
            }
            using (var ui = new Ui("QUANOFEN6256"))
            {
                // The 6256 shows the file-check panel along with its button.
                Assert.True(((System.Windows.Forms.Control)Ui.Field(ui.Main, "panelFileCheck")).Visible);
                Assert.IsType<FormFileCheck>(ui.Open("btnFileCheck"));
            }
            using (var ui = new Ui("QUANOFEN2026", "串口通信"))
            {
                // With the 2026 over serial, the device-info button opens the 2026 page instead of
                // FormDeviceInfo.
                Assert.IsType<FormDeviceSetUpBy2026>(ui.Open("btnDeviceInfo"));
            }
        }

        [Fact]
        public void APageNeedsTheModelAndLinkSavedFirst()
        {
            using (var ui = new Ui(""))
            {
                ui.Open("btnMonitor");
                Assert.Contains(ui.Messages, m => m.StartsWith("请先在仪器管理界面设置设备型号"));
                // Device management still opens, so a model can be set there.
                Assert.IsType<FormDeviceManage>(ui.Open("btnDeviceManage"));
            }
        }
    }
}
