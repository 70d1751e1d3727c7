namespace pelteLin
{
    partial class frmAssignEmployeeCompOff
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignEmployeeCompOff));
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtn_FullDay = new System.Windows.Forms.RadioButton();
            this.rbtn_ThreeFourths = new System.Windows.Forms.RadioButton();
            this.rbtn_HalfDay = new System.Windows.Forms.RadioButton();
            this.rbtn_QuarterDay = new System.Windows.Forms.RadioButton();
            this.txt_Remarks = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chk_IsApproved = new System.Windows.Forms.CheckBox();
            this.txt_ApprovedBy = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dtp_ToDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.dtp_FromDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.TBL_count = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.chk_All = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_SelectedRecordsCount = new System.Windows.Forms.Label();
            this.btn_AddCompOff = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.drp_Category = new System.Windows.Forms.ComboBox();
            this.drp_Status = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_Category = new System.Windows.Forms.Label();
            this.drp_Designation = new System.Windows.Forms.ComboBox();
            this.drp_EmpType = new System.Windows.Forms.ComboBox();
            this.lbl_EmploymentType = new System.Windows.Forms.Label();
            this.lbl_Designation = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_IsExcat = new System.Windows.Forms.CheckBox();
            this.DG_EmployeeCompOff = new System.Windows.Forms.DataGridView();
            this.chk_Emp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCodeInDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategorySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeCompOff)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.rbtn_FullDay);
            this.panel2.Controls.Add(this.rbtn_ThreeFourths);
            this.panel2.Controls.Add(this.rbtn_HalfDay);
            this.panel2.Controls.Add(this.rbtn_QuarterDay);
            this.panel2.Controls.Add(this.txt_Remarks);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.chk_IsApproved);
            this.panel2.Controls.Add(this.txt_ApprovedBy);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.dtp_ToDate);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.dtp_FromDate);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1095, 86);
            this.panel2.TabIndex = 16;
            // 
            // rbtn_FullDay
            // 
            this.rbtn_FullDay.AutoSize = true;
            this.rbtn_FullDay.Checked = true;
            this.rbtn_FullDay.Location = new System.Drawing.Point(321, 50);
            this.rbtn_FullDay.Name = "rbtn_FullDay";
            this.rbtn_FullDay.Size = new System.Drawing.Size(63, 17);
            this.rbtn_FullDay.TabIndex = 48;
            this.rbtn_FullDay.TabStop = true;
            this.rbtn_FullDay.Text = "Full Day";
            this.rbtn_FullDay.UseVisualStyleBackColor = true;
            this.rbtn_FullDay.CheckedChanged += new System.EventHandler(this.rbtn_FullDay_CheckedChanged);
            // 
            // rbtn_ThreeFourths
            // 
            this.rbtn_ThreeFourths.AutoSize = true;
            this.rbtn_ThreeFourths.Location = new System.Drawing.Point(206, 50);
            this.rbtn_ThreeFourths.Name = "rbtn_ThreeFourths";
            this.rbtn_ThreeFourths.Size = new System.Drawing.Size(110, 17);
            this.rbtn_ThreeFourths.TabIndex = 47;
            this.rbtn_ThreeFourths.TabStop = true;
            this.rbtn_ThreeFourths.Text = "Three fourths Day";
            this.rbtn_ThreeFourths.UseVisualStyleBackColor = true;
            this.rbtn_ThreeFourths.CheckedChanged += new System.EventHandler(this.rbtn_ThreeFourths_CheckedChanged);
            // 
            // rbtn_HalfDay
            // 
            this.rbtn_HalfDay.AutoSize = true;
            this.rbtn_HalfDay.Location = new System.Drawing.Point(131, 50);
            this.rbtn_HalfDay.Name = "rbtn_HalfDay";
            this.rbtn_HalfDay.Size = new System.Drawing.Size(66, 17);
            this.rbtn_HalfDay.TabIndex = 46;
            this.rbtn_HalfDay.TabStop = true;
            this.rbtn_HalfDay.Text = "Half Day";
            this.rbtn_HalfDay.UseVisualStyleBackColor = true;
            this.rbtn_HalfDay.CheckedChanged += new System.EventHandler(this.rbtn_HalfDay_CheckedChanged);
            // 
            // rbtn_QuarterDay
            // 
            this.rbtn_QuarterDay.AutoSize = true;
            this.rbtn_QuarterDay.Location = new System.Drawing.Point(41, 50);
            this.rbtn_QuarterDay.Name = "rbtn_QuarterDay";
            this.rbtn_QuarterDay.Size = new System.Drawing.Size(82, 17);
            this.rbtn_QuarterDay.TabIndex = 45;
            this.rbtn_QuarterDay.TabStop = true;
            this.rbtn_QuarterDay.Text = "Quarter Day";
            this.rbtn_QuarterDay.UseVisualStyleBackColor = true;
            this.rbtn_QuarterDay.CheckedChanged += new System.EventHandler(this.rbtn_QuarterDay_CheckedChanged);
            // 
            // txt_Remarks
            // 
            this.txt_Remarks.Location = new System.Drawing.Point(750, 19);
            this.txt_Remarks.Multiline = true;
            this.txt_Remarks.Name = "txt_Remarks";
            this.txt_Remarks.Size = new System.Drawing.Size(241, 44);
            this.txt_Remarks.TabIndex = 40;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(697, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 13);
            this.label13.TabIndex = 44;
            this.label13.Text = "Remarks";
            // 
            // chk_IsApproved
            // 
            this.chk_IsApproved.AutoSize = true;
            this.chk_IsApproved.Checked = true;
            this.chk_IsApproved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsApproved.Location = new System.Drawing.Point(407, 22);
            this.chk_IsApproved.Name = "chk_IsApproved";
            this.chk_IsApproved.Size = new System.Drawing.Size(83, 17);
            this.chk_IsApproved.TabIndex = 38;
            this.chk_IsApproved.Text = "Is Approved";
            this.chk_IsApproved.UseVisualStyleBackColor = true;
            this.chk_IsApproved.CheckedChanged += new System.EventHandler(this.chk_IsApproved_CheckedChanged);
            // 
            // txt_ApprovedBy
            // 
            this.txt_ApprovedBy.Enabled = false;
            this.txt_ApprovedBy.Location = new System.Drawing.Point(565, 19);
            this.txt_ApprovedBy.Name = "txt_ApprovedBy";
            this.txt_ApprovedBy.Size = new System.Drawing.Size(121, 20);
            this.txt_ApprovedBy.TabIndex = 39;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(492, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 13);
            this.label12.TabIndex = 43;
            this.label12.Text = "Approved By";
            // 
            // dtp_ToDate
            // 
            this.dtp_ToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ToDate.Location = new System.Drawing.Point(282, 20);
            this.dtp_ToDate.Name = "dtp_ToDate";
            this.dtp_ToDate.Size = new System.Drawing.Size(121, 20);
            this.dtp_ToDate.TabIndex = 37;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(231, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 42;
            this.label10.Text = "To Date";
            // 
            // dtp_FromDate
            // 
            this.dtp_FromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_FromDate.Location = new System.Drawing.Point(95, 20);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new System.Drawing.Size(121, 20);
            this.dtp_FromDate.TabIndex = 36;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(34, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 41;
            this.label9.Text = "From Date";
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 488);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1095, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // chk_All
            // 
            this.chk_All.AutoSize = true;
            this.chk_All.Location = new System.Drawing.Point(267, 91);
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
            this.panel3.Controls.Add(this.btn_AddCompOff);
            this.panel3.Controls.Add(this.btn_Close);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 453);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1095, 35);
            this.panel3.TabIndex = 12;
            // 
            // lbl_SelectedRecordsCount
            // 
            this.lbl_SelectedRecordsCount.AutoSize = true;
            this.lbl_SelectedRecordsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SelectedRecordsCount.Location = new System.Drawing.Point(5, 9);
            this.lbl_SelectedRecordsCount.Name = "lbl_SelectedRecordsCount";
            this.lbl_SelectedRecordsCount.Size = new System.Drawing.Size(177, 15);
            this.lbl_SelectedRecordsCount.TabIndex = 19;
            this.lbl_SelectedRecordsCount.Text = "Total Selected Records - 0";
            // 
            // btn_AddCompOff
            // 
            this.btn_AddCompOff.Location = new System.Drawing.Point(814, 6);
            this.btn_AddCompOff.Name = "btn_AddCompOff";
            this.btn_AddCompOff.Size = new System.Drawing.Size(105, 23);
            this.btn_AddCompOff.TabIndex = 18;
            this.btn_AddCompOff.Text = "Assign CompOff";
            this.btn_AddCompOff.UseVisualStyleBackColor = true;
            this.btn_AddCompOff.Click += new System.EventHandler(this.btn_AssignLeave_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(931, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 22;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel4.Controls.Add(this.txt_EmployeeCode);
            this.panel4.Controls.Add(this.btn_Filter);
            this.panel4.Controls.Add(this.lbl_EmployeeCode);
            this.panel4.Controls.Add(this.txt_EmployeeName);
            this.panel4.Controls.Add(this.drp_Company);
            this.panel4.Controls.Add(this.lbl_Company);
            this.panel4.Controls.Add(this.drp_Department);
            this.panel4.Controls.Add(this.lbl_Department);
            this.panel4.Controls.Add(this.lbl_EmployeeName);
            this.panel4.Controls.Add(this.drp_Category);
            this.panel4.Controls.Add(this.drp_Status);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.lbl_Category);
            this.panel4.Controls.Add(this.drp_Designation);
            this.panel4.Controls.Add(this.drp_EmpType);
            this.panel4.Controls.Add(this.lbl_EmploymentType);
            this.panel4.Controls.Add(this.lbl_Designation);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 86);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(259, 367);
            this.panel4.TabIndex = 22;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(114, 34);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(68, 20);
            this.txt_EmployeeCode.TabIndex = 23;
            this.txt_EmployeeCode.TextChanged += new System.EventHandler(this.txt_EmployeeCode_TextChanged);
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(159, 368);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(75, 23);
            this.btn_Filter.TabIndex = 13;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(27, 37);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(32, 13);
            this.lbl_EmployeeCode.TabIndex = 22;
            this.lbl_EmployeeCode.Text = "Code";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(114, 92);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(125, 20);
            this.txt_EmployeeName.TabIndex = 21;
            this.txt_EmployeeName.TextChanged += new System.EventHandler(this.txt_EmployeeCode_TextChanged);
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(116, 127);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(121, 21);
            this.drp_Company.TabIndex = 15;
            this.drp_Company.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new System.Drawing.Point(25, 130);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(51, 13);
            this.lbl_Company.TabIndex = 0;
            this.lbl_Company.Text = "Company";
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(115, 168);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(121, 21);
            this.drp_Department.TabIndex = 16;
            this.drp_Department.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(15, 172);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(62, 13);
            this.lbl_Department.TabIndex = 12;
            this.lbl_Department.Text = "Department";
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(27, 95);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(35, 13);
            this.lbl_EmployeeName.TabIndex = 14;
            this.lbl_EmployeeName.Text = "Name";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(114, 206);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(121, 21);
            this.drp_Category.TabIndex = 17;
            this.drp_Category.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // drp_Status
            // 
            this.drp_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Status.FormattingEnabled = true;
            this.drp_Status.Items.AddRange(new object[] {
            "All",
            "Working",
            "Resigned"});
            this.drp_Status.Location = new System.Drawing.Point(112, 313);
            this.drp_Status.Name = "drp_Status";
            this.drp_Status.Size = new System.Drawing.Size(121, 21);
            this.drp_Status.TabIndex = 19;
            this.drp_Status.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(38, 317);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Status";
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.Location = new System.Drawing.Point(27, 210);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new System.Drawing.Size(49, 13);
            this.lbl_Category.TabIndex = 4;
            this.lbl_Category.Text = "Category";
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(113, 243);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(121, 21);
            this.drp_Designation.TabIndex = 18;
            this.drp_Designation.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // drp_EmpType
            // 
            this.drp_EmpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmpType.FormattingEnabled = true;
            this.drp_EmpType.Location = new System.Drawing.Point(112, 280);
            this.drp_EmpType.Name = "drp_EmpType";
            this.drp_EmpType.Size = new System.Drawing.Size(121, 21);
            this.drp_EmpType.TabIndex = 20;
            this.drp_EmpType.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(17, 284);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(55, 13);
            this.lbl_EmploymentType.TabIndex = 8;
            this.lbl_EmploymentType.Text = "Emp Type";
            // 
            // lbl_Designation
            // 
            this.lbl_Designation.AutoSize = true;
            this.lbl_Designation.Location = new System.Drawing.Point(13, 247);
            this.lbl_Designation.Name = "lbl_Designation";
            this.lbl_Designation.Size = new System.Drawing.Size(63, 13);
            this.lbl_Designation.TabIndex = 6;
            this.lbl_Designation.Text = "Designation";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_IsExcat);
            this.groupBox1.Location = new System.Drawing.Point(12, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(237, 335);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter Employee";
            // 
            // chk_IsExcat
            // 
            this.chk_IsExcat.AutoSize = true;
            this.chk_IsExcat.Location = new System.Drawing.Point(100, 51);
            this.chk_IsExcat.Name = "chk_IsExcat";
            this.chk_IsExcat.Size = new System.Drawing.Size(119, 17);
            this.chk_IsExcat.TabIndex = 4;
            this.chk_IsExcat.Text = "Match Whole Word";
            this.chk_IsExcat.UseVisualStyleBackColor = true;
            // 
            // DG_EmployeeCompOff
            // 
            this.DG_EmployeeCompOff.AllowUserToAddRows = false;
            this.DG_EmployeeCompOff.AllowUserToDeleteRows = false;
            this.DG_EmployeeCompOff.AllowUserToResizeRows = false;
            this.DG_EmployeeCompOff.BackgroundColor = System.Drawing.Color.White;
            this.DG_EmployeeCompOff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_EmployeeCompOff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chk_Emp,
            this.EmployeeId,
            this.EmployeeCodeInDevice,
            this.EmployeeCode,
            this.EmployeeName,
            this.CompanySName,
            this.DepartmentSName,
            this.CategorySName,
            this.Location,
            this.LocationCode,
            this.Status,
            this.Gender});
            this.DG_EmployeeCompOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_EmployeeCompOff.Location = new System.Drawing.Point(259, 86);
            this.DG_EmployeeCompOff.MultiSelect = false;
            this.DG_EmployeeCompOff.Name = "DG_EmployeeCompOff";
            this.DG_EmployeeCompOff.RowHeadersVisible = false;
            this.DG_EmployeeCompOff.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_EmployeeCompOff.Size = new System.Drawing.Size(836, 367);
            this.DG_EmployeeCompOff.TabIndex = 24;
            this.DG_EmployeeCompOff.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_EmployeeCompOff_CellContentClick);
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
            // Gender
            // 
            this.Gender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Gender.DataPropertyName = "Gender";
            this.Gender.HeaderText = "Gender";
            this.Gender.Name = "Gender";
            this.Gender.ReadOnly = true;
            // 
            // frmAssignEmployeeCompOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1095, 510);
            this.Controls.Add(this.chk_All);
            this.Controls.Add(this.DG_EmployeeCompOff);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAssignEmployeeCompOff";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assign Employee Comp Off Entry";
            this.Load += new System.EventHandler(this.frmAssignEmployeeCompOff_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeCompOff)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripStatusLabel TBL_count;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.CheckBox chk_All;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_AssignCompOff;
        private System.Windows.Forms.Button btn_AddCompOff;
        private System.Windows.Forms.Label lbl_SelectedRecordsCount;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Button btn_Filter;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label lbl_Company;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label lbl_Department;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.ComboBox drp_Category;
        private System.Windows.Forms.ComboBox drp_Status;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_Category;
        private System.Windows.Forms.ComboBox drp_Designation;
        private System.Windows.Forms.ComboBox drp_EmpType;
        private System.Windows.Forms.Label lbl_EmploymentType;
        private System.Windows.Forms.Label lbl_Designation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtn_FullDay;
        private System.Windows.Forms.RadioButton rbtn_ThreeFourths;
        private System.Windows.Forms.RadioButton rbtn_HalfDay;
        private System.Windows.Forms.RadioButton rbtn_QuarterDay;
        private System.Windows.Forms.TextBox txt_Remarks;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chk_IsApproved;
        private System.Windows.Forms.TextBox txt_ApprovedBy;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dtp_ToDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtp_FromDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chk_IsExcat;
        private System.Windows.Forms.DataGridView DG_EmployeeCompOff;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk_Emp;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCodeInDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategorySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocationCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gender;
    }
}
