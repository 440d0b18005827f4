namespace BriraZo.BaseForm
{
    partial class FormMessageBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成代码

        private void InitializeComponent()
        {
            this.panelAction = new DevExpress.XtraEditors.PanelControl();
            this.btn2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn1 = new DevExpress.XtraEditors.SimpleButton();
            this.splitBar1 = new System.Windows.Forms.SplitContainer();
            this.fmHeader = new DevExpress.XtraEditors.MemoEdit();
            this.splitBar2 = new System.Windows.Forms.SplitContainer();
            this.fmContent = new DevExpress.XtraEditors.MemoEdit();
            this.fmBottom = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAction)).BeginInit();
            this.panelAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitBar1)).BeginInit();
            this.splitBar1.Panel1.SuspendLayout();
            this.splitBar1.Panel2.SuspendLayout();
            this.splitBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitBar2)).BeginInit();
            this.splitBar2.Panel1.SuspendLayout();
            this.splitBar2.Panel2.SuspendLayout();
            this.splitBar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmBottom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAction
            // 
            this.panelAction.Controls.Add(this.btn2);
            this.panelAction.Controls.Add(this.btn1);
            this.panelAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAction.Location = new System.Drawing.Point(0, 422);
            this.panelAction.Name = "panelAction";
            this.panelAction.Size = new System.Drawing.Size(684, 40);
            this.panelAction.TabIndex = 0;
            // 
            // btn2
            // 
            this.btn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Location = new System.Drawing.Point(611, 7);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(61, 28);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "按钮2";
            // 
            // btn1
            // 
            this.btn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Location = new System.Drawing.Point(544, 7);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(61, 28);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "按钮1";
            // 
            // splitBar1
            // 
            this.splitBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitBar1.Location = new System.Drawing.Point(0, 0);
            this.splitBar1.Name = "splitBar1";
            this.splitBar1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitBar1.Panel1
            // 
            this.splitBar1.Panel1.Controls.Add(this.fmHeader);
            // 
            // splitBar1.Panel2
            // 
            this.splitBar1.Panel2.Controls.Add(this.splitBar2);
            this.splitBar1.Size = new System.Drawing.Size(684, 422);
            this.splitBar1.SplitterDistance = 25;
            this.splitBar1.TabIndex = 1;
            // 
            // fmHeader
            // 
            this.fmHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fmHeader.Location = new System.Drawing.Point(0, 0);
            this.fmHeader.Name = "fmHeader";
            this.fmHeader.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fmHeader.Properties.Appearance.Options.UseFont = true;
            this.fmHeader.Size = new System.Drawing.Size(684, 25);
            this.fmHeader.TabIndex = 2;
            // 
            // splitBar2
            // 
            this.splitBar2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitBar2.Location = new System.Drawing.Point(0, 0);
            this.splitBar2.Name = "splitBar2";
            this.splitBar2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitBar2.Panel1
            // 
            this.splitBar2.Panel1.Controls.Add(this.fmContent);
            // 
            // splitBar2.Panel2
            // 
            this.splitBar2.Panel2.Controls.Add(this.fmBottom);
            this.splitBar2.Size = new System.Drawing.Size(684, 393);
            this.splitBar2.SplitterDistance = 364;
            this.splitBar2.TabIndex = 0;
            // 
            // fmContent
            // 
            this.fmContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fmContent.Location = new System.Drawing.Point(0, 0);
            this.fmContent.Name = "fmContent";
            this.fmContent.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fmContent.Properties.Appearance.Options.UseFont = true;
            this.fmContent.Size = new System.Drawing.Size(684, 364);
            this.fmContent.TabIndex = 8;
            // 
            // fmBottom
            // 
            this.fmBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fmBottom.Location = new System.Drawing.Point(0, 0);
            this.fmBottom.Name = "fmBottom";
            this.fmBottom.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fmBottom.Properties.Appearance.Options.UseFont = true;
            this.fmBottom.Size = new System.Drawing.Size(684, 25);
            this.fmBottom.TabIndex = 2;
            // 
            // FormMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 462);
            this.Controls.Add(this.splitBar1);
            this.Controls.Add(this.panelAction);
            this.Name = "FormMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.Load += new System.EventHandler(this.FormQuestion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelAction)).EndInit();
            this.panelAction.ResumeLayout(false);
            this.splitBar1.Panel1.ResumeLayout(false);
            this.splitBar1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitBar1)).EndInit();
            this.splitBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fmHeader.Properties)).EndInit();
            this.splitBar2.Panel1.ResumeLayout(false);
            this.splitBar2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitBar2)).EndInit();
            this.splitBar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fmContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmBottom.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelAction;
        private DevExpress.XtraEditors.SimpleButton btn2;
        private DevExpress.XtraEditors.SimpleButton btn1;
        private System.Windows.Forms.SplitContainer splitBar1;
        private DevExpress.XtraEditors.MemoEdit fmHeader;
        private System.Windows.Forms.SplitContainer splitBar2;
        private DevExpress.XtraEditors.MemoEdit fmContent;
        private DevExpress.XtraEditors.MemoEdit fmBottom;
    }
}
