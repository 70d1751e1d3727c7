namespace pelteLin
{
    partial class frmAssignEmployeeMultiShift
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignEmployeeMultiShift));
            this.drp_Status = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.drp_EmpType = new System.Windows.Forms.ComboBox();
            this.lbl_EmploymentType = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chk_All = new System.Windows.Forms.CheckBox();
            this.DG_Employee = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_AssignShift = new System.Windows.Forms.Button();
            this.drp_Designation = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.drp_Shift9 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.drp_Shift4 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.drp_Shift3 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.drp_Shift2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.drp_Shift1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dtp_ToDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.dtp_FromDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.drp_Shift8 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.drp_Shift7 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.drp_Shift6 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.drp_Shift5 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.TBL_count = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.chk_Emp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Employee)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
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
            this.drp_Status.Location = new System.Drawing.Point(820, 121);
            this.drp_Status.Name = "drp_Status";
            this.drp_Status.Size = new System.Drawing.Size(121, 21);
            this.drp_Status.TabIndex = 10;
            this.drp_Status.SelectedIndexChanged += new System.EventHandler(this.drp_Status_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(743, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Status";
            // 
            // drp_EmpType
            // 
            this.drp_EmpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmpType.FormattingEnabled = true;
            this.drp_EmpType.Location = new System.Drawing.Point(821, 166);
            this.drp_EmpType.Name = "drp_EmpType";
            this.drp_EmpType.Size = new System.Drawing.Size(121, 21);
            this.drp_EmpType.TabIndex = 13;
            this.drp_EmpType.SelectedIndexChanged += new System.EventHandler(this.drp_EmpType_SelectedIndexChanged);
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(727, 170);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(91, 13);
            this.lbl_EmploymentType.TabIndex = 8;
            this.lbl_EmploymentType.Text = "Employment Type";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chk_All);
            this.panel4.Controls.Add(this.DG_Employee);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 208);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(977, 310);
            this.panel4.TabIndex = 18;
            // 
            // chk_All
            // 
            this.chk_All.AutoSize = true;
            this.chk_All.Location = new System.Drawing.Point(10, 4);
            this.chk_All.Name = "chk_All";
            this.chk_All.Size = new System.Drawing.Size(15, 14);
            this.chk_All.TabIndex = 11;
            this.chk_All.UseVisualStyleBackColor = true;
            this.chk_All.CheckedChanged += new System.EventHandler(this.chk_All_CheckedChanged);
            // 
            // DG_Employee
            // 
            this.DG_Employee.AllowUserToAddRows = false;
            this.DG_Employee.AllowUserToDeleteRows = false;
            this.DG_Employee.AllowUserToResizeRows = false;
            this.DG_Employee.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG_Employee.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DG_Employee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_Employee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chk_Emp,
            this.EmployeeId,
            this.EmployeeCode,
            this.EmployeeName,
            this.CompanySName,
            this.DepartmentSName,
            this.CategorySName,
            this.Designation,
            this.Location,
            this.LocationCode,
            this.Status,
            this.EmployementType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DG_Employee.DefaultCellStyle = dataGridViewCellStyle2;
            this.DG_Employee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_Employee.Location = new System.Drawing.Point(0, 0);
            this.DG_Employee.MultiSelect = false;
            this.DG_Employee.Name = "DG_Employee";
            this.DG_Employee.RowHeadersVisible = false;
            this.DG_Employee.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DG_Employee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_Employee.ShowCellErrors = false;
            this.DG_Employee.ShowCellToolTips = false;
            this.DG_Employee.ShowEditingIcon = false;
            this.DG_Employee.ShowRowErrors = false;
            this.DG_Employee.Size = new System.Drawing.Size(977, 275);
            this.DG_Employee.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.GhostWhite;
            this.panel3.Controls.Add(this.btn_Close);
            this.panel3.Controls.Add(this.btn_AssignShift);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 275);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(977, 35);
            this.panel3.TabIndex = 12;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(851, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 15;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_AssignShift
            // 
            this.btn_AssignShift.Location = new System.Drawing.Point(727, 6);
            this.btn_AssignShift.Name = "btn_AssignShift";
            this.btn_AssignShift.Size = new System.Drawing.Size(118, 23);
            this.btn_AssignShift.TabIndex = 14;
            this.btn_AssignShift.Text = "Assign Multi Shift";
            this.btn_AssignShift.UseVisualStyleBackColor = true;
            this.btn_AssignShift.Click += new System.EventHandler(this.btn_AssignShift_Click);
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(604, 165);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(121, 21);
            this.drp_Designation.TabIndex = 12;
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
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(977, 208);
            this.panel2.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.drp_Shift9);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.drp_Shift4);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.drp_Shift3);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.drp_Shift2);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.drp_Shift1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.dtp_ToDate);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.dtp_FromDate);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(977, 104);
            this.panel1.TabIndex = 18;
            // 
            // drp_Shift9
            // 
            this.drp_Shift9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift9.FormattingEnabled = true;
            this.drp_Shift9.Location = new System.Drawing.Point(847, 23);
            this.drp_Shift9.Name = "drp_Shift9";
            this.drp_Shift9.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift9.TabIndex = 35;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(806, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 13);
            this.label19.TabIndex = 36;
            this.label19.Text = "Shift 9";
            // 
            // drp_Shift4
            // 
            this.drp_Shift4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift4.FormattingEnabled = true;
            this.drp_Shift4.Location = new System.Drawing.Point(712, 23);
            this.drp_Shift4.Name = "drp_Shift4";
            this.drp_Shift4.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift4.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(671, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 13);
            this.label14.TabIndex = 26;
            this.label14.Text = "Shift 4";
            // 
            // drp_Shift3
            // 
            this.drp_Shift3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift3.FormattingEnabled = true;
            this.drp_Shift3.Location = new System.Drawing.Point(566, 23);
            this.drp_Shift3.Name = "drp_Shift3";
            this.drp_Shift3.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift3.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(527, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "Shift 3";
            // 
            // drp_Shift2
            // 
            this.drp_Shift2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift2.FormattingEnabled = true;
            this.drp_Shift2.Location = new System.Drawing.Point(435, 22);
            this.drp_Shift2.Name = "drp_Shift2";
            this.drp_Shift2.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift2.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(397, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 22;
            this.label12.Text = "Shift 2";
            // 
            // drp_Shift1
            // 
            this.drp_Shift1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift1.FormattingEnabled = true;
            this.drp_Shift1.Location = new System.Drawing.Point(305, 21);
            this.drp_Shift1.Name = "drp_Shift1";
            this.drp_Shift1.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift1.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(262, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Shift 1";
            // 
            // dtp_ToDate
            // 
            this.dtp_ToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ToDate.Location = new System.Drawing.Point(89, 54);
            this.dtp_ToDate.Name = "dtp_ToDate";
            this.dtp_ToDate.Size = new System.Drawing.Size(118, 20);
            this.dtp_ToDate.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(38, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "To Date";
            // 
            // dtp_FromDate
            // 
            this.dtp_FromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_FromDate.Location = new System.Drawing.Point(86, 12);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new System.Drawing.Size(121, 20);
            this.dtp_FromDate.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "From Date";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.drp_Shift8);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.drp_Shift7);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.drp_Shift6);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.drp_Shift5);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Location = new System.Drawing.Point(249, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(695, 93);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Multi Shift";
            // 
            // drp_Shift8
            // 
            this.drp_Shift8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift8.FormattingEnabled = true;
            this.drp_Shift8.Location = new System.Drawing.Point(465, 55);
            this.drp_Shift8.Name = "drp_Shift8";
            this.drp_Shift8.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift8.TabIndex = 33;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(426, 59);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "Shift 8";
            // 
            // drp_Shift7
            // 
            this.drp_Shift7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift7.FormattingEnabled = true;
            this.drp_Shift7.Location = new System.Drawing.Point(322, 55);
            this.drp_Shift7.Name = "drp_Shift7";
            this.drp_Shift7.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift7.TabIndex = 31;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(281, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 13);
            this.label16.TabIndex = 32;
            this.label16.Text = "Shift 7";
            // 
            // drp_Shift6
            // 
            this.drp_Shift6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift6.FormattingEnabled = true;
            this.drp_Shift6.Location = new System.Drawing.Point(191, 54);
            this.drp_Shift6.Name = "drp_Shift6";
            this.drp_Shift6.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift6.TabIndex = 29;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(155, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 13);
            this.label17.TabIndex = 30;
            this.label17.Text = "Shift 6";
            // 
            // drp_Shift5
            // 
            this.drp_Shift5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Shift5.FormattingEnabled = true;
            this.drp_Shift5.Location = new System.Drawing.Point(61, 53);
            this.drp_Shift5.Name = "drp_Shift5";
            this.drp_Shift5.Size = new System.Drawing.Size(85, 21);
            this.drp_Shift5.TabIndex = 27;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(18, 57);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 28;
            this.label18.Text = "Shift 5";
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(118, 165);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(100, 20);
            this.txt_EmployeeCode.TabIndex = 5;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(27, 169);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(81, 13);
            this.lbl_EmployeeCode.TabIndex = 16;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(118, 127);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(100, 20);
            this.txt_EmployeeName.TabIndex = 4;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(27, 131);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(84, 13);
            this.lbl_EmployeeName.TabIndex = 14;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(412, 165);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(121, 21);
            this.drp_Department.TabIndex = 11;
            this.drp_Department.SelectedIndexChanged += new System.EventHandler(this.drp_Department_SelectedIndexChanged);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(345, 169);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(62, 13);
            this.lbl_Department.TabIndex = 12;
            this.lbl_Department.Text = "Department";
            // 
            // lbl_Designation
            // 
            this.lbl_Designation.AutoSize = true;
            this.lbl_Designation.Location = new System.Drawing.Point(537, 169);
            this.lbl_Designation.Name = "lbl_Designation";
            this.lbl_Designation.Size = new System.Drawing.Size(63, 13);
            this.lbl_Designation.TabIndex = 6;
            this.lbl_Designation.Text = "Designation";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(604, 121);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(121, 21);
            this.drp_Category.TabIndex = 9;
            this.drp_Category.SelectedIndexChanged += new System.EventHandler(this.drp_Category_SelectedIndexChanged);
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.Location = new System.Drawing.Point(551, 125);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new System.Drawing.Size(49, 13);
            this.lbl_Category.TabIndex = 4;
            this.lbl_Category.Text = "Category";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(412, 120);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(121, 21);
            this.drp_Company.TabIndex = 8;
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new System.Drawing.Point(357, 124);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(51, 13);
            this.lbl_Company.TabIndex = 0;
            this.lbl_Company.Text = "Company";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Reset);
            this.groupBox1.Controls.Add(this.btn_Filter);
            this.groupBox1.Location = new System.Drawing.Point(18, 110);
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
            this.btn_Reset.TabIndex = 7;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(205, 15);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(75, 23);
            this.btn_Filter.TabIndex = 6;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 518);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(977, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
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
            // EmployeeCode
            // 
            this.EmployeeCode.DataPropertyName = "EmployeeCode";
            this.EmployeeCode.HeaderText = "Code";
            this.EmployeeCode.Name = "EmployeeCode";
            this.EmployeeCode.ReadOnly = true;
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
            this.EmployementType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EmployementType.DataPropertyName = "EmployementType";
            this.EmployementType.HeaderText = "Employment Type";
            this.EmployementType.Name = "EmployementType";
            this.EmployementType.ReadOnly = true;
            this.EmployementType.Visible = false;
            // 
            // frmAssignEmployeeMultiShift
            // 
            this.AcceptButton = this.btn_AssignShift;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(977, 540);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAssignEmployeeMultiShift";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assign Employee Multi Shift";
            this.Load += new System.EventHandler(this.frmAssignEmployeeMultiShift_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Employee)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox drp_Status;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox drp_EmpType;
        private System.Windows.Forms.Label lbl_EmploymentType;
        private System.Windows.Forms.Panel panel4;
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
        private System.Windows.Forms.CheckBox chk_All;
        private System.Windows.Forms.ComboBox drp_Shift1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dtp_ToDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtp_FromDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_AssignShift;
        private System.Windows.Forms.DataGridView DG_Employee;
        private System.Windows.Forms.ComboBox drp_Shift4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox drp_Shift3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox drp_Shift2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox drp_Shift8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox drp_Shift7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox drp_Shift6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox drp_Shift5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox drp_Shift9;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk_Emp;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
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
    }
}
