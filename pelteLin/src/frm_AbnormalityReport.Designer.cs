namespace pelteLin
{
    partial class frm_AbnormalityReport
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_ReportName = new System.Windows.Forms.Label();
            this.grp_Employee = new System.Windows.Forms.GroupBox();
            this.drp_EmploymentType = new System.Windows.Forms.ComboBox();
            this.lbl_EmploymentType = new System.Windows.Forms.Label();
            this.drp_Location = new System.Windows.Forms.ComboBox();
            this.lbl_Location = new System.Windows.Forms.Label();
            this.drp_Designation = new System.Windows.Forms.ComboBox();
            this.lbl_EmployeeDesignation = new System.Windows.Forms.Label();
            this.drp_Category = new System.Windows.Forms.ComboBox();
            this.lbl_EmployeeCategory = new System.Windows.Forms.Label();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.chk_IsExcat = new System.Windows.Forms.CheckBox();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.chk_IsFilterEmployee = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.drp_Days = new System.Windows.Forms.NumericUpDown();
            this.lbl_AbnormalityType = new System.Windows.Forms.Label();
            this.drp_AbnormalityStatus = new System.Windows.Forms.ComboBox();
            this.dtp_ToDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_FromDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grp_Employee.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drp_Days)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Controls.Add(this.lbl_ReportName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(775, 47);
            this.panel1.TabIndex = 0;
            // 
            // lbl_ReportName
            // 
            this.lbl_ReportName.AutoSize = true;
            this.lbl_ReportName.Font = new System.Drawing.Font("Cambria", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ReportName.Location = new System.Drawing.Point(14, 14);
            this.lbl_ReportName.Name = "lbl_ReportName";
            this.lbl_ReportName.Size = new System.Drawing.Size(206, 16);
            this.lbl_ReportName.TabIndex = 0;
            this.lbl_ReportName.Text = "Continuous Abnormality Report";
            // 
            // grp_Employee
            // 
            this.grp_Employee.Controls.Add(this.drp_EmploymentType);
            this.grp_Employee.Controls.Add(this.lbl_EmploymentType);
            this.grp_Employee.Controls.Add(this.drp_Location);
            this.grp_Employee.Controls.Add(this.lbl_Location);
            this.grp_Employee.Controls.Add(this.drp_Designation);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeDesignation);
            this.grp_Employee.Controls.Add(this.drp_Category);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeCategory);
            this.grp_Employee.Controls.Add(this.txt_EmployeeName);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeName);
            this.grp_Employee.Controls.Add(this.chk_IsExcat);
            this.grp_Employee.Controls.Add(this.txt_EmployeeCode);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeCode);
            this.grp_Employee.Controls.Add(this.chk_IsFilterEmployee);
            this.grp_Employee.Location = new System.Drawing.Point(6, 97);
            this.grp_Employee.Name = "grp_Employee";
            this.grp_Employee.Size = new System.Drawing.Size(328, 229);
            this.grp_Employee.TabIndex = 7;
            this.grp_Employee.TabStop = false;
            this.grp_Employee.Text = "                             ";
            // 
            // drp_EmploymentType
            // 
            this.drp_EmploymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmploymentType.Enabled = false;
            this.drp_EmploymentType.FormattingEnabled = true;
            this.drp_EmploymentType.Location = new System.Drawing.Point(139, 189);
            this.drp_EmploymentType.Name = "drp_EmploymentType";
            this.drp_EmploymentType.Size = new System.Drawing.Size(155, 22);
            this.drp_EmploymentType.TabIndex = 13;
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(15, 192);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(114, 14);
            this.lbl_EmploymentType.TabIndex = 12;
            this.lbl_EmploymentType.Text = "Employeement Type";
            // 
            // drp_Location
            // 
            this.drp_Location.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Location.Enabled = false;
            this.drp_Location.FormattingEnabled = true;
            this.drp_Location.Location = new System.Drawing.Point(139, 157);
            this.drp_Location.Name = "drp_Location";
            this.drp_Location.Size = new System.Drawing.Size(155, 22);
            this.drp_Location.TabIndex = 11;
            // 
            // lbl_Location
            // 
            this.lbl_Location.AutoSize = true;
            this.lbl_Location.Location = new System.Drawing.Point(22, 161);
            this.lbl_Location.Name = "lbl_Location";
            this.lbl_Location.Size = new System.Drawing.Size(104, 14);
            this.lbl_Location.TabIndex = 10;
            this.lbl_Location.Text = "Employee Location";
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.Enabled = false;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(139, 125);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(155, 22);
            this.drp_Designation.TabIndex = 9;
            // 
            // lbl_EmployeeDesignation
            // 
            this.lbl_EmployeeDesignation.AutoSize = true;
            this.lbl_EmployeeDesignation.Location = new System.Drawing.Point(5, 127);
            this.lbl_EmployeeDesignation.Name = "lbl_EmployeeDesignation";
            this.lbl_EmployeeDesignation.Size = new System.Drawing.Size(122, 14);
            this.lbl_EmployeeDesignation.TabIndex = 8;
            this.lbl_EmployeeDesignation.Text = "Employee Designation";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.Enabled = false;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(139, 92);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(155, 22);
            this.drp_Category.TabIndex = 7;
            // 
            // lbl_EmployeeCategory
            // 
            this.lbl_EmployeeCategory.AutoSize = true;
            this.lbl_EmployeeCategory.Location = new System.Drawing.Point(21, 96);
            this.lbl_EmployeeCategory.Name = "lbl_EmployeeCategory";
            this.lbl_EmployeeCategory.Size = new System.Drawing.Size(107, 14);
            this.lbl_EmployeeCategory.TabIndex = 6;
            this.lbl_EmployeeCategory.Text = "Employee Category";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Enabled = false;
            this.txt_EmployeeName.Location = new System.Drawing.Point(139, 62);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(155, 22);
            this.txt_EmployeeName.TabIndex = 5;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(37, 63);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(91, 14);
            this.lbl_EmployeeName.TabIndex = 4;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // chk_IsExcat
            // 
            this.chk_IsExcat.AutoSize = true;
            this.chk_IsExcat.Enabled = false;
            this.chk_IsExcat.Location = new System.Drawing.Point(272, 30);
            this.chk_IsExcat.Name = "chk_IsExcat";
            this.chk_IsExcat.Size = new System.Drawing.Size(54, 18);
            this.chk_IsExcat.TabIndex = 3;
            this.chk_IsExcat.Text = "Exact";
            this.chk_IsExcat.UseVisualStyleBackColor = true;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Enabled = false;
            this.txt_EmployeeCode.Location = new System.Drawing.Point(139, 30);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(125, 22);
            this.txt_EmployeeCode.TabIndex = 2;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(41, 34);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(87, 14);
            this.lbl_EmployeeCode.TabIndex = 1;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // chk_IsFilterEmployee
            // 
            this.chk_IsFilterEmployee.AutoSize = true;
            this.chk_IsFilterEmployee.Location = new System.Drawing.Point(14, -1);
            this.chk_IsFilterEmployee.Name = "chk_IsFilterEmployee";
            this.chk_IsFilterEmployee.Size = new System.Drawing.Size(107, 18);
            this.chk_IsFilterEmployee.TabIndex = 0;
            this.chk_IsFilterEmployee.Text = "Filter Employee";
            this.chk_IsFilterEmployee.UseVisualStyleBackColor = true;
            this.chk_IsFilterEmployee.CheckedChanged += new System.EventHandler(this.chk_IsFilterEmployee_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2.Controls.Add(this.btn_Close);
            this.panel2.Controls.Add(this.btn_Generate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 333);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(775, 38);
            this.panel2.TabIndex = 16;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(681, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(87, 24);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new System.Drawing.Point(586, 6);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new System.Drawing.Size(87, 24);
            this.btn_Generate.TabIndex = 1;
            this.btn_Generate.Text = "Generate";
            this.btn_Generate.UseVisualStyleBackColor = true;
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.drp_Department);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.drp_Company);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(340, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(235, 230);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(85, 97);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(138, 22);
            this.drp_Department.TabIndex = 51;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 96);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.TabIndex = 50;
            this.label14.Text = "Department";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(84, 67);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(138, 22);
            this.drp_Company.TabIndex = 49;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 14);
            this.label13.TabIndex = 48;
            this.label13.Text = "Company";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.drp_Days);
            this.groupBox1.Controls.Add(this.lbl_AbnormalityType);
            this.groupBox1.Controls.Add(this.drp_AbnormalityStatus);
            this.groupBox1.Controls.Add(this.dtp_ToDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtp_FromDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(6, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(761, 48);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // drp_Days
            // 
            this.drp_Days.Location = new System.Drawing.Point(638, 14);
            this.drp_Days.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.drp_Days.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.drp_Days.Name = "drp_Days";
            this.drp_Days.Size = new System.Drawing.Size(51, 22);
            this.drp_Days.TabIndex = 29;
            this.drp_Days.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbl_AbnormalityType
            // 
            this.lbl_AbnormalityType.AutoSize = true;
            this.lbl_AbnormalityType.Location = new System.Drawing.Point(477, 19);
            this.lbl_AbnormalityType.Name = "lbl_AbnormalityType";
            this.lbl_AbnormalityType.Size = new System.Drawing.Size(160, 14);
            this.lbl_AbnormalityType.TabIndex = 28;
            this.lbl_AbnormalityType.Text = "No of continuous Absent days";
            // 
            // drp_AbnormalityStatus
            // 
            this.drp_AbnormalityStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_AbnormalityStatus.FormattingEnabled = true;
            this.drp_AbnormalityStatus.Items.AddRange(new object[] {
            "Absent",
            "Late Coming",
            "Early Going"});
            this.drp_AbnormalityStatus.Location = new System.Drawing.Point(364, 15);
            this.drp_AbnormalityStatus.Name = "drp_AbnormalityStatus";
            this.drp_AbnormalityStatus.Size = new System.Drawing.Size(107, 22);
            this.drp_AbnormalityStatus.TabIndex = 27;
            this.drp_AbnormalityStatus.SelectedIndexChanged += new System.EventHandler(this.drp_AbnormalityStatus_SelectedIndexChanged);
            // 
            // dtp_ToDate
            // 
            this.dtp_ToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ToDate.Location = new System.Drawing.Point(243, 15);
            this.dtp_ToDate.Name = "dtp_ToDate";
            this.dtp_ToDate.Size = new System.Drawing.Size(109, 22);
            this.dtp_ToDate.TabIndex = 26;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(194, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 14);
            this.label4.TabIndex = 25;
            this.label4.Text = "To Date";
            // 
            // dtp_FromDate
            // 
            this.dtp_FromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_FromDate.Location = new System.Drawing.Point(70, 16);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new System.Drawing.Size(110, 22);
            this.dtp_FromDate.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 14);
            this.label3.TabIndex = 23;
            this.label3.Text = "From Date";
            // 
            // frm_AbnormalityReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(775, 371);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.grp_Employee);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_AbnormalityReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Continuous Abnormality Report";
            this.Load += new System.EventHandler(this.frm_AbnormalityReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp_Employee.ResumeLayout(false);
            this.grp_Employee.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drp_Days)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_ReportName;
        private System.Windows.Forms.GroupBox grp_Employee;
        private System.Windows.Forms.CheckBox chk_IsFilterEmployee;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.CheckBox chk_IsExcat;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeCategory;
        private System.Windows.Forms.ComboBox drp_Category;
        private System.Windows.Forms.ComboBox drp_Designation;
        private System.Windows.Forms.Label lbl_EmployeeDesignation;
        private System.Windows.Forms.ComboBox drp_EmploymentType;
        private System.Windows.Forms.Label lbl_EmploymentType;
        private System.Windows.Forms.ComboBox drp_Location;
        private System.Windows.Forms.Label lbl_Location;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Generate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown drp_Days;
        private System.Windows.Forms.Label lbl_AbnormalityType;
        private System.Windows.Forms.ComboBox drp_AbnormalityStatus;
        private System.Windows.Forms.DateTimePicker dtp_ToDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtp_FromDate;
        private System.Windows.Forms.Label label3;
    }
}
