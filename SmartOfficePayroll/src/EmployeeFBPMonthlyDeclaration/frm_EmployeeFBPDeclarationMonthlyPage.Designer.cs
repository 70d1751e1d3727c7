namespace SmartOfficePayroll.EmployeeFBPMonthlyDeclaration
{
    partial class frm_EmployeeFBPDeclarationMonthlyPage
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbl_SelectedRecordsCount = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.Grid_EmployeeFBPDeclaration = new System.Windows.Forms.DataGridView();
            this.EmployeeFBPMonthlyId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinancialYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YearlyTotalEntitlement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YearlyTotalAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_empname = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_SalaryStructure = new System.Windows.Forms.Label();
            this.drp_Year = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_EmployeeFBPDeclaration)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 396);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1083, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.GhostWhite;
            this.panel4.Controls.Add(this.lbl_SelectedRecordsCount);
            this.panel4.Controls.Add(this.btn_Close);
            this.panel4.Controls.Add(this.btn_Save);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 418);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1083, 35);
            this.panel4.TabIndex = 44;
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
            this.btn_Close.Location = new System.Drawing.Point(977, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 15;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(865, 6);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(106, 23);
            this.btn_Save.TabIndex = 14;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // Grid_EmployeeFBPDeclaration
            // 
            this.Grid_EmployeeFBPDeclaration.AllowUserToAddRows = false;
            this.Grid_EmployeeFBPDeclaration.AllowUserToDeleteRows = false;
            this.Grid_EmployeeFBPDeclaration.BackgroundColor = System.Drawing.Color.White;
            this.Grid_EmployeeFBPDeclaration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_EmployeeFBPDeclaration.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmployeeFBPMonthlyId,
            this.EmployeeId,
            this.SalaryHeadId,
            this.FinancialYear,
            this.EmployeeCode,
            this.EmployeeName,
            this.SalaryHeadName,
            this.YearlyTotalEntitlement,
            this.YearlyTotalAmount});
            this.Grid_EmployeeFBPDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_EmployeeFBPDeclaration.Location = new System.Drawing.Point(0, 39);
            this.Grid_EmployeeFBPDeclaration.Name = "Grid_EmployeeFBPDeclaration";
            this.Grid_EmployeeFBPDeclaration.Size = new System.Drawing.Size(1083, 357);
            this.Grid_EmployeeFBPDeclaration.TabIndex = 48;
            // 
            // EmployeeFBPMonthlyId
            // 
            this.EmployeeFBPMonthlyId.DataPropertyName = "EmployeeFBPMonthlyId";
            this.EmployeeFBPMonthlyId.HeaderText = "EmployeeFBPMonthlyId";
            this.EmployeeFBPMonthlyId.Name = "EmployeeFBPMonthlyId";
            this.EmployeeFBPMonthlyId.ReadOnly = true;
            this.EmployeeFBPMonthlyId.Visible = false;
            // 
            // EmployeeId
            // 
            this.EmployeeId.DataPropertyName = "EmployeeId";
            this.EmployeeId.HeaderText = "EmployeeId";
            this.EmployeeId.Name = "EmployeeId";
            this.EmployeeId.ReadOnly = true;
            this.EmployeeId.Visible = false;
            // 
            // SalaryHeadId
            // 
            this.SalaryHeadId.DataPropertyName = "SalaryHeadId";
            this.SalaryHeadId.HeaderText = "SalaryHeadId";
            this.SalaryHeadId.Name = "SalaryHeadId";
            this.SalaryHeadId.ReadOnly = true;
            this.SalaryHeadId.Visible = false;
            // 
            // FinancialYear
            // 
            this.FinancialYear.DataPropertyName = "FinancialYear";
            this.FinancialYear.HeaderText = "FinancialYear";
            this.FinancialYear.Name = "FinancialYear";
            this.FinancialYear.ReadOnly = true;
            // 
            // EmployeeCode
            // 
            this.EmployeeCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.EmployeeCode.DataPropertyName = "EmployeeCode";
            this.EmployeeCode.HeaderText = "EmployeeCode";
            this.EmployeeCode.Name = "EmployeeCode";
            this.EmployeeCode.ReadOnly = true;
            this.EmployeeCode.Width = 120;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "EmployeeName";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 210;
            // 
            // SalaryHeadName
            // 
            this.SalaryHeadName.DataPropertyName = "SalaryHeadName";
            this.SalaryHeadName.HeaderText = "SalaryHeadName";
            this.SalaryHeadName.Name = "SalaryHeadName";
            this.SalaryHeadName.ReadOnly = true;
            this.SalaryHeadName.Width = 200;
            // 
            // YearlyTotalEntitlement
            // 
            this.YearlyTotalEntitlement.DataPropertyName = "YearlyTotalEntitlement";
            this.YearlyTotalEntitlement.HeaderText = "YearlyTotalEntitlement";
            this.YearlyTotalEntitlement.Name = "YearlyTotalEntitlement";
            this.YearlyTotalEntitlement.ReadOnly = true;
            this.YearlyTotalEntitlement.Width = 130;
            // 
            // YearlyTotalAmount
            // 
            this.YearlyTotalAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.YearlyTotalAmount.DataPropertyName = "YearlyTotalAmount";
            this.YearlyTotalAmount.HeaderText = "YearlyTotalAmount";
            this.YearlyTotalAmount.Name = "YearlyTotalAmount";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Employee Name";
            // 
            // txt_empname
            // 
            this.txt_empname.Location = new System.Drawing.Point(103, 10);
            this.txt_empname.Name = "txt_empname";
            this.txt_empname.Size = new System.Drawing.Size(137, 20);
            this.txt_empname.TabIndex = 1;
            this.txt_empname.TextChanged += new System.EventHandler(this.txt_empname_TextChanged);
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(247, 14);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(81, 13);
            this.lbl_EmployeeCode.TabIndex = 2;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(338, 11);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(84, 20);
            this.txt_EmployeeCode.TabIndex = 3;
            this.txt_EmployeeCode.TextChanged += new System.EventHandler(this.txt_EmployeeCode_TextChanged);
            // 
            // lbl_SalaryStructure
            // 
            this.lbl_SalaryStructure.AutoSize = true;
            this.lbl_SalaryStructure.Location = new System.Drawing.Point(822, 14);
            this.lbl_SalaryStructure.Name = "lbl_SalaryStructure";
            this.lbl_SalaryStructure.Size = new System.Drawing.Size(74, 13);
            this.lbl_SalaryStructure.TabIndex = 10;
            this.lbl_SalaryStructure.Text = "Financial Year";
            // 
            // drp_Year
            // 
            this.drp_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Year.FormattingEnabled = true;
            this.drp_Year.Location = new System.Drawing.Point(910, 8);
            this.drp_Year.Name = "drp_Year";
            this.drp_Year.Size = new System.Drawing.Size(97, 21);
            this.drp_Year.TabIndex = 11;
            this.drp_Year.SelectedIndexChanged += new System.EventHandler(this.cbox_financial_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.drp_Department);
            this.panel2.Controls.Add(this.lbl_Department);
            this.panel2.Controls.Add(this.drp_Company);
            this.panel2.Controls.Add(this.lbl_Company);
            this.panel2.Controls.Add(this.drp_Year);
            this.panel2.Controls.Add(this.lbl_SalaryStructure);
            this.panel2.Controls.Add(this.txt_EmployeeCode);
            this.panel2.Controls.Add(this.lbl_EmployeeCode);
            this.panel2.Controls.Add(this.txt_empname);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1083, 39);
            this.panel2.TabIndex = 47;
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(484, 10);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(121, 21);
            this.drp_Company.TabIndex = 13;
            this.drp_Company.SelectedIndexChanged += new System.EventHandler(this.drp_Company_SelectedIndexChanged);
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new System.Drawing.Point(429, 14);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(51, 13);
            this.lbl_Company.TabIndex = 12;
            this.lbl_Company.Text = "Company";
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(680, 10);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(121, 21);
            this.drp_Department.TabIndex = 14;
            this.drp_Department.SelectedIndexChanged += new System.EventHandler(this.drp_Department_SelectedIndexChanged);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(613, 14);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(62, 13);
            this.lbl_Department.TabIndex = 15;
            this.lbl_Department.Text = "Department";
            // 
            // frm_EmployeeFBPDeclarationMonthlyPage
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1083, 453);
            this.Controls.Add(this.Grid_EmployeeFBPDeclaration);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_EmployeeFBPDeclarationMonthlyPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee FBP Declaration MonthlyPage";
            this.Load += new System.EventHandler(this.frm_EmployeeFBPDeclarationMonthlyPage_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_EmployeeFBPDeclaration)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbl_SelectedRecordsCount;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.DataGridView Grid_EmployeeFBPDeclaration;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeFBPMonthlyId;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadId;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinancialYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadName;
        private System.Windows.Forms.DataGridViewTextBoxColumn YearlyTotalEntitlement;
        private System.Windows.Forms.DataGridViewTextBoxColumn YearlyTotalAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_empname;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Label lbl_SalaryStructure;
        private System.Windows.Forms.ComboBox drp_Year;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label lbl_Company;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label lbl_Department;
    }
}
