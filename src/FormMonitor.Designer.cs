namespace BriraZo
{
    partial class FormMonitor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panel9 = new System.Windows.Forms.Panel();
            this.fmPassWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblHz = new System.Windows.Forms.Label();
            this.fmHz = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fmType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fmShowField = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.fmModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fmChartType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnCustom = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnSecond = new System.Windows.Forms.Button();
            this.btnHalfSecond = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmPassWay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmHz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmShowField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmChartType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(995, 568);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.splitContainerControl1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 44);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(995, 524);
            this.panel4.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Collapsed = true;
            this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.panel8);
            this.splitContainerControl1.Panel1.Controls.Add(this.panel7);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(995, 524);
            this.splitContainerControl1.SplitterPosition = 372;
            this.splitContainerControl1.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.chartControl1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 34);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(985, 490);
            this.panel8.TabIndex = 4;
            // 
            // chartControl1
            // 
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Location = new System.Drawing.Point(0, 0);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl1.Size = new System.Drawing.Size(983, 488);
            this.chartControl1.TabIndex = 1;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle1.Text = "";
            chartTitle1.TextColor = System.Drawing.Color.Teal;
            this.chartControl1.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Controls.Add(this.panel3);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(985, 34);
            this.panel7.TabIndex = 3;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblStatus);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(78, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(216, 32);
            this.panel10.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Location = new System.Drawing.Point(6, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 16);
            this.lblStatus.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelControl2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(78, 32);
            this.panel3.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(7, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 16);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "图形数据";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.fmPassWay);
            this.panel9.Controls.Add(this.lblHz);
            this.panel9.Controls.Add(this.fmHz);
            this.panel9.Controls.Add(this.fmType);
            this.panel9.Controls.Add(this.fmShowField);
            this.panel9.Controls.Add(this.fmModel);
            this.panel9.Controls.Add(this.fmChartType);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(294, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(689, 32);
            this.panel9.TabIndex = 2;
            // 
            // fmPassWay
            // 
            this.fmPassWay.Location = new System.Drawing.Point(173, 6);
            this.fmPassWay.Name = "fmPassWay";
            this.fmPassWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmPassWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmPassWay.Size = new System.Drawing.Size(94, 20);
            this.fmPassWay.TabIndex = 11;
            this.fmPassWay.Visible = false;
            this.fmPassWay.SelectedIndexChanged += new System.EventHandler(this.fmPassWay_SelectedIndexChanged);
            this.fmPassWay.Click += new System.EventHandler(this.fmPassWay_Click);
            // 
            // lblHz
            // 
            this.lblHz.AutoSize = true;
            this.lblHz.Location = new System.Drawing.Point(15, 9);
            this.lblHz.Name = "lblHz";
            this.lblHz.Size = new System.Drawing.Size(78, 14);
            this.lblHz.TabIndex = 10;
            this.lblHz.Text = "采样频率(Hz)";
            this.lblHz.Visible = false;
            // 
            // fmHz
            // 
            this.fmHz.Location = new System.Drawing.Point(99, 6);
            this.fmHz.Name = "fmHz";
            this.fmHz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmHz.Properties.Items.AddRange(new object[] {
            "8192",
            "65536"});
            this.fmHz.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmHz.Size = new System.Drawing.Size(68, 20);
            this.fmHz.TabIndex = 9;
            this.fmHz.Visible = false;
            this.fmHz.Click += new System.EventHandler(this.fmHz_Click);
            // 
            // fmType
            // 
            this.fmType.Location = new System.Drawing.Point(173, 6);
            this.fmType.Name = "fmType";
            this.fmType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmType.Properties.Items.AddRange(new object[] {
            "振动模式",
            "噪声模式"});
            this.fmType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmType.Size = new System.Drawing.Size(94, 20);
            this.fmType.TabIndex = 8;
            this.fmType.SelectedIndexChanged += new System.EventHandler(this.fmType_SelectedIndexChanged);
            // 
            // fmShowField
            // 
            this.fmShowField.EditValue = "";
            this.fmShowField.Location = new System.Drawing.Point(417, 6);
            this.fmShowField.Name = "fmShowField";
            this.fmShowField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmShowField.Properties.DropDownRows = 9;
            this.fmShowField.Properties.PopupFormSize = new System.Drawing.Size(172, 180);
            this.fmShowField.Size = new System.Drawing.Size(180, 20);
            this.fmShowField.TabIndex = 3;
            this.fmShowField.Tag = "";
            this.fmShowField.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.fmShowField_CustomDisplayText);
            // 
            // fmModel
            // 
            this.fmModel.Location = new System.Drawing.Point(273, 6);
            this.fmModel.Name = "fmModel";
            this.fmModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmModel.Size = new System.Drawing.Size(137, 20);
            this.fmModel.TabIndex = 7;
            this.fmModel.Click += new System.EventHandler(this.fmModel_Click);
            // 
            // fmChartType
            // 
            this.fmChartType.EditValue = "柱状图";
            this.fmChartType.Location = new System.Drawing.Point(603, 6);
            this.fmChartType.Name = "fmChartType";
            this.fmChartType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmChartType.Properties.Items.AddRange(new object[] {
            "柱状图",
            "折线图"});
            this.fmChartType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmChartType.Size = new System.Drawing.Size(79, 20);
            this.fmChartType.TabIndex = 2;
            this.fmChartType.SelectedIndexChanged += new System.EventHandler(this.fmChartType_SelectedIndexChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(0, 0);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(995, 44);
            this.panel2.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnCustom);
            this.panel6.Controls.Add(this.btnExport);
            this.panel6.Controls.Add(this.btnStop);
            this.panel6.Controls.Add(this.btnSecond);
            this.panel6.Controls.Add(this.btnHalfSecond);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(527, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(466, 42);
            this.panel6.TabIndex = 5;
            // 
            // btnCustom
            // 
            this.btnCustom.Location = new System.Drawing.Point(41, 11);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Size = new System.Drawing.Size(106, 23);
            this.btnCustom.TabIndex = 9;
            this.btnCustom.Text = "自定义间隔监测";
            this.btnCustom.UseVisualStyleBackColor = true;
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(388, 11);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "导出文件";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(310, 11);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 6;
            this.btnStop.Text = "停止监测";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnSecond
            // 
            this.btnSecond.Location = new System.Drawing.Point(233, 11);
            this.btnSecond.Name = "btnSecond";
            this.btnSecond.Size = new System.Drawing.Size(75, 23);
            this.btnSecond.TabIndex = 5;
            this.btnSecond.Text = "瞬时监测";
            this.btnSecond.UseVisualStyleBackColor = true;
            this.btnSecond.Click += new System.EventHandler(this.btnSecond_Click);
            // 
            // btnHalfSecond
            // 
            this.btnHalfSecond.Location = new System.Drawing.Point(153, 11);
            this.btnHalfSecond.Name = "btnHalfSecond";
            this.btnHalfSecond.Size = new System.Drawing.Size(75, 23);
            this.btnHalfSecond.TabIndex = 4;
            this.btnHalfSecond.Text = "0.5s监测";
            this.btnHalfSecond.UseVisualStyleBackColor = true;
            this.btnHalfSecond.Click += new System.EventHandler(this.btnHalfSecond_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelControl1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(151, 42);
            this.panel5.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(11, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "实时监测";
            // 
            // FormMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 568);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMonitor";
            this.Text = "FormDataManage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDataManage_FormClosing);
            this.Load += new System.EventHandler(this.FormDataManage_Load);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmPassWay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmHz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmShowField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmChartType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnSecond;
        private System.Windows.Forms.Button btnHalfSecond;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.Panel panel8;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        private DevExpress.XtraEditors.CheckedComboBoxEdit fmShowField;
        private DevExpress.XtraEditors.ComboBoxEdit fmChartType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.ComboBoxEdit fmModel;
        private System.Windows.Forms.Button btnExport;
        private DevExpress.XtraEditors.ComboBoxEdit fmType;
        private DevExpress.XtraEditors.ComboBoxEdit fmHz;
        private System.Windows.Forms.Label lblHz;
        private DevExpress.XtraEditors.ComboBoxEdit fmPassWay;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private System.Windows.Forms.Button btnCustom;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel3;
    }
}
