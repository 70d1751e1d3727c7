namespace SmartOfficePayroll.EmployeeAdditionalEarningFiles
{
    partial class frmAllotEmployeeAdditionalEarning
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TBL_count = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbl_SelectedRecordsCount = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_AssignShift = new System.Windows.Forms.Button();
            this.btn_allotemp = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbox_To = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbox_Formula = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbox_from = new System.Windows.Forms.ComboBox();
            this.txt_amount = new System.Windows.Forms.TextBox();
            this.lbl_amoount = new System.Windows.Forms.Label();
            this.cbox_paymonth = new System.Windows.Forms.ComboBox();
            this.lbl_PayMonth = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.cbox_additionl = new System.Windows.Forms.ComboBox();
            this.lbl_additionalearning = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.drp_Status = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.drp_EmpType = new System.Windows.Forms.ComboBox();
            this.lbl_EmploymentType = new System.Windows.Forms.Label();
            this.drp_Designation = new System.Windows.Forms.ComboBox();
            this.lbl_Designation = new System.Windows.Forms.Label();
            this.drp_Category = new System.Windows.Forms.ComboBox();
            this.lbl_Category = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.chk_box = new System.Windows.Forms.CheckBox();
            this.chk_All = new System.Windows.Forms.CheckBox();
            this.DG_Employee = new System.Windows.Forms.DataGridView();
            this.chk_Emp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmployeelEarningIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryStructureId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategorySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Designation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployementType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Employee)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TBL_count});
            this.statusStrip1.Location = new System.Drawing.Point(0, 450);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1082, 22);
            this.statusStrip1.TabIndex = 51;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // TBL_count
            // 
            this.TBL_count.BackColor = System.Drawing.Color.Transparent;
            this.TBL_count.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TBL_count.Name = "TBL_count";
            this.TBL_count.Size = new System.Drawing.Size(144, 17);
            this.TBL_count.Text = "Total Number of Records-";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.GhostWhite;
            this.panel4.Controls.Add(this.lbl_SelectedRecordsCount);
            this.panel4.Controls.Add(this.btn_Close);
            this.panel4.Controls.Add(this.btn_AssignShift);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 472);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1082, 35);
            this.panel4.TabIndex = 50;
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
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(825, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 15;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_AssignShift
            // 
            this.btn_AssignShift.Location = new System.Drawing.Point(629, 6);
            this.btn_AssignShift.Name = "btn_AssignShift";
            this.btn_AssignShift.Size = new System.Drawing.Size(190, 23);
            this.btn_AssignShift.TabIndex = 14;
            this.btn_AssignShift.Text = "Allot Employee Additional Earning";
            this.btn_AssignShift.UseVisualStyleBackColor = true;
            this.btn_AssignShift.Click += new System.EventHandler(this.btn_AllotEmployeeAdditionalEarning_Click);
            // 
            // btn_allotemp
            // 
            this.btn_allotemp.BackColor = System.Drawing.SystemColors.Control;
            this.btn_allotemp.Location = new System.Drawing.Point(0, 439);
            this.btn_allotemp.Name = "btn_allotemp";
            this.btn_allotemp.Size = new System.Drawing.Size(1161, 36);
            this.btn_allotemp.TabIndex = 47;
            this.btn_allotemp.Text = "Allot Employees Advance";
            this.btn_allotemp.UseVisualStyleBackColor = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(23, 92);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 48;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.txt_amount);
            this.panel1.Controls.Add(this.lbl_amoount);
            this.panel1.Controls.Add(this.cbox_paymonth);
            this.panel1.Controls.Add(this.lbl_PayMonth);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.cbox_additionl);
            this.panel1.Controls.Add(this.lbl_additionalearning);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1082, 49);
            this.panel1.TabIndex = 55;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbox_To);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbox_Formula);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cbox_from);
            this.groupBox2.Location = new System.Drawing.Point(555, -1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(520, 45);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Formula Bassed";
            // 
            // cbox_To
            // 
            this.cbox_To.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_To.FormattingEnabled = true;
            this.cbox_To.Location = new System.Drawing.Point(388, 19);
            this.cbox_To.Name = "cbox_To";
            this.cbox_To.Size = new System.Drawing.Size(121, 21);
            this.cbox_To.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(362, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "To";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Formula ";
            // 
            // cbox_Formula
            // 
            this.cbox_Formula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_Formula.FormattingEnabled = true;
            this.cbox_Formula.Location = new System.Drawing.Point(72, 15);
            this.cbox_Formula.Name = "cbox_Formula";
            this.cbox_Formula.Size = new System.Drawing.Size(121, 21);
            this.cbox_Formula.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(199, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "From";
            // 
            // cbox_from
            // 
            this.cbox_from.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_from.FormattingEnabled = true;
            this.cbox_from.Location = new System.Drawing.Point(235, 18);
            this.cbox_from.Name = "cbox_from";
            this.cbox_from.Size = new System.Drawing.Size(121, 21);
            this.cbox_from.TabIndex = 24;
            // 
            // txt_amount
            // 
            this.txt_amount.Location = new System.Drawing.Point(467, 14);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.Size = new System.Drawing.Size(80, 20);
            this.txt_amount.TabIndex = 14;
            // 
            // lbl_amoount
            // 
            this.lbl_amoount.AutoSize = true;
            this.lbl_amoount.Location = new System.Drawing.Point(418, 17);
            this.lbl_amoount.Name = "lbl_amoount";
            this.lbl_amoount.Size = new System.Drawing.Size(43, 13);
            this.lbl_amoount.TabIndex = 13;
            this.lbl_amoount.Text = "Amount\t";
            // 
            // cbox_paymonth
            // 
            this.cbox_paymonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_paymonth.FormattingEnabled = true;
            this.cbox_paymonth.Location = new System.Drawing.Point(332, 13);
            this.cbox_paymonth.Name = "cbox_paymonth";
            this.cbox_paymonth.Size = new System.Drawing.Size(75, 21);
            this.cbox_paymonth.TabIndex = 12;
            // 
            // lbl_PayMonth
            // 
            this.lbl_PayMonth.AutoSize = true;
            this.lbl_PayMonth.Location = new System.Drawing.Point(271, 16);
            this.lbl_PayMonth.Name = "lbl_PayMonth";
            this.lbl_PayMonth.Size = new System.Drawing.Size(55, 13);
            this.lbl_PayMonth.TabIndex = 11;
            this.lbl_PayMonth.Text = "PayMonth";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(209, 7);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 29);
            this.button2.TabIndex = 10;
            this.button2.Text = "Create";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btn_AdditionalEarningList_Click);
            // 
            // cbox_additionl
            // 
            this.cbox_additionl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_additionl.FormattingEnabled = true;
            this.cbox_additionl.Location = new System.Drawing.Point(96, 12);
            this.cbox_additionl.Name = "cbox_additionl";
            this.cbox_additionl.Size = new System.Drawing.Size(107, 21);
            this.cbox_additionl.TabIndex = 7;
            // 
            // lbl_additionalearning
            // 
            this.lbl_additionalearning.AutoSize = true;
            this.lbl_additionalearning.Location = new System.Drawing.Point(5, 15);
            this.lbl_additionalearning.Name = "lbl_additionalearning";
            this.lbl_additionalearning.Size = new System.Drawing.Size(101, 13);
            this.lbl_additionalearning.TabIndex = 4;
            this.lbl_additionalearning.Text = "Additional Earning   ";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1082, 115);
            this.panel2.TabIndex = 56;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(118, 62);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(100, 20);
            this.txt_EmployeeCode.TabIndex = 5;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(27, 66);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(81, 13);
            this.lbl_EmployeeCode.TabIndex = 16;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(118, 24);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(100, 20);
            this.txt_EmployeeName.TabIndex = 4;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(27, 28);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(84, 13);
            this.lbl_EmployeeName.TabIndex = 14;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(412, 66);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(121, 21);
            this.drp_Department.TabIndex = 8;
            this.drp_Department.SelectedIndexChanged += new System.EventHandler(this.drp_Department_SelectedIndexChanged);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(345, 70);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(62, 13);
            this.lbl_Department.TabIndex = 12;
            this.lbl_Department.Text = "Department";
            // 
            // drp_Status
            // 
            this.drp_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Status.FormattingEnabled = true;
            this.drp_Status.Items.AddRange(new object[] {
            "All",
            "Working",
            "Resigned"});
            this.drp_Status.Location = new System.Drawing.Point(821, 18);
            this.drp_Status.Name = "drp_Status";
            this.drp_Status.Size = new System.Drawing.Size(121, 21);
            this.drp_Status.TabIndex = 7;
            this.drp_Status.SelectedIndexChanged += new System.EventHandler(this.drp_Status_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(743, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Status";
            // 
            // drp_EmpType
            // 
            this.drp_EmpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmpType.FormattingEnabled = true;
            this.drp_EmpType.Location = new System.Drawing.Point(822, 67);
            this.drp_EmpType.Name = "drp_EmpType";
            this.drp_EmpType.Size = new System.Drawing.Size(121, 21);
            this.drp_EmpType.TabIndex = 10;
            this.drp_EmpType.SelectedIndexChanged += new System.EventHandler(this.drp_EmpType_SelectedIndexChanged);
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(727, 71);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(91, 13);
            this.lbl_EmploymentType.TabIndex = 8;
            this.lbl_EmploymentType.Text = "Employment Type";
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(604, 66);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(121, 21);
            this.drp_Designation.TabIndex = 9;
            this.drp_Designation.SelectedIndexChanged += new System.EventHandler(this.drp_Designation_SelectedIndexChanged);
            // 
            // lbl_Designation
            // 
            this.lbl_Designation.AutoSize = true;
            this.lbl_Designation.Location = new System.Drawing.Point(537, 70);
            this.lbl_Designation.Name = "lbl_Designation";
            this.lbl_Designation.Size = new System.Drawing.Size(63, 13);
            this.lbl_Designation.TabIndex = 6;
            this.lbl_Designation.Text = "Designation";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(604, 18);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(121, 21);
            this.drp_Category.TabIndex = 6;
            this.drp_Category.SelectedIndexChanged += new System.EventHandler(this.drp_Category_SelectedIndexChanged);
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.Location = new System.Drawing.Point(551, 22);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new System.Drawing.Size(49, 13);
            this.lbl_Category.TabIndex = 4;
            this.lbl_Category.Text = "Category";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(412, 17);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(121, 21);
            this.drp_Company.TabIndex = 5;
            this.drp_Company.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new System.Drawing.Point(357, 21);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(51, 13);
            this.lbl_Company.TabIndex = 0;
            this.lbl_Company.Text = "Company";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Reset);
            this.groupBox1.Controls.Add(this.btn_Filter);
            this.groupBox1.Location = new System.Drawing.Point(18, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(321, 82);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(205, 53);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(75, 23);
            this.btn_Reset.TabIndex = 12;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(205, 15);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(75, 23);
            this.btn_Filter.TabIndex = 11;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
            // 
            // chk_box
            // 
            this.chk_box.AutoSize = true;
            this.chk_box.Location = new System.Drawing.Point(23, 168);
            this.chk_box.Name = "chk_box";
            this.chk_box.Size = new System.Drawing.Size(15, 14);
            this.chk_box.TabIndex = 58;
            this.chk_box.UseVisualStyleBackColor = true;
            this.chk_box.CheckedChanged += new System.EventHandler(this.chk_box_CheckedChanged);
            // 
            // chk_All
            // 
            this.chk_All.AutoSize = true;
            this.chk_All.Location = new System.Drawing.Point(12, 189);
            this.chk_All.Name = "chk_All";
            this.chk_All.Size = new System.Drawing.Size(15, 14);
            this.chk_All.TabIndex = 53;
            this.chk_All.UseVisualStyleBackColor = true;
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
            this.EmployeelEarningIds,
            this.EmployeeId,
            this.SalaryStructureId,
            this.EmployeeCode,
            this.EmployeeName,
            this.CompanySName,
            this.CategorySName,
            this.DepartmentSName,
            this.Designation,
            this.Location,
            this.Status,
            this.EmployementType});
            this.DG_Employee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_Employee.Location = new System.Drawing.Point(0, 164);
            this.DG_Employee.MultiSelect = false;
            this.DG_Employee.Name = "DG_Employee";
            this.DG_Employee.RowHeadersVisible = false;
            this.DG_Employee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_Employee.Size = new System.Drawing.Size(1082, 286);
            this.DG_Employee.TabIndex = 57;
            this.DG_Employee.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_Employee_CellContentClick);
            // 
            // chk_Emp
            // 
            this.chk_Emp.HeaderText = "";
            this.chk_Emp.Name = "chk_Emp";
            this.chk_Emp.Width = 55;
            // 
            // EmployeelEarningIds
            // 
            this.EmployeelEarningIds.DataPropertyName = "EmployeeAdditionalEarningId";
            this.EmployeelEarningIds.HeaderText = "EmployeeAdditionalEarningIds";
            this.EmployeelEarningIds.Name = "EmployeelEarningIds";
            this.EmployeelEarningIds.Visible = false;
            // 
            // EmployeeId
            // 
            this.EmployeeId.DataPropertyName = "EmployeeId";
            this.EmployeeId.HeaderText = "EmployeeId";
            this.EmployeeId.Name = "EmployeeId";
            this.EmployeeId.Visible = false;
            // 
            // SalaryStructureId
            // 
            this.SalaryStructureId.DataPropertyName = "SalaryStructureId";
            this.SalaryStructureId.HeaderText = "SalaryStructureId";
            this.SalaryStructureId.Name = "SalaryStructureId";
            this.SalaryStructureId.Visible = false;
            this.SalaryStructureId.Width = 200;
            // 
            // EmployeeCode
            // 
            this.EmployeeCode.DataPropertyName = "EmployeeCode";
            this.EmployeeCode.HeaderText = "Emp Code";
            this.EmployeeCode.Name = "EmployeeCode";
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "EmpName";
            this.EmployeeName.Name = "EmployeeName";
            // 
            // CompanySName
            // 
            this.CompanySName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CompanySName.DataPropertyName = "CompanySName";
            this.CompanySName.HeaderText = "Company";
            this.CompanySName.Name = "CompanySName";
            // 
            // CategorySName
            // 
            this.CategorySName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CategorySName.DataPropertyName = "CategorySName";
            this.CategorySName.HeaderText = "Category";
            this.CategorySName.Name = "CategorySName";
            // 
            // DepartmentSName
            // 
            this.DepartmentSName.DataPropertyName = "DepartmentSName";
            this.DepartmentSName.HeaderText = "Department";
            this.DepartmentSName.Name = "DepartmentSName";
            // 
            // Designation
            // 
            this.Designation.DataPropertyName = "Designation";
            this.Designation.HeaderText = "Designation";
            this.Designation.Name = "Designation";
            this.Designation.Visible = false;
            // 
            // Location
            // 
            this.Location.DataPropertyName = "Location";
            this.Location.HeaderText = "Location";
            this.Location.Name = "Location";
            this.Location.Visible = false;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            // 
            // EmployementType
            // 
            this.EmployementType.DataPropertyName = "EmployementType";
            this.EmployementType.HeaderText = "EmployementType";
            this.EmployementType.Name = "EmployementType";
            this.EmployementType.Visible = false;
            // 
            // frmAllotEmployeeAdditionalEarning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 507);
            this.Controls.Add(this.chk_box);
            this.Controls.Add(this.DG_Employee);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.chk_All);
            this.Controls.Add(this.btn_allotemp);
            this.Controls.Add(this.checkBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAllotEmployeeAdditionalEarning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Allot Employee Additional Earning";
            this.Load += new System.EventHandler(this.frmAllotEmployeeAdditionalEarning_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_Employee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel TBL_count;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbl_SelectedRecordsCount;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_AssignShift;
        private System.Windows.Forms.Button btn_allotemp;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txt_amount;
        private System.Windows.Forms.Label lbl_amoount;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox cbox_additionl;
        private System.Windows.Forms.Label lbl_additionalearning;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label lbl_Department;
        private System.Windows.Forms.ComboBox drp_Status;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox drp_EmpType;
        private System.Windows.Forms.Label lbl_EmploymentType;
        private System.Windows.Forms.ComboBox drp_Designation;
        private System.Windows.Forms.Label lbl_Designation;
        private System.Windows.Forms.ComboBox drp_Category;
        private System.Windows.Forms.Label lbl_Category;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label lbl_Company;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Button btn_Filter;
        private System.Windows.Forms.ComboBox cbox_paymonth;
        private System.Windows.Forms.Label lbl_PayMonth;
        private System.Windows.Forms.CheckBox chk_box;
        private System.Windows.Forms.CheckBox chk_All;
        private System.Windows.Forms.DataGridView DG_Employee;
        private System.Windows.Forms.ComboBox cbox_To;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbox_from;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbox_Formula;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk_Emp;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeelEarningIds;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryStructureId;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategorySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Designation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployementType;
    }
}
