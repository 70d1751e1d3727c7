namespace pelteLin
{
    partial class frmAssignEmployeeRestrictedHoliday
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignEmployeeRestrictedHoliday));
            this.drp_Status = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.drp_EmpType = new System.Windows.Forms.ComboBox();
            this.lbl_EmploymentType = new System.Windows.Forms.Label();
            this.drp_Designation = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.drp_Holiday = new System.Windows.Forms.ComboBox();
            this.txt_Remarks = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chk_IsApproved = new System.Windows.Forms.CheckBox();
            this.txt_ApprovedBy = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.lbl_Designation = new System.Windows.Forms.Label();
            this.drp_Category = new System.Windows.Forms.ComboBox();
            this.lbl_Category = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.TBL_count = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.chk_All = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_SelectedRecordsCount = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_AssignCompOff = new System.Windows.Forms.Button();
            this.DG_EmployeeRestrcitedHoliday = new System.Windows.Forms.DataGridView();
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
            this.LocationCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployementType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeRestrcitedHoliday)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // drp_Status
            // 
            this.drp_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Status.FormattingEnabled = true;
            this.drp_Status.Items.AddRange(new object[] {
            "All",
            "Working",
            "Resigned"});
            this.drp_Status.Location = new System.Drawing.Point(835, 88);
            this.drp_Status.Name = "drp_Status";
            this.drp_Status.Size = new System.Drawing.Size(121, 21);
            this.drp_Status.TabIndex = 19;
            this.drp_Status.SelectedIndexChanged += new System.EventHandler(this.drp_Status_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(759, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Status";
            // 
            // drp_EmpType
            // 
            this.drp_EmpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmpType.FormattingEnabled = true;
            this.drp_EmpType.Location = new System.Drawing.Point(836, 133);
            this.drp_EmpType.Name = "drp_EmpType";
            this.drp_EmpType.Size = new System.Drawing.Size(121, 21);
            this.drp_EmpType.TabIndex = 20;
            this.drp_EmpType.SelectedIndexChanged += new System.EventHandler(this.drp_EmpType_SelectedIndexChanged);
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(743, 137);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(91, 13);
            this.lbl_EmploymentType.TabIndex = 8;
            this.lbl_EmploymentType.Text = "Employment Type";
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(613, 132);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(121, 21);
            this.drp_Designation.TabIndex = 18;
            this.drp_Designation.SelectedIndexChanged += new System.EventHandler(this.drp_Designation_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.txt_EmployeeCode);
            this.panel2.Controls.Add(this.lbl_EmployeeCode);
            this.panel2.Controls.Add(this.txt_EmployeeName);
            this.panel2.Controls.Add(this.lbl_EmployeeName);
            this.panel2.Controls.Add(this.drp_Department);
            this.panel2.Controls.Add(this.lbl_Department);
            this.panel2.Controls.Add(this.drp_Status);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.drp_EmpType);
            this.panel2.Controls.Add(this.lbl_EmploymentType);
            this.panel2.Controls.Add(this.drp_Designation);
            this.panel2.Controls.Add(this.lbl_Designation);
            this.panel2.Controls.Add(this.drp_Category);
            this.panel2.Controls.Add(this.lbl_Category);
            this.panel2.Controls.Add(this.drp_Company);
            this.panel2.Controls.Add(this.lbl_Company);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 177);
            this.panel2.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.drp_Holiday);
            this.panel1.Controls.Add(this.txt_Remarks);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.chk_IsApproved);
            this.panel1.Controls.Add(this.txt_ApprovedBy);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 70);
            this.panel1.TabIndex = 18;
            // 
            // drp_Holiday
            // 
            this.drp_Holiday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Holiday.FormattingEnabled = true;
            this.drp_Holiday.Location = new System.Drawing.Point(65, 9);
            this.drp_Holiday.Name = "drp_Holiday";
            this.drp_Holiday.Size = new System.Drawing.Size(272, 21);
            this.drp_Holiday.TabIndex = 32;
            // 
            // txt_Remarks
            // 
            this.txt_Remarks.Location = new System.Drawing.Point(719, 9);
            this.txt_Remarks.Multiline = true;
            this.txt_Remarks.Name = "txt_Remarks";
            this.txt_Remarks.Size = new System.Drawing.Size(241, 44);
            this.txt_Remarks.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(666, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 13);
            this.label13.TabIndex = 31;
            this.label13.Text = "Remarks";
            // 
            // chk_IsApproved
            // 
            this.chk_IsApproved.AutoSize = true;
            this.chk_IsApproved.Checked = true;
            this.chk_IsApproved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsApproved.Location = new System.Drawing.Point(376, 12);
            this.chk_IsApproved.Name = "chk_IsApproved";
            this.chk_IsApproved.Size = new System.Drawing.Size(83, 17);
            this.chk_IsApproved.TabIndex = 7;
            this.chk_IsApproved.Text = "Is Approved";
            this.chk_IsApproved.UseVisualStyleBackColor = true;
            this.chk_IsApproved.CheckedChanged += new System.EventHandler(this.chk_IsApproved_CheckedChanged);
            // 
            // txt_ApprovedBy
            // 
            this.txt_ApprovedBy.Enabled = false;
            this.txt_ApprovedBy.Location = new System.Drawing.Point(534, 9);
            this.txt_ApprovedBy.Name = "txt_ApprovedBy";
            this.txt_ApprovedBy.Size = new System.Drawing.Size(121, 20);
            this.txt_ApprovedBy.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(461, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 13);
            this.label12.TabIndex = 22;
            this.label12.Text = "Approved By";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Holiday";
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(118, 132);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(100, 20);
            this.txt_EmployeeCode.TabIndex = 12;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(27, 136);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(81, 13);
            this.lbl_EmployeeCode.TabIndex = 16;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(118, 94);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(100, 20);
            this.txt_EmployeeName.TabIndex = 11;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(27, 98);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(84, 13);
            this.lbl_EmployeeName.TabIndex = 14;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(416, 132);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(121, 21);
            this.drp_Department.TabIndex = 16;
            this.drp_Department.SelectedIndexChanged += new System.EventHandler(this.drp_Department_SelectedIndexChanged);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(349, 136);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(62, 13);
            this.lbl_Department.TabIndex = 12;
            this.lbl_Department.Text = "Department";
            // 
            // lbl_Designation
            // 
            this.lbl_Designation.AutoSize = true;
            this.lbl_Designation.Location = new System.Drawing.Point(546, 136);
            this.lbl_Designation.Name = "lbl_Designation";
            this.lbl_Designation.Size = new System.Drawing.Size(63, 13);
            this.lbl_Designation.TabIndex = 6;
            this.lbl_Designation.Text = "Designation";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(604, 88);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(121, 21);
            this.drp_Category.TabIndex = 17;
            this.drp_Category.SelectedIndexChanged += new System.EventHandler(this.drp_Category_SelectedIndexChanged);
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.Location = new System.Drawing.Point(552, 92);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new System.Drawing.Size(49, 13);
            this.lbl_Category.TabIndex = 4;
            this.lbl_Category.Text = "Category";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(416, 87);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(121, 21);
            this.drp_Company.TabIndex = 15;
            this.drp_Company.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged_1);
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new System.Drawing.Point(361, 91);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(51, 13);
            this.lbl_Company.TabIndex = 0;
            this.lbl_Company.Text = "Company";
            // 
            // TBL_count
            // 
            this.TBL_count.BackColor = System.Drawing.Color.Transparent;
            this.TBL_count.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TBL_count.Name = "TBL_count";
            this.TBL_count.Size = new System.Drawing.Size(144, 17);
            this.TBL_count.Text = "Total Number of Records-";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TBL_count});
            this.statusStrip1.Location = new System.Drawing.Point(0, 484);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // chk_All
            // 
            this.chk_All.AutoSize = true;
            this.chk_All.Location = new System.Drawing.Point(8, 181);
            this.chk_All.Name = "chk_All";
            this.chk_All.Size = new System.Drawing.Size(15, 14);
            this.chk_All.TabIndex = 11;
            this.chk_All.UseVisualStyleBackColor = true;
            this.chk_All.CheckedChanged += new System.EventHandler(this.chk_All_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel3.Controls.Add(this.lbl_SelectedRecordsCount);
            this.panel3.Controls.Add(this.btn_Close);
            this.panel3.Controls.Add(this.btn_AssignCompOff);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 449);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1024, 35);
            this.panel3.TabIndex = 12;
            // 
            // lbl_SelectedRecordsCount
            // 
            this.lbl_SelectedRecordsCount.AutoSize = true;
            this.lbl_SelectedRecordsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SelectedRecordsCount.Location = new System.Drawing.Point(4, 11);
            this.lbl_SelectedRecordsCount.Name = "lbl_SelectedRecordsCount";
            this.lbl_SelectedRecordsCount.Size = new System.Drawing.Size(177, 15);
            this.lbl_SelectedRecordsCount.TabIndex = 18;
            this.lbl_SelectedRecordsCount.Text = "Total Selected Records - 0";
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(929, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 22;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_AssignCompOff
            // 
            this.btn_AssignCompOff.Location = new System.Drawing.Point(780, 6);
            this.btn_AssignCompOff.Name = "btn_AssignCompOff";
            this.btn_AssignCompOff.Size = new System.Drawing.Size(143, 23);
            this.btn_AssignCompOff.TabIndex = 21;
            this.btn_AssignCompOff.Text = "Assign Restricted Holiday";
            this.btn_AssignCompOff.UseVisualStyleBackColor = true;
            this.btn_AssignCompOff.Click += new System.EventHandler(this.btn_AssignLeave_Click);
            // 
            // DG_EmployeeRestrcitedHoliday
            // 
            this.DG_EmployeeRestrcitedHoliday.AllowUserToAddRows = false;
            this.DG_EmployeeRestrcitedHoliday.AllowUserToDeleteRows = false;
            this.DG_EmployeeRestrcitedHoliday.AllowUserToResizeRows = false;
            this.DG_EmployeeRestrcitedHoliday.BackgroundColor = System.Drawing.Color.White;
            this.DG_EmployeeRestrcitedHoliday.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_EmployeeRestrcitedHoliday.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.LocationCode,
            this.Status,
            this.EmployementType,
            this.Gender});
            this.DG_EmployeeRestrcitedHoliday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_EmployeeRestrcitedHoliday.Location = new System.Drawing.Point(0, 177);
            this.DG_EmployeeRestrcitedHoliday.MultiSelect = false;
            this.DG_EmployeeRestrcitedHoliday.Name = "DG_EmployeeRestrcitedHoliday";
            this.DG_EmployeeRestrcitedHoliday.RowHeadersVisible = false;
            this.DG_EmployeeRestrcitedHoliday.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_EmployeeRestrcitedHoliday.Size = new System.Drawing.Size(1024, 272);
            this.DG_EmployeeRestrcitedHoliday.TabIndex = 17;
            this.DG_EmployeeRestrcitedHoliday.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_EmployeeRestrcitedHoliday_CellContentClick);
            this.DG_EmployeeRestrcitedHoliday.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DG_EmployeeRestrcitedHoliday_ColumnHeaderMouseClick);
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
            this.EmployeeCode.Width = 80;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Name";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 90;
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
            this.Designation.Visible = false;
            // 
            // Location
            // 
            this.Location.DataPropertyName = "Location";
            this.Location.HeaderText = "LocationId";
            this.Location.Name = "Location";
            this.Location.ReadOnly = true;
            this.Location.Visible = false;
            // 
            // LocationCode
            // 
            this.LocationCode.DataPropertyName = "LocationCode";
            this.LocationCode.HeaderText = "Location";
            this.LocationCode.Name = "LocationCode";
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
            this.EmployementType.DataPropertyName = "EmployementType";
            this.EmployementType.HeaderText = "Employment Type";
            this.EmployementType.Name = "EmployementType";
            this.EmployementType.ReadOnly = true;
            this.EmployementType.Visible = false;
            this.EmployementType.Width = 120;
            // 
            // Gender
            // 
            this.Gender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Gender.DataPropertyName = "Gender";
            this.Gender.HeaderText = "Gender";
            this.Gender.Name = "Gender";
            this.Gender.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Reset);
            this.groupBox1.Controls.Add(this.btn_Filter);
            this.groupBox1.Location = new System.Drawing.Point(18, 77);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(321, 90);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(205, 53);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(75, 23);
            this.btn_Reset.TabIndex = 14;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(205, 15);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(75, 23);
            this.btn_Filter.TabIndex = 13;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
            // 
            // frmAssignEmployeeRestrictedHoliday
            // 
            this.AcceptButton = this.btn_AssignCompOff;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 506);
            this.Controls.Add(this.chk_All);
            this.Controls.Add(this.DG_EmployeeRestrcitedHoliday);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAssignEmployeeRestrictedHoliday";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assign Employee Restricted Holiday Entry";
            this.Load += new System.EventHandler(this.frmAssignEmployeeRestrictedHoliday_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeRestrcitedHoliday)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox drp_Status;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox drp_EmpType;
        private System.Windows.Forms.Label lbl_EmploymentType;
        private System.Windows.Forms.ComboBox drp_Designation;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_Designation;
        private System.Windows.Forms.ComboBox drp_Category;
        private System.Windows.Forms.Label lbl_Category;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label lbl_Company;
        private System.Windows.Forms.ToolStripStatusLabel TBL_count;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label lbl_Department;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Button btn_Filter;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_ApprovedBy;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chk_IsApproved;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_Remarks;
        private System.Windows.Forms.CheckBox chk_All;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_AssignCompOff;
        private System.Windows.Forms.DataGridView DG_EmployeeRestrcitedHoliday;
        private System.Windows.Forms.ComboBox drp_Holiday;
        private System.Windows.Forms.Label lbl_SelectedRecordsCount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk_Emp;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCodeInDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategorySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Designation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocationCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployementType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gender;
    }
}
