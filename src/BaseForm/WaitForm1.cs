using DevExpress.XtraSplashScreen;

namespace BriraZo.BaseForm
{
    /// <summary>
    /// 子窗口等待界面,由 SplashScreenManager 显示
    /// </summary>
    public partial class WaitForm1 : WaitForm
    {
        public WaitForm1()
        {
            this.InitializeComponent();
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            // The label is set after the base call, so the form always shows the caption last
            // passed in.
            this.lblCaption.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.lblDescription.Text = description;
        }
    }
}
