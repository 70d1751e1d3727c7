namespace SmartOfficePayroll
{
    partial class frmMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.payrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allotEmployeeAdditionalEarningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAdditionalEarningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeAdvanceDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeEarnedSalaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeFBPDeclarationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeSalarySheetDailyWageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignEmployeeNoWorkDatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiHeadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gratuityReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loanReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loanTransactionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salaryRevisionHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statutoryRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notificationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.birthdayNotificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workAnniversaryNotificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.probationCompletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_Employee = new System.Windows.Forms.Label();
            this.lbl_EmployeeAdditionalEarning = new System.Windows.Forms.Label();
            this.drp_Employee = new System.Windows.Forms.ComboBox();
            this.drp_EmployeeAdditionalEarning = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.payrollToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.notificationsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // payrollToolStripMenuItem
            // 
            this.payrollToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allotEmployeeAdditionalEarningToolStripMenuItem,
            this.editAdditionalEarningToolStripMenuItem,
            this.employeeAdvanceDetailsToolStripMenuItem,
            this.employeeEarnedSalaryToolStripMenuItem,
            this.employeeFBPDeclarationToolStripMenuItem,
            this.employeeSalarySheetDailyWageToolStripMenuItem,
            this.assignEmployeeNoWorkDatesToolStripMenuItem,
            this.multiHeadsToolStripMenuItem});
            this.payrollToolStripMenuItem.Name = "payrollToolStripMenuItem";
            this.payrollToolStripMenuItem.Text = "Payroll";
            // 
            // allotEmployeeAdditionalEarningToolStripMenuItem
            // 
            this.allotEmployeeAdditionalEarningToolStripMenuItem.Name = "allotEmployeeAdditionalEarningToolStripMenuItem";
            this.allotEmployeeAdditionalEarningToolStripMenuItem.Text = "Allot Employee Additional Earning";
            this.allotEmployeeAdditionalEarningToolStripMenuItem.Click += new System.EventHandler(this.allotEmployeeAdditionalEarningToolStripMenuItem_Click);
            // 
            // editAdditionalEarningToolStripMenuItem
            // 
            this.editAdditionalEarningToolStripMenuItem.Name = "editAdditionalEarningToolStripMenuItem";
            this.editAdditionalEarningToolStripMenuItem.Text = "Edit Additional Earning";
            this.editAdditionalEarningToolStripMenuItem.Click += new System.EventHandler(this.editAdditionalEarningToolStripMenuItem_Click);
            // 
            // employeeAdvanceDetailsToolStripMenuItem
            // 
            this.employeeAdvanceDetailsToolStripMenuItem.Name = "employeeAdvanceDetailsToolStripMenuItem";
            this.employeeAdvanceDetailsToolStripMenuItem.Text = "Employee Advance Details";
            this.employeeAdvanceDetailsToolStripMenuItem.Click += new System.EventHandler(this.employeeAdvanceDetailsToolStripMenuItem_Click);
            // 
            // employeeEarnedSalaryToolStripMenuItem
            // 
            this.employeeEarnedSalaryToolStripMenuItem.Name = "employeeEarnedSalaryToolStripMenuItem";
            this.employeeEarnedSalaryToolStripMenuItem.Text = "Employee Earned Salary";
            this.employeeEarnedSalaryToolStripMenuItem.Click += new System.EventHandler(this.employeeEarnedSalaryToolStripMenuItem_Click);
            // 
            // employeeFBPDeclarationToolStripMenuItem
            // 
            this.employeeFBPDeclarationToolStripMenuItem.Name = "employeeFBPDeclarationToolStripMenuItem";
            this.employeeFBPDeclarationToolStripMenuItem.Text = "Employee FBP Declaration MonthlyPage";
            this.employeeFBPDeclarationToolStripMenuItem.Click += new System.EventHandler(this.employeeFBPDeclarationToolStripMenuItem_Click);
            // 
            // employeeSalarySheetDailyWageToolStripMenuItem
            // 
            this.employeeSalarySheetDailyWageToolStripMenuItem.Name = "employeeSalarySheetDailyWageToolStripMenuItem";
            this.employeeSalarySheetDailyWageToolStripMenuItem.Text = "Employee Salary SheetDaily Wage";
            this.employeeSalarySheetDailyWageToolStripMenuItem.Click += new System.EventHandler(this.employeeSalarySheetDailyWageToolStripMenuItem_Click);
            // 
            // assignEmployeeNoWorkDatesToolStripMenuItem
            // 
            this.assignEmployeeNoWorkDatesToolStripMenuItem.Name = "assignEmployeeNoWorkDatesToolStripMenuItem";
            this.assignEmployeeNoWorkDatesToolStripMenuItem.Text = "Assign Employee NoWork Dates";
            this.assignEmployeeNoWorkDatesToolStripMenuItem.Click += new System.EventHandler(this.assignEmployeeNoWorkDatesToolStripMenuItem_Click);
            // 
            // multiHeadsToolStripMenuItem
            // 
            this.multiHeadsToolStripMenuItem.Name = "multiHeadsToolStripMenuItem";
            this.multiHeadsToolStripMenuItem.Text = "Multi Heads";
            this.multiHeadsToolStripMenuItem.Click += new System.EventHandler(this.multiHeadsToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gratuityReportToolStripMenuItem,
            this.loanReportToolStripMenuItem,
            this.loanTransactionReportToolStripMenuItem,
            this.salaryRevisionHistoryToolStripMenuItem,
            this.statutoryRegisterToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // gratuityReportToolStripMenuItem
            // 
            this.gratuityReportToolStripMenuItem.Name = "gratuityReportToolStripMenuItem";
            this.gratuityReportToolStripMenuItem.Text = "GratuityReport";
            this.gratuityReportToolStripMenuItem.Click += new System.EventHandler(this.gratuityReportToolStripMenuItem_Click);
            // 
            // loanReportToolStripMenuItem
            // 
            this.loanReportToolStripMenuItem.Name = "loanReportToolStripMenuItem";
            this.loanReportToolStripMenuItem.Text = "Loan Report";
            this.loanReportToolStripMenuItem.Click += new System.EventHandler(this.loanReportToolStripMenuItem_Click);
            // 
            // loanTransactionReportToolStripMenuItem
            // 
            this.loanTransactionReportToolStripMenuItem.Name = "loanTransactionReportToolStripMenuItem";
            this.loanTransactionReportToolStripMenuItem.Text = "Loan Transaction Report";
            this.loanTransactionReportToolStripMenuItem.Click += new System.EventHandler(this.loanTransactionReportToolStripMenuItem_Click);
            // 
            // salaryRevisionHistoryToolStripMenuItem
            // 
            this.salaryRevisionHistoryToolStripMenuItem.Name = "salaryRevisionHistoryToolStripMenuItem";
            this.salaryRevisionHistoryToolStripMenuItem.Text = "Salary Revision History";
            this.salaryRevisionHistoryToolStripMenuItem.Click += new System.EventHandler(this.salaryRevisionHistoryToolStripMenuItem_Click);
            // 
            // statutoryRegisterToolStripMenuItem
            // 
            this.statutoryRegisterToolStripMenuItem.Name = "statutoryRegisterToolStripMenuItem";
            this.statutoryRegisterToolStripMenuItem.Text = "Statutory Register";
            this.statutoryRegisterToolStripMenuItem.Click += new System.EventHandler(this.statutoryRegisterToolStripMenuItem_Click);
            // 
            // notificationsToolStripMenuItem
            // 
            this.notificationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.birthdayNotificationToolStripMenuItem,
            this.workAnniversaryNotificationToolStripMenuItem,
            this.probationCompletedToolStripMenuItem});
            this.notificationsToolStripMenuItem.Name = "notificationsToolStripMenuItem";
            this.notificationsToolStripMenuItem.Text = "Notifications";
            // 
            // birthdayNotificationToolStripMenuItem
            // 
            this.birthdayNotificationToolStripMenuItem.Name = "birthdayNotificationToolStripMenuItem";
            this.birthdayNotificationToolStripMenuItem.Text = "Birthday Notification";
            this.birthdayNotificationToolStripMenuItem.Click += new System.EventHandler(this.birthdayNotificationToolStripMenuItem_Click);
            // 
            // workAnniversaryNotificationToolStripMenuItem
            // 
            this.workAnniversaryNotificationToolStripMenuItem.Name = "workAnniversaryNotificationToolStripMenuItem";
            this.workAnniversaryNotificationToolStripMenuItem.Text = "Work Anniversary Notification";
            this.workAnniversaryNotificationToolStripMenuItem.Click += new System.EventHandler(this.workAnniversaryNotificationToolStripMenuItem_Click);
            // 
            // probationCompletedToolStripMenuItem
            // 
            this.probationCompletedToolStripMenuItem.Name = "probationCompletedToolStripMenuItem";
            this.probationCompletedToolStripMenuItem.Text = "Probation Completed";
            this.probationCompletedToolStripMenuItem.Click += new System.EventHandler(this.probationCompletedToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.drp_EmployeeAdditionalEarning);
            this.panel1.Controls.Add(this.lbl_EmployeeAdditionalEarning);
            this.panel1.Controls.Add(this.drp_Employee);
            this.panel1.Controls.Add(this.lbl_Employee);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 36);
            this.panel1.TabIndex = 1;
            // 
            // lbl_Employee
            // 
            this.lbl_Employee.AutoSize = true;
            this.lbl_Employee.Location = new System.Drawing.Point(8, 11);
            this.lbl_Employee.Name = "lbl_Employee";
            this.lbl_Employee.Size = new System.Drawing.Size(53, 13);
            this.lbl_Employee.TabIndex = 0;
            this.lbl_Employee.Text = "Employee";
            // 
            // drp_Employee
            // 
            this.drp_Employee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Employee.FormattingEnabled = true;
            this.drp_Employee.Location = new System.Drawing.Point(70, 7);
            this.drp_Employee.Name = "drp_Employee";
            this.drp_Employee.Size = new System.Drawing.Size(250, 21);
            this.drp_Employee.TabIndex = 1;
            // 
            // lbl_EmployeeAdditionalEarning
            // 
            this.lbl_EmployeeAdditionalEarning.AutoSize = true;
            this.lbl_EmployeeAdditionalEarning.Location = new System.Drawing.Point(340, 11);
            this.lbl_EmployeeAdditionalEarning.Name = "lbl_EmployeeAdditionalEarning";
            this.lbl_EmployeeAdditionalEarning.Size = new System.Drawing.Size(98, 13);
            this.lbl_EmployeeAdditionalEarning.TabIndex = 2;
            this.lbl_EmployeeAdditionalEarning.Text = "Additional Earning";
            // 
            // drp_EmployeeAdditionalEarning
            // 
            this.drp_EmployeeAdditionalEarning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmployeeAdditionalEarning.FormattingEnabled = true;
            this.drp_EmployeeAdditionalEarning.Location = new System.Drawing.Point(445, 7);
            this.drp_EmployeeAdditionalEarning.Name = "drp_EmployeeAdditionalEarning";
            this.drp_EmployeeAdditionalEarning.Size = new System.Drawing.Size(400, 21);
            this.drp_EmployeeAdditionalEarning.TabIndex = 3;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Payroll";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem payrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allotEmployeeAdditionalEarningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editAdditionalEarningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeAdvanceDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeEarnedSalaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeFBPDeclarationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeSalarySheetDailyWageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignEmployeeNoWorkDatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiHeadsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gratuityReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loanReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loanTransactionReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salaryRevisionHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statutoryRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notificationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem birthdayNotificationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workAnniversaryNotificationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem probationCompletedToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_Employee;
        private System.Windows.Forms.ComboBox drp_Employee;
        private System.Windows.Forms.Label lbl_EmployeeAdditionalEarning;
        private System.Windows.Forms.ComboBox drp_EmployeeAdditionalEarning;
    }
}
