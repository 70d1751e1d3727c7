namespace pelteLin
{
    partial class frm_LeaveSummary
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
            this.label1 = new System.Windows.Forms.Label();
            this.drp_Year = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar_CalculateAtt = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.drp_LeaveType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grp_Employee.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Controls.Add(this.lbl_ReportName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(587, 47);
            this.panel1.TabIndex = 0;
            // 
            // lbl_ReportName
            // 
            this.lbl_ReportName.AutoSize = true;
            this.lbl_ReportName.Font = new System.Drawing.Font("Cambria", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ReportName.Location = new System.Drawing.Point(26, 14);
            this.lbl_ReportName.Name = "lbl_ReportName";
            this.lbl_ReportName.Size = new System.Drawing.Size(152, 16);
            this.lbl_ReportName.TabIndex = 0;
            this.lbl_ReportName.Text = "Leave Summary Report";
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
            this.grp_Employee.Location = new System.Drawing.Point(11, 89);
            this.grp_Employee.Name = "grp_Employee";
            this.grp_Employee.Size = new System.Drawing.Size(324, 229);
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
            this.drp_EmploymentType.Size = new System.Drawing.Size(172, 22);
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
            this.drp_Location.Size = new System.Drawing.Size(172, 22);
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
            this.drp_Designation.Size = new System.Drawing.Size(172, 22);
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
            this.drp_Category.Size = new System.Drawing.Size(172, 22);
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
            this.txt_EmployeeName.Size = new System.Drawing.Size(172, 22);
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
            this.chk_IsExcat.Location = new System.Drawing.Point(250, 30);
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
            this.txt_EmployeeCode.Size = new System.Drawing.Size(107, 22);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 21;
            this.label1.Text = "Select Year";
            // 
            // drp_Year
            // 
            this.drp_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Year.FormattingEnabled = true;
            this.drp_Year.Location = new System.Drawing.Point(92, 57);
            this.drp_Year.Name = "drp_Year";
            this.drp_Year.Size = new System.Drawing.Size(140, 22);
            this.drp_Year.TabIndex = 22;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar_CalculateAtt,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 366);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(587, 25);
            this.statusStrip1.TabIndex = 24;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar_CalculateAtt
            // 
            this.toolStripProgressBar_CalculateAtt.Name = "toolStripProgressBar_CalculateAtt";
            this.toolStripProgressBar_CalculateAtt.Size = new System.Drawing.Size(233, 19);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 20);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2.Controls.Add(this.btn_Close);
            this.panel2.Controls.Add(this.btn_Generate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(587, 38);
            this.panel2.TabIndex = 25;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(489, 7);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(87, 24);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new System.Drawing.Point(395, 7);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new System.Drawing.Size(87, 24);
            this.btn_Generate.TabIndex = 1;
            this.btn_Generate.Text = "Generate";
            this.btn_Generate.UseVisualStyleBackColor = true;
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // drp_LeaveType
            // 
            this.drp_LeaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_LeaveType.FormattingEnabled = true;
            this.drp_LeaveType.Items.AddRange(new object[] {
            "All",
            "Approved",
            "Not Approved"});
            this.drp_LeaveType.Location = new System.Drawing.Point(332, 57);
            this.drp_LeaveType.Name = "drp_LeaveType";
            this.drp_LeaveType.Size = new System.Drawing.Size(128, 22);
            this.drp_LeaveType.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 14);
            this.label2.TabIndex = 26;
            this.label2.Text = "Leave Type";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.drp_Department);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.drp_Company);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(341, 89);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(235, 230);
            this.groupBox2.TabIndex = 51;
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
            // frm_LeaveSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(587, 391);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.drp_LeaveType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.drp_Year);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grp_Employee);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_LeaveSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Leave Summary Report";
            this.Load += new System.EventHandler(this.frm_LeaveEntries_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp_Employee.ResumeLayout(false);
            this.grp_Employee.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox drp_Year;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_CalculateAtt;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Generate;
        private System.Windows.Forms.ComboBox drp_LeaveType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label label13;
    }
}
