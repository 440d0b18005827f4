namespace BriraZo
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelDeviceManage = new System.Windows.Forms.Panel();
            this.btnDeviceManage = new System.Windows.Forms.Button();
            this.panelDeviceInfo = new System.Windows.Forms.Panel();
            this.btnDeviceInfo = new System.Windows.Forms.Button();
            this.panelFileCheck = new System.Windows.Forms.Panel();
            this.btnFileCheck = new System.Windows.Forms.Button();
            this.panelSyncDisplay = new System.Windows.Forms.Panel();
            this.btnSyncDisplay = new System.Windows.Forms.Button();
            this.panelPointManage = new System.Windows.Forms.Panel();
            this.btnPointManage = new System.Windows.Forms.Button();
            this.panelCalibrationManage = new System.Windows.Forms.Panel();
            this.btnCalibrationManage = new System.Windows.Forms.Button();
            this.panelMonitor = new System.Windows.Forms.Panel();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.panelDataManage = new System.Windows.Forms.Panel();
            this.btnDataManage = new System.Windows.Forms.Button();
            this.panelChild = new System.Windows.Forms.Panel();
            this.panelMenu.SuspendLayout();
            this.panelDeviceManage.SuspendLayout();
            this.panelDeviceInfo.SuspendLayout();
            this.panelFileCheck.SuspendLayout();
            this.panelSyncDisplay.SuspendLayout();
            this.panelPointManage.SuspendLayout();
            this.panelCalibrationManage.SuspendLayout();
            this.panelMonitor.SuspendLayout();
            this.panelDataManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.AutoScroll = true;
            this.panelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(243)))));
            this.panelMenu.Controls.Add(this.panelDeviceManage);
            this.panelMenu.Controls.Add(this.panelDeviceInfo);
            this.panelMenu.Controls.Add(this.panelFileCheck);
            this.panelMenu.Controls.Add(this.panelSyncDisplay);
            this.panelMenu.Controls.Add(this.panelPointManage);
            this.panelMenu.Controls.Add(this.panelCalibrationManage);
            this.panelMenu.Controls.Add(this.panelMonitor);
            this.panelMenu.Controls.Add(this.panelDataManage);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(140, 875);
            this.panelMenu.TabIndex = 1;
            // 
            // panelDeviceManage
            // 
            this.panelDeviceManage.Controls.Add(this.btnDeviceManage);
            this.panelDeviceManage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDeviceManage.Location = new System.Drawing.Point(0, 770);
            this.panelDeviceManage.Name = "panelDeviceManage";
            this.panelDeviceManage.Size = new System.Drawing.Size(123, 110);
            this.panelDeviceManage.TabIndex = 7;
            // 
            // btnDeviceManage
            // 
            this.btnDeviceManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeviceManage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDeviceManage.FlatAppearance.BorderSize = 0;
            this.btnDeviceManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeviceManage.Image = global::BriraZo.Properties.Resources.DeviceManage;
            this.btnDeviceManage.Location = new System.Drawing.Point(0, 0);
            this.btnDeviceManage.Name = "btnDeviceManage";
            this.btnDeviceManage.Size = new System.Drawing.Size(123, 110);
            this.btnDeviceManage.TabIndex = 4;
            this.btnDeviceManage.UseVisualStyleBackColor = true;
            this.btnDeviceManage.Click += new System.EventHandler(this.btnDeviceManage_Click);
            // 
            // panelDeviceInfo
            // 
            this.panelDeviceInfo.Controls.Add(this.btnDeviceInfo);
            this.panelDeviceInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDeviceInfo.Location = new System.Drawing.Point(0, 660);
            this.panelDeviceInfo.Name = "panelDeviceInfo";
            this.panelDeviceInfo.Size = new System.Drawing.Size(123, 110);
            this.panelDeviceInfo.TabIndex = 8;
            // 
            // btnDeviceInfo
            // 
            this.btnDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeviceInfo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDeviceInfo.FlatAppearance.BorderSize = 0;
            this.btnDeviceInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeviceInfo.Image = global::BriraZo.Properties.Resources.DeviceInfo;
            this.btnDeviceInfo.Location = new System.Drawing.Point(0, 0);
            this.btnDeviceInfo.Name = "btnDeviceInfo";
            this.btnDeviceInfo.Size = new System.Drawing.Size(123, 110);
            this.btnDeviceInfo.TabIndex = 0;
            this.btnDeviceInfo.UseVisualStyleBackColor = true;
            this.btnDeviceInfo.Click += new System.EventHandler(this.btnDeviceInfo_Click);
            // 
            // panelFileCheck
            // 
            this.panelFileCheck.Controls.Add(this.btnFileCheck);
            this.panelFileCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFileCheck.Location = new System.Drawing.Point(0, 550);
            this.panelFileCheck.Name = "panelFileCheck";
            this.panelFileCheck.Size = new System.Drawing.Size(123, 110);
            this.panelFileCheck.TabIndex = 9;
            // 
            // btnFileCheck
            // 
            this.btnFileCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFileCheck.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnFileCheck.FlatAppearance.BorderSize = 0;
            this.btnFileCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileCheck.Image = global::BriraZo.Properties.Resources.FileCheck;
            this.btnFileCheck.Location = new System.Drawing.Point(0, 0);
            this.btnFileCheck.Name = "btnFileCheck";
            this.btnFileCheck.Size = new System.Drawing.Size(123, 110);
            this.btnFileCheck.TabIndex = 6;
            this.btnFileCheck.UseVisualStyleBackColor = true;
            this.btnFileCheck.Click += new System.EventHandler(this.btnFileCheck_Click);
            // 
            // panelSyncDisplay
            // 
            this.panelSyncDisplay.Controls.Add(this.btnSyncDisplay);
            this.panelSyncDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSyncDisplay.Location = new System.Drawing.Point(0, 440);
            this.panelSyncDisplay.Name = "panelSyncDisplay";
            this.panelSyncDisplay.Size = new System.Drawing.Size(123, 110);
            this.panelSyncDisplay.TabIndex = 7;
            // 
            // btnSyncDisplay
            // 
            this.btnSyncDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSyncDisplay.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSyncDisplay.FlatAppearance.BorderSize = 0;
            this.btnSyncDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSyncDisplay.Image = global::BriraZo.Properties.Resources.组_307;
            this.btnSyncDisplay.Location = new System.Drawing.Point(0, 0);
            this.btnSyncDisplay.Name = "btnSyncDisplay";
            this.btnSyncDisplay.Size = new System.Drawing.Size(123, 110);
            this.btnSyncDisplay.TabIndex = 5;
            this.btnSyncDisplay.UseVisualStyleBackColor = true;
            this.btnSyncDisplay.Click += new System.EventHandler(this.btnSyncDisplay_Click);
            // 
            // panelPointManage
            // 
            this.panelPointManage.Controls.Add(this.btnPointManage);
            this.panelPointManage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPointManage.Location = new System.Drawing.Point(0, 330);
            this.panelPointManage.Name = "panelPointManage";
            this.panelPointManage.Size = new System.Drawing.Size(123, 110);
            this.panelPointManage.TabIndex = 7;
            // 
            // btnPointManage
            // 
            this.btnPointManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPointManage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPointManage.FlatAppearance.BorderSize = 0;
            this.btnPointManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPointManage.Image = global::BriraZo.Properties.Resources.PointManage;
            this.btnPointManage.Location = new System.Drawing.Point(0, 0);
            this.btnPointManage.Name = "btnPointManage";
            this.btnPointManage.Size = new System.Drawing.Size(123, 110);
            this.btnPointManage.TabIndex = 6;
            this.btnPointManage.UseVisualStyleBackColor = true;
            this.btnPointManage.Click += new System.EventHandler(this.btnPointManage_Click);
            // 
            // panelCalibrationManage
            // 
            this.panelCalibrationManage.Controls.Add(this.btnCalibrationManage);
            this.panelCalibrationManage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCalibrationManage.Location = new System.Drawing.Point(0, 220);
            this.panelCalibrationManage.Name = "panelCalibrationManage";
            this.panelCalibrationManage.Size = new System.Drawing.Size(123, 110);
            this.panelCalibrationManage.TabIndex = 7;
            // 
            // btnCalibrationManage
            // 
            this.btnCalibrationManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCalibrationManage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCalibrationManage.FlatAppearance.BorderSize = 0;
            this.btnCalibrationManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalibrationManage.Image = global::BriraZo.Properties.Resources.CalibrationManage;
            this.btnCalibrationManage.Location = new System.Drawing.Point(0, 0);
            this.btnCalibrationManage.Name = "btnCalibrationManage";
            this.btnCalibrationManage.Size = new System.Drawing.Size(123, 110);
            this.btnCalibrationManage.TabIndex = 2;
            this.btnCalibrationManage.UseVisualStyleBackColor = true;
            this.btnCalibrationManage.Click += new System.EventHandler(this.btnCalibrationManage_Click);
            // 
            // panelMonitor
            // 
            this.panelMonitor.Controls.Add(this.btnMonitor);
            this.panelMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMonitor.Location = new System.Drawing.Point(0, 110);
            this.panelMonitor.Name = "panelMonitor";
            this.panelMonitor.Size = new System.Drawing.Size(123, 110);
            this.panelMonitor.TabIndex = 7;
            // 
            // btnMonitor
            // 
            this.btnMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMonitor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMonitor.FlatAppearance.BorderSize = 0;
            this.btnMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonitor.Image = global::BriraZo.Properties.Resources.Monitor;
            this.btnMonitor.Location = new System.Drawing.Point(0, 0);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(123, 110);
            this.btnMonitor.TabIndex = 3;
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // panelDataManage
            // 
            this.panelDataManage.Controls.Add(this.btnDataManage);
            this.panelDataManage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDataManage.Location = new System.Drawing.Point(0, 0);
            this.panelDataManage.Name = "panelDataManage";
            this.panelDataManage.Size = new System.Drawing.Size(123, 110);
            this.panelDataManage.TabIndex = 6;
            // 
            // btnDataManage
            // 
            this.btnDataManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDataManage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDataManage.FlatAppearance.BorderSize = 0;
            this.btnDataManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataManage.Image = global::BriraZo.Properties.Resources.DataManage;
            this.btnDataManage.Location = new System.Drawing.Point(0, 0);
            this.btnDataManage.Name = "btnDataManage";
            this.btnDataManage.Size = new System.Drawing.Size(123, 110);
            this.btnDataManage.TabIndex = 1;
            this.btnDataManage.UseVisualStyleBackColor = true;
            this.btnDataManage.Click += new System.EventHandler(this.btnDataManage_Click);
            // 
            // panelChild
            // 
            this.panelChild.BackColor = System.Drawing.SystemColors.Control;
            this.panelChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChild.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelChild.Location = new System.Drawing.Point(140, 0);
            this.panelChild.Name = "panelChild";
            this.panelChild.Size = new System.Drawing.Size(1276, 875);
            this.panelChild.TabIndex = 2;
            // 
            // FormMain
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1416, 875);
            this.Controls.Add(this.panelChild);
            this.Controls.Add(this.panelMenu);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormMain.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FormMain";
            this.panelMenu.ResumeLayout(false);
            this.panelDeviceManage.ResumeLayout(false);
            this.panelDeviceInfo.ResumeLayout(false);
            this.panelFileCheck.ResumeLayout(false);
            this.panelSyncDisplay.ResumeLayout(false);
            this.panelPointManage.ResumeLayout(false);
            this.panelCalibrationManage.ResumeLayout(false);
            this.panelMonitor.ResumeLayout(false);
            this.panelDataManage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Button btnDeviceInfo;
        private System.Windows.Forms.Button btnDeviceManage;
        private System.Windows.Forms.Button btnMonitor;
        private System.Windows.Forms.Button btnCalibrationManage;
        private System.Windows.Forms.Button btnDataManage;
        private System.Windows.Forms.Button btnSyncDisplay;
        public System.Windows.Forms.Button btnPointManage;
        public System.Windows.Forms.Panel panelPointManage;
        public System.Windows.Forms.Panel panelSyncDisplay;
        private System.Windows.Forms.Button btnFileCheck;
        public System.Windows.Forms.Panel panelFileCheck;
        public System.Windows.Forms.Panel panelChild;
        public System.Windows.Forms.Panel panelDeviceInfo;
        public System.Windows.Forms.Panel panelCalibrationManage;
        public System.Windows.Forms.Panel panelMonitor;
        public System.Windows.Forms.Panel panelDataManage;
        public System.Windows.Forms.Panel panelDeviceManage;
    }
}
