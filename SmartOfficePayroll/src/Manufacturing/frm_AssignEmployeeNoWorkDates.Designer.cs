namespace SmartOfficePayroll.Manufacturing
{
    partial class frm_AssignEmployeeNoWorkDates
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.dtp_AttendanceDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TBL_count = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_SelectedRecordsCount = new System.Windows.Forms.Label();
            this.btn_AssignEntry = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.DG_Employee = new System.Windows.Forms.DataGridView();
            this.chk_Emp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCodeInDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategorySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Designation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployementType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chk_All = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Employee)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.dtp_AttendanceDate);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(968, 94);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_EmployeeCode);
            this.groupBox1.Controls.Add(this.lbl_EmployeeCode);
            this.groupBox1.Controls.Add(this.txt_EmployeeName);
            this.groupBox1.Controls.Add(this.lbl_EmployeeName);
            this.groupBox1.Controls.Add(this.btn_Filter);
            this.groupBox1.Controls.Add(this.drp_Department);
            this.groupBox1.Controls.Add(this.lbl_Department);
            this.groupBox1.Controls.Add(this.drp_Company);
            this.groupBox1.Controls.Add(this.lbl_Company);
            this.groupBox1.Location = new System.Drawing.Point(275, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 85);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter";
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(316, 55);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(100, 23);
            this.txt_EmployeeCode.TabIndex = 19;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(222, 60);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(92, 15);
            this.lbl_EmployeeCode.TabIndex = 20;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(111, 56);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(100, 23);
            this.txt_EmployeeName.TabIndex = 16;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(11, 59);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(97, 15);
            this.lbl_EmployeeName.TabIndex = 17;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(419, 55);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(75, 23);
            this.btn_Filter.TabIndex = 18;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(280, 22);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(121, 23);
            this.drp_Department.TabIndex = 13;
            this.drp_Department.SelectedIndexChanged += new System.EventHandler(this.drp_Department_SelectedIndexChanged);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(203, 26);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(72, 15);
            this.lbl_Department.TabIndex = 14;
            this.lbl_Department.Text = "Department";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(72, 22);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(121, 23);
            this.drp_Company.TabIndex = 10;
            this.drp_Company.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new System.Drawing.Point(11, 26);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(59, 15);
            this.lbl_Company.TabIndex = 9;
            this.lbl_Company.Text = "Company";
            // 
            // dtp_AttendanceDate
            // 
            this.dtp_AttendanceDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_AttendanceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_AttendanceDate.Location = new System.Drawing.Point(128, 33);
            this.dtp_AttendanceDate.Name = "dtp_AttendanceDate";
            this.dtp_AttendanceDate.Size = new System.Drawing.Size(114, 23);
            this.dtp_AttendanceDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Attendance Date";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TBL_count});
            this.statusStrip1.Location = new System.Drawing.Point(0, 449);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(968, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // TBL_count
            // 
            this.TBL_count.Name = "TBL_count";
            this.TBL_count.Size = new System.Drawing.Size(144, 17);
            this.TBL_count.Text = "Total Number of Records-";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Controls.Add(this.lbl_SelectedRecordsCount);
            this.panel2.Controls.Add(this.btn_AssignEntry);
            this.panel2.Controls.Add(this.btn_Close);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 409);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(968, 40);
            this.panel2.TabIndex = 2;
            // 
            // lbl_SelectedRecordsCount
            // 
            this.lbl_SelectedRecordsCount.AutoSize = true;
            this.lbl_SelectedRecordsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SelectedRecordsCount.Location = new System.Drawing.Point(4, 11);
            this.lbl_SelectedRecordsCount.Name = "lbl_SelectedRecordsCount";
            this.lbl_SelectedRecordsCount.Size = new System.Drawing.Size(177, 15);
            this.lbl_SelectedRecordsCount.TabIndex = 27;
            this.lbl_SelectedRecordsCount.Text = "Total Selected Records - 0";
            // 
            // btn_AssignEntry
            // 
            this.btn_AssignEntry.Location = new System.Drawing.Point(768, 8);
            this.btn_AssignEntry.Name = "btn_AssignEntry";
            this.btn_AssignEntry.Size = new System.Drawing.Size(114, 23);
            this.btn_AssignEntry.TabIndex = 25;
            this.btn_AssignEntry.Text = "Assign Entry";
            this.btn_AssignEntry.UseVisualStyleBackColor = true;
            this.btn_AssignEntry.Click += new System.EventHandler(this.btn_AssignEntry_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(888, 8);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 26;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // DG_Employee
            // 
            this.DG_Employee.AllowUserToAddRows = false;
            this.DG_Employee.AllowUserToDeleteRows = false;
            this.DG_Employee.AllowUserToResizeRows = false;
            this.DG_Employee.BackgroundColor = System.Drawing.Color.White;
            this.DG_Employee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_Employee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chk_Emp,
            this.EmployeeId,
            this.EmployeeCodeInDevice,
            this.EmployeeCode,
            this.EmployeeName,
            this.CompanySName,
            this.DepartmentSName,
            this.CategorySName,
            this.Designation,
            this.Location,
            this.Status,
            this.EmployementType});
            this.DG_Employee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_Employee.Location = new System.Drawing.Point(0, 94);
            this.DG_Employee.MultiSelect = false;
            this.DG_Employee.Name = "DG_Employee";
            this.DG_Employee.RowHeadersVisible = false;
            this.DG_Employee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_Employee.Size = new System.Drawing.Size(968, 315);
            this.DG_Employee.TabIndex = 23;
            this.DG_Employee.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_Employee_CellContentClick);
            // 
            // chk_Emp
            // 
            this.chk_Emp.HeaderText = "";
            this.chk_Emp.Name = "chk_Emp";
            this.chk_Emp.Width = 30;
            // 
            // EmployeeId
            // 
            this.EmployeeId.DataPropertyName = "EmployeeId";
            this.EmployeeId.HeaderText = "EmployeeId";
            this.EmployeeId.Name = "EmployeeId";
            this.EmployeeId.ReadOnly = true;
            this.EmployeeId.Visible = false;
            // 
            // EmployeeCodeInDevice
            // 
            this.EmployeeCodeInDevice.DataPropertyName = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.HeaderText = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.Name = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.ReadOnly = true;
            this.EmployeeCodeInDevice.Visible = false;
            // 
            // EmployeeCode
            // 
            this.EmployeeCode.DataPropertyName = "EmployeeCode";
            this.EmployeeCode.HeaderText = "Code";
            this.EmployeeCode.Name = "EmployeeCode";
            this.EmployeeCode.ReadOnly = true;
            this.EmployeeCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EmployeeCode.Width = 90;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Name";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            // 
            // CompanySName
            // 
            this.CompanySName.DataPropertyName = "CompanySName";
            this.CompanySName.HeaderText = "Company";
            this.CompanySName.Name = "CompanySName";
            this.CompanySName.ReadOnly = true;
            // 
            // DepartmentSName
            // 
            this.DepartmentSName.DataPropertyName = "DepartmentSName";
            this.DepartmentSName.HeaderText = "Department";
            this.DepartmentSName.Name = "DepartmentSName";
            this.DepartmentSName.ReadOnly = true;
            // 
            // CategorySName
            // 
            this.CategorySName.DataPropertyName = "CategorySName";
            this.CategorySName.HeaderText = "Category";
            this.CategorySName.Name = "CategorySName";
            this.CategorySName.ReadOnly = true;
            // 
            // Designation
            // 
            this.Designation.DataPropertyName = "Designation";
            this.Designation.HeaderText = "Designation";
            this.Designation.Name = "Designation";
            this.Designation.ReadOnly = true;
            // 
            // Location
            // 
            this.Location.DataPropertyName = "Location";
            this.Location.HeaderText = "Location";
            this.Location.Name = "Location";
            this.Location.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 110;
            // 
            // EmployementType
            // 
            this.EmployementType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EmployementType.DataPropertyName = "EmployementType";
            this.EmployementType.HeaderText = "Employment Type";
            this.EmployementType.Name = "EmployementType";
            this.EmployementType.ReadOnly = true;
            // 
            // chk_All
            // 
            this.chk_All.AutoSize = true;
            this.chk_All.Location = new System.Drawing.Point(8, 100);
            this.chk_All.Name = "chk_All";
            this.chk_All.Size = new System.Drawing.Size(15, 14);
            this.chk_All.TabIndex = 24;
            this.chk_All.UseVisualStyleBackColor = true;
            this.chk_All.CheckedChanged += new System.EventHandler(this.chk_All_CheckedChanged);
            // 
            // frm_AssignEmployeeNoWorkDates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 471);
            this.Controls.Add(this.chk_All);
            this.Controls.Add(this.DG_Employee);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frm_AssignEmployeeNoWorkDates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assign Employee NoWork Dates";
            this.Load += new System.EventHandler(this.frm_AssignEmployeeNoWorkDates_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Employee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtp_AttendanceDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel TBL_count;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView DG_Employee;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk_Emp;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCodeInDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategorySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Designation;
        private new System.Windows.Forms.DataGridViewTextBoxColumn Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployementType;
        private System.Windows.Forms.CheckBox chk_All;
        private System.Windows.Forms.Label lbl_SelectedRecordsCount;
        private System.Windows.Forms.Button btn_AssignEntry;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label lbl_Company;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label lbl_Department;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.Button btn_Filter;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Label lbl_EmployeeCode;
    }
}
