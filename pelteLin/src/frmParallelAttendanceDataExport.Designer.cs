namespace pelteLin
{
    partial class frmParallelAttendanceDataExport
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_IsParallelAttDataExport = new System.Windows.Forms.CheckBox();
            this.txt_PortNumber = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_ServiceName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_DatabaseName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_DatabaseServer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.drp_Authentication = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.drp_DatabaseType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.drp_WorkDurationFormat = new System.Windows.Forms.ComboBox();
            this.drp_TotalDurationFormat = new System.Windows.Forms.ComboBox();
            this.drp_OverTimeFormat = new System.Windows.Forms.ComboBox();
            this.drp_EarlyByFormat = new System.Windows.Forms.ComboBox();
            this.drp_LateByFormat = new System.Windows.Forms.ComboBox();
            this.txt_OutTimeNullValue = new System.Windows.Forms.TextBox();
            this.txt_InTimeNullValue = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chk_IsOutTimeDataTime = new System.Windows.Forms.CheckBox();
            this.chk_IsInTimeDataTime = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_StatusCode = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.chk_IsEmpCodeUnique = new System.Windows.Forms.CheckBox();
            this.txt_EmployeeCodePrefixText = new System.Windows.Forms.TextBox();
            this.chk_EmployeeCodePrefixText = new System.Windows.Forms.CheckBox();
            this.txt_EmployeeCodePrefixLength = new System.Windows.Forms.NumericUpDown();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txt_OutTime = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_ShiftEndTime = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_InTime = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txt_Status = new System.Windows.Forms.TextBox();
            this.labelstatus = new System.Windows.Forms.Label();
            this.txt_ShiftBeginTime = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.drp_OutTimeDateFormat = new System.Windows.Forms.ComboBox();
            this.txt_ShiftCode = new System.Windows.Forms.TextBox();
            this.lbl_ShiftCode = new System.Windows.Forms.Label();
            this.drp_InTimeDateFormat = new System.Windows.Forms.ComboBox();
            this.txt_TableName = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_OverTime = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_WorkDuration = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_ReservedField3Value = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_ReservedField2Value = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_ReservedField1Value = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_ReservedField3 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_ReservedField2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_ReservedField1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_TotalDuration = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_EarlyBy = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_LateBy = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_AttendanceDate = new System.Windows.Forms.TextBox();
            this.lbl_AttendanceDate = new System.Windows.Forms.Label();
            this.btn_TestConnection = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EmployeeCodePrefixLength)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_IsParallelAttDataExport);
            this.groupBox1.Controls.Add(this.txt_PortNumber);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.txt_ServiceName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txt_DatabaseName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_DatabaseServer);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_Password);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_UserName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.drp_Authentication);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.drp_DatabaseType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(769, 147);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "                                       ";
            // 
            // chk_IsParallelAttDataExport
            // 
            this.chk_IsParallelAttDataExport.AutoSize = true;
            this.chk_IsParallelAttDataExport.Location = new System.Drawing.Point(12, 3);
            this.chk_IsParallelAttDataExport.Name = "chk_IsParallelAttDataExport";
            this.chk_IsParallelAttDataExport.Size = new System.Drawing.Size(154, 18);
            this.chk_IsParallelAttDataExport.TabIndex = 20;
            this.chk_IsParallelAttDataExport.Text = "Parallel Database Export";
            this.chk_IsParallelAttDataExport.UseVisualStyleBackColor = true;
            // 
            // txt_PortNumber
            // 
            this.txt_PortNumber.Enabled = false;
            this.txt_PortNumber.Location = new System.Drawing.Point(485, 113);
            this.txt_PortNumber.Name = "txt_PortNumber";
            this.txt_PortNumber.Size = new System.Drawing.Size(132, 22);
            this.txt_PortNumber.TabIndex = 19;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(399, 118);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 14);
            this.label23.TabIndex = 18;
            this.label23.Text = "Port Number";
            // 
            // txt_ServiceName
            // 
            this.txt_ServiceName.Enabled = false;
            this.txt_ServiceName.Location = new System.Drawing.Point(170, 114);
            this.txt_ServiceName.Name = "txt_ServiceName";
            this.txt_ServiceName.Size = new System.Drawing.Size(193, 22);
            this.txt_ServiceName.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(65, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 14);
            this.label7.TabIndex = 13;
            this.label7.Text = "Service Name";
            // 
            // txt_DatabaseName
            // 
            this.txt_DatabaseName.Location = new System.Drawing.Point(485, 56);
            this.txt_DatabaseName.Name = "txt_DatabaseName";
            this.txt_DatabaseName.Size = new System.Drawing.Size(279, 22);
            this.txt_DatabaseName.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(387, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 14);
            this.label6.TabIndex = 11;
            this.label6.Text = "Database Name";
            // 
            // txt_DatabaseServer
            // 
            this.txt_DatabaseServer.Location = new System.Drawing.Point(170, 56);
            this.txt_DatabaseServer.Name = "txt_DatabaseServer";
            this.txt_DatabaseServer.Size = new System.Drawing.Size(193, 22);
            this.txt_DatabaseServer.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "Database Server";
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(485, 85);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(279, 22);
            this.txt_Password.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(416, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "Password";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Location = new System.Drawing.Point(170, 86);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(193, 22);
            this.txt_UserName.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(84, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "User Name";
            // 
            // drp_Authentication
            // 
            this.drp_Authentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Authentication.FormattingEnabled = true;
            this.drp_Authentication.Items.AddRange(new object[] {
            "Windows Authentication",
            "SQL Server Authentication"});
            this.drp_Authentication.Location = new System.Drawing.Point(485, 26);
            this.drp_Authentication.Name = "drp_Authentication";
            this.drp_Authentication.Size = new System.Drawing.Size(279, 22);
            this.drp_Authentication.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(392, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Authentication";
            // 
            // drp_DatabaseType
            // 
            this.drp_DatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DatabaseType.FormattingEnabled = true;
            this.drp_DatabaseType.Items.AddRange(new object[] {
            "SQL Server",
            "Oracle"});
            this.drp_DatabaseType.Location = new System.Drawing.Point(170, 25);
            this.drp_DatabaseType.Name = "drp_DatabaseType";
            this.drp_DatabaseType.Size = new System.Drawing.Size(193, 22);
            this.drp_DatabaseType.TabIndex = 2;
            this.drp_DatabaseType.SelectedIndexChanged += new System.EventHandler(this.drp_DatabaseType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Database Type";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.drp_WorkDurationFormat);
            this.groupBox2.Controls.Add(this.drp_TotalDurationFormat);
            this.groupBox2.Controls.Add(this.drp_OverTimeFormat);
            this.groupBox2.Controls.Add(this.drp_EarlyByFormat);
            this.groupBox2.Controls.Add(this.drp_LateByFormat);
            this.groupBox2.Controls.Add(this.txt_OutTimeNullValue);
            this.groupBox2.Controls.Add(this.txt_InTimeNullValue);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.chk_IsOutTimeDataTime);
            this.groupBox2.Controls.Add(this.chk_IsInTimeDataTime);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.txt_StatusCode);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.chk_IsEmpCodeUnique);
            this.groupBox2.Controls.Add(this.txt_EmployeeCodePrefixText);
            this.groupBox2.Controls.Add(this.chk_EmployeeCodePrefixText);
            this.groupBox2.Controls.Add(this.txt_EmployeeCodePrefixLength);
            this.groupBox2.Controls.Add(this.txt_EmployeeCode);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.txt_OutTime);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.txt_ShiftEndTime);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txt_InTime);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.txt_Status);
            this.groupBox2.Controls.Add(this.labelstatus);
            this.groupBox2.Controls.Add(this.txt_ShiftBeginTime);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.drp_OutTimeDateFormat);
            this.groupBox2.Controls.Add(this.txt_ShiftCode);
            this.groupBox2.Controls.Add(this.lbl_ShiftCode);
            this.groupBox2.Controls.Add(this.drp_InTimeDateFormat);
            this.groupBox2.Controls.Add(this.txt_TableName);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.txt_OverTime);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.txt_WorkDuration);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.txt_ReservedField3Value);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.txt_ReservedField2Value);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.txt_ReservedField1Value);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txt_ReservedField3);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.txt_ReservedField2);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.txt_ReservedField1);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txt_TotalDuration);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.txt_EarlyBy);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txt_LateBy);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txt_AttendanceDate);
            this.groupBox2.Controls.Add(this.lbl_AttendanceDate);
            this.groupBox2.Location = new System.Drawing.Point(7, 153);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(768, 415);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fields Mapping";
            // 
            // drp_WorkDurationFormat
            // 
            this.drp_WorkDurationFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_WorkDurationFormat.FormattingEnabled = true;
            this.drp_WorkDurationFormat.Items.AddRange(new object[] {
            "mm",
            "HH:mm",
            "HH:mm:ss"});
            this.drp_WorkDurationFormat.Location = new System.Drawing.Point(622, 250);
            this.drp_WorkDurationFormat.Name = "drp_WorkDurationFormat";
            this.drp_WorkDurationFormat.Size = new System.Drawing.Size(83, 22);
            this.drp_WorkDurationFormat.TabIndex = 87;
            // 
            // drp_TotalDurationFormat
            // 
            this.drp_TotalDurationFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_TotalDurationFormat.FormattingEnabled = true;
            this.drp_TotalDurationFormat.Items.AddRange(new object[] {
            "mm",
            "HH:mm",
            "HH:mm:ss"});
            this.drp_TotalDurationFormat.Location = new System.Drawing.Point(622, 222);
            this.drp_TotalDurationFormat.Name = "drp_TotalDurationFormat";
            this.drp_TotalDurationFormat.Size = new System.Drawing.Size(83, 22);
            this.drp_TotalDurationFormat.TabIndex = 86;
            // 
            // drp_OverTimeFormat
            // 
            this.drp_OverTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_OverTimeFormat.FormattingEnabled = true;
            this.drp_OverTimeFormat.Items.AddRange(new object[] {
            "mm",
            "HH:mm",
            "HH:mm:ss"});
            this.drp_OverTimeFormat.Location = new System.Drawing.Point(244, 278);
            this.drp_OverTimeFormat.Name = "drp_OverTimeFormat";
            this.drp_OverTimeFormat.Size = new System.Drawing.Size(83, 22);
            this.drp_OverTimeFormat.TabIndex = 85;
            // 
            // drp_EarlyByFormat
            // 
            this.drp_EarlyByFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EarlyByFormat.FormattingEnabled = true;
            this.drp_EarlyByFormat.Items.AddRange(new object[] {
            "mm",
            "HH:mm",
            "HH:mm:ss"});
            this.drp_EarlyByFormat.Location = new System.Drawing.Point(244, 221);
            this.drp_EarlyByFormat.Name = "drp_EarlyByFormat";
            this.drp_EarlyByFormat.Size = new System.Drawing.Size(83, 22);
            this.drp_EarlyByFormat.TabIndex = 84;
            // 
            // drp_LateByFormat
            // 
            this.drp_LateByFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_LateByFormat.FormattingEnabled = true;
            this.drp_LateByFormat.Items.AddRange(new object[] {
            "mm",
            "HH:mm",
            "HH:mm:ss"});
            this.drp_LateByFormat.Location = new System.Drawing.Point(244, 250);
            this.drp_LateByFormat.Name = "drp_LateByFormat";
            this.drp_LateByFormat.Size = new System.Drawing.Size(83, 22);
            this.drp_LateByFormat.TabIndex = 83;
            // 
            // txt_OutTimeNullValue
            // 
            this.txt_OutTimeNullValue.Location = new System.Drawing.Point(655, 177);
            this.txt_OutTimeNullValue.Name = "txt_OutTimeNullValue";
            this.txt_OutTimeNullValue.Size = new System.Drawing.Size(60, 22);
            this.txt_OutTimeNullValue.TabIndex = 82;
            // 
            // txt_InTimeNullValue
            // 
            this.txt_InTimeNullValue.Location = new System.Drawing.Point(655, 150);
            this.txt_InTimeNullValue.Name = "txt_InTimeNullValue";
            this.txt_InTimeNullValue.Size = new System.Drawing.Size(60, 22);
            this.txt_InTimeNullValue.TabIndex = 81;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(539, 183);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 14);
            this.label9.TabIndex = 80;
            this.label9.Text = "If Value=00:00 then";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(538, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 14);
            this.label8.TabIndex = 79;
            this.label8.Text = "If Value=00:00 then";
            // 
            // chk_IsOutTimeDataTime
            // 
            this.chk_IsOutTimeDataTime.AutoSize = true;
            this.chk_IsOutTimeDataTime.Location = new System.Drawing.Point(286, 182);
            this.chk_IsOutTimeDataTime.Name = "chk_IsOutTimeDataTime";
            this.chk_IsOutTimeDataTime.Size = new System.Drawing.Size(85, 18);
            this.chk_IsOutTimeDataTime.TabIndex = 78;
            this.chk_IsOutTimeDataTime.Text = "IsDataTime";
            this.chk_IsOutTimeDataTime.UseVisualStyleBackColor = true;
            this.chk_IsOutTimeDataTime.CheckedChanged += new System.EventHandler(this.chk_IsOutTimeDataTime_CheckedChanged);
            // 
            // chk_IsInTimeDataTime
            // 
            this.chk_IsInTimeDataTime.AutoSize = true;
            this.chk_IsInTimeDataTime.Location = new System.Drawing.Point(285, 152);
            this.chk_IsInTimeDataTime.Name = "chk_IsInTimeDataTime";
            this.chk_IsInTimeDataTime.Size = new System.Drawing.Size(85, 18);
            this.chk_IsInTimeDataTime.TabIndex = 77;
            this.chk_IsInTimeDataTime.Text = "IsDataTime";
            this.chk_IsInTimeDataTime.UseVisualStyleBackColor = true;
            this.chk_IsInTimeDataTime.CheckedChanged += new System.EventHandler(this.chk_IsInTimeDataTime_CheckedChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(479, 51);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(43, 14);
            this.label38.TabIndex = 76;
            this.label38.Text = "Length";
            // 
            // txt_StatusCode
            // 
            this.txt_StatusCode.Location = new System.Drawing.Point(598, 111);
            this.txt_StatusCode.Name = "txt_StatusCode";
            this.txt_StatusCode.Size = new System.Drawing.Size(166, 22);
            this.txt_StatusCode.TabIndex = 73;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(532, 117);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(65, 14);
            this.label36.TabIndex = 72;
            this.label36.Text = "StatusCode";
            // 
            // chk_IsEmpCodeUnique
            // 
            this.chk_IsEmpCodeUnique.AutoSize = true;
            this.chk_IsEmpCodeUnique.Location = new System.Drawing.Point(284, 52);
            this.chk_IsEmpCodeUnique.Name = "chk_IsEmpCodeUnique";
            this.chk_IsEmpCodeUnique.Size = new System.Drawing.Size(76, 18);
            this.chk_IsEmpCodeUnique.TabIndex = 67;
            this.chk_IsEmpCodeUnique.Text = "Is Unique";
            this.chk_IsEmpCodeUnique.UseVisualStyleBackColor = true;
            // 
            // txt_EmployeeCodePrefixText
            // 
            this.txt_EmployeeCodePrefixText.Enabled = false;
            this.txt_EmployeeCodePrefixText.Location = new System.Drawing.Point(584, 46);
            this.txt_EmployeeCodePrefixText.Name = "txt_EmployeeCodePrefixText";
            this.txt_EmployeeCodePrefixText.Size = new System.Drawing.Size(174, 22);
            this.txt_EmployeeCodePrefixText.TabIndex = 65;
            // 
            // chk_EmployeeCodePrefixText
            // 
            this.chk_EmployeeCodePrefixText.AutoSize = true;
            this.chk_EmployeeCodePrefixText.Location = new System.Drawing.Point(380, 51);
            this.chk_EmployeeCodePrefixText.Name = "chk_EmployeeCodePrefixText";
            this.chk_EmployeeCodePrefixText.Size = new System.Drawing.Size(82, 18);
            this.chk_EmployeeCodePrefixText.TabIndex = 61;
            this.chk_EmployeeCodePrefixText.Text = "Prefix Text";
            this.chk_EmployeeCodePrefixText.UseVisualStyleBackColor = true;
            this.chk_EmployeeCodePrefixText.CheckedChanged += new System.EventHandler(this.chk_EmployeeCodePrefixText_CheckedChanged);
            // 
            // txt_EmployeeCodePrefixLength
            // 
            this.txt_EmployeeCodePrefixLength.Enabled = false;
            this.txt_EmployeeCodePrefixLength.Location = new System.Drawing.Point(525, 46);
            this.txt_EmployeeCodePrefixLength.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txt_EmployeeCodePrefixLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txt_EmployeeCodePrefixLength.Name = "txt_EmployeeCodePrefixLength";
            this.txt_EmployeeCodePrefixLength.ReadOnly = true;
            this.txt_EmployeeCodePrefixLength.Size = new System.Drawing.Size(48, 22);
            this.txt_EmployeeCodePrefixLength.TabIndex = 64;
            this.txt_EmployeeCodePrefixLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(112, 49);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(166, 22);
            this.txt_EmployeeCode.TabIndex = 63;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(14, 51);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(87, 14);
            this.label35.TabIndex = 62;
            this.label35.Text = "Employee Code";
            // 
            // txt_OutTime
            // 
            this.txt_OutTime.Location = new System.Drawing.Point(112, 180);
            this.txt_OutTime.Name = "txt_OutTime";
            this.txt_OutTime.Size = new System.Drawing.Size(166, 22);
            this.txt_OutTime.TabIndex = 57;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(52, 184);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(52, 14);
            this.label33.TabIndex = 56;
            this.label33.Text = "OutTime";
            // 
            // txt_ShiftEndTime
            // 
            this.txt_ShiftEndTime.Location = new System.Drawing.Point(362, 111);
            this.txt_ShiftEndTime.Name = "txt_ShiftEndTime";
            this.txt_ShiftEndTime.Size = new System.Drawing.Size(166, 22);
            this.txt_ShiftEndTime.TabIndex = 55;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(284, 115);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(78, 14);
            this.label16.TabIndex = 54;
            this.label16.Text = "ShiftEndTime";
            // 
            // txt_InTime
            // 
            this.txt_InTime.Location = new System.Drawing.Point(111, 150);
            this.txt_InTime.Name = "txt_InTime";
            this.txt_InTime.Size = new System.Drawing.Size(166, 22);
            this.txt_InTime.TabIndex = 53;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(59, 154);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(44, 14);
            this.label32.TabIndex = 52;
            this.label32.Text = "InTime";
            // 
            // txt_Status
            // 
            this.txt_Status.Location = new System.Drawing.Point(597, 83);
            this.txt_Status.Name = "txt_Status";
            this.txt_Status.Size = new System.Drawing.Size(166, 22);
            this.txt_Status.TabIndex = 49;
            // 
            // labelstatus
            // 
            this.labelstatus.AutoSize = true;
            this.labelstatus.Location = new System.Drawing.Point(555, 86);
            this.labelstatus.Name = "labelstatus";
            this.labelstatus.Size = new System.Drawing.Size(39, 14);
            this.labelstatus.TabIndex = 48;
            this.labelstatus.Text = "Status";
            // 
            // txt_ShiftBeginTime
            // 
            this.txt_ShiftBeginTime.Location = new System.Drawing.Point(111, 110);
            this.txt_ShiftBeginTime.Name = "txt_ShiftBeginTime";
            this.txt_ShiftBeginTime.Size = new System.Drawing.Size(166, 22);
            this.txt_ShiftBeginTime.TabIndex = 47;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(22, 114);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(86, 14);
            this.label29.TabIndex = 46;
            this.label29.Text = "ShiftBeginTime";
            // 
            // drp_OutTimeDateFormat
            // 
            this.drp_OutTimeDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_OutTimeDateFormat.Enabled = false;
            this.drp_OutTimeDateFormat.FormattingEnabled = true;
            this.drp_OutTimeDateFormat.Items.AddRange(new object[] {
            "HH:mm",
            "HH:mm:ss",
            "yyyy-MM-dd HH:mm",
            "yyyy-MM-dd HH:mm:ss"});
            this.drp_OutTimeDateFormat.Location = new System.Drawing.Point(371, 178);
            this.drp_OutTimeDateFormat.Name = "drp_OutTimeDateFormat";
            this.drp_OutTimeDateFormat.Size = new System.Drawing.Size(165, 22);
            this.drp_OutTimeDateFormat.TabIndex = 45;
            // 
            // txt_ShiftCode
            // 
            this.txt_ShiftCode.Location = new System.Drawing.Point(362, 83);
            this.txt_ShiftCode.Name = "txt_ShiftCode";
            this.txt_ShiftCode.Size = new System.Drawing.Size(166, 22);
            this.txt_ShiftCode.TabIndex = 43;
            // 
            // lbl_ShiftCode
            // 
            this.lbl_ShiftCode.AutoSize = true;
            this.lbl_ShiftCode.Location = new System.Drawing.Point(302, 86);
            this.lbl_ShiftCode.Name = "lbl_ShiftCode";
            this.lbl_ShiftCode.Size = new System.Drawing.Size(57, 14);
            this.lbl_ShiftCode.TabIndex = 42;
            this.lbl_ShiftCode.Text = "ShiftCode";
            // 
            // drp_InTimeDateFormat
            // 
            this.drp_InTimeDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_InTimeDateFormat.Enabled = false;
            this.drp_InTimeDateFormat.FormattingEnabled = true;
            this.drp_InTimeDateFormat.Items.AddRange(new object[] {
            "HH:mm",
            "HH:mm:ss",
            "yyyy-MM-dd HH:mm",
            "yyyy-MM-dd HH:mm:ss"});
            this.drp_InTimeDateFormat.Location = new System.Drawing.Point(370, 150);
            this.drp_InTimeDateFormat.Name = "drp_InTimeDateFormat";
            this.drp_InTimeDateFormat.Size = new System.Drawing.Size(165, 22);
            this.drp_InTimeDateFormat.TabIndex = 41;
            // 
            // txt_TableName
            // 
            this.txt_TableName.Location = new System.Drawing.Point(112, 18);
            this.txt_TableName.Name = "txt_TableName";
            this.txt_TableName.Size = new System.Drawing.Size(648, 22);
            this.txt_TableName.TabIndex = 40;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(31, 21);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 14);
            this.label26.TabIndex = 39;
            this.label26.Text = "Table Name";
            // 
            // txt_OverTime
            // 
            this.txt_OverTime.Location = new System.Drawing.Point(112, 278);
            this.txt_OverTime.Name = "txt_OverTime";
            this.txt_OverTime.Size = new System.Drawing.Size(127, 22);
            this.txt_OverTime.TabIndex = 38;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(40, 281);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(58, 14);
            this.label24.TabIndex = 37;
            this.label24.Text = "OverTime";
            // 
            // txt_WorkDuration
            // 
            this.txt_WorkDuration.Location = new System.Drawing.Point(489, 250);
            this.txt_WorkDuration.Name = "txt_WorkDuration";
            this.txt_WorkDuration.Size = new System.Drawing.Size(127, 22);
            this.txt_WorkDuration.TabIndex = 36;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(405, 254);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(80, 14);
            this.label25.TabIndex = 35;
            this.label25.Text = "WorkDuration";
            // 
            // txt_ReservedField3Value
            // 
            this.txt_ReservedField3Value.Location = new System.Drawing.Point(390, 379);
            this.txt_ReservedField3Value.Name = "txt_ReservedField3Value";
            this.txt_ReservedField3Value.Size = new System.Drawing.Size(294, 22);
            this.txt_ReservedField3Value.TabIndex = 34;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(304, 382);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(76, 14);
            this.label22.TabIndex = 33;
            this.label22.Text = "Default Value";
            // 
            // txt_ReservedField2Value
            // 
            this.txt_ReservedField2Value.Location = new System.Drawing.Point(389, 348);
            this.txt_ReservedField2Value.Name = "txt_ReservedField2Value";
            this.txt_ReservedField2Value.Size = new System.Drawing.Size(294, 22);
            this.txt_ReservedField2Value.TabIndex = 32;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(303, 353);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(76, 14);
            this.label21.TabIndex = 31;
            this.label21.Text = "Default Value";
            // 
            // txt_ReservedField1Value
            // 
            this.txt_ReservedField1Value.Location = new System.Drawing.Point(390, 317);
            this.txt_ReservedField1Value.Name = "txt_ReservedField1Value";
            this.txt_ReservedField1Value.Size = new System.Drawing.Size(294, 22);
            this.txt_ReservedField1Value.TabIndex = 30;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(304, 322);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(76, 14);
            this.label20.TabIndex = 29;
            this.label20.Text = "Default Value";
            // 
            // txt_ReservedField3
            // 
            this.txt_ReservedField3.Location = new System.Drawing.Point(132, 380);
            this.txt_ReservedField3.Name = "txt_ReservedField3";
            this.txt_ReservedField3.Size = new System.Drawing.Size(166, 22);
            this.txt_ReservedField3.TabIndex = 28;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(27, 383);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(93, 14);
            this.label19.TabIndex = 27;
            this.label19.Text = "Reserved Field 3";
            // 
            // txt_ReservedField2
            // 
            this.txt_ReservedField2.Location = new System.Drawing.Point(132, 349);
            this.txt_ReservedField2.Name = "txt_ReservedField2";
            this.txt_ReservedField2.Size = new System.Drawing.Size(166, 22);
            this.txt_ReservedField2.TabIndex = 26;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(27, 353);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 14);
            this.label18.TabIndex = 25;
            this.label18.Text = "Reserved Field 2";
            // 
            // txt_ReservedField1
            // 
            this.txt_ReservedField1.Location = new System.Drawing.Point(132, 319);
            this.txt_ReservedField1.Name = "txt_ReservedField1";
            this.txt_ReservedField1.Size = new System.Drawing.Size(166, 22);
            this.txt_ReservedField1.TabIndex = 24;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(27, 323);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(93, 14);
            this.label17.TabIndex = 23;
            this.label17.Text = "Reserved Field 1";
            // 
            // txt_TotalDuration
            // 
            this.txt_TotalDuration.Location = new System.Drawing.Point(489, 221);
            this.txt_TotalDuration.Name = "txt_TotalDuration";
            this.txt_TotalDuration.Size = new System.Drawing.Size(127, 22);
            this.txt_TotalDuration.TabIndex = 20;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(408, 225);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 14);
            this.label15.TabIndex = 19;
            this.label15.Text = "TotalDuration";
            // 
            // txt_EarlyBy
            // 
            this.txt_EarlyBy.Location = new System.Drawing.Point(112, 221);
            this.txt_EarlyBy.Name = "txt_EarlyBy";
            this.txt_EarlyBy.Size = new System.Drawing.Size(127, 22);
            this.txt_EarlyBy.TabIndex = 18;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(52, 225);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 14);
            this.label14.TabIndex = 17;
            this.label14.Text = "EarlyBy";
            // 
            // txt_LateBy
            // 
            this.txt_LateBy.Location = new System.Drawing.Point(112, 250);
            this.txt_LateBy.Name = "txt_LateBy";
            this.txt_LateBy.Size = new System.Drawing.Size(127, 22);
            this.txt_LateBy.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(56, 253);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 14);
            this.label13.TabIndex = 15;
            this.label13.Text = "LateBy";
            // 
            // txt_AttendanceDate
            // 
            this.txt_AttendanceDate.Location = new System.Drawing.Point(112, 80);
            this.txt_AttendanceDate.Name = "txt_AttendanceDate";
            this.txt_AttendanceDate.Size = new System.Drawing.Size(166, 22);
            this.txt_AttendanceDate.TabIndex = 12;
            // 
            // lbl_AttendanceDate
            // 
            this.lbl_AttendanceDate.AutoSize = true;
            this.lbl_AttendanceDate.Location = new System.Drawing.Point(16, 83);
            this.lbl_AttendanceDate.Name = "lbl_AttendanceDate";
            this.lbl_AttendanceDate.Size = new System.Drawing.Size(96, 14);
            this.lbl_AttendanceDate.TabIndex = 11;
            this.lbl_AttendanceDate.Text = "Attendance Date\t";
            // 
            // btn_TestConnection
            // 
            this.btn_TestConnection.Location = new System.Drawing.Point(12, 573);
            this.btn_TestConnection.Name = "btn_TestConnection";
            this.btn_TestConnection.Size = new System.Drawing.Size(160, 24);
            this.btn_TestConnection.TabIndex = 7;
            this.btn_TestConnection.Text = "Test Connection";
            this.btn_TestConnection.UseVisualStyleBackColor = true;
            this.btn_TestConnection.Click += new System.EventHandler(this.btn_TestConnection_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(591, 573);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(87, 24);
            this.btn_Save.TabIndex = 6;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(685, 573);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(87, 24);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frmParallelAttendanceDataExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 609);
            this.Controls.Add(this.btn_TestConnection);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmParallelAttendanceDataExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parallel Attendance Data Export";
            this.Load += new System.EventHandler(this.frmParallelAttendanceDataExport_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EmployeeCodePrefixLength)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chk_IsParallelAttDataExport;
        private System.Windows.Forms.TextBox txt_PortNumber;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txt_ServiceName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_DatabaseName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_DatabaseServer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_UserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox drp_Authentication;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox drp_DatabaseType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txt_StatusCode;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox chk_IsEmpCodeUnique;
        private System.Windows.Forms.TextBox txt_EmployeeCodePrefixText;
        private System.Windows.Forms.CheckBox chk_EmployeeCodePrefixText;
        private System.Windows.Forms.NumericUpDown txt_EmployeeCodePrefixLength;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txt_OutTime;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txt_ShiftEndTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_InTime;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txt_Status;
        private System.Windows.Forms.Label labelstatus;
        private System.Windows.Forms.TextBox txt_ShiftBeginTime;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox drp_OutTimeDateFormat;
        private System.Windows.Forms.TextBox txt_ShiftCode;
        private System.Windows.Forms.Label lbl_ShiftCode;
        private System.Windows.Forms.ComboBox drp_InTimeDateFormat;
        private System.Windows.Forms.TextBox txt_TableName;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_OverTime;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_WorkDuration;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txt_ReservedField3Value;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt_ReservedField2Value;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txt_ReservedField1Value;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt_ReservedField3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_ReservedField2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt_ReservedField1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_TotalDuration;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_EarlyBy;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_LateBy;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_AttendanceDate;
        private System.Windows.Forms.Label lbl_AttendanceDate;
        private System.Windows.Forms.CheckBox chk_IsOutTimeDataTime;
        private System.Windows.Forms.CheckBox chk_IsInTimeDataTime;
        private System.Windows.Forms.TextBox txt_OutTimeNullValue;
        private System.Windows.Forms.TextBox txt_InTimeNullValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox drp_WorkDurationFormat;
        private System.Windows.Forms.ComboBox drp_TotalDurationFormat;
        private System.Windows.Forms.ComboBox drp_OverTimeFormat;
        private System.Windows.Forms.ComboBox drp_EarlyByFormat;
        private System.Windows.Forms.ComboBox drp_LateByFormat;
        private System.Windows.Forms.Button btn_TestConnection;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Close;
    }
}
