namespace pelteLin
{
    partial class frmEmployeesLeaveSummary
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeesLeaveSummary));
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.chk_IsExact = new System.Windows.Forms.CheckBox();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.txt_EmpCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.drp_Year = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.drp_Status = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.drp_Category = new System.Windows.Forms.ComboBox();
            this.lbl_Category = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtn_All = new System.Windows.Forms.RadioButton();
            this.rbtn_LeaveAllowed = new System.Windows.Forms.RadioButton();
            this.rbtn_LeaveBalance = new System.Windows.Forms.RadioButton();
            this.rbtn_LeaveTaken = new System.Windows.Forms.RadioButton();
            this.Show = new System.Windows.Forms.Label();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox_RecordPerPage = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.DG_EmployeeLeaveSummary = new System.Windows.Forms.DataGridView();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmploeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCodeInDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType1Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType1Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType1Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType2Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType2Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType2Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType3Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType3Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType3Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType4Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType4Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType4Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType5Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType5Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType5Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType6Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType6Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType6Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType7Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType7Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType7Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType8Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType8Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType8Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType9Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType9Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType9Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType10Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType10Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType10Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType11Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType11Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType11Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType12Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType12Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType12Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType13Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType13Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType13Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType14Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType14Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType14Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType15Allowed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType15Taken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeaveType15Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editEmployeeLeaveBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeLeaveSummary)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.btn_Import);
            this.panel2.Controls.Add(this.btn_Export);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1370, 122);
            this.panel2.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Filter);
            this.groupBox1.Controls.Add(this.chk_IsExact);
            this.groupBox1.Controls.Add(this.txt_EmployeeName);
            this.groupBox1.Controls.Add(this.lbl_EmployeeName);
            this.groupBox1.Controls.Add(this.txt_EmpCode);
            this.groupBox1.Controls.Add(this.lbl_EmployeeCode);
            this.groupBox1.Controls.Add(this.drp_Department);
            this.groupBox1.Controls.Add(this.lbl_Department);
            this.groupBox1.Controls.Add(this.drp_Year);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.drp_Status);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.drp_Category);
            this.groupBox1.Controls.Add(this.lbl_Category);
            this.groupBox1.Controls.Add(this.drp_Company);
            this.groupBox1.Controls.Add(this.lbl_Company);
            this.groupBox1.Location = new System.Drawing.Point(16, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1248, 72);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(221, 41);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(66, 23);
            this.btn_Filter.TabIndex = 97;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
            // 
            // chk_IsExact
            // 
            this.chk_IsExact.AutoSize = true;
            this.chk_IsExact.Location = new System.Drawing.Point(221, 14);
            this.chk_IsExact.Name = "chk_IsExact";
            this.chk_IsExact.Size = new System.Drawing.Size(66, 18);
            this.chk_IsExact.TabIndex = 96;
            this.chk_IsExact.Text = "Is Exact";
            this.chk_IsExact.UseVisualStyleBackColor = true;
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(96, 41);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(118, 22);
            this.txt_EmployeeName.TabIndex = 95;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(4, 44);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(91, 14);
            this.lbl_EmployeeName.TabIndex = 94;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // txt_EmpCode
            // 
            this.txt_EmpCode.Location = new System.Drawing.Point(96, 13);
            this.txt_EmpCode.Name = "txt_EmpCode";
            this.txt_EmpCode.Size = new System.Drawing.Size(118, 22);
            this.txt_EmpCode.TabIndex = 91;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(6, 16);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(87, 14);
            this.lbl_EmployeeCode.TabIndex = 90;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(964, 14);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(110, 22);
            this.drp_Department.TabIndex = 89;
            this.drp_Department.SelectedIndexChanged += new System.EventHandler(this.drp_Department_SelectedIndexChanged);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(892, 18);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(70, 14);
            this.lbl_Department.TabIndex = 88;
            this.lbl_Department.Text = "Department";
            // 
            // drp_Year
            // 
            this.drp_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Year.FormattingEnabled = true;
            this.drp_Year.Location = new System.Drawing.Point(482, 14);
            this.drp_Year.Name = "drp_Year";
            this.drp_Year.Size = new System.Drawing.Size(64, 22);
            this.drp_Year.TabIndex = 87;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(448, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 14);
            this.label11.TabIndex = 86;
            this.label11.Text = "Year";
            // 
            // drp_Status
            // 
            this.drp_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Status.FormattingEnabled = true;
            this.drp_Status.Items.AddRange(new object[] {
            "All",
            "Working",
            "Resigned"});
            this.drp_Status.Location = new System.Drawing.Point(1126, 13);
            this.drp_Status.Name = "drp_Status";
            this.drp_Status.Size = new System.Drawing.Size(116, 22);
            this.drp_Status.TabIndex = 85;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(1084, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 14);
            this.label6.TabIndex = 84;
            this.label6.Text = "Status";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(785, 14);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(102, 22);
            this.drp_Category.TabIndex = 83;
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.ForeColor = System.Drawing.Color.Black;
            this.lbl_Category.Location = new System.Drawing.Point(729, 17);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new System.Drawing.Size(53, 14);
            this.lbl_Category.TabIndex = 82;
            this.lbl_Category.Text = "Category";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(617, 13);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(103, 22);
            this.drp_Company.TabIndex = 81;
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.ForeColor = System.Drawing.Color.Black;
            this.lbl_Company.Location = new System.Drawing.Point(557, 17);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(56, 14);
            this.lbl_Company.TabIndex = 80;
            this.lbl_Company.Text = "Company";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(13, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(336, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "N.C means Leave is not yet credited for the selected Year";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(10, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(417, 13);
            this.label10.TabIndex = 24;
            this.label10.Text = "N/A means This LeaveType is not applicable due to Gender constraints.";
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new System.Drawing.Point(1188, 7);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(127, 24);
            this.btn_Import.TabIndex = 22;
            this.btn_Import.Text = "Import Leave Balance";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(1108, 7);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(74, 24);
            this.btn_Export.TabIndex = 21;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtn_All);
            this.groupBox2.Controls.Add(this.rbtn_LeaveAllowed);
            this.groupBox2.Controls.Add(this.rbtn_LeaveBalance);
            this.groupBox2.Controls.Add(this.rbtn_LeaveTaken);
            this.groupBox2.Controls.Add(this.Show);
            this.groupBox2.Location = new System.Drawing.Point(609, -5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(491, 44);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            // 
            // rbtn_All
            // 
            this.rbtn_All.AutoSize = true;
            this.rbtn_All.Checked = true;
            this.rbtn_All.Location = new System.Drawing.Point(404, 17);
            this.rbtn_All.Name = "rbtn_All";
            this.rbtn_All.Size = new System.Drawing.Size(38, 18);
            this.rbtn_All.TabIndex = 4;
            this.rbtn_All.TabStop = true;
            this.rbtn_All.Text = "All";
            this.rbtn_All.UseVisualStyleBackColor = true;
            this.rbtn_All.CheckedChanged += new System.EventHandler(this.rbtn_All_CheckedChanged);
            // 
            // rbtn_LeaveAllowed
            // 
            this.rbtn_LeaveAllowed.AutoSize = true;
            this.rbtn_LeaveAllowed.Location = new System.Drawing.Point(286, 17);
            this.rbtn_LeaveAllowed.Name = "rbtn_LeaveAllowed";
            this.rbtn_LeaveAllowed.Size = new System.Drawing.Size(99, 18);
            this.rbtn_LeaveAllowed.TabIndex = 3;
            this.rbtn_LeaveAllowed.Text = "Leave Allowed";
            this.rbtn_LeaveAllowed.UseVisualStyleBackColor = true;
            this.rbtn_LeaveAllowed.CheckedChanged += new System.EventHandler(this.rbtn_LeaveAllowed_CheckedChanged);
            // 
            // rbtn_LeaveBalance
            // 
            this.rbtn_LeaveBalance.AutoSize = true;
            this.rbtn_LeaveBalance.Location = new System.Drawing.Point(167, 17);
            this.rbtn_LeaveBalance.Name = "rbtn_LeaveBalance";
            this.rbtn_LeaveBalance.Size = new System.Drawing.Size(98, 18);
            this.rbtn_LeaveBalance.TabIndex = 2;
            this.rbtn_LeaveBalance.Text = "Leave Balance";
            this.rbtn_LeaveBalance.UseVisualStyleBackColor = true;
            this.rbtn_LeaveBalance.CheckedChanged += new System.EventHandler(this.rbtn_LeaveBalance_CheckedChanged);
            // 
            // rbtn_LeaveTaken
            // 
            this.rbtn_LeaveTaken.AutoSize = true;
            this.rbtn_LeaveTaken.Location = new System.Drawing.Point(61, 17);
            this.rbtn_LeaveTaken.Name = "rbtn_LeaveTaken";
            this.rbtn_LeaveTaken.Size = new System.Drawing.Size(89, 18);
            this.rbtn_LeaveTaken.TabIndex = 1;
            this.rbtn_LeaveTaken.Text = "Leave Taken";
            this.rbtn_LeaveTaken.UseVisualStyleBackColor = true;
            this.rbtn_LeaveTaken.CheckedChanged += new System.EventHandler(this.rbtn_LeaveTaken_CheckedChanged);
            // 
            // Show
            // 
            this.Show.AutoSize = true;
            this.Show.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Show.Location = new System.Drawing.Point(8, 20);
            this.Show.Name = "Show";
            this.Show.Size = new System.Drawing.Size(38, 13);
            this.Show.TabIndex = 0;
            this.Show.Text = "Show";
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorMoveNextItem,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.toolStripComboBox_RecordPerPage,
            this.toolStripLabel1});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 419);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(1370, 25);
            this.bindingNavigator1.TabIndex = 14;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            this.bindingNavigatorMoveFirstItem.Click += new System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            this.bindingNavigatorMovePreviousItem.Click += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            this.bindingNavigatorMoveNextItem.Click += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.BackColor = System.Drawing.Color.Black;
            this.toolStripLabel2.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(128, 22);
            this.toolStripLabel2.Text = "        Records Per Page  ";
            this.toolStripLabel2.Visible = false;
            // 
            // toolStripComboBox_RecordPerPage
            // 
            this.toolStripComboBox_RecordPerPage.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripComboBox_RecordPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_RecordPerPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.toolStripComboBox_RecordPerPage.Items.AddRange(new object[] {
            "10",
            "20",
            "50",
            "100",
            "500"});
            this.toolStripComboBox_RecordPerPage.Name = "toolStripComboBox_RecordPerPage";
            this.toolStripComboBox_RecordPerPage.Size = new System.Drawing.Size(140, 25);
            this.toolStripComboBox_RecordPerPage.Visible = false;
            this.toolStripComboBox_RecordPerPage.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_RecordPerPage_SelectedIndexChanged);
            this.toolStripComboBox_RecordPerPage.Click += new System.EventHandler(this.toolStripComboBox_RecordPerPage_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(86, 22);
            this.toolStripLabel1.Text = "toolStripLabel1";
            // 
            // DG_EmployeeLeaveSummary
            // 
            this.DG_EmployeeLeaveSummary.AllowUserToAddRows = false;
            this.DG_EmployeeLeaveSummary.AllowUserToDeleteRows = false;
            this.DG_EmployeeLeaveSummary.AllowUserToResizeRows = false;
            this.DG_EmployeeLeaveSummary.BackgroundColor = System.Drawing.Color.White;
            this.DG_EmployeeLeaveSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_EmployeeLeaveSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmployeeId,
            this.EmployeeName,
            this.EmploeeCode,
            this.EmployeeCodeInDevice,
            this.CompanySName,
            this.DepartmentSName,
            this.LeaveType1Allowed,
            this.LeaveType1Taken,
            this.LeaveType1Balance,
            this.LeaveType2Allowed,
            this.LeaveType2Taken,
            this.LeaveType2Balance,
            this.LeaveType3Allowed,
            this.LeaveType3Taken,
            this.LeaveType3Balance,
            this.LeaveType4Allowed,
            this.LeaveType4Taken,
            this.LeaveType4Balance,
            this.LeaveType5Allowed,
            this.LeaveType5Taken,
            this.LeaveType5Balance,
            this.LeaveType6Allowed,
            this.LeaveType6Taken,
            this.LeaveType6Balance,
            this.LeaveType7Allowed,
            this.LeaveType7Taken,
            this.LeaveType7Balance,
            this.LeaveType8Allowed,
            this.LeaveType8Taken,
            this.LeaveType8Balance,
            this.LeaveType9Allowed,
            this.LeaveType9Taken,
            this.LeaveType9Balance,
            this.LeaveType10Allowed,
            this.LeaveType10Taken,
            this.LeaveType10Balance,
            this.LeaveType11Allowed,
            this.LeaveType11Taken,
            this.LeaveType11Balance,
            this.LeaveType12Allowed,
            this.LeaveType12Taken,
            this.LeaveType12Balance,
            this.LeaveType13Allowed,
            this.LeaveType13Taken,
            this.LeaveType13Balance,
            this.LeaveType14Allowed,
            this.LeaveType14Taken,
            this.LeaveType14Balance,
            this.LeaveType15Allowed,
            this.LeaveType15Taken,
            this.LeaveType15Balance});
            this.DG_EmployeeLeaveSummary.ContextMenuStrip = this.contextMenuStrip1;
            this.DG_EmployeeLeaveSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_EmployeeLeaveSummary.Location = new System.Drawing.Point(0, 122);
            this.DG_EmployeeLeaveSummary.Name = "DG_EmployeeLeaveSummary";
            this.DG_EmployeeLeaveSummary.ReadOnly = true;
            this.DG_EmployeeLeaveSummary.RowHeadersVisible = false;
            this.DG_EmployeeLeaveSummary.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.DG_EmployeeLeaveSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DG_EmployeeLeaveSummary.ShowCellErrors = false;
            this.DG_EmployeeLeaveSummary.ShowCellToolTips = false;
            this.DG_EmployeeLeaveSummary.ShowEditingIcon = false;
            this.DG_EmployeeLeaveSummary.ShowRowErrors = false;
            this.DG_EmployeeLeaveSummary.Size = new System.Drawing.Size(1370, 297);
            this.DG_EmployeeLeaveSummary.TabIndex = 16;
            this.DG_EmployeeLeaveSummary.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_EmployeeLeaveSummary_CellClick);
            this.DG_EmployeeLeaveSummary.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DG_EmployeeLeaveSummary_ColumnHeaderMouseClick);
            // 
            // EmployeeId
            // 
            this.EmployeeId.DataPropertyName = "EmployeeId";
            this.EmployeeId.HeaderText = "EmployeeId";
            this.EmployeeId.Name = "EmployeeId";
            this.EmployeeId.ReadOnly = true;
            this.EmployeeId.Visible = false;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Name";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            // 
            // EmploeeCode
            // 
            this.EmploeeCode.DataPropertyName = "EmployeeCode";
            this.EmploeeCode.HeaderText = "Emp Code";
            this.EmploeeCode.Name = "EmploeeCode";
            this.EmploeeCode.ReadOnly = true;
            this.EmploeeCode.Width = 80;
            // 
            // EmployeeCodeInDevice
            // 
            this.EmployeeCodeInDevice.DataPropertyName = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.HeaderText = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.Name = "EmployeeCodeInDevice";
            this.EmployeeCodeInDevice.ReadOnly = true;
            this.EmployeeCodeInDevice.Visible = false;
            // 
            // CompanySName
            // 
            this.CompanySName.DataPropertyName = "CompanySName";
            this.CompanySName.HeaderText = "Company";
            this.CompanySName.Name = "CompanySName";
            this.CompanySName.ReadOnly = true;
            this.CompanySName.Width = 80;
            // 
            // DepartmentSName
            // 
            this.DepartmentSName.DataPropertyName = "DepartmentSName";
            this.DepartmentSName.HeaderText = "Department";
            this.DepartmentSName.Name = "DepartmentSName";
            this.DepartmentSName.ReadOnly = true;
            this.DepartmentSName.Width = 80;
            // 
            // LeaveType1Allowed
            // 
            this.LeaveType1Allowed.DataPropertyName = "LeaveType1Allowed";
            this.LeaveType1Allowed.HeaderText = "LT1-Allowed";
            this.LeaveType1Allowed.Name = "LeaveType1Allowed";
            this.LeaveType1Allowed.ReadOnly = true;
            this.LeaveType1Allowed.Width = 70;
            // 
            // LeaveType1Taken
            // 
            this.LeaveType1Taken.DataPropertyName = "LeaveType1Taken";
            this.LeaveType1Taken.HeaderText = "LT1-Taken";
            this.LeaveType1Taken.Name = "LeaveType1Taken";
            this.LeaveType1Taken.ReadOnly = true;
            this.LeaveType1Taken.Width = 70;
            // 
            // LeaveType1Balance
            // 
            this.LeaveType1Balance.DataPropertyName = "LeaveType1Balance";
            this.LeaveType1Balance.HeaderText = "LT1-Balance";
            this.LeaveType1Balance.Name = "LeaveType1Balance";
            this.LeaveType1Balance.ReadOnly = true;
            this.LeaveType1Balance.Width = 70;
            // 
            // LeaveType2Allowed
            // 
            this.LeaveType2Allowed.DataPropertyName = "LeaveType2Allowed";
            this.LeaveType2Allowed.HeaderText = "LT2-Allowed";
            this.LeaveType2Allowed.Name = "LeaveType2Allowed";
            this.LeaveType2Allowed.ReadOnly = true;
            this.LeaveType2Allowed.Width = 70;
            // 
            // LeaveType2Taken
            // 
            this.LeaveType2Taken.DataPropertyName = "LeaveType2Taken";
            this.LeaveType2Taken.HeaderText = "LT2-Taken";
            this.LeaveType2Taken.Name = "LeaveType2Taken";
            this.LeaveType2Taken.ReadOnly = true;
            this.LeaveType2Taken.Width = 70;
            // 
            // LeaveType2Balance
            // 
            this.LeaveType2Balance.DataPropertyName = "LeaveType2Balance";
            this.LeaveType2Balance.HeaderText = "LT2-Balance";
            this.LeaveType2Balance.Name = "LeaveType2Balance";
            this.LeaveType2Balance.ReadOnly = true;
            this.LeaveType2Balance.Width = 70;
            // 
            // LeaveType3Allowed
            // 
            this.LeaveType3Allowed.DataPropertyName = "LeaveType3Allowed";
            this.LeaveType3Allowed.HeaderText = "LT3-Allowed";
            this.LeaveType3Allowed.Name = "LeaveType3Allowed";
            this.LeaveType3Allowed.ReadOnly = true;
            this.LeaveType3Allowed.Width = 70;
            // 
            // LeaveType3Taken
            // 
            this.LeaveType3Taken.DataPropertyName = "LeaveType3Taken";
            this.LeaveType3Taken.HeaderText = "LT3-Taken";
            this.LeaveType3Taken.Name = "LeaveType3Taken";
            this.LeaveType3Taken.ReadOnly = true;
            this.LeaveType3Taken.Width = 70;
            // 
            // LeaveType3Balance
            // 
            this.LeaveType3Balance.DataPropertyName = "LeaveType3Balance";
            this.LeaveType3Balance.HeaderText = "LT3-Balance";
            this.LeaveType3Balance.Name = "LeaveType3Balance";
            this.LeaveType3Balance.ReadOnly = true;
            this.LeaveType3Balance.Width = 70;
            // 
            // LeaveType4Allowed
            // 
            this.LeaveType4Allowed.DataPropertyName = "LeaveType4Allowed";
            this.LeaveType4Allowed.HeaderText = "LT4-Allowed";
            this.LeaveType4Allowed.Name = "LeaveType4Allowed";
            this.LeaveType4Allowed.ReadOnly = true;
            this.LeaveType4Allowed.Width = 70;
            // 
            // LeaveType4Taken
            // 
            this.LeaveType4Taken.DataPropertyName = "LeaveType4Taken";
            this.LeaveType4Taken.HeaderText = "LT4-Taken";
            this.LeaveType4Taken.Name = "LeaveType4Taken";
            this.LeaveType4Taken.ReadOnly = true;
            this.LeaveType4Taken.Width = 70;
            // 
            // LeaveType4Balance
            // 
            this.LeaveType4Balance.DataPropertyName = "LeaveType4Balance";
            this.LeaveType4Balance.HeaderText = "LT4-Balance";
            this.LeaveType4Balance.Name = "LeaveType4Balance";
            this.LeaveType4Balance.ReadOnly = true;
            this.LeaveType4Balance.Width = 70;
            // 
            // LeaveType5Allowed
            // 
            this.LeaveType5Allowed.DataPropertyName = "LeaveType5Allowed";
            this.LeaveType5Allowed.HeaderText = "LT5-Allowd";
            this.LeaveType5Allowed.Name = "LeaveType5Allowed";
            this.LeaveType5Allowed.ReadOnly = true;
            this.LeaveType5Allowed.Width = 70;
            // 
            // LeaveType5Taken
            // 
            this.LeaveType5Taken.DataPropertyName = "LeaveType5Taken";
            this.LeaveType5Taken.HeaderText = "LT5-Taken";
            this.LeaveType5Taken.Name = "LeaveType5Taken";
            this.LeaveType5Taken.ReadOnly = true;
            this.LeaveType5Taken.Width = 70;
            // 
            // LeaveType5Balance
            // 
            this.LeaveType5Balance.DataPropertyName = "LeaveType5Balance";
            this.LeaveType5Balance.HeaderText = "LT5-Balance";
            this.LeaveType5Balance.Name = "LeaveType5Balance";
            this.LeaveType5Balance.ReadOnly = true;
            this.LeaveType5Balance.Width = 70;
            // 
            // LeaveType6Allowed
            // 
            this.LeaveType6Allowed.DataPropertyName = "LeaveType6Allowed";
            this.LeaveType6Allowed.HeaderText = "LT6-Allowed";
            this.LeaveType6Allowed.Name = "LeaveType6Allowed";
            this.LeaveType6Allowed.ReadOnly = true;
            this.LeaveType6Allowed.Width = 70;
            // 
            // LeaveType6Taken
            // 
            this.LeaveType6Taken.DataPropertyName = "LeaveType6Taken";
            this.LeaveType6Taken.HeaderText = "LT6-Taken";
            this.LeaveType6Taken.Name = "LeaveType6Taken";
            this.LeaveType6Taken.ReadOnly = true;
            this.LeaveType6Taken.Width = 70;
            // 
            // LeaveType6Balance
            // 
            this.LeaveType6Balance.DataPropertyName = "LeaveType6Balance";
            this.LeaveType6Balance.HeaderText = "LT6-Balance";
            this.LeaveType6Balance.Name = "LeaveType6Balance";
            this.LeaveType6Balance.ReadOnly = true;
            this.LeaveType6Balance.Width = 70;
            // 
            // LeaveType7Allowed
            // 
            this.LeaveType7Allowed.DataPropertyName = "LeaveType7Allowed";
            this.LeaveType7Allowed.HeaderText = "LT7-Allowed";
            this.LeaveType7Allowed.Name = "LeaveType7Allowed";
            this.LeaveType7Allowed.ReadOnly = true;
            this.LeaveType7Allowed.Width = 70;
            // 
            // LeaveType7Taken
            // 
            this.LeaveType7Taken.DataPropertyName = "LeaveType7Taken";
            this.LeaveType7Taken.HeaderText = "LT7-Taken";
            this.LeaveType7Taken.Name = "LeaveType7Taken";
            this.LeaveType7Taken.ReadOnly = true;
            this.LeaveType7Taken.Width = 70;
            // 
            // LeaveType7Balance
            // 
            this.LeaveType7Balance.DataPropertyName = "LeaveType7Balance";
            this.LeaveType7Balance.HeaderText = "LT7-Balance";
            this.LeaveType7Balance.Name = "LeaveType7Balance";
            this.LeaveType7Balance.ReadOnly = true;
            this.LeaveType7Balance.Width = 70;
            // 
            // LeaveType8Allowed
            // 
            this.LeaveType8Allowed.DataPropertyName = "LeaveType8Allowed";
            this.LeaveType8Allowed.HeaderText = "LT8-Allowed";
            this.LeaveType8Allowed.Name = "LeaveType8Allowed";
            this.LeaveType8Allowed.ReadOnly = true;
            // 
            // LeaveType8Taken
            // 
            this.LeaveType8Taken.DataPropertyName = "LeaveType8Taken";
            this.LeaveType8Taken.HeaderText = "LT8-Taken";
            this.LeaveType8Taken.Name = "LeaveType8Taken";
            this.LeaveType8Taken.ReadOnly = true;
            // 
            // LeaveType8Balance
            // 
            this.LeaveType8Balance.DataPropertyName = "LeaveType8Balance";
            this.LeaveType8Balance.HeaderText = "LT8-Balance";
            this.LeaveType8Balance.Name = "LeaveType8Balance";
            this.LeaveType8Balance.ReadOnly = true;
            // 
            // LeaveType9Allowed
            // 
            this.LeaveType9Allowed.DataPropertyName = "LeaveType9Allowed";
            this.LeaveType9Allowed.HeaderText = "LT9-Allowed";
            this.LeaveType9Allowed.Name = "LeaveType9Allowed";
            this.LeaveType9Allowed.ReadOnly = true;
            // 
            // LeaveType9Taken
            // 
            this.LeaveType9Taken.DataPropertyName = "LeaveType9Taken";
            this.LeaveType9Taken.HeaderText = "LT9-Taken";
            this.LeaveType9Taken.Name = "LeaveType9Taken";
            this.LeaveType9Taken.ReadOnly = true;
            // 
            // LeaveType9Balance
            // 
            this.LeaveType9Balance.DataPropertyName = "LeaveType9Balance";
            this.LeaveType9Balance.HeaderText = "LT9-Balance";
            this.LeaveType9Balance.Name = "LeaveType9Balance";
            this.LeaveType9Balance.ReadOnly = true;
            // 
            // LeaveType10Allowed
            // 
            this.LeaveType10Allowed.DataPropertyName = "LeaveType10Allowed";
            this.LeaveType10Allowed.HeaderText = "LT10-Allowed";
            this.LeaveType10Allowed.Name = "LeaveType10Allowed";
            this.LeaveType10Allowed.ReadOnly = true;
            // 
            // LeaveType10Taken
            // 
            this.LeaveType10Taken.DataPropertyName = "LeaveType10Taken";
            this.LeaveType10Taken.HeaderText = "LT10-Taken";
            this.LeaveType10Taken.Name = "LeaveType10Taken";
            this.LeaveType10Taken.ReadOnly = true;
            // 
            // LeaveType10Balance
            // 
            this.LeaveType10Balance.DataPropertyName = "LeaveType10Balance";
            this.LeaveType10Balance.HeaderText = "LT10-Balance";
            this.LeaveType10Balance.Name = "LeaveType10Balance";
            this.LeaveType10Balance.ReadOnly = true;
            // 
            // LeaveType11Allowed
            // 
            this.LeaveType11Allowed.DataPropertyName = "LeaveType11Allowed";
            this.LeaveType11Allowed.HeaderText = "LT11-Allowed";
            this.LeaveType11Allowed.Name = "LeaveType11Allowed";
            this.LeaveType11Allowed.ReadOnly = true;
            // 
            // LeaveType11Taken
            // 
            this.LeaveType11Taken.DataPropertyName = "LeaveType11Taken";
            this.LeaveType11Taken.HeaderText = "LT11-Taken";
            this.LeaveType11Taken.Name = "LeaveType11Taken";
            this.LeaveType11Taken.ReadOnly = true;
            // 
            // LeaveType11Balance
            // 
            this.LeaveType11Balance.DataPropertyName = "LeaveType11Balance";
            this.LeaveType11Balance.HeaderText = "LT11-Balance";
            this.LeaveType11Balance.Name = "LeaveType11Balance";
            this.LeaveType11Balance.ReadOnly = true;
            // 
            // LeaveType12Allowed
            // 
            this.LeaveType12Allowed.DataPropertyName = "LeaveType12Allowed";
            this.LeaveType12Allowed.HeaderText = "LT12-Allowed";
            this.LeaveType12Allowed.Name = "LeaveType12Allowed";
            this.LeaveType12Allowed.ReadOnly = true;
            // 
            // LeaveType12Taken
            // 
            this.LeaveType12Taken.DataPropertyName = "LeaveType12Taken";
            this.LeaveType12Taken.HeaderText = "LT12-Taken";
            this.LeaveType12Taken.Name = "LeaveType12Taken";
            this.LeaveType12Taken.ReadOnly = true;
            // 
            // LeaveType12Balance
            // 
            this.LeaveType12Balance.DataPropertyName = "LeaveType12Balance";
            this.LeaveType12Balance.HeaderText = "LT12-Balance";
            this.LeaveType12Balance.Name = "LeaveType12Balance";
            this.LeaveType12Balance.ReadOnly = true;
            // 
            // LeaveType13Allowed
            // 
            this.LeaveType13Allowed.DataPropertyName = "LeaveType13Allowed";
            this.LeaveType13Allowed.HeaderText = "LT13-Allowed";
            this.LeaveType13Allowed.Name = "LeaveType13Allowed";
            this.LeaveType13Allowed.ReadOnly = true;
            // 
            // LeaveType13Taken
            // 
            this.LeaveType13Taken.DataPropertyName = "LeaveType13Taken";
            this.LeaveType13Taken.HeaderText = "LT13-Taken";
            this.LeaveType13Taken.Name = "LeaveType13Taken";
            this.LeaveType13Taken.ReadOnly = true;
            // 
            // LeaveType13Balance
            // 
            this.LeaveType13Balance.DataPropertyName = "LeaveType13Balance";
            this.LeaveType13Balance.HeaderText = "LT13-Balance";
            this.LeaveType13Balance.Name = "LeaveType13Balance";
            this.LeaveType13Balance.ReadOnly = true;
            // 
            // LeaveType14Allowed
            // 
            this.LeaveType14Allowed.DataPropertyName = "LeaveType14Allowed";
            this.LeaveType14Allowed.HeaderText = "LT14-Allowed";
            this.LeaveType14Allowed.Name = "LeaveType14Allowed";
            this.LeaveType14Allowed.ReadOnly = true;
            // 
            // LeaveType14Taken
            // 
            this.LeaveType14Taken.DataPropertyName = "LeaveType14Taken";
            this.LeaveType14Taken.HeaderText = "LT14-Taken";
            this.LeaveType14Taken.Name = "LeaveType14Taken";
            this.LeaveType14Taken.ReadOnly = true;
            // 
            // LeaveType14Balance
            // 
            this.LeaveType14Balance.DataPropertyName = "LeaveType14Balance";
            this.LeaveType14Balance.HeaderText = "LT14-Balance";
            this.LeaveType14Balance.Name = "LeaveType14Balance";
            this.LeaveType14Balance.ReadOnly = true;
            // 
            // LeaveType15Allowed
            // 
            this.LeaveType15Allowed.DataPropertyName = "LeaveType15Allowed";
            this.LeaveType15Allowed.HeaderText = "LT15-Allowed";
            this.LeaveType15Allowed.Name = "LeaveType15Allowed";
            this.LeaveType15Allowed.ReadOnly = true;
            // 
            // LeaveType15Taken
            // 
            this.LeaveType15Taken.DataPropertyName = "LeaveType15Taken";
            this.LeaveType15Taken.HeaderText = "LT15-Taken";
            this.LeaveType15Taken.Name = "LeaveType15Taken";
            this.LeaveType15Taken.ReadOnly = true;
            // 
            // LeaveType15Balance
            // 
            this.LeaveType15Balance.DataPropertyName = "LeaveType15Balance";
            this.LeaveType15Balance.HeaderText = "LT15-Balance";
            this.LeaveType15Balance.Name = "LeaveType15Balance";
            this.LeaveType15Balance.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editEmployeeLeaveBalanceToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(227, 26);
            // 
            // editEmployeeLeaveBalanceToolStripMenuItem
            // 
            this.editEmployeeLeaveBalanceToolStripMenuItem.Name = "editEmployeeLeaveBalanceToolStripMenuItem";
            this.editEmployeeLeaveBalanceToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.editEmployeeLeaveBalanceToolStripMenuItem.Text = "Edit Employee Leave Balance";
            this.editEmployeeLeaveBalanceToolStripMenuItem.Click += new System.EventHandler(this.editEmployeeLeaveBalanceToolStripMenuItem_Click);
            // 
            // frmEmployeesLeaveSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 444);
            this.Controls.Add(this.DG_EmployeeLeaveSummary);
            this.Controls.Add(this.bindingNavigator1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEmployeesLeaveSummary";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Leave Summary";
            this.Load += new System.EventHandler(this.frmEmployeesLeaveSummary_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeLeaveSummary)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_RecordPerPage;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridView DG_EmployeeLeaveSummary;
        private System.Windows.Forms.GroupBox groupBox2;
        private new System.Windows.Forms.Label Show;
        private System.Windows.Forms.RadioButton rbtn_LeaveAllowed;
        private System.Windows.Forms.RadioButton rbtn_LeaveBalance;
        private System.Windows.Forms.RadioButton rbtn_LeaveTaken;
        private System.Windows.Forms.RadioButton rbtn_All;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem editEmployeeLeaveBalanceToolStripMenuItem;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmploeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCodeInDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType1Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType1Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType1Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType2Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType2Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType2Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType3Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType3Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType3Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType4Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType4Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType4Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType5Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType5Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType5Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType6Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType6Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType6Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType7Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType7Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType7Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType8Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType8Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType8Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType9Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType9Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType9Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType10Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType10Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType10Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType11Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType11Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType11Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType12Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType12Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType12Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType13Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType13Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType13Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType14Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType14Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType14Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType15Allowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType15Taken;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeaveType15Balance;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label lbl_Department;
        private System.Windows.Forms.ComboBox drp_Year;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox drp_Status;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox drp_Category;
        private System.Windows.Forms.Label lbl_Category;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label lbl_Company;
        private System.Windows.Forms.TextBox txt_EmpCode;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.Button btn_Filter;
        private System.Windows.Forms.CheckBox chk_IsExact;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeName;
    }
}
