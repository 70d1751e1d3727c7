namespace SmartOfficePayroll.Reports
{
    partial class frm_LoanTransactionReport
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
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
            this.lst_Departments = new System.Windows.Forms.ListBox();
            this.chk_IsFilterDepartment = new System.Windows.Forms.CheckBox();
            this.dtp_FromDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_ToDate = new System.Windows.Forms.DateTimePicker();
            this.lst_Companies = new System.Windows.Forms.ListBox();
            this.chk_filtercompany = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_CalculateAtt = new System.Windows.Forms.ToolStripProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.lnk_CompanyDeSelectAll = new System.Windows.Forms.LinkLabel();
            this.lnk_CompanySelectAll = new System.Windows.Forms.LinkLabel();
            this.lnk_DepartmentDeSelectAll = new System.Windows.Forms.LinkLabel();
            this.lnk_DepartmentSelectAll = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.grp_Employee.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(662, 63);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(29, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Loan Transaction Report";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "From Date";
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
            this.grp_Employee.Location = new System.Drawing.Point(15, 104);
            this.grp_Employee.Name = "grp_Employee";
            this.grp_Employee.Size = new System.Drawing.Size(325, 212);
            this.grp_Employee.TabIndex = 2;
            this.grp_Employee.TabStop = false;
            this.grp_Employee.Text = "                             ";
            // 
            // drp_EmploymentType
            // 
            this.drp_EmploymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmploymentType.Enabled = false;
            this.drp_EmploymentType.FormattingEnabled = true;
            this.drp_EmploymentType.Location = new System.Drawing.Point(119, 176);
            this.drp_EmploymentType.Name = "drp_EmploymentType";
            this.drp_EmploymentType.Size = new System.Drawing.Size(144, 21);
            this.drp_EmploymentType.TabIndex = 6;
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(13, 179);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(103, 13);
            this.lbl_EmploymentType.TabIndex = 12;
            this.lbl_EmploymentType.Text = "Employeement Type";
            // 
            // drp_Location
            // 
            this.drp_Location.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Location.Enabled = false;
            this.drp_Location.FormattingEnabled = true;
            this.drp_Location.Location = new System.Drawing.Point(119, 146);
            this.drp_Location.Name = "drp_Location";
            this.drp_Location.Size = new System.Drawing.Size(144, 21);
            this.drp_Location.TabIndex = 5;
            // 
            // lbl_Location
            // 
            this.lbl_Location.AutoSize = true;
            this.lbl_Location.Location = new System.Drawing.Point(19, 149);
            this.lbl_Location.Name = "lbl_Location";
            this.lbl_Location.Size = new System.Drawing.Size(97, 13);
            this.lbl_Location.TabIndex = 10;
            this.lbl_Location.Text = "Employee Location";
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.Enabled = false;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(119, 116);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(144, 21);
            this.drp_Designation.TabIndex = 4;
            // 
            // lbl_EmployeeDesignation
            // 
            this.lbl_EmployeeDesignation.AutoSize = true;
            this.lbl_EmployeeDesignation.Location = new System.Drawing.Point(4, 118);
            this.lbl_EmployeeDesignation.Name = "lbl_EmployeeDesignation";
            this.lbl_EmployeeDesignation.Size = new System.Drawing.Size(112, 13);
            this.lbl_EmployeeDesignation.TabIndex = 8;
            this.lbl_EmployeeDesignation.Text = "Employee Designation";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.Enabled = false;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(119, 86);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(144, 21);
            this.drp_Category.TabIndex = 3;
            // 
            // lbl_EmployeeCategory
            // 
            this.lbl_EmployeeCategory.AutoSize = true;
            this.lbl_EmployeeCategory.Location = new System.Drawing.Point(18, 89);
            this.lbl_EmployeeCategory.Name = "lbl_EmployeeCategory";
            this.lbl_EmployeeCategory.Size = new System.Drawing.Size(98, 13);
            this.lbl_EmployeeCategory.TabIndex = 6;
            this.lbl_EmployeeCategory.Text = "Employee Category";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Enabled = false;
            this.txt_EmployeeName.Location = new System.Drawing.Point(119, 57);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(144, 20);
            this.txt_EmployeeName.TabIndex = 2;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(32, 59);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(84, 13);
            this.lbl_EmployeeName.TabIndex = 4;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // chk_IsExcat
            // 
            this.chk_IsExcat.AutoSize = true;
            this.chk_IsExcat.Enabled = false;
            this.chk_IsExcat.Location = new System.Drawing.Point(267, 28);
            this.chk_IsExcat.Name = "chk_IsExcat";
            this.chk_IsExcat.Size = new System.Drawing.Size(53, 17);
            this.chk_IsExcat.TabIndex = 3;
            this.chk_IsExcat.Text = "Exact";
            this.chk_IsExcat.UseVisualStyleBackColor = true;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Enabled = false;
            this.txt_EmployeeCode.Location = new System.Drawing.Point(119, 28);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(144, 20);
            this.txt_EmployeeCode.TabIndex = 1;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(35, 31);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(81, 13);
            this.lbl_EmployeeCode.TabIndex = 1;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // chk_IsFilterEmployee
            // 
            this.chk_IsFilterEmployee.AutoSize = true;
            this.chk_IsFilterEmployee.Location = new System.Drawing.Point(12, -1);
            this.chk_IsFilterEmployee.Name = "chk_IsFilterEmployee";
            this.chk_IsFilterEmployee.Size = new System.Drawing.Size(97, 17);
            this.chk_IsFilterEmployee.TabIndex = 0;
            this.chk_IsFilterEmployee.Text = "Filter Employee";
            this.chk_IsFilterEmployee.UseVisualStyleBackColor = true;
            this.chk_IsFilterEmployee.CheckedChanged += new System.EventHandler(this.chk_IsFilterEmployee_CheckedChanged);
            // 
            // lst_Departments
            // 
            this.lst_Departments.Enabled = false;
            this.lst_Departments.FormattingEnabled = true;
            this.lst_Departments.Location = new System.Drawing.Point(516, 135);
            this.lst_Departments.Name = "lst_Departments";
            this.lst_Departments.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lst_Departments.Size = new System.Drawing.Size(142, 147);
            this.lst_Departments.TabIndex = 4;
            // 
            // chk_IsFilterDepartment
            // 
            this.chk_IsFilterDepartment.AutoSize = true;
            this.chk_IsFilterDepartment.Location = new System.Drawing.Point(519, 111);
            this.chk_IsFilterDepartment.Name = "chk_IsFilterDepartment";
            this.chk_IsFilterDepartment.Size = new System.Drawing.Size(106, 17);
            this.chk_IsFilterDepartment.TabIndex = 12;
            this.chk_IsFilterDepartment.Text = "Filter Department";
            this.chk_IsFilterDepartment.UseVisualStyleBackColor = true;
            this.chk_IsFilterDepartment.CheckedChanged += new System.EventHandler(this.chk_IsFilterDepartment_CheckedChanged);
            // 
            // dtp_FromDate
            // 
            this.dtp_FromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_FromDate.Location = new System.Drawing.Point(72, 69);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new System.Drawing.Size(103, 20);
            this.dtp_FromDate.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(187, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "To Date";
            // 
            // dtp_ToDate
            // 
            this.dtp_ToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ToDate.Location = new System.Drawing.Point(237, 70);
            this.dtp_ToDate.Name = "dtp_ToDate";
            this.dtp_ToDate.Size = new System.Drawing.Size(103, 20);
            this.dtp_ToDate.TabIndex = 2;
            // 
            // lst_Companies
            // 
            this.lst_Companies.Enabled = false;
            this.lst_Companies.FormattingEnabled = true;
            this.lst_Companies.Location = new System.Drawing.Point(357, 135);
            this.lst_Companies.Name = "lst_Companies";
            this.lst_Companies.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lst_Companies.Size = new System.Drawing.Size(142, 147);
            this.lst_Companies.TabIndex = 3;
            // 
            // chk_filtercompany
            // 
            this.chk_filtercompany.AutoSize = true;
            this.chk_filtercompany.Location = new System.Drawing.Point(357, 111);
            this.chk_filtercompany.Name = "chk_filtercompany";
            this.chk_filtercompany.Size = new System.Drawing.Size(95, 17);
            this.chk_filtercompany.TabIndex = 18;
            this.chk_filtercompany.Text = "Filter Company";
            this.chk_filtercompany.UseVisualStyleBackColor = true;
            this.chk_filtercompany.CheckedChanged += new System.EventHandler(this.chk_filtercompany_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar_CalculateAtt});
            this.statusStrip1.Location = new System.Drawing.Point(0, 364);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(662, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripProgressBar_CalculateAtt
            // 
            this.toolStripProgressBar_CalculateAtt.Name = "toolStripProgressBar_CalculateAtt";
            this.toolStripProgressBar_CalculateAtt.Size = new System.Drawing.Size(200, 16);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2.Controls.Add(this.btn_Close);
            this.panel2.Controls.Add(this.btn_Generate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(662, 36);
            this.panel2.TabIndex = 20;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(578, 5);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new System.Drawing.Point(485, 5);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new System.Drawing.Size(75, 23);
            this.btn_Generate.TabIndex = 0;
            this.btn_Generate.Text = "Generate";
            this.btn_Generate.UseVisualStyleBackColor = true;
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // lnk_CompanyDeSelectAll
            // 
            this.lnk_CompanyDeSelectAll.AutoSize = true;
            this.lnk_CompanyDeSelectAll.Location = new System.Drawing.Point(436, 296);
            this.lnk_CompanyDeSelectAll.Name = "lnk_CompanyDeSelectAll";
            this.lnk_CompanyDeSelectAll.Size = new System.Drawing.Size(63, 13);
            this.lnk_CompanyDeSelectAll.TabIndex = 6;
            this.lnk_CompanyDeSelectAll.TabStop = true;
            this.lnk_CompanyDeSelectAll.Text = "Deselect All";
            this.lnk_CompanyDeSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_CompanyDeSelectAll_LinkClicked);
            // 
            // lnk_CompanySelectAll
            // 
            this.lnk_CompanySelectAll.AutoSize = true;
            this.lnk_CompanySelectAll.Location = new System.Drawing.Point(360, 296);
            this.lnk_CompanySelectAll.Name = "lnk_CompanySelectAll";
            this.lnk_CompanySelectAll.Size = new System.Drawing.Size(51, 13);
            this.lnk_CompanySelectAll.TabIndex = 5;
            this.lnk_CompanySelectAll.TabStop = true;
            this.lnk_CompanySelectAll.Text = "Select All";
            this.lnk_CompanySelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_CompanySelectAll_LinkClicked);
            // 
            // lnk_DepartmentDeSelectAll
            // 
            this.lnk_DepartmentDeSelectAll.AutoSize = true;
            this.lnk_DepartmentDeSelectAll.Location = new System.Drawing.Point(590, 296);
            this.lnk_DepartmentDeSelectAll.Name = "lnk_DepartmentDeSelectAll";
            this.lnk_DepartmentDeSelectAll.Size = new System.Drawing.Size(63, 13);
            this.lnk_DepartmentDeSelectAll.TabIndex = 8;
            this.lnk_DepartmentDeSelectAll.TabStop = true;
            this.lnk_DepartmentDeSelectAll.Text = "Deselect All";
            this.lnk_DepartmentDeSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_DepartmentDeSelectAll_LinkClicked);
            // 
            // lnk_DepartmentSelectAll
            // 
            this.lnk_DepartmentSelectAll.AutoSize = true;
            this.lnk_DepartmentSelectAll.Location = new System.Drawing.Point(514, 296);
            this.lnk_DepartmentSelectAll.Name = "lnk_DepartmentSelectAll";
            this.lnk_DepartmentSelectAll.Size = new System.Drawing.Size(51, 13);
            this.lnk_DepartmentSelectAll.TabIndex = 7;
            this.lnk_DepartmentSelectAll.TabStop = true;
            this.lnk_DepartmentSelectAll.Text = "Select All";
            this.lnk_DepartmentSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_DepartmentSelectAll_LinkClicked);
            // 
            // frm_LoanTransactionReport
            // 
            this.AcceptButton = this.btn_Generate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(662, 386);
            this.Controls.Add(this.lnk_DepartmentDeSelectAll);
            this.Controls.Add(this.lnk_DepartmentSelectAll);
            this.Controls.Add(this.lnk_CompanyDeSelectAll);
            this.Controls.Add(this.lnk_CompanySelectAll);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.chk_filtercompany);
            this.Controls.Add(this.lst_Companies);
            this.Controls.Add(this.lst_Departments);
            this.Controls.Add(this.chk_IsFilterDepartment);
            this.Controls.Add(this.grp_Employee);
            this.Controls.Add(this.dtp_ToDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtp_FromDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_LoanTransactionReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loan Transaction Report";
            this.Load += new System.EventHandler(this.frm_MonthlyAttendance_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp_Employee.ResumeLayout(false);
            this.grp_Employee.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox drp_ReportType;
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
        private System.Windows.Forms.ListBox lst_Departments;
        private System.Windows.Forms.CheckBox chk_IsFilterDepartment;
        private System.Windows.Forms.DateTimePicker dtp_FromDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtp_ToDate;
        private System.Windows.Forms.ListBox lst_Companies;
        private System.Windows.Forms.CheckBox chk_filtercompany;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Generate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.LinkLabel lnk_CompanyDeSelectAll;
        private System.Windows.Forms.LinkLabel lnk_CompanySelectAll;
        private System.Windows.Forms.LinkLabel lnk_DepartmentDeSelectAll;
        private System.Windows.Forms.LinkLabel lnk_DepartmentSelectAll;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_CalculateAtt;
    }
}
