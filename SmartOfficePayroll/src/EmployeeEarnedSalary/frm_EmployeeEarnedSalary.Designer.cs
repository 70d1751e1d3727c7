namespace SmartOfficePayroll.EmployeeEarnedSalary
{
    partial class frm_EmployeeEarnedSalary
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txt_EmployeeCode;
        private System.Windows.Forms.Label lbl_EmployeeCode;
        private System.Windows.Forms.TextBox txt_EmployeeName;
        private System.Windows.Forms.Label lbl_EmployeeName;
        private System.Windows.Forms.ComboBox drp_Department;
        private System.Windows.Forms.Label lbl_Designation;
        private System.Windows.Forms.ComboBox drp_Category;
        private System.Windows.Forms.Label lbl_Category;
        private System.Windows.Forms.ComboBox drp_Company;
        private System.Windows.Forms.Label lbl_Company;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Filter;
        private System.Windows.Forms.Label lbl_Department;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox drp_Status;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox drp_EmpType;
        private System.Windows.Forms.Label lbl_EmploymentType;
        private System.Windows.Forms.ComboBox drp_Designation;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox drp_PayrollMonth;
        private System.Windows.Forms.ComboBox drp_SalaryStructure;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem overridePayDaysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewAttendanceDetailsToolStripMenuItem;
        private System.Windows.Forms.DataGridView DG_EmployeeEarnedSalary;
        private System.Windows.Forms.ToolStripStatusLabel lbl_RecordCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsOverrideValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanySName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalPayDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalPresentDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId1Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId2Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId3Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId4Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId5Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId6Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId7Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId8Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId9Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId10Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId11Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId12Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId13Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId14Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadEarningId15Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalEarningId1Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalEarningId2Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalEarningId3Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalEarningId4Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalEarningId5Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn EarningTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId1Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId2Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId3Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId4Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId5Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId6Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId7Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId8Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId9Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadDeductionId10Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalDeductionId1Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalDeductionId2Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalDeductionId3Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalDeductionId4Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdditionalDeductionId5Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdvanceId1Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdvanceId2Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdvanceId3Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdvanceId4Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadAdvanceId5Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadLoanId1Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadLoanId2Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadLoanId3Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadLoanId4Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalaryHeadLoanId5Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PF_EmployeePFAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PF_EmployeerPFAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PTAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeESIAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployerESIAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GratuityDeducted;
        private System.Windows.Forms.DataGridViewTextBoxColumn PF_EmployeeVolPFAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalTaxDeducted;
        private System.Windows.Forms.DataGridViewTextBoxColumn OneTimeTaxDeducted;
        private System.Windows.Forms.DataGridViewTextBoxColumn PF_SuppEmployeePFAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PF_SuppEmployerPFAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPF_EPS_DiffContri;
        private System.Windows.Forms.DataGridViewTextBoxColumn ESI_SuppEmployeeESIAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ESI_SuppEmployerESIAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn LWFEmployeeContri;
        private System.Windows.Forms.DataGridViewTextBoxColumn LWFEmployerContri;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeductionTotal;
        private System.Windows.Forms.ToolStripMenuItem deleteOverridePayDaysToolStripMenuItem1;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.drp_Department = new System.Windows.Forms.ComboBox();
            this.lbl_Designation = new System.Windows.Forms.Label();
            this.drp_Category = new System.Windows.Forms.ComboBox();
            this.lbl_Category = new System.Windows.Forms.Label();
            this.drp_Company = new System.Windows.Forms.ComboBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.DG_EmployeeEarnedSalary = new System.Windows.Forms.DataGridView();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsOverrideValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalPayDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalPresentDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId1Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId2Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId3Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId4Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId5Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId6Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId7Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId8Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId9Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId10Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId11Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId12Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId13Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId14Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadEarningId15Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalEarningId1Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalEarningId2Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalEarningId3Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalEarningId4Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalEarningId5Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EarningTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId1Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId2Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId3Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId4Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId5Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId6Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId7Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId8Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId9Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadDeductionId10Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalDeductionId1Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalDeductionId2Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalDeductionId3Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalDeductionId4Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdditionalDeductionId5Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdvanceId1Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdvanceId2Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdvanceId3Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdvanceId4Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadAdvanceId5Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadLoanId1Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadLoanId2Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadLoanId3Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadLoanId4Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalaryHeadLoanId5Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PF_EmployeePFAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PF_EmployeerPFAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PTAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeESIAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployerESIAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GratuityDeducted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PF_EmployeeVolPFAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalTaxDeducted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OneTimeTaxDeducted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PF_SuppEmployeePFAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PF_SuppEmployerPFAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EPF_EPS_DiffContri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ESI_SuppEmployeeESIAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ESI_SuppEmployerESIAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LWFEmployeeContri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LWFEmployerContri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeductionTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.overridePayDaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteOverridePayDaysToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewAttendanceDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Filter = new System.Windows.Forms.Button();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.drp_PayrollMonth = new System.Windows.Forms.ComboBox();
            this.drp_SalaryStructure = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.drp_Status = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.drp_EmpType = new System.Windows.Forms.ComboBox();
            this.lbl_EmploymentType = new System.Windows.Forms.Label();
            this.drp_Designation = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbl_RecordCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeEarnedSalary)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Location = new System.Drawing.Point(157, 75);
            this.txt_EmployeeCode.Margin = new System.Windows.Forms.Padding(4);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(160, 22);
            this.txt_EmployeeCode.TabIndex = 5;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(36, 80);
            this.lbl_EmployeeCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(107, 17);
            this.lbl_EmployeeCode.TabIndex = 16;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Location = new System.Drawing.Point(157, 28);
            this.txt_EmployeeName.Margin = new System.Windows.Forms.Padding(4);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(160, 22);
            this.txt_EmployeeName.TabIndex = 4;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(36, 33);
            this.lbl_EmployeeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(111, 17);
            this.lbl_EmployeeName.TabIndex = 14;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // drp_Department
            // 
            this.drp_Department.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Department.FormattingEnabled = true;
            this.drp_Department.Location = new System.Drawing.Point(420, 82);
            this.drp_Department.Margin = new System.Windows.Forms.Padding(4);
            this.drp_Department.Name = "drp_Department";
            this.drp_Department.Size = new System.Drawing.Size(160, 24);
            this.drp_Department.TabIndex = 8;
            // 
            // lbl_Designation
            // 
            this.lbl_Designation.AutoSize = true;
            this.lbl_Designation.Location = new System.Drawing.Point(587, 87);
            this.lbl_Designation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Designation.Name = "lbl_Designation";
            this.lbl_Designation.Size = new System.Drawing.Size(83, 17);
            this.lbl_Designation.TabIndex = 6;
            this.lbl_Designation.Text = "Designation";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(676, 28);
            this.drp_Category.Margin = new System.Windows.Forms.Padding(4);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(160, 24);
            this.drp_Category.TabIndex = 6;
            // 
            // lbl_Category
            // 
            this.lbl_Category.AutoSize = true;
            this.lbl_Category.Location = new System.Drawing.Point(605, 33);
            this.lbl_Category.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Category.Name = "lbl_Category";
            this.lbl_Category.Size = new System.Drawing.Size(65, 17);
            this.lbl_Category.TabIndex = 4;
            this.lbl_Category.Text = "Category";
            // 
            // drp_Company
            // 
            this.drp_Company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Company.FormattingEnabled = true;
            this.drp_Company.Location = new System.Drawing.Point(420, 27);
            this.drp_Company.Margin = new System.Windows.Forms.Padding(4);
            this.drp_Company.Name = "drp_Company";
            this.drp_Company.Size = new System.Drawing.Size(160, 24);
            this.drp_Company.TabIndex = 5;
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Location = new System.Drawing.Point(347, 32);
            this.lbl_Company.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(67, 17);
            this.lbl_Company.TabIndex = 0;
            this.lbl_Company.Text = "Company";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.progressBar1);
            this.panel4.Controls.Add(this.DG_EmployeeEarnedSalary);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 199);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1304, 351);
            this.panel4.TabIndex = 21;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(371, 193);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(509, 28);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 16;
            this.progressBar1.Visible = false;
            // 
            // DG_EmployeeEarnedSalary
            // 
            this.DG_EmployeeEarnedSalary.AllowUserToAddRows = false;
            this.DG_EmployeeEarnedSalary.AllowUserToDeleteRows = false;
            this.DG_EmployeeEarnedSalary.AllowUserToResizeRows = false;
            this.DG_EmployeeEarnedSalary.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG_EmployeeEarnedSalary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DG_EmployeeEarnedSalary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_EmployeeEarnedSalary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EmployeeId,
            this.IsOverrideValue,
            this.EmployeeCode,
            this.EmployeeName,
            this.CompanySName,
            this.DepartmentSName,
            this.TotalPayDays,
            this.TotalPresentDays,
            this.NetAmount,
            this.SalaryHeadEarningId1Amount,
            this.SalaryHeadEarningId2Amount,
            this.SalaryHeadEarningId3Amount,
            this.SalaryHeadEarningId4Amount,
            this.SalaryHeadEarningId5Amount,
            this.SalaryHeadEarningId6Amount,
            this.SalaryHeadEarningId7Amount,
            this.SalaryHeadEarningId8Amount,
            this.SalaryHeadEarningId9Amount,
            this.SalaryHeadEarningId10Amount,
            this.SalaryHeadEarningId11Amount,
            this.SalaryHeadEarningId12Amount,
            this.SalaryHeadEarningId13Amount,
            this.SalaryHeadEarningId14Amount,
            this.SalaryHeadEarningId15Amount,
            this.SalaryHeadAdditionalEarningId1Amount,
            this.SalaryHeadAdditionalEarningId2Amount,
            this.SalaryHeadAdditionalEarningId3Amount,
            this.SalaryHeadAdditionalEarningId4Amount,
            this.SalaryHeadAdditionalEarningId5Amount,
            this.EarningTotal,
            this.SalaryHeadDeductionId1Amount,
            this.SalaryHeadDeductionId2Amount,
            this.SalaryHeadDeductionId3Amount,
            this.SalaryHeadDeductionId4Amount,
            this.SalaryHeadDeductionId5Amount,
            this.SalaryHeadDeductionId6Amount,
            this.SalaryHeadDeductionId7Amount,
            this.SalaryHeadDeductionId8Amount,
            this.SalaryHeadDeductionId9Amount,
            this.SalaryHeadDeductionId10Amount,
            this.SalaryHeadAdditionalDeductionId1Amount,
            this.SalaryHeadAdditionalDeductionId2Amount,
            this.SalaryHeadAdditionalDeductionId3Amount,
            this.SalaryHeadAdditionalDeductionId4Amount,
            this.SalaryHeadAdditionalDeductionId5Amount,
            this.SalaryHeadAdvanceId1Amount,
            this.SalaryHeadAdvanceId2Amount,
            this.SalaryHeadAdvanceId3Amount,
            this.SalaryHeadAdvanceId4Amount,
            this.SalaryHeadAdvanceId5Amount,
            this.SalaryHeadLoanId1Amount,
            this.SalaryHeadLoanId2Amount,
            this.SalaryHeadLoanId3Amount,
            this.SalaryHeadLoanId4Amount,
            this.SalaryHeadLoanId5Amount,
            this.PF_EmployeePFAmount,
            this.PF_EmployeerPFAmount,
            this.PTAmount,
            this.EmployeeESIAmount,
            this.EmployerESIAmount,
            this.GratuityDeducted,
            this.PF_EmployeeVolPFAmount,
            this.TotalTaxDeducted,
            this.OneTimeTaxDeducted,
            this.PF_SuppEmployeePFAmount,
            this.PF_SuppEmployerPFAmount,
            this.EPF_EPS_DiffContri,
            this.ESI_SuppEmployeeESIAmount,
            this.ESI_SuppEmployerESIAmount,
            this.LWFEmployeeContri,
            this.LWFEmployerContri,
            this.DeductionTotal});
            this.DG_EmployeeEarnedSalary.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DG_EmployeeEarnedSalary.DefaultCellStyle = dataGridViewCellStyle2;
            this.DG_EmployeeEarnedSalary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_EmployeeEarnedSalary.Location = new System.Drawing.Point(0, 0);
            this.DG_EmployeeEarnedSalary.Margin = new System.Windows.Forms.Padding(4);
            this.DG_EmployeeEarnedSalary.MultiSelect = false;
            this.DG_EmployeeEarnedSalary.Name = "DG_EmployeeEarnedSalary";
            this.DG_EmployeeEarnedSalary.RowHeadersVisible = false;
            this.DG_EmployeeEarnedSalary.RowHeadersWidth = 51;
            this.DG_EmployeeEarnedSalary.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DG_EmployeeEarnedSalary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG_EmployeeEarnedSalary.ShowCellErrors = false;
            this.DG_EmployeeEarnedSalary.ShowCellToolTips = false;
            this.DG_EmployeeEarnedSalary.ShowEditingIcon = false;
            this.DG_EmployeeEarnedSalary.ShowRowErrors = false;
            this.DG_EmployeeEarnedSalary.Size = new System.Drawing.Size(1304, 351);
            this.DG_EmployeeEarnedSalary.TabIndex = 15;
            this.DG_EmployeeEarnedSalary.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_EmployeeEarnedSalary_CellContentClick);
            this.DG_EmployeeEarnedSalary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_EmployeeEarnedSalary_CellDoubleClick);
            this.DG_EmployeeEarnedSalary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DG_EmployeeEarnedSalary_CellFormatting);
            // 
            // EmployeeId
            // 
            this.EmployeeId.DataPropertyName = "EmployeeId";
            this.EmployeeId.HeaderText = "EmployeeId";
            this.EmployeeId.MinimumWidth = 6;
            this.EmployeeId.Name = "EmployeeId";
            this.EmployeeId.ReadOnly = true;
            this.EmployeeId.Visible = false;
            this.EmployeeId.Width = 125;
            // 
            // IsOverrideValue
            // 
            this.IsOverrideValue.DataPropertyName = "IsOverrideValue";
            this.IsOverrideValue.HeaderText = "IsOverrideValue";
            this.IsOverrideValue.MinimumWidth = 6;
            this.IsOverrideValue.Name = "IsOverrideValue";
            this.IsOverrideValue.Visible = false;
            this.IsOverrideValue.Width = 125;
            // 
            // EmployeeCode
            // 
            this.EmployeeCode.DataPropertyName = "EmployeeCode";
            this.EmployeeCode.HeaderText = "Code";
            this.EmployeeCode.MinimumWidth = 6;
            this.EmployeeCode.Name = "EmployeeCode";
            this.EmployeeCode.ReadOnly = true;
            this.EmployeeCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.EmployeeCode.Width = 90;
            // 
            // EmployeeName
            // 
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Name";
            this.EmployeeName.MinimumWidth = 6;
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 125;
            // 
            // CompanySName
            // 
            this.CompanySName.DataPropertyName = "CompanySName";
            this.CompanySName.HeaderText = "Company";
            this.CompanySName.MinimumWidth = 6;
            this.CompanySName.Name = "CompanySName";
            this.CompanySName.ReadOnly = true;
            this.CompanySName.Width = 125;
            // 
            // DepartmentSName
            // 
            this.DepartmentSName.DataPropertyName = "DepartmentSName";
            this.DepartmentSName.HeaderText = "Department";
            this.DepartmentSName.MinimumWidth = 6;
            this.DepartmentSName.Name = "DepartmentSName";
            this.DepartmentSName.ReadOnly = true;
            this.DepartmentSName.Width = 125;
            // 
            // TotalPayDays
            // 
            this.TotalPayDays.DataPropertyName = "TotalPayDays";
            this.TotalPayDays.HeaderText = "TotalPayDays";
            this.TotalPayDays.MinimumWidth = 6;
            this.TotalPayDays.Name = "TotalPayDays";
            this.TotalPayDays.ReadOnly = true;
            this.TotalPayDays.Width = 125;
            // 
            // TotalPresentDays
            // 
            this.TotalPresentDays.DataPropertyName = "TotalPresentDays";
            this.TotalPresentDays.HeaderText = "TotalPresentDays";
            this.TotalPresentDays.MinimumWidth = 6;
            this.TotalPresentDays.Name = "TotalPresentDays";
            this.TotalPresentDays.ReadOnly = true;
            this.TotalPresentDays.Width = 125;
            // 
            // NetAmount
            // 
            this.NetAmount.DataPropertyName = "NetAmount";
            this.NetAmount.HeaderText = "NetAmount";
            this.NetAmount.MinimumWidth = 6;
            this.NetAmount.Name = "NetAmount";
            this.NetAmount.ReadOnly = true;
            this.NetAmount.Width = 125;
            // 
            // SalaryHeadEarningId1Amount
            // 
            this.SalaryHeadEarningId1Amount.DataPropertyName = "SalaryHeadEarningId1Amount";
            this.SalaryHeadEarningId1Amount.HeaderText = "SalaryHeadEarningId1Amount";
            this.SalaryHeadEarningId1Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId1Amount.Name = "SalaryHeadEarningId1Amount";
            this.SalaryHeadEarningId1Amount.ReadOnly = true;
            this.SalaryHeadEarningId1Amount.Width = 110;
            // 
            // SalaryHeadEarningId2Amount
            // 
            this.SalaryHeadEarningId2Amount.DataPropertyName = "SalaryHeadEarningId2Amount";
            this.SalaryHeadEarningId2Amount.HeaderText = "SalaryHeadEarningId2Amount";
            this.SalaryHeadEarningId2Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId2Amount.Name = "SalaryHeadEarningId2Amount";
            this.SalaryHeadEarningId2Amount.ReadOnly = true;
            this.SalaryHeadEarningId2Amount.Width = 110;
            // 
            // SalaryHeadEarningId3Amount
            // 
            this.SalaryHeadEarningId3Amount.DataPropertyName = "SalaryHeadEarningId3Amount";
            this.SalaryHeadEarningId3Amount.HeaderText = "SalaryHeadEarningId3Amount";
            this.SalaryHeadEarningId3Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId3Amount.Name = "SalaryHeadEarningId3Amount";
            this.SalaryHeadEarningId3Amount.Width = 125;
            // 
            // SalaryHeadEarningId4Amount
            // 
            this.SalaryHeadEarningId4Amount.DataPropertyName = "SalaryHeadEarningId4Amount";
            this.SalaryHeadEarningId4Amount.HeaderText = "SalaryHeadEarningId4Amount";
            this.SalaryHeadEarningId4Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId4Amount.Name = "SalaryHeadEarningId4Amount";
            this.SalaryHeadEarningId4Amount.Width = 125;
            // 
            // SalaryHeadEarningId5Amount
            // 
            this.SalaryHeadEarningId5Amount.DataPropertyName = "SalaryHeadEarningId5Amount";
            this.SalaryHeadEarningId5Amount.HeaderText = "SalaryHeadEarningId5Amount";
            this.SalaryHeadEarningId5Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId5Amount.Name = "SalaryHeadEarningId5Amount";
            this.SalaryHeadEarningId5Amount.Width = 125;
            // 
            // SalaryHeadEarningId6Amount
            // 
            this.SalaryHeadEarningId6Amount.DataPropertyName = "SalaryHeadEarningId6Amount";
            this.SalaryHeadEarningId6Amount.HeaderText = "SalaryHeadEarningId6Amount";
            this.SalaryHeadEarningId6Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId6Amount.Name = "SalaryHeadEarningId6Amount";
            this.SalaryHeadEarningId6Amount.Width = 125;
            // 
            // SalaryHeadEarningId7Amount
            // 
            this.SalaryHeadEarningId7Amount.DataPropertyName = "SalaryHeadEarningId7Amount";
            this.SalaryHeadEarningId7Amount.HeaderText = "SalaryHeadEarningId7Amount";
            this.SalaryHeadEarningId7Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId7Amount.Name = "SalaryHeadEarningId7Amount";
            this.SalaryHeadEarningId7Amount.Width = 125;
            // 
            // SalaryHeadEarningId8Amount
            // 
            this.SalaryHeadEarningId8Amount.DataPropertyName = "SalaryHeadEarningId8Amount";
            this.SalaryHeadEarningId8Amount.HeaderText = "SalaryHeadEarningId8Amount";
            this.SalaryHeadEarningId8Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId8Amount.Name = "SalaryHeadEarningId8Amount";
            this.SalaryHeadEarningId8Amount.Width = 125;
            // 
            // SalaryHeadEarningId9Amount
            // 
            this.SalaryHeadEarningId9Amount.DataPropertyName = "SalaryHeadEarningId9Amount";
            this.SalaryHeadEarningId9Amount.HeaderText = "SalaryHeadEarningId9Amount";
            this.SalaryHeadEarningId9Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId9Amount.Name = "SalaryHeadEarningId9Amount";
            this.SalaryHeadEarningId9Amount.Width = 125;
            // 
            // SalaryHeadEarningId10Amount
            // 
            this.SalaryHeadEarningId10Amount.DataPropertyName = "SalaryHeadEarningId10Amount";
            this.SalaryHeadEarningId10Amount.HeaderText = "SalaryHeadEarningId10Amount";
            this.SalaryHeadEarningId10Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId10Amount.Name = "SalaryHeadEarningId10Amount";
            this.SalaryHeadEarningId10Amount.Width = 125;
            // 
            // SalaryHeadEarningId11Amount
            // 
            this.SalaryHeadEarningId11Amount.DataPropertyName = "SalaryHeadEarningId11Amount";
            this.SalaryHeadEarningId11Amount.HeaderText = "SalaryHeadEarningId11Amount";
            this.SalaryHeadEarningId11Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId11Amount.Name = "SalaryHeadEarningId11Amount";
            this.SalaryHeadEarningId11Amount.Width = 125;
            // 
            // SalaryHeadEarningId12Amount
            // 
            this.SalaryHeadEarningId12Amount.DataPropertyName = "SalaryHeadEarningId12Amount";
            this.SalaryHeadEarningId12Amount.HeaderText = "SalaryHeadEarningId12Amount";
            this.SalaryHeadEarningId12Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId12Amount.Name = "SalaryHeadEarningId12Amount";
            this.SalaryHeadEarningId12Amount.Width = 125;
            // 
            // SalaryHeadEarningId13Amount
            // 
            this.SalaryHeadEarningId13Amount.DataPropertyName = "SalaryHeadEarningId13Amount";
            this.SalaryHeadEarningId13Amount.HeaderText = "SalaryHeadEarningId13Amount";
            this.SalaryHeadEarningId13Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId13Amount.Name = "SalaryHeadEarningId13Amount";
            this.SalaryHeadEarningId13Amount.Width = 125;
            // 
            // SalaryHeadEarningId14Amount
            // 
            this.SalaryHeadEarningId14Amount.DataPropertyName = "SalaryHeadEarningId14Amount";
            this.SalaryHeadEarningId14Amount.HeaderText = "SalaryHeadEarningId14Amount";
            this.SalaryHeadEarningId14Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId14Amount.Name = "SalaryHeadEarningId14Amount";
            this.SalaryHeadEarningId14Amount.Width = 125;
            // 
            // SalaryHeadEarningId15Amount
            // 
            this.SalaryHeadEarningId15Amount.DataPropertyName = "SalaryHeadEarningId15Amount";
            this.SalaryHeadEarningId15Amount.HeaderText = "SalaryHeadEarningId15Amount";
            this.SalaryHeadEarningId15Amount.MinimumWidth = 6;
            this.SalaryHeadEarningId15Amount.Name = "SalaryHeadEarningId15Amount";
            this.SalaryHeadEarningId15Amount.Width = 125;
            // 
            // SalaryHeadAdditionalEarningId1Amount
            // 
            this.SalaryHeadAdditionalEarningId1Amount.DataPropertyName = "SalaryHeadAdditionalEarningId1Amount";
            this.SalaryHeadAdditionalEarningId1Amount.HeaderText = "SalaryHeadAdditionalEarningId1Amount";
            this.SalaryHeadAdditionalEarningId1Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalEarningId1Amount.Name = "SalaryHeadAdditionalEarningId1Amount";
            this.SalaryHeadAdditionalEarningId1Amount.Width = 125;
            // 
            // SalaryHeadAdditionalEarningId2Amount
            // 
            this.SalaryHeadAdditionalEarningId2Amount.DataPropertyName = "SalaryHeadAdditionalEarningId2Amount";
            this.SalaryHeadAdditionalEarningId2Amount.HeaderText = "SalaryHeadAdditionalEarningId2Amount";
            this.SalaryHeadAdditionalEarningId2Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalEarningId2Amount.Name = "SalaryHeadAdditionalEarningId2Amount";
            this.SalaryHeadAdditionalEarningId2Amount.Width = 125;
            // 
            // SalaryHeadAdditionalEarningId3Amount
            // 
            this.SalaryHeadAdditionalEarningId3Amount.DataPropertyName = "SalaryHeadAdditionalEarningId3Amount";
            this.SalaryHeadAdditionalEarningId3Amount.HeaderText = "SalaryHeadAdditionalEarningId3Amount";
            this.SalaryHeadAdditionalEarningId3Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalEarningId3Amount.Name = "SalaryHeadAdditionalEarningId3Amount";
            this.SalaryHeadAdditionalEarningId3Amount.Width = 125;
            // 
            // SalaryHeadAdditionalEarningId4Amount
            // 
            this.SalaryHeadAdditionalEarningId4Amount.DataPropertyName = "SalaryHeadAdditionalEarningId4Amount";
            this.SalaryHeadAdditionalEarningId4Amount.HeaderText = "SalaryHeadAdditionalEarningId4Amount";
            this.SalaryHeadAdditionalEarningId4Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalEarningId4Amount.Name = "SalaryHeadAdditionalEarningId4Amount";
            this.SalaryHeadAdditionalEarningId4Amount.Width = 125;
            // 
            // SalaryHeadAdditionalEarningId5Amount
            // 
            this.SalaryHeadAdditionalEarningId5Amount.DataPropertyName = "SalaryHeadAdditionalEarningId5Amount";
            this.SalaryHeadAdditionalEarningId5Amount.HeaderText = "SalaryHeadAdditionalEarningId5Amount";
            this.SalaryHeadAdditionalEarningId5Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalEarningId5Amount.Name = "SalaryHeadAdditionalEarningId5Amount";
            this.SalaryHeadAdditionalEarningId5Amount.Width = 125;
            // 
            // EarningTotal
            // 
            this.EarningTotal.DataPropertyName = "EarningTotal";
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Green;
            this.EarningTotal.DefaultCellStyle = dataGridViewCellStyle3;
            this.EarningTotal.HeaderText = "EarningTotal";
            this.EarningTotal.MinimumWidth = 6;
            this.EarningTotal.Name = "EarningTotal";
            this.EarningTotal.Width = 125;
            // 
            // SalaryHeadDeductionId1Amount
            // 
            this.SalaryHeadDeductionId1Amount.DataPropertyName = "SalaryHeadDeductionId1Amount";
            this.SalaryHeadDeductionId1Amount.HeaderText = "SalaryHeadDeductionId1Amount";
            this.SalaryHeadDeductionId1Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId1Amount.Name = "SalaryHeadDeductionId1Amount";
            this.SalaryHeadDeductionId1Amount.Width = 125;
            // 
            // SalaryHeadDeductionId2Amount
            // 
            this.SalaryHeadDeductionId2Amount.DataPropertyName = "SalaryHeadDeductionId2Amount";
            this.SalaryHeadDeductionId2Amount.HeaderText = "SalaryHeadDeductionId2Amount";
            this.SalaryHeadDeductionId2Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId2Amount.Name = "SalaryHeadDeductionId2Amount";
            this.SalaryHeadDeductionId2Amount.Width = 125;
            // 
            // SalaryHeadDeductionId3Amount
            // 
            this.SalaryHeadDeductionId3Amount.DataPropertyName = "SalaryHeadDeductionId3Amount";
            this.SalaryHeadDeductionId3Amount.HeaderText = "SalaryHeadDeductionId3Amount";
            this.SalaryHeadDeductionId3Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId3Amount.Name = "SalaryHeadDeductionId3Amount";
            this.SalaryHeadDeductionId3Amount.Width = 125;
            // 
            // SalaryHeadDeductionId4Amount
            // 
            this.SalaryHeadDeductionId4Amount.DataPropertyName = "SalaryHeadDeductionId4Amount";
            this.SalaryHeadDeductionId4Amount.HeaderText = "SalaryHeadDeductionId4Amount";
            this.SalaryHeadDeductionId4Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId4Amount.Name = "SalaryHeadDeductionId4Amount";
            this.SalaryHeadDeductionId4Amount.Width = 125;
            // 
            // SalaryHeadDeductionId5Amount
            // 
            this.SalaryHeadDeductionId5Amount.DataPropertyName = "SalaryHeadDeductionId5Amount";
            this.SalaryHeadDeductionId5Amount.HeaderText = "SalaryHeadDeductionId5Amount";
            this.SalaryHeadDeductionId5Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId5Amount.Name = "SalaryHeadDeductionId5Amount";
            this.SalaryHeadDeductionId5Amount.Width = 125;
            // 
            // SalaryHeadDeductionId6Amount
            // 
            this.SalaryHeadDeductionId6Amount.DataPropertyName = "SalaryHeadDeductionId6Amount";
            this.SalaryHeadDeductionId6Amount.HeaderText = "SalaryHeadDeductionId6Amount";
            this.SalaryHeadDeductionId6Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId6Amount.Name = "SalaryHeadDeductionId6Amount";
            this.SalaryHeadDeductionId6Amount.Width = 125;
            // 
            // SalaryHeadDeductionId7Amount
            // 
            this.SalaryHeadDeductionId7Amount.DataPropertyName = "SalaryHeadDeductionId7Amount";
            this.SalaryHeadDeductionId7Amount.HeaderText = "SalaryHeadDeductionId7Amount";
            this.SalaryHeadDeductionId7Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId7Amount.Name = "SalaryHeadDeductionId7Amount";
            this.SalaryHeadDeductionId7Amount.Width = 125;
            // 
            // SalaryHeadDeductionId8Amount
            // 
            this.SalaryHeadDeductionId8Amount.DataPropertyName = "SalaryHeadDeductionId8Amount";
            this.SalaryHeadDeductionId8Amount.HeaderText = "SalaryHeadDeductionId8Amount";
            this.SalaryHeadDeductionId8Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId8Amount.Name = "SalaryHeadDeductionId8Amount";
            this.SalaryHeadDeductionId8Amount.Width = 125;
            // 
            // SalaryHeadDeductionId9Amount
            // 
            this.SalaryHeadDeductionId9Amount.DataPropertyName = "SalaryHeadDeductionId9Amount";
            this.SalaryHeadDeductionId9Amount.HeaderText = "SalaryHeadDeductionId9Amount";
            this.SalaryHeadDeductionId9Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId9Amount.Name = "SalaryHeadDeductionId9Amount";
            this.SalaryHeadDeductionId9Amount.Width = 125;
            // 
            // SalaryHeadDeductionId10Amount
            // 
            this.SalaryHeadDeductionId10Amount.DataPropertyName = "SalaryHeadDeductionId10Amount";
            this.SalaryHeadDeductionId10Amount.HeaderText = "SalaryHeadDeductionId10Amount";
            this.SalaryHeadDeductionId10Amount.MinimumWidth = 6;
            this.SalaryHeadDeductionId10Amount.Name = "SalaryHeadDeductionId10Amount";
            this.SalaryHeadDeductionId10Amount.Width = 125;
            // 
            // SalaryHeadAdditionalDeductionId1Amount
            // 
            this.SalaryHeadAdditionalDeductionId1Amount.DataPropertyName = "SalaryHeadAdditionalDeductionId1Amount";
            this.SalaryHeadAdditionalDeductionId1Amount.HeaderText = "SalaryHeadAdditionalDeductionId1Amount";
            this.SalaryHeadAdditionalDeductionId1Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalDeductionId1Amount.Name = "SalaryHeadAdditionalDeductionId1Amount";
            this.SalaryHeadAdditionalDeductionId1Amount.Width = 125;
            // 
            // SalaryHeadAdditionalDeductionId2Amount
            // 
            this.SalaryHeadAdditionalDeductionId2Amount.DataPropertyName = "SalaryHeadAdditionalDeductionId2Amount";
            this.SalaryHeadAdditionalDeductionId2Amount.HeaderText = "SalaryHeadAdditionalDeductionId2Amount";
            this.SalaryHeadAdditionalDeductionId2Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalDeductionId2Amount.Name = "SalaryHeadAdditionalDeductionId2Amount";
            this.SalaryHeadAdditionalDeductionId2Amount.Width = 125;
            // 
            // SalaryHeadAdditionalDeductionId3Amount
            // 
            this.SalaryHeadAdditionalDeductionId3Amount.DataPropertyName = "SalaryHeadAdditionalDeductionId3Amount";
            this.SalaryHeadAdditionalDeductionId3Amount.HeaderText = "SalaryHeadAdditionalDeductionId3Amount";
            this.SalaryHeadAdditionalDeductionId3Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalDeductionId3Amount.Name = "SalaryHeadAdditionalDeductionId3Amount";
            this.SalaryHeadAdditionalDeductionId3Amount.Width = 125;
            // 
            // SalaryHeadAdditionalDeductionId4Amount
            // 
            this.SalaryHeadAdditionalDeductionId4Amount.DataPropertyName = "SalaryHeadAdditionalDeductionId4Amount";
            this.SalaryHeadAdditionalDeductionId4Amount.HeaderText = "SalaryHeadAdditionalDeductionId4Amount";
            this.SalaryHeadAdditionalDeductionId4Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalDeductionId4Amount.Name = "SalaryHeadAdditionalDeductionId4Amount";
            this.SalaryHeadAdditionalDeductionId4Amount.Width = 125;
            // 
            // SalaryHeadAdditionalDeductionId5Amount
            // 
            this.SalaryHeadAdditionalDeductionId5Amount.DataPropertyName = "SalaryHeadAdditionalDeductionId5Amount";
            this.SalaryHeadAdditionalDeductionId5Amount.HeaderText = "SalaryHeadAdditionalDeductionId5Amount";
            this.SalaryHeadAdditionalDeductionId5Amount.MinimumWidth = 6;
            this.SalaryHeadAdditionalDeductionId5Amount.Name = "SalaryHeadAdditionalDeductionId5Amount";
            this.SalaryHeadAdditionalDeductionId5Amount.Width = 125;
            // 
            // SalaryHeadAdvanceId1Amount
            // 
            this.SalaryHeadAdvanceId1Amount.DataPropertyName = "SalaryHeadAdvanceId1Amount";
            this.SalaryHeadAdvanceId1Amount.HeaderText = "SalaryHeadAdvanceId1Amount";
            this.SalaryHeadAdvanceId1Amount.MinimumWidth = 6;
            this.SalaryHeadAdvanceId1Amount.Name = "SalaryHeadAdvanceId1Amount";
            this.SalaryHeadAdvanceId1Amount.Width = 125;
            // 
            // SalaryHeadAdvanceId2Amount
            // 
            this.SalaryHeadAdvanceId2Amount.DataPropertyName = "SalaryHeadAdvanceId2Amount";
            this.SalaryHeadAdvanceId2Amount.HeaderText = "SalaryHeadAdvanceId2Amount";
            this.SalaryHeadAdvanceId2Amount.MinimumWidth = 6;
            this.SalaryHeadAdvanceId2Amount.Name = "SalaryHeadAdvanceId2Amount";
            this.SalaryHeadAdvanceId2Amount.Width = 125;
            // 
            // SalaryHeadAdvanceId3Amount
            // 
            this.SalaryHeadAdvanceId3Amount.DataPropertyName = "SalaryHeadAdvanceId3Amount";
            this.SalaryHeadAdvanceId3Amount.HeaderText = "SalaryHeadAdvanceId3Amount";
            this.SalaryHeadAdvanceId3Amount.MinimumWidth = 6;
            this.SalaryHeadAdvanceId3Amount.Name = "SalaryHeadAdvanceId3Amount";
            this.SalaryHeadAdvanceId3Amount.Width = 125;
            // 
            // SalaryHeadAdvanceId4Amount
            // 
            this.SalaryHeadAdvanceId4Amount.DataPropertyName = "SalaryHeadAdvanceId4Amount";
            this.SalaryHeadAdvanceId4Amount.HeaderText = "SalaryHeadAdvanceId4Amount";
            this.SalaryHeadAdvanceId4Amount.MinimumWidth = 6;
            this.SalaryHeadAdvanceId4Amount.Name = "SalaryHeadAdvanceId4Amount";
            this.SalaryHeadAdvanceId4Amount.Width = 125;
            // 
            // SalaryHeadAdvanceId5Amount
            // 
            this.SalaryHeadAdvanceId5Amount.DataPropertyName = "SalaryHeadAdvanceId5Amount";
            this.SalaryHeadAdvanceId5Amount.HeaderText = "SalaryHeadAdvanceId5Amount";
            this.SalaryHeadAdvanceId5Amount.MinimumWidth = 6;
            this.SalaryHeadAdvanceId5Amount.Name = "SalaryHeadAdvanceId5Amount";
            this.SalaryHeadAdvanceId5Amount.Width = 125;
            // 
            // SalaryHeadLoanId1Amount
            // 
            this.SalaryHeadLoanId1Amount.DataPropertyName = "SalaryHeadLoanId1Amount";
            this.SalaryHeadLoanId1Amount.HeaderText = "SalaryHeadLoanId1Amount";
            this.SalaryHeadLoanId1Amount.MinimumWidth = 6;
            this.SalaryHeadLoanId1Amount.Name = "SalaryHeadLoanId1Amount";
            this.SalaryHeadLoanId1Amount.Width = 125;
            // 
            // SalaryHeadLoanId2Amount
            // 
            this.SalaryHeadLoanId2Amount.DataPropertyName = "SalaryHeadLoanId2Amount";
            this.SalaryHeadLoanId2Amount.HeaderText = "SalaryHeadLoanId2Amount";
            this.SalaryHeadLoanId2Amount.MinimumWidth = 6;
            this.SalaryHeadLoanId2Amount.Name = "SalaryHeadLoanId2Amount";
            this.SalaryHeadLoanId2Amount.Width = 125;
            // 
            // SalaryHeadLoanId3Amount
            // 
            this.SalaryHeadLoanId3Amount.DataPropertyName = "SalaryHeadLoanId3Amount";
            this.SalaryHeadLoanId3Amount.HeaderText = "SalaryHeadLoanId3Amount";
            this.SalaryHeadLoanId3Amount.MinimumWidth = 6;
            this.SalaryHeadLoanId3Amount.Name = "SalaryHeadLoanId3Amount";
            this.SalaryHeadLoanId3Amount.Width = 125;
            // 
            // SalaryHeadLoanId4Amount
            // 
            this.SalaryHeadLoanId4Amount.DataPropertyName = "SalaryHeadLoanId4Amount";
            this.SalaryHeadLoanId4Amount.HeaderText = "SalaryHeadLoanId4Amount";
            this.SalaryHeadLoanId4Amount.MinimumWidth = 6;
            this.SalaryHeadLoanId4Amount.Name = "SalaryHeadLoanId4Amount";
            this.SalaryHeadLoanId4Amount.Width = 125;
            // 
            // SalaryHeadLoanId5Amount
            // 
            this.SalaryHeadLoanId5Amount.DataPropertyName = "SalaryHeadLoanId5Amount";
            this.SalaryHeadLoanId5Amount.HeaderText = "SalaryHeadLoanId5Amount";
            this.SalaryHeadLoanId5Amount.MinimumWidth = 6;
            this.SalaryHeadLoanId5Amount.Name = "SalaryHeadLoanId5Amount";
            this.SalaryHeadLoanId5Amount.Width = 125;
            // 
            // PF_EmployeePFAmount
            // 
            this.PF_EmployeePFAmount.DataPropertyName = "PF_EmployeePFAmount";
            this.PF_EmployeePFAmount.HeaderText = "PF_EmployeePFAmount";
            this.PF_EmployeePFAmount.MinimumWidth = 6;
            this.PF_EmployeePFAmount.Name = "PF_EmployeePFAmount";
            this.PF_EmployeePFAmount.Width = 125;
            // 
            // PF_EmployeerPFAmount
            // 
            this.PF_EmployeerPFAmount.DataPropertyName = "PF_EmployeerPFAmount";
            this.PF_EmployeerPFAmount.HeaderText = "PF_EmployeerPFAmount";
            this.PF_EmployeerPFAmount.MinimumWidth = 6;
            this.PF_EmployeerPFAmount.Name = "PF_EmployeerPFAmount";
            this.PF_EmployeerPFAmount.Width = 125;
            // 
            // PTAmount
            // 
            this.PTAmount.DataPropertyName = "PTAmount";
            this.PTAmount.HeaderText = "PTAmount";
            this.PTAmount.MinimumWidth = 6;
            this.PTAmount.Name = "PTAmount";
            this.PTAmount.Width = 125;
            // 
            // EmployeeESIAmount
            // 
            this.EmployeeESIAmount.DataPropertyName = "EmployeeESIAmount";
            this.EmployeeESIAmount.HeaderText = "EmployeeESIAmount";
            this.EmployeeESIAmount.MinimumWidth = 6;
            this.EmployeeESIAmount.Name = "EmployeeESIAmount";
            this.EmployeeESIAmount.Width = 125;
            // 
            // EmployerESIAmount
            // 
            this.EmployerESIAmount.DataPropertyName = "EmployerESIAmount";
            this.EmployerESIAmount.HeaderText = "EmployerESIAmount";
            this.EmployerESIAmount.MinimumWidth = 6;
            this.EmployerESIAmount.Name = "EmployerESIAmount";
            this.EmployerESIAmount.Width = 125;
            // 
            // GratuityDeducted
            // 
            this.GratuityDeducted.DataPropertyName = "GratuityDeducted";
            this.GratuityDeducted.HeaderText = "GratuityDeducted";
            this.GratuityDeducted.MinimumWidth = 6;
            this.GratuityDeducted.Name = "GratuityDeducted";
            this.GratuityDeducted.Width = 125;
            // 
            // PF_EmployeeVolPFAmount
            // 
            this.PF_EmployeeVolPFAmount.DataPropertyName = "PF_EmployeeVolPFAmount";
            this.PF_EmployeeVolPFAmount.HeaderText = "PF_EmployeeVolPFAmount";
            this.PF_EmployeeVolPFAmount.MinimumWidth = 6;
            this.PF_EmployeeVolPFAmount.Name = "PF_EmployeeVolPFAmount";
            this.PF_EmployeeVolPFAmount.Width = 125;
            // 
            // TotalTaxDeducted
            // 
            this.TotalTaxDeducted.DataPropertyName = "TotalTaxDeducted";
            this.TotalTaxDeducted.HeaderText = "TotalTaxDeducted";
            this.TotalTaxDeducted.MinimumWidth = 6;
            this.TotalTaxDeducted.Name = "TotalTaxDeducted";
            this.TotalTaxDeducted.Width = 125;
            // 
            // OneTimeTaxDeducted
            // 
            this.OneTimeTaxDeducted.DataPropertyName = "OneTimeTaxDeducted";
            this.OneTimeTaxDeducted.HeaderText = "OneTimeTaxDeducted";
            this.OneTimeTaxDeducted.MinimumWidth = 6;
            this.OneTimeTaxDeducted.Name = "OneTimeTaxDeducted";
            this.OneTimeTaxDeducted.Width = 125;
            // 
            // PF_SuppEmployeePFAmount
            // 
            this.PF_SuppEmployeePFAmount.DataPropertyName = "PF_SuppEmployeePFAmount";
            this.PF_SuppEmployeePFAmount.HeaderText = "PF_SuppEmployeePFAmount";
            this.PF_SuppEmployeePFAmount.MinimumWidth = 6;
            this.PF_SuppEmployeePFAmount.Name = "PF_SuppEmployeePFAmount";
            this.PF_SuppEmployeePFAmount.Width = 125;
            // 
            // PF_SuppEmployerPFAmount
            // 
            this.PF_SuppEmployerPFAmount.DataPropertyName = "PF_SuppEmployerPFAmount";
            this.PF_SuppEmployerPFAmount.HeaderText = "PF_SuppEmployerPFAmount";
            this.PF_SuppEmployerPFAmount.MinimumWidth = 6;
            this.PF_SuppEmployerPFAmount.Name = "PF_SuppEmployerPFAmount";
            this.PF_SuppEmployerPFAmount.Width = 125;
            // 
            // EPF_EPS_DiffContri
            // 
            this.EPF_EPS_DiffContri.DataPropertyName = "EPF_EPS_DiffContri";
            this.EPF_EPS_DiffContri.HeaderText = "EPF_EPS_DiffContri";
            this.EPF_EPS_DiffContri.MinimumWidth = 6;
            this.EPF_EPS_DiffContri.Name = "EPF_EPS_DiffContri";
            this.EPF_EPS_DiffContri.Width = 125;
            // 
            // ESI_SuppEmployeeESIAmount
            // 
            this.ESI_SuppEmployeeESIAmount.DataPropertyName = "ESI_SuppEmployeeESIAmount";
            this.ESI_SuppEmployeeESIAmount.HeaderText = "ESI_SuppEmployeeESIAmount";
            this.ESI_SuppEmployeeESIAmount.MinimumWidth = 6;
            this.ESI_SuppEmployeeESIAmount.Name = "ESI_SuppEmployeeESIAmount";
            this.ESI_SuppEmployeeESIAmount.Width = 125;
            // 
            // ESI_SuppEmployerESIAmount
            // 
            this.ESI_SuppEmployerESIAmount.DataPropertyName = "ESI_SuppEmployerESIAmount";
            this.ESI_SuppEmployerESIAmount.HeaderText = "ESI_SuppEmployerESIAmount";
            this.ESI_SuppEmployerESIAmount.MinimumWidth = 6;
            this.ESI_SuppEmployerESIAmount.Name = "ESI_SuppEmployerESIAmount";
            this.ESI_SuppEmployerESIAmount.Width = 125;
            // 
            // LWFEmployeeContri
            // 
            this.LWFEmployeeContri.DataPropertyName = "LWFEmployeeContri";
            this.LWFEmployeeContri.HeaderText = "LWFEmployeeContri";
            this.LWFEmployeeContri.MinimumWidth = 6;
            this.LWFEmployeeContri.Name = "LWFEmployeeContri";
            this.LWFEmployeeContri.Width = 125;
            // 
            // LWFEmployerContri
            // 
            this.LWFEmployerContri.DataPropertyName = "LWFEmployerContri";
            this.LWFEmployerContri.HeaderText = "LWFEmployerContri";
            this.LWFEmployerContri.MinimumWidth = 6;
            this.LWFEmployerContri.Name = "LWFEmployerContri";
            this.LWFEmployerContri.Width = 125;
            // 
            // DeductionTotal
            // 
            this.DeductionTotal.DataPropertyName = "DeductionTotal";
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Red;
            this.DeductionTotal.DefaultCellStyle = dataGridViewCellStyle4;
            this.DeductionTotal.HeaderText = "DeductionTotal";
            this.DeductionTotal.MinimumWidth = 6;
            this.DeductionTotal.Name = "DeductionTotal";
            this.DeductionTotal.Width = 125;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overridePayDaysToolStripMenuItem,
            this.deleteOverridePayDaysToolStripMenuItem1,
            this.viewAttendanceDetailsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(246, 104);
            // 
            // overridePayDaysToolStripMenuItem
            // 
            this.overridePayDaysToolStripMenuItem.Name = "overridePayDaysToolStripMenuItem";
            this.overridePayDaysToolStripMenuItem.Size = new System.Drawing.Size(245, 24);
            this.overridePayDaysToolStripMenuItem.Text = "Override Pay Days";
            this.overridePayDaysToolStripMenuItem.Click += new System.EventHandler(this.overridePayDaysToolStripMenuItem_Click);
            // 
            // deleteOverridePayDaysToolStripMenuItem1
            // 
            this.deleteOverridePayDaysToolStripMenuItem1.Name = "deleteOverridePayDaysToolStripMenuItem1";
            this.deleteOverridePayDaysToolStripMenuItem1.Size = new System.Drawing.Size(245, 24);
            this.deleteOverridePayDaysToolStripMenuItem1.Text = "Delete Override Pay Days";
            this.deleteOverridePayDaysToolStripMenuItem1.Click += new System.EventHandler(this.deleteOverridePayDaysToolStripMenuItem1_Click);
            // 
            // viewAttendanceDetailsToolStripMenuItem
            // 
            this.viewAttendanceDetailsToolStripMenuItem.Name = "viewAttendanceDetailsToolStripMenuItem";
            this.viewAttendanceDetailsToolStripMenuItem.Size = new System.Drawing.Size(245, 24);
            this.viewAttendanceDetailsToolStripMenuItem.Text = "View Attendance Details";
            this.viewAttendanceDetailsToolStripMenuItem.Click += new System.EventHandler(this.viewAttendanceDetailsToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Filter);
            this.groupBox1.Location = new System.Drawing.Point(24, 7);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1233, 111);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Employee Filter";
            // 
            // btn_Filter
            // 
            this.btn_Filter.Location = new System.Drawing.Point(1125, 37);
            this.btn_Filter.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Size = new System.Drawing.Size(100, 48);
            this.btn_Filter.TabIndex = 11;
            this.btn_Filter.Text = "Filter";
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(331, 87);
            this.lbl_Department.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(82, 17);
            this.lbl_Department.TabIndex = 12;
            this.lbl_Department.Text = "Department";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.groupBox2);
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
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1304, 199);
            this.panel2.TabIndex = 20;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.drp_PayrollMonth);
            this.groupBox2.Controls.Add(this.drp_SalaryStructure);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(24, 137);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(1233, 50);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Payroll Filter";
            // 
            // drp_PayrollMonth
            // 
            this.drp_PayrollMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_PayrollMonth.FormattingEnabled = true;
            this.drp_PayrollMonth.Location = new System.Drawing.Point(769, 18);
            this.drp_PayrollMonth.Margin = new System.Windows.Forms.Padding(4);
            this.drp_PayrollMonth.Name = "drp_PayrollMonth";
            this.drp_PayrollMonth.Size = new System.Drawing.Size(160, 24);
            this.drp_PayrollMonth.TabIndex = 19;
            this.drp_PayrollMonth.SelectedIndexChanged += new System.EventHandler(this.drp_SalaryStructure_SelectedIndexChanged);
            // 
            // drp_SalaryStructure
            // 
            this.drp_SalaryStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_SalaryStructure.FormattingEnabled = true;
            this.drp_SalaryStructure.Location = new System.Drawing.Point(383, 17);
            this.drp_SalaryStructure.Margin = new System.Windows.Forms.Padding(4);
            this.drp_SalaryStructure.Name = "drp_SalaryStructure";
            this.drp_SalaryStructure.Size = new System.Drawing.Size(279, 24);
            this.drp_SalaryStructure.TabIndex = 18;
            this.drp_SalaryStructure.SelectedIndexChanged += new System.EventHandler(this.drp_SalaryStructure_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(671, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 17);
            this.label1.TabIndex = 17;
            this.label1.Text = "Payroll Month";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(267, 22);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 17);
            this.label2.TabIndex = 16;
            this.label2.Text = "Salary Structure";
            // 
            // drp_Status
            // 
            this.drp_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Status.FormattingEnabled = true;
            this.drp_Status.Items.AddRange(new object[] {
            "All",
            "Working",
            "Resigned"});
            this.drp_Status.Location = new System.Drawing.Point(965, 28);
            this.drp_Status.Margin = new System.Windows.Forms.Padding(4);
            this.drp_Status.Name = "drp_Status";
            this.drp_Status.Size = new System.Drawing.Size(160, 24);
            this.drp_Status.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(861, 33);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 17);
            this.label6.TabIndex = 10;
            this.label6.Text = "Status";
            // 
            // drp_EmpType
            // 
            this.drp_EmpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmpType.FormattingEnabled = true;
            this.drp_EmpType.Location = new System.Drawing.Point(967, 84);
            this.drp_EmpType.Margin = new System.Windows.Forms.Padding(4);
            this.drp_EmpType.Name = "drp_EmpType";
            this.drp_EmpType.Size = new System.Drawing.Size(160, 24);
            this.drp_EmpType.TabIndex = 10;
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(840, 89);
            this.lbl_EmploymentType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(121, 17);
            this.lbl_EmploymentType.TabIndex = 8;
            this.lbl_EmploymentType.Text = "Employment Type";
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(676, 82);
            this.drp_Designation.Margin = new System.Windows.Forms.Padding(4);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(160, 24);
            this.drp_Designation.TabIndex = 9;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_RecordCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 550);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1304, 26);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbl_RecordCount
            // 
            this.lbl_RecordCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_RecordCount.Name = "lbl_RecordCount";
            this.lbl_RecordCount.Size = new System.Drawing.Size(160, 20);
            this.lbl_RecordCount.Text = "toolStripStatusLabel1";
            // 
            // frm_EmployeeEarnedSalary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1304, 576);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_EmployeeEarnedSalary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Earned Salary";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.frm_EmployeeEarnedSalary_Load);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG_EmployeeEarnedSalary)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
