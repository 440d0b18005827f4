/*
 * Shows a message dialog built on FormBase. The constructor picks the title, the button labels and
 * the visible memo panes from the MessageType. The designer-wired Load event calls LoadData to
 * bind both buttons. The click handler and OnClosed then turn the user's action into a
 * DialogResult.
 */
using BriraZo.Helper;
using System;
using System.Windows.Forms;

namespace BriraZo.BaseForm
{
    public partial class FormMessageBox : FormBase
    {
        #region 构造函数

        // 消息类型
        private MessageType messageType = MessageType.Info;

        public FormMessageBox(string content, MessageType messageType,string headerData = null, string bottomData = null)
        {
            this.InitializeComponent();
            this.Text = messageType.ToDescription();
            this.messageType = messageType;

            // A Question offers two buttons; every other type hides btn1 and leaves btn2 as the
            // only confirm button, which the click handler maps to OK.
            if (messageType == MessageType.Question)
            {
                this.btn1.Text = "确定";
                this.btn2.Text = "取消";
            }
            else
            {
                this.btn1.Visible = false;
                this.btn2.Text = "确定";
            }

            this.fmContent.Text = content;
            // A null or empty header collapses the top split panel so the content memo takes the
            // space; an empty footer collapses the bottom panel the same way.
            if (string.IsNullOrEmpty(headerData))
                this.splitBar1.Panel1Collapsed = true;
            else
                this.fmHeader.Text = headerData;

            if (string.IsNullOrEmpty(bottomData))
                this.splitBar2.Panel2Collapsed = true;
            else
                this.fmBottom.Text = bottomData;

            // The memos only display text, so all three are made read-only.
            this.fmHeader.Properties.ReadOnly = true;
            this.fmContent.Properties.ReadOnly = true;
            this.fmBottom.Properties.ReadOnly = true;
        }

        #endregion

        #region 业务逻辑 加载数据
        public override void LoadData()
        {
            //事件绑定
            this.btn1.Click += this.OnDevButtonClickEventHandler;
            this.btn2.Click += this.OnDevButtonClickEventHandler;
        }
        #endregion End

        #region 窗体载入事件
        private void FormQuestion_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }
        #endregion End

        #region 窗体关闭事件
        protected override void OnClosed(EventArgs e)
        {
            // Yes or No means a button already chose the result; any other value, such as after
            // closing from the title bar, becomes No for a Question or OK otherwise, so callers
            // only see Yes, No or OK.
            if (this.DialogResult == DialogResult.Yes || this.DialogResult == DialogResult.No)
                return;
            else
            {
                if (this.messageType == MessageType.Question)
                    this.DialogResult = DialogResult.No;
                else
                    this.DialogResult = DialogResult.OK;
            }
            
        }
        #endregion End
        
        #region 写方法处理按钮操作
        public override void OnDevButtonClickEventHandler(object sender, EventArgs e)
        {
            // The sender must be a SimpleButton or this cast throws; the buttons are then told
            // apart by Name.
            DevExpress.XtraEditors.SimpleButton btn = (DevExpress.XtraEditors.SimpleButton)sender;
            if (messageType == MessageType.Question)
            {
                if (btn.Name == btn1.Name)
                    this.DialogResult = DialogResult.Yes;
                else if (btn.Name == btn2.Name)
                    this.DialogResult = DialogResult.No;
            }
            else
                this.DialogResult = DialogResult.OK;

            this.Close();
        }
        #endregion
    }
}
