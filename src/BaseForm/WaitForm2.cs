using DevExpress.XtraEditors;

namespace BriraZo.BaseForm
{
    /// <summary>
    /// 主窗口等待界面：构造时即显示,SetCaption/SetMessage 更新文字,进度条长度为 count
    /// </summary>
    public partial class WaitForm2 : XtraForm
    {
        public WaitForm2(string text, int count)
        {
            this.InitializeComponent();
            this.lblCaption.Text = text;
            // A count of zero or less falls back to 100 steps, so SetMessage still has room to
            // move the bar.
            this.progressBar.Maximum = count > 0 ? count : 100;
            this.Show();
            this.Refresh();
        }

        public void SetCaption(string caption)
        {
            this.lblCaption.Text = caption;
            this.Refresh();
        }

        /// <summary>
        /// 显示消息并前进一步
        /// </summary>
        public void SetMessage(string message)
        {
            this.lblMessage.Text = message;
            // Once Value reaches Maximum, further messages only change the text.
            if (this.progressBar.Value < this.progressBar.Maximum)
                this.progressBar.Value++;
            this.Refresh();
        }
    }
}
