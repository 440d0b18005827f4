namespace BriraZo
{
    partial class FormDeviceManage
    {
        /// <summary>
        /// 设计器所需的变量.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源.
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeviceManage));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fmInfo = new System.Windows.Forms.RichTextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.pic2026 = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.pic3301 = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pic3401 = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.pic6256 = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pic2001 = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pic3002 = new DevExpress.XtraEditors.PictureEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pic3001 = new DevExpress.XtraEditors.PictureEdit();
            this.panel4 = new System.Windows.Forms.Panel();
            this.fmBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fmSerialPort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.fmSeriaModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fmDeviceModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2026.Properties)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3301.Properties)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3401.Properties)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic6256.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2001.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3002.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3001.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmSerialPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmSeriaModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmDeviceModel.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1346, 752);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 41);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1346, 711);
            this.panel3.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.panel4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1346, 711);
            this.panel6.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 63);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1344, 646);
            this.panel7.TabIndex = 11;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.groupBox2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel8.Location = new System.Drawing.Point(960, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(384, 646);
            this.panel8.TabIndex = 16;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fmInfo);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(382, 644);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "仪器介绍";
            // 
            // fmInfo
            // 
            this.fmInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fmInfo.Font = new System.Drawing.Font("华文中宋", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fmInfo.Location = new System.Drawing.Point(3, 22);
            this.fmInfo.Name = "fmInfo";
            this.fmInfo.Size = new System.Drawing.Size(376, 619);
            this.fmInfo.TabIndex = 0;
            this.fmInfo.Text = "";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.groupBox1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1344, 646);
            this.panel9.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox9);
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1342, 644);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "仪器图片";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.pic2026);
            this.groupBox9.Location = new System.Drawing.Point(151, 260);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(112, 199);
            this.groupBox9.TabIndex = 7;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "QUANOFEN2026";
            // 
            // pic2026
            // 
            this.pic2026.EditValue = global::BriraZo.Properties.Resources._2001小;
            this.pic2026.Location = new System.Drawing.Point(5, 22);
            this.pic2026.Name = "pic2026";
            this.pic2026.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic2026.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic2026.Size = new System.Drawing.Size(101, 171);
            this.pic2026.TabIndex = 1;
            this.pic2026.Click += new System.EventHandler(this.pic2026_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.pic3301);
            this.groupBox8.Location = new System.Drawing.Point(554, 41);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(112, 199);
            this.groupBox8.TabIndex = 6;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "QUANOFEN3301";
            // 
            // pic3301
            // 
            this.pic3301.EditValue = ((object)(resources.GetObject("pic3301.EditValue")));
            this.pic3301.Location = new System.Drawing.Point(5, 22);
            this.pic3301.Name = "pic3301";
            this.pic3301.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic3301.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic3301.Size = new System.Drawing.Size(101, 171);
            this.pic3301.TabIndex = 1;
            this.pic3301.Click += new System.EventHandler(this.pic3301_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pic3401);
            this.groupBox7.Location = new System.Drawing.Point(19, 260);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(115, 199);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "QUANOFEN3401";
            // 
            // pic3401
            // 
            this.pic3401.EditValue = global::BriraZo.Properties.Resources._6256;
            this.pic3401.Location = new System.Drawing.Point(4, 18);
            this.pic3401.Name = "pic3401";
            this.pic3401.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic3401.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic3401.Size = new System.Drawing.Size(105, 175);
            this.pic3401.TabIndex = 2;
            this.pic3401.Click += new System.EventHandler(this.pic3401_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pic6256);
            this.groupBox6.Location = new System.Drawing.Point(425, 41);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(115, 199);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "QUANOFEN6256";
            // 
            // pic6256
            // 
            this.pic6256.EditValue = global::BriraZo.Properties.Resources._6256;
            this.pic6256.Location = new System.Drawing.Point(4, 18);
            this.pic6256.Name = "pic6256";
            this.pic6256.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic6256.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic6256.Size = new System.Drawing.Size(105, 175);
            this.pic6256.TabIndex = 2;
            this.pic6256.Click += new System.EventHandler(this.pic6256_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pic2001);
            this.groupBox5.Location = new System.Drawing.Point(19, 41);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(112, 199);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "QUANOFEN2001";
            // 
            // pic2001
            // 
            this.pic2001.EditValue = global::BriraZo.Properties.Resources._2001小;
            this.pic2001.Location = new System.Drawing.Point(5, 22);
            this.pic2001.Name = "pic2001";
            this.pic2001.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic2001.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic2001.Size = new System.Drawing.Size(101, 171);
            this.pic2001.TabIndex = 1;
            this.pic2001.Click += new System.EventHandler(this.pic2001_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pic3002);
            this.groupBox4.Location = new System.Drawing.Point(290, 41);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(115, 199);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "QUANOFEN3002";
            // 
            // pic3002
            // 
            this.pic3002.EditValue = global::BriraZo.Properties.Resources._3002小;
            this.pic3002.Location = new System.Drawing.Point(4, 18);
            this.pic3002.Name = "pic3002";
            this.pic3002.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic3002.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic3002.Size = new System.Drawing.Size(105, 175);
            this.pic3002.TabIndex = 2;
            this.pic3002.Click += new System.EventHandler(this.pic3002_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pic3001);
            this.groupBox3.Location = new System.Drawing.Point(151, 41);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(120, 199);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "QUANOFEN3001";
            // 
            // pic3001
            // 
            this.pic3001.EditValue = global::BriraZo.Properties.Resources._3001小;
            this.pic3001.Location = new System.Drawing.Point(4, 20);
            this.pic3001.Name = "pic3001";
            this.pic3001.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic3001.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic3001.Size = new System.Drawing.Size(110, 173);
            this.pic3001.TabIndex = 0;
            this.pic3001.Click += new System.EventHandler(this.pic3001_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.fmBaudRate);
            this.panel4.Controls.Add(this.fmSerialPort);
            this.panel4.Controls.Add(this.labelControl6);
            this.panel4.Controls.Add(this.labelControl5);
            this.panel4.Controls.Add(this.fmSeriaModel);
            this.panel4.Controls.Add(this.labelControl4);
            this.panel4.Controls.Add(this.fmDeviceModel);
            this.panel4.Controls.Add(this.labelControl3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1344, 63);
            this.panel4.TabIndex = 10;
            // 
            // fmBaudRate
            // 
            this.fmBaudRate.EditValue = "";
            this.fmBaudRate.Location = new System.Drawing.Point(550, 29);
            this.fmBaudRate.Name = "fmBaudRate";
            this.fmBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmBaudRate.Properties.Items.AddRange(new object[] {
            "115200",
            "19200",
            "9600"});
            this.fmBaudRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmBaudRate.Size = new System.Drawing.Size(154, 20);
            this.fmBaudRate.TabIndex = 17;
            // 
            // fmSerialPort
            // 
            this.fmSerialPort.EditValue = "";
            this.fmSerialPort.Location = new System.Drawing.Point(381, 28);
            this.fmSerialPort.Name = "fmSerialPort";
            this.fmSerialPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmSerialPort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmSerialPort.Size = new System.Drawing.Size(154, 20);
            this.fmSerialPort.TabIndex = 16;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(550, 6);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(42, 16);
            this.labelControl6.TabIndex = 15;
            this.labelControl6.Text = "波特率";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(381, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(42, 16);
            this.labelControl5.TabIndex = 14;
            this.labelControl5.Text = "串口号";
            // 
            // fmSeriaModel
            // 
            this.fmSeriaModel.EditValue = "";
            this.fmSeriaModel.Location = new System.Drawing.Point(201, 29);
            this.fmSeriaModel.Name = "fmSeriaModel";
            this.fmSeriaModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmSeriaModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmSeriaModel.Size = new System.Drawing.Size(154, 20);
            this.fmSeriaModel.TabIndex = 13;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(201, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(56, 16);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "通信方式";
            // 
            // fmDeviceModel
            // 
            this.fmDeviceModel.EditValue = "";
            this.fmDeviceModel.Location = new System.Drawing.Point(19, 29);
            this.fmDeviceModel.Name = "fmDeviceModel";
            this.fmDeviceModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmDeviceModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmDeviceModel.Size = new System.Drawing.Size(154, 20);
            this.fmDeviceModel.TabIndex = 11;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(19, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(56, 16);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "仪器选择";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1346, 41);
            this.panel2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelControl1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(151, 39);
            this.panel5.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(19, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 20);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "仪器设置";
            // 
            // FormDeviceManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1346, 752);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDeviceManage";
            this.Text = "FormDeviceManage";
            this.Load += new System.EventHandler(this.FormDeviceManage_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic2026.Properties)).EndInit();
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic3301.Properties)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic3401.Properties)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic6256.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic2001.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic3002.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic3001.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmSerialPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmSeriaModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmDeviceModel.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox fmInfo;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.PictureEdit pic2001;
        private DevExpress.XtraEditors.PictureEdit pic3001;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.ComboBoxEdit fmBaudRate;
        private DevExpress.XtraEditors.ComboBoxEdit fmSerialPort;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit fmSeriaModel;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit fmDeviceModel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PictureEdit pic3002;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox6;
        private DevExpress.XtraEditors.PictureEdit pic6256;
        private System.Windows.Forms.GroupBox groupBox7;
        private DevExpress.XtraEditors.PictureEdit pic3401;
        private System.Windows.Forms.GroupBox groupBox8;
        private DevExpress.XtraEditors.PictureEdit pic3301;
        private System.Windows.Forms.GroupBox groupBox9;
        private DevExpress.XtraEditors.PictureEdit pic2026;
    }
}
