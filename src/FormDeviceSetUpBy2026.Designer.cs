namespace BriraZo
{
    partial class FormDeviceSetUpBy2026
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnFileDelete = new System.Windows.Forms.Button();
            this.btnFileGetRead = new System.Windows.Forms.Button();
            this.btnFileOriginPath = new System.Windows.Forms.Button();
            this.btnFileCurrentPath = new System.Windows.Forms.Button();
            this.btnFileChangePath = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.fmSoundTime = new DevExpress.XtraEditors.SpinEdit();
            this.fmGPSInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.fmSoundPassway = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.fmHight = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fmPT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fmPassWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.fmSupply = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fmRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.fmEquispaced = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.fmDelayTime = new DevExpress.XtraEditors.SpinEdit();
            this.fmTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.fmTime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.fmTimeOperation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnCloseRecord = new System.Windows.Forms.Button();
            this.btnStartRecord = new System.Windows.Forms.Button();
            this.btnCloseUp = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOpenUp = new System.Windows.Forms.Button();
            this.btnCloseStart = new System.Windows.Forms.Button();
            this.btnOpenStart = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnReadClock = new System.Windows.Forms.Button();
            this.btnReadStatus = new System.Windows.Forms.Button();
            this.btnReadSettings = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sidePanel2)).BeginInit();
            this.sidePanel2.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sidePanel1)).BeginInit();
            this.sidePanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmSoundTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmGPSInterval.Properties)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmSoundPassway.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmHight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmPT.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmPassWay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmSupply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmRange.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmEquispaced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmDelayTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmTrigger.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmTimeOperation.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1113, 40);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "仪器设置";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.panel5);
            this.panel6.Controls.Add(this.panel4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1117, 544);
            this.panel6.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.sidePanel2);
            this.panel5.Controls.Add(this.sidePanel1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 80);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1115, 462);
            this.panel5.TabIndex = 17;
            // 
            // sidePanel2
            // 
            this.sidePanel2.Controls.Add(this.panel13);
            this.sidePanel2.Controls.Add(this.panel12);
            this.sidePanel2.Controls.Add(this.panel11);
            this.sidePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanel2.Location = new System.Drawing.Point(0, 187);
            this.sidePanel2.Name = "sidePanel2";
            this.sidePanel2.Size = new System.Drawing.Size(1113, 273);
            this.sidePanel2.TabIndex = 5;
            this.sidePanel2.Text = "sidePanel2";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.gridControl1);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 77);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1113, 196);
            this.panel13.TabIndex = 14;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1113, 196);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel9);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 40);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1113, 37);
            this.panel12.TabIndex = 13;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btnFileDelete);
            this.panel9.Controls.Add(this.btnFileGetRead);
            this.panel9.Controls.Add(this.btnFileOriginPath);
            this.panel9.Controls.Add(this.btnFileCurrentPath);
            this.panel9.Controls.Add(this.btnFileChangePath);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(625, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(488, 37);
            this.panel9.TabIndex = 1;
            // 
            // btnFileDelete
            // 
            this.btnFileDelete.Location = new System.Drawing.Point(367, 2);
            this.btnFileDelete.Name = "btnFileDelete";
            this.btnFileDelete.Size = new System.Drawing.Size(114, 32);
            this.btnFileDelete.TabIndex = 20;
            this.btnFileDelete.Text = "删除文件/文件夹";
            this.btnFileDelete.UseVisualStyleBackColor = true;
            this.btnFileDelete.Click += new System.EventHandler(this.btnFileDelete_Click);
            // 
            // btnFileGetRead
            // 
            this.btnFileGetRead.Location = new System.Drawing.Point(276, 2);
            this.btnFileGetRead.Name = "btnFileGetRead";
            this.btnFileGetRead.Size = new System.Drawing.Size(85, 32);
            this.btnFileGetRead.TabIndex = 21;
            this.btnFileGetRead.Text = "读回指定文件";
            this.btnFileGetRead.UseVisualStyleBackColor = true;
            this.btnFileGetRead.Click += new System.EventHandler(this.btnFileGetRead_Click);
            // 
            // btnFileOriginPath
            // 
            this.btnFileOriginPath.Location = new System.Drawing.Point(4, 2);
            this.btnFileOriginPath.Name = "btnFileOriginPath";
            this.btnFileOriginPath.Size = new System.Drawing.Size(85, 32);
            this.btnFileOriginPath.TabIndex = 17;
            this.btnFileOriginPath.Text = "读根目录";
            this.btnFileOriginPath.UseVisualStyleBackColor = true;
            this.btnFileOriginPath.Click += new System.EventHandler(this.btnFileOriginPath_Click);
            // 
            // btnFileCurrentPath
            // 
            this.btnFileCurrentPath.Location = new System.Drawing.Point(94, 2);
            this.btnFileCurrentPath.Name = "btnFileCurrentPath";
            this.btnFileCurrentPath.Size = new System.Drawing.Size(85, 32);
            this.btnFileCurrentPath.TabIndex = 19;
            this.btnFileCurrentPath.Text = "读当前目录";
            this.btnFileCurrentPath.UseVisualStyleBackColor = true;
            this.btnFileCurrentPath.Click += new System.EventHandler(this.btnFileCurrentPath_Click);
            // 
            // btnFileChangePath
            // 
            this.btnFileChangePath.Location = new System.Drawing.Point(185, 2);
            this.btnFileChangePath.Name = "btnFileChangePath";
            this.btnFileChangePath.Size = new System.Drawing.Size(85, 32);
            this.btnFileChangePath.TabIndex = 18;
            this.btnFileChangePath.Text = "更换路径";
            this.btnFileChangePath.UseVisualStyleBackColor = true;
            this.btnFileChangePath.Click += new System.EventHandler(this.btnFileChangePath_Click);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.Control;
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.label3);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1113, 40);
            this.panel11.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(16, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "文件管理";
            // 
            // sidePanel1
            // 
            this.sidePanel1.Controls.Add(this.panel2);
            this.sidePanel1.Controls.Add(this.panel1);
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidePanel1.Location = new System.Drawing.Point(0, 0);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(1113, 187);
            this.sidePanel1.TabIndex = 4;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox6);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1113, 146);
            this.panel2.TabIndex = 1;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.fmSoundTime);
            this.groupBox5.Controls.Add(this.fmGPSInterval);
            this.groupBox5.Controls.Add(this.labelControl12);
            this.groupBox5.Controls.Add(this.labelControl2);
            this.groupBox5.Location = new System.Drawing.Point(617, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(230, 67);
            this.groupBox5.TabIndex = 43;
            this.groupBox5.TabStop = false;
            // 
            // fmSoundTime
            // 
            this.fmSoundTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fmSoundTime.Location = new System.Drawing.Point(116, 38);
            this.fmSoundTime.Name = "fmSoundTime";
            this.fmSoundTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmSoundTime.Properties.MaxLength = 4;
            this.fmSoundTime.Size = new System.Drawing.Size(100, 20);
            this.fmSoundTime.TabIndex = 30;
            this.fmSoundTime.Leave += new System.EventHandler(this.fmSoundTime_Leave);
            // 
            // fmGPSInterval
            // 
            this.fmGPSInterval.EditValue = "";
            this.fmGPSInterval.Location = new System.Drawing.Point(8, 38);
            this.fmGPSInterval.Name = "fmGPSInterval";
            this.fmGPSInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmGPSInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmGPSInterval.Size = new System.Drawing.Size(100, 20);
            this.fmGPSInterval.TabIndex = 23;
            this.fmGPSInterval.SelectedIndexChanged += new System.EventHandler(this.fmGPSInterval_SelectedIndexChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(8, 15);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(57, 16);
            this.labelControl12.TabIndex = 22;
            this.labelControl12.Text = "GPS间隔";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(116, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 16);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "录音时间";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.fmSoundPassway);
            this.groupBox6.Controls.Add(this.labelControl11);
            this.groupBox6.Controls.Add(this.fmHight);
            this.groupBox6.Controls.Add(this.labelControl4);
            this.groupBox6.Controls.Add(this.fmPT);
            this.groupBox6.Controls.Add(this.labelControl3);
            this.groupBox6.Location = new System.Drawing.Point(7, 2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(339, 67);
            this.groupBox6.TabIndex = 39;
            this.groupBox6.TabStop = false;
            // 
            // fmSoundPassway
            // 
            this.fmSoundPassway.EditValue = "";
            this.fmSoundPassway.Location = new System.Drawing.Point(233, 38);
            this.fmSoundPassway.Name = "fmSoundPassway";
            this.fmSoundPassway.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmSoundPassway.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmSoundPassway.Size = new System.Drawing.Size(100, 20);
            this.fmSoundPassway.TabIndex = 27;
            this.fmSoundPassway.SelectedIndexChanged += new System.EventHandler(this.fmSoundPassway_SelectedIndexChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Location = new System.Drawing.Point(233, 15);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(70, 16);
            this.labelControl11.TabIndex = 26;
            this.labelControl11.Text = "录音通道数";
            // 
            // fmHight
            // 
            this.fmHight.EditValue = "";
            this.fmHight.Location = new System.Drawing.Point(119, 38);
            this.fmHight.Name = "fmHight";
            this.fmHight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmHight.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmHight.Size = new System.Drawing.Size(100, 20);
            this.fmHight.TabIndex = 25;
            this.fmHight.SelectedIndexChanged += new System.EventHandler(this.fmHight_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(119, 15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(70, 16);
            this.labelControl4.TabIndex = 24;
            this.labelControl4.Text = "高通滤波器";
            // 
            // fmPT
            // 
            this.fmPT.EditValue = "";
            this.fmPT.Location = new System.Drawing.Point(8, 38);
            this.fmPT.Name = "fmPT";
            this.fmPT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmPT.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmPT.Size = new System.Drawing.Size(100, 20);
            this.fmPT.TabIndex = 23;
            this.fmPT.SelectedIndexChanged += new System.EventHandler(this.fmPT_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(8, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(56, 16);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "采样频率";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fmPassWay);
            this.groupBox2.Controls.Add(this.labelControl1);
            this.groupBox2.Controls.Add(this.fmSupply);
            this.groupBox2.Controls.Add(this.fmRange);
            this.groupBox2.Controls.Add(this.labelControl6);
            this.groupBox2.Controls.Add(this.labelControl5);
            this.groupBox2.Location = new System.Drawing.Point(6, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(340, 67);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            // 
            // fmPassWay
            // 
            this.fmPassWay.EditValue = "";
            this.fmPassWay.Location = new System.Drawing.Point(10, 35);
            this.fmPassWay.Name = "fmPassWay";
            this.fmPassWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmPassWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmPassWay.Size = new System.Drawing.Size(100, 20);
            this.fmPassWay.TabIndex = 31;
            this.fmPassWay.SelectedIndexChanged += new System.EventHandler(this.fmPassWay_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(6, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 16);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "选择通道";
            // 
            // fmSupply
            // 
            this.fmSupply.EditValue = "";
            this.fmSupply.Location = new System.Drawing.Point(232, 36);
            this.fmSupply.Name = "fmSupply";
            this.fmSupply.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmSupply.Properties.Items.AddRange(new object[] {
            "115200",
            "19200",
            "9600"});
            this.fmSupply.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmSupply.Size = new System.Drawing.Size(100, 20);
            this.fmSupply.TabIndex = 29;
            this.fmSupply.SelectedIndexChanged += new System.EventHandler(this.fmSupply_SelectedIndexChanged);
            this.fmSupply.Click += new System.EventHandler(this.fmRange_Click);
            // 
            // fmRange
            // 
            this.fmRange.EditValue = "";
            this.fmRange.Location = new System.Drawing.Point(120, 35);
            this.fmRange.Name = "fmRange";
            this.fmRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmRange.Size = new System.Drawing.Size(100, 20);
            this.fmRange.TabIndex = 28;
            this.fmRange.SelectedIndexChanged += new System.EventHandler(this.fmRange_SelectedIndexChanged);
            this.fmRange.Click += new System.EventHandler(this.fmRange_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(232, 13);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(56, 16);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "前置供电";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(121, 13);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(28, 16);
            this.labelControl5.TabIndex = 26;
            this.labelControl5.Text = "量程";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.fmEquispaced);
            this.groupBox4.Controls.Add(this.labelControl9);
            this.groupBox4.Controls.Add(this.fmDelayTime);
            this.groupBox4.Controls.Add(this.fmTrigger);
            this.groupBox4.Controls.Add(this.labelControl10);
            this.groupBox4.Location = new System.Drawing.Point(352, 74);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(254, 67);
            this.groupBox4.TabIndex = 42;
            this.groupBox4.TabStop = false;
            // 
            // fmEquispaced
            // 
            this.fmEquispaced.EditValue = "";
            this.fmEquispaced.Location = new System.Drawing.Point(124, 37);
            this.fmEquispaced.Name = "fmEquispaced";
            this.fmEquispaced.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmEquispaced.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmEquispaced.Size = new System.Drawing.Size(124, 20);
            this.fmEquispaced.TabIndex = 26;
            this.fmEquispaced.SelectedIndexChanged += new System.EventHandler(this.fmEquispaced_SelectedIndexChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(124, 15);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(56, 16);
            this.labelControl9.TabIndex = 24;
            this.labelControl9.Text = "延迟时间";
            // 
            // fmDelayTime
            // 
            this.fmDelayTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fmDelayTime.Location = new System.Drawing.Point(124, 38);
            this.fmDelayTime.Name = "fmDelayTime";
            this.fmDelayTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmDelayTime.Properties.MaxLength = 3;
            this.fmDelayTime.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.fmDelayTime.Size = new System.Drawing.Size(100, 20);
            this.fmDelayTime.TabIndex = 0;
            this.fmDelayTime.Leave += new System.EventHandler(this.fmDelayTime_Leave);
            // 
            // fmTrigger
            // 
            this.fmTrigger.EditValue = "";
            this.fmTrigger.Location = new System.Drawing.Point(8, 38);
            this.fmTrigger.Name = "fmTrigger";
            this.fmTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmTrigger.Size = new System.Drawing.Size(110, 20);
            this.fmTrigger.TabIndex = 23;
            this.fmTrigger.SelectedIndexChanged += new System.EventHandler(this.fmTrigger_SelectedIndexChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(8, 15);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(56, 16);
            this.labelControl10.TabIndex = 22;
            this.labelControl10.Text = "触发方式";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.fmTime);
            this.groupBox3.Controls.Add(this.labelControl7);
            this.groupBox3.Controls.Add(this.fmTimeOperation);
            this.groupBox3.Controls.Add(this.labelControl8);
            this.groupBox3.Location = new System.Drawing.Point(352, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(254, 67);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            // 
            // fmTime
            // 
            this.fmTime.EditValue = null;
            this.fmTime.Location = new System.Drawing.Point(122, 37);
            this.fmTime.Name = "fmTime";
            this.fmTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmTime.Size = new System.Drawing.Size(128, 20);
            this.fmTime.TabIndex = 25;
            this.fmTime.EditValueChanged += new System.EventHandler(this.fmTime_EditValueChanged);
            this.fmTime.Click += new System.EventHandler(this.fmTime_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(122, 15);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(56, 16);
            this.labelControl7.TabIndex = 24;
            this.labelControl7.Text = "选择时间";
            // 
            // fmTimeOperation
            // 
            this.fmTimeOperation.EditValue = "";
            this.fmTimeOperation.Location = new System.Drawing.Point(8, 38);
            this.fmTimeOperation.Name = "fmTimeOperation";
            this.fmTimeOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fmTimeOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fmTimeOperation.Size = new System.Drawing.Size(108, 20);
            this.fmTimeOperation.TabIndex = 23;
            this.fmTimeOperation.SelectedIndexChanged += new System.EventHandler(this.fmTimeOperation_SelectedIndexChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("华文中宋", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(8, 15);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(98, 16);
            this.labelControl8.TabIndex = 22;
            this.labelControl8.Text = "开关机操作方式";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1115, 80);
            this.panel4.TabIndex = 16;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnCloseRecord);
            this.panel8.Controls.Add(this.btnStartRecord);
            this.panel8.Controls.Add(this.btnCloseUp);
            this.panel8.Controls.Add(this.btnReset);
            this.panel8.Controls.Add(this.btnOpenUp);
            this.panel8.Controls.Add(this.btnCloseStart);
            this.panel8.Controls.Add(this.btnOpenStart);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel8.Location = new System.Drawing.Point(192, 40);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(651, 38);
            this.panel8.TabIndex = 44;
            // 
            // btnCloseRecord
            // 
            this.btnCloseRecord.Location = new System.Drawing.Point(145, 3);
            this.btnCloseRecord.Name = "btnCloseRecord";
            this.btnCloseRecord.Size = new System.Drawing.Size(66, 32);
            this.btnCloseRecord.TabIndex = 17;
            this.btnCloseRecord.Text = "退出录音";
            this.btnCloseRecord.UseVisualStyleBackColor = true;
            this.btnCloseRecord.Click += new System.EventHandler(this.btnCloseRecord_Click);
            // 
            // btnStartRecord
            // 
            this.btnStartRecord.Location = new System.Drawing.Point(75, 3);
            this.btnStartRecord.Name = "btnStartRecord";
            this.btnStartRecord.Size = new System.Drawing.Size(66, 32);
            this.btnStartRecord.TabIndex = 16;
            this.btnStartRecord.Text = "启动录音";
            this.btnStartRecord.UseVisualStyleBackColor = true;
            this.btnStartRecord.Click += new System.EventHandler(this.btnStartRecord_Click);
            // 
            // btnCloseUp
            // 
            this.btnCloseUp.Location = new System.Drawing.Point(537, 3);
            this.btnCloseUp.Name = "btnCloseUp";
            this.btnCloseUp.Size = new System.Drawing.Size(110, 32);
            this.btnCloseUp.TabIndex = 18;
            this.btnCloseUp.Text = "关闭主动上传语音";
            this.btnCloseUp.UseVisualStyleBackColor = true;
            this.btnCloseUp.Click += new System.EventHandler(this.btnCloseUp_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(5, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(66, 32);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "复位仪器";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOpenUp
            // 
            this.btnOpenUp.Location = new System.Drawing.Point(424, 3);
            this.btnOpenUp.Name = "btnOpenUp";
            this.btnOpenUp.Size = new System.Drawing.Size(110, 32);
            this.btnOpenUp.TabIndex = 17;
            this.btnOpenUp.Text = "打开主动上传语音";
            this.btnOpenUp.UseVisualStyleBackColor = true;
            this.btnOpenUp.Click += new System.EventHandler(this.btnOpenUp_Click);
            // 
            // btnCloseStart
            // 
            this.btnCloseStart.Location = new System.Drawing.Point(319, 3);
            this.btnCloseStart.Name = "btnCloseStart";
            this.btnCloseStart.Size = new System.Drawing.Size(99, 32);
            this.btnCloseStart.TabIndex = 15;
            this.btnCloseStart.Text = "关闭定时开关机";
            this.btnCloseStart.UseVisualStyleBackColor = true;
            this.btnCloseStart.Click += new System.EventHandler(this.btnCloseStart_Click);
            // 
            // btnOpenStart
            // 
            this.btnOpenStart.Location = new System.Drawing.Point(216, 3);
            this.btnOpenStart.Name = "btnOpenStart";
            this.btnOpenStart.Size = new System.Drawing.Size(99, 32);
            this.btnOpenStart.TabIndex = 14;
            this.btnOpenStart.Text = "打开定时开关机";
            this.btnOpenStart.UseVisualStyleBackColor = true;
            this.btnOpenStart.Click += new System.EventHandler(this.btnOpenStart_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnReadClock);
            this.panel7.Controls.Add(this.btnReadStatus);
            this.panel7.Controls.Add(this.btnReadSettings);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(843, 40);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(270, 38);
            this.panel7.TabIndex = 44;
            // 
            // btnReadClock
            // 
            this.btnReadClock.Location = new System.Drawing.Point(180, 3);
            this.btnReadClock.Name = "btnReadClock";
            this.btnReadClock.Size = new System.Drawing.Size(85, 32);
            this.btnReadClock.TabIndex = 15;
            this.btnReadClock.Text = "读取仪器时钟";
            this.btnReadClock.UseVisualStyleBackColor = true;
            this.btnReadClock.Click += new System.EventHandler(this.btnReadClock_Click);
            // 
            // btnReadStatus
            // 
            this.btnReadStatus.Location = new System.Drawing.Point(93, 3);
            this.btnReadStatus.Name = "btnReadStatus";
            this.btnReadStatus.Size = new System.Drawing.Size(85, 32);
            this.btnReadStatus.TabIndex = 16;
            this.btnReadStatus.Text = "读取仪器状态";
            this.btnReadStatus.UseVisualStyleBackColor = true;
            this.btnReadStatus.Click += new System.EventHandler(this.btnReadStatus_Click);
            // 
            // btnReadSettings
            // 
            this.btnReadSettings.Location = new System.Drawing.Point(6, 3);
            this.btnReadSettings.Name = "btnReadSettings";
            this.btnReadSettings.Size = new System.Drawing.Size(85, 32);
            this.btnReadSettings.TabIndex = 14;
            this.btnReadSettings.Text = "读取仪器设置";
            this.btnReadSettings.UseVisualStyleBackColor = true;
            this.btnReadSettings.Click += new System.EventHandler(this.btnReadSettings_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1113, 40);
            this.panel3.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(16, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "仪器操作";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormDeviceSetUpBy2026
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1117, 544);
            this.Controls.Add(this.panel6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDeviceSetUpBy2026";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDeviceInfo_FormClosed);
            this.Load += new System.EventHandler(this.FormDeviceInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sidePanel2)).EndInit();
            this.sidePanel2.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sidePanel1)).EndInit();
            this.sidePanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmSoundTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmGPSInterval.Properties)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmSoundPassway.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmHight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmPT.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmPassWay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmSupply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmRange.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmEquispaced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmDelayTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmTrigger.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fmTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fmTimeOperation.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraEditors.ComboBoxEdit fmGPSInterval;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit fmTrigger;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.DateEdit fmTime;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit fmTimeOperation;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.ComboBoxEdit fmPassWay;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit fmSupply;
        private DevExpress.XtraEditors.ComboBoxEdit fmRange;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.GroupBox groupBox6;
        private DevExpress.XtraEditors.ComboBoxEdit fmHight;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit fmPT;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit fmEquispaced;
        private DevExpress.XtraEditors.SpinEdit fmDelayTime;
        private DevExpress.XtraEditors.SpinEdit fmSoundTime;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnStartRecord;
        private System.Windows.Forms.Button btnCloseStart;
        private System.Windows.Forms.Button btnOpenStart;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCloseUp;
        private System.Windows.Forms.Button btnOpenUp;
        private System.Windows.Forms.Button btnReadStatus;
        private System.Windows.Forms.Button btnReadSettings;
        private System.Windows.Forms.Button btnReadClock;
        private System.Windows.Forms.Button btnCloseRecord;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private DevExpress.XtraEditors.ComboBoxEdit fmSoundPassway;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        private System.Windows.Forms.Panel panel13;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button btnFileDelete;
        private System.Windows.Forms.Button btnFileGetRead;
        private System.Windows.Forms.Button btnFileChangePath;
        private System.Windows.Forms.Button btnFileCurrentPath;
        private System.Windows.Forms.Button btnFileOriginPath;
        private DevExpress.XtraEditors.SidePanel sidePanel1;

        private System.Windows.Forms.Panel panel9;
    }
}
