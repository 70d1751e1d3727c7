namespace pelteLin
{
    partial class MigrationeThirdPartyFormat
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_FilePath = new System.Windows.Forms.Button();
            this.txt_FilePath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_SQLPass = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_SQLUser = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_DatabaseName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_DatabaseServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.drp_AuthticationType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.drp_DatabaseType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.lbl_CompletionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_ToolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_TestConnection = new System.Windows.Forms.Button();
            this.lbl_MigrationStatus = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.chk_Employee = new System.Windows.Forms.CheckBox();
            this.chk_DeviceLogs = new System.Windows.Forms.CheckBox();
            this.chk_SpecialEntries = new System.Windows.Forms.CheckBox();
            this.chk_LeaveEntries = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_FilePath);
            this.groupBox1.Controls.Add(this.txt_FilePath);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txt_SQLPass);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_SQLUser);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_DatabaseName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_DatabaseServer);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.drp_AuthticationType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.drp_DatabaseType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(421, 252);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ThirdParty Database Settings";
            // 
            // btn_FilePath
            // 
            this.btn_FilePath.Location = new System.Drawing.Point(385, 50);
            this.btn_FilePath.Name = "btn_FilePath";
            this.btn_FilePath.Size = new System.Drawing.Size(28, 23);
            this.btn_FilePath.TabIndex = 15;
            this.btn_FilePath.Text = "...";
            this.btn_FilePath.UseVisualStyleBackColor = true;
            this.btn_FilePath.Click += new System.EventHandler(this.btn_FilePath_Click);
            // 
            // txt_FilePath
            // 
            this.txt_FilePath.Location = new System.Drawing.Point(91, 52);
            this.txt_FilePath.Name = "txt_FilePath";
            this.txt_FilePath.Size = new System.Drawing.Size(290, 20);
            this.txt_FilePath.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(59, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Path";
            // 
            // txt_SQLPass
            // 
            this.txt_SQLPass.Location = new System.Drawing.Point(301, 183);
            this.txt_SQLPass.Name = "txt_SQLPass";
            this.txt_SQLPass.PasswordChar = '*';
            this.txt_SQLPass.Size = new System.Drawing.Size(114, 20);
            this.txt_SQLPass.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(238, 187);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Password";
            // 
            // txt_SQLUser
            // 
            this.txt_SQLUser.Location = new System.Drawing.Point(91, 186);
            this.txt_SQLUser.Name = "txt_SQLUser";
            this.txt_SQLUser.Size = new System.Drawing.Size(129, 20);
            this.txt_SQLUser.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 190);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "User Name";
            // 
            // txt_DatabaseName
            // 
            this.txt_DatabaseName.Location = new System.Drawing.Point(91, 153);
            this.txt_DatabaseName.Name = "txt_DatabaseName";
            this.txt_DatabaseName.Size = new System.Drawing.Size(324, 20);
            this.txt_DatabaseName.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Database Name";
            // 
            // txt_DatabaseServer
            // 
            this.txt_DatabaseServer.Location = new System.Drawing.Point(91, 116);
            this.txt_DatabaseServer.Name = "txt_DatabaseServer";
            this.txt_DatabaseServer.Size = new System.Drawing.Size(324, 20);
            this.txt_DatabaseServer.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Database Server";
            // 
            // drp_AuthticationType
            // 
            this.drp_AuthticationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_AuthticationType.FormattingEnabled = true;
            this.drp_AuthticationType.Items.AddRange(new object[] {
            "Windows Authentication",
            "SQL Server Authentication"});
            this.drp_AuthticationType.Location = new System.Drawing.Point(91, 82);
            this.drp_AuthticationType.Name = "drp_AuthticationType";
            this.drp_AuthticationType.Size = new System.Drawing.Size(324, 21);
            this.drp_AuthticationType.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Authentication";
            // 
            // drp_DatabaseType
            // 
            this.drp_DatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DatabaseType.FormattingEnabled = true;
            this.drp_DatabaseType.Items.AddRange(new object[] {
            "SQL Server",
            "MS Access"});
            this.drp_DatabaseType.Location = new System.Drawing.Point(91, 21);
            this.drp_DatabaseType.Name = "drp_DatabaseType";
            this.drp_DatabaseType.Size = new System.Drawing.Size(324, 21);
            this.drp_DatabaseType.TabIndex = 1;
            this.drp_DatabaseType.SelectedIndexChanged += new System.EventHandler(this.drp_DatabaseType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Database Type";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.lbl_CompletionStatus,
            this.lbl_ToolStripStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 330);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(435, 22);
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
            // 
            // lbl_CompletionStatus
            // 
            this.lbl_CompletionStatus.Name = "lbl_CompletionStatus";
            this.lbl_CompletionStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // lbl_ToolStripStatus
            // 
            this.lbl_ToolStripStatus.Name = "lbl_ToolStripStatus";
            this.lbl_ToolStripStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new System.Drawing.Point(263, 263);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(75, 23);
            this.btn_Import.TabIndex = 20;
            this.btn_Import.Text = "Import";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(352, 263);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 19;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_TestConnection
            // 
            this.btn_TestConnection.Location = new System.Drawing.Point(6, 263);
            this.btn_TestConnection.Name = "btn_TestConnection";
            this.btn_TestConnection.Size = new System.Drawing.Size(106, 23);
            this.btn_TestConnection.TabIndex = 18;
            this.btn_TestConnection.Text = "Test Connection";
            this.btn_TestConnection.UseVisualStyleBackColor = true;
            this.btn_TestConnection.Click += new System.EventHandler(this.btn_TestConnection_Click);
            // 
            // lbl_MigrationStatus
            // 
            this.lbl_MigrationStatus.AutoSize = true;
            this.lbl_MigrationStatus.Location = new System.Drawing.Point(158, 333);
            this.lbl_MigrationStatus.Name = "lbl_MigrationStatus";
            this.lbl_MigrationStatus.Size = new System.Drawing.Size(83, 13);
            this.lbl_MigrationStatus.TabIndex = 16;
            this.lbl_MigrationStatus.Text = "Migration Status";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // chk_Employee
            // 
            this.chk_Employee.AutoSize = true;
            this.chk_Employee.Location = new System.Drawing.Point(6, 299);
            this.chk_Employee.Name = "chk_Employee";
            this.chk_Employee.Size = new System.Drawing.Size(72, 17);
            this.chk_Employee.TabIndex = 22;
            this.chk_Employee.Text = "Employee";
            this.chk_Employee.UseVisualStyleBackColor = true;
            // 
            // chk_DeviceLogs
            // 
            this.chk_DeviceLogs.AutoSize = true;
            this.chk_DeviceLogs.Location = new System.Drawing.Point(84, 300);
            this.chk_DeviceLogs.Name = "chk_DeviceLogs";
            this.chk_DeviceLogs.Size = new System.Drawing.Size(86, 17);
            this.chk_DeviceLogs.TabIndex = 23;
            this.chk_DeviceLogs.Text = "Device Logs";
            this.chk_DeviceLogs.UseVisualStyleBackColor = true;
            // 
            // chk_SpecialEntries
            // 
            this.chk_SpecialEntries.AutoSize = true;
            this.chk_SpecialEntries.Location = new System.Drawing.Point(176, 299);
            this.chk_SpecialEntries.Name = "chk_SpecialEntries";
            this.chk_SpecialEntries.Size = new System.Drawing.Size(101, 17);
            this.chk_SpecialEntries.TabIndex = 24;
            this.chk_SpecialEntries.Text = "OutDoor Entries";
            this.chk_SpecialEntries.UseVisualStyleBackColor = true;
            // 
            // chk_LeaveEntries
            // 
            this.chk_LeaveEntries.AutoSize = true;
            this.chk_LeaveEntries.Location = new System.Drawing.Point(278, 299);
            this.chk_LeaveEntries.Name = "chk_LeaveEntries";
            this.chk_LeaveEntries.Size = new System.Drawing.Size(91, 17);
            this.chk_LeaveEntries.TabIndex = 25;
            this.chk_LeaveEntries.Text = "Leave Entries";
            this.chk_LeaveEntries.UseVisualStyleBackColor = true;
            // 
            // MigrationeThirdPartyFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(435, 352);
            this.Controls.Add(this.chk_LeaveEntries);
            this.Controls.Add(this.chk_SpecialEntries);
            this.Controls.Add(this.chk_DeviceLogs);
            this.Controls.Add(this.chk_Employee);
            this.Controls.Add(this.lbl_MigrationStatus);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_TestConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MigrationThirdParty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Migration from ThirdParty";
            this.Load += new System.EventHandler(this.MigrationeThirdPartyFormat_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_FilePath;
        private System.Windows.Forms.TextBox txt_FilePath;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_SQLPass;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_SQLUser;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_DatabaseName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_DatabaseServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox drp_AuthticationType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox drp_DatabaseType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel lbl_CompletionStatus;
        private System.Windows.Forms.ToolStripStatusLabel lbl_ToolStripStatus;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_TestConnection;
        private System.Windows.Forms.Label lbl_MigrationStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox chk_Employee;
        private System.Windows.Forms.CheckBox chk_DeviceLogs;
        private System.Windows.Forms.CheckBox chk_SpecialEntries;
        private System.Windows.Forms.CheckBox chk_LeaveEntries;
    }
}
