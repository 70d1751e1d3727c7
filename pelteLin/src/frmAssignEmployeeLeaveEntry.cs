/*
 * Builds one leave request from the form fields and from the ticked rows of an employee grid, and
 * sends it in a single AssignEmployeeLeaveEntry call. The returned text is shown in
 * frm_MessageBox. Load fills the leave types, sets the day fraction to its first item, sets the
 * approver to the login, and loads working employees into the grid. The assign click checks
 * employees, leave type and date order, in that order, before building the entry. The form stays
 * open afterwards, so further batches can be assigned.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    /// <summary>
    /// Assigns one leave (type, dates and session) to each ticked working employee; opened by the
    /// Add button of the leave entries screen.
    /// </summary>
    public class frmAssignEmployeeLeaveEntry : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox drp_LeaveType;
        private Label label2;
        private DateTimePicker dtp_FromDate;
        private Label label3;
        private DateTimePicker dtp_ToDate;
        private Label label4;
        private ComboBox drp_LeaveStatus;
        private CheckBox chk_IsApproved;
        private TextBox txt_ApprovedBy;
        private Label label5;
        private TextBox txt_Remarks;
        private CheckBox chk_All;
        private DataGridView DG_Employee;
        private DataGridViewCheckBoxColumn chk_Emp;
        private DataGridViewTextBoxColumn EmployeeId;
        private DataGridViewTextBoxColumn EmployeeCode;
        private DataGridViewTextBoxColumn EmployeeName;
        private DataGridViewTextBoxColumn CompanySName;
        private DataGridViewTextBoxColumn DepartmentSName;
        private Button btn_AssignLeave;
        private Button btn_Close;

        public frmAssignEmployeeLeaveEntry()
        {
            InitializeComponent();
        }

        private void frmAssignEmployeeLeaveEntry_Load(object sender, EventArgs e)
        {
            // Uses the same list name and filter as the edit form, so both offer the same leave
            // types.
            new ListDAL().GetItems_ComboBox("LeaveTypeWithRHAndCOFF", drp_LeaveType, "LeaveTypeId>2", false, false, "", false);
            // Index 0 is "1.00" in the fixed list built by InitializeComponent.
            drp_LeaveStatus.SelectedIndex = 0;
            // The approval box starts checked in the designer, so this name is editable and is
            // sent unless the box is cleared.
            txt_ApprovedBy.Text = User.objSystemUser.LoginName;

            // Working employees only; a non-admin sees the companies given to the login.
            string FilterExpression = "";
            // The company id list is put into the SQL text as it stands, with 0 appended. For
            // example, "3,5" gives "Employees.CompanyId in (3,5,0)". An admin, or a login with an
            // empty list, gets no company filter.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin) && User.objSystemUser.strCompanyIds != "")
            {
                FilterExpression = " (Employees.CompanyId in (" + User.objSystemUser.strCompanyIds + ",0)) and ";
            }
            FilterExpression += " Status='Working' and EmployeeId>0 ";
            // Only the designer columns are shown, each bound through its DataPropertyName. The
            // hidden EmployeeId column still carries the id read when assigning.
            DG_Employee.AutoGenerateColumns = false;
            // The sort is appended directly after the filter, so the filter must end in a
            // condition or "and"-free text as built above.
            DG_Employee.DataSource = new DataGridDAL().getDataGridRecords("Employee", FilterExpression + "order by StringCode asc,NumericCode asc", "", "", "");
        }

        private void chk_All_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Dgr in DG_Employee.Rows)
            {
                // Every row is overwritten, including rows ticked or cleared by hand.
                Dgr.Cells["chk_Emp"].Value = chk_All.Checked;
            }
        }

        private void chk_IsApproved_CheckedChanged(object sender, EventArgs e)
        {
            txt_ApprovedBy.Enabled = chk_IsApproved.Checked;
        }

        private void btn_AssignLeave_Click(object sender, EventArgs e)
        {
            EmployeeLeaveEntry objEmployeeLeaveEntry = new EmployeeLeaveEntry();
            // Codes and ids are added in pairs, so index i in both lists refers to the same grid
            // row.
            objEmployeeLeaveEntry.EmployeeCodes = new ArrayList();
            objEmployeeLeaveEntry.EmployeeIds = new ArrayList();
            foreach (DataGridViewRow Dgr in DG_Employee.Rows)
            {
                // EditedFormattedValue counts a tick that is still in edit mode.
                if (Convert.ToBoolean(Dgr.Cells["chk_Emp"].EditedFormattedValue))
                {
                    objEmployeeLeaveEntry.EmployeeCodes.Add(Convert.ToString(Dgr.Cells["EmployeeCode"].Value));
                    objEmployeeLeaveEntry.EmployeeIds.Add(Convert.ToString(Dgr.Cells["EmployeeId"].Value));
                }
            }
            if (objEmployeeLeaveEntry.EmployeeIds.Count == 0)
            {
                MessageBox.Show("Please select at least one Employee.", "Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // SelectedValue is null when the leave-type list loaded no items.
            if (drp_LeaveType.SelectedValue == null)
            {
                MessageBox.Show("Please select a Leave Type.", "Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only dates are compared; a From date equal to the To date is accepted.
            if (dtp_FromDate.Value.Date > dtp_ToDate.Value.Date)
            {
                MessageBox.Show("ToDate should be greater than FromDate", "Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            objEmployeeLeaveEntry.LeaveTypeId = Convert.ToInt16(drp_LeaveType.SelectedValue);
            objEmployeeLeaveEntry.LeaveStatus = drp_LeaveStatus.Text;
            objEmployeeLeaveEntry.LeaveDuration = 0;
            objEmployeeLeaveEntry.LeaveDate = dtp_FromDate.Value.ToString("yyyy-MM-dd");
            objEmployeeLeaveEntry.ToDate = dtp_ToDate.Value.ToString("yyyy-MM-dd");
            // The checkbox is stored as 1 or 0, and ApprovedBy is sent empty when the box is
            // unchecked.
            objEmployeeLeaveEntry.IsApproved = Convert.ToInt32(chk_IsApproved.Checked);
            objEmployeeLeaveEntry.ApprovedBy = chk_IsApproved.Checked ? txt_ApprovedBy.Text.Trim() : "";
            objEmployeeLeaveEntry.Remarks = txt_Remarks.Text;
            // There is no separate reason field, so Remarks fills both Remarks and Reason.
            objEmployeeLeaveEntry.Reason = txt_Remarks.Text;
            objEmployeeLeaveEntry.LastModifiedBy = User.objSystemUser.LoginName;
            // Every assignment made here applies to the session "All"; the edit form keeps
            // whatever session is stored.
            objEmployeeLeaveEntry.ApplicableSession = "All";
            objEmployeeLeaveEntry.LastModifiedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

            // One line per employee comes back: assigned, or why not.
            frm_MessageBox objfrm_MessageBox = new frm_MessageBox();
            // All ticked employees are sent in one call rather than one call per row.
            objfrm_MessageBox.message = new EmployeeLeaveEntryDAL().AssignEmployeeLeaveEntry(objEmployeeLeaveEntry, "");
            objfrm_MessageBox.Title = "Assign Employees Leave Entry";
            objfrm_MessageBox.ShowDialog();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.drp_LeaveType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_FromDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_ToDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.drp_LeaveStatus = new System.Windows.Forms.ComboBox();
            this.chk_IsApproved = new System.Windows.Forms.CheckBox();
            this.txt_ApprovedBy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Remarks = new System.Windows.Forms.TextBox();
            this.chk_All = new System.Windows.Forms.CheckBox();
            this.DG_Employee = new System.Windows.Forms.DataGridView();
            this.chk_Emp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanySName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_AssignLeave = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DG_Employee)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Leave Type";
            //
            // drp_LeaveType
            //
            this.drp_LeaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_LeaveType.Location = new System.Drawing.Point(95, 12);
            this.drp_LeaveType.Name = "drp_LeaveType";
            this.drp_LeaveType.Size = new System.Drawing.Size(150, 21);
            this.drp_LeaveType.TabIndex = 0;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 16);
            this.label2.Name = "label2";
            this.label2.Text = "From Date";
            //
            // dtp_FromDate
            //
            this.dtp_FromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_FromDate.Location = new System.Drawing.Point(330, 12);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new System.Drawing.Size(110, 20);
            this.dtp_FromDate.TabIndex = 1;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 16);
            this.label3.Name = "label3";
            this.label3.Text = "To Date";
            //
            // dtp_ToDate
            //
            this.dtp_ToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ToDate.Location = new System.Drawing.Point(515, 12);
            this.dtp_ToDate.Name = "dtp_ToDate";
            this.dtp_ToDate.Size = new System.Drawing.Size(110, 20);
            this.dtp_ToDate.TabIndex = 2;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 48);
            this.label4.Name = "label4";
            this.label4.Text = "Leave Status";
            //
            // drp_LeaveStatus
            //
            this.drp_LeaveStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_LeaveStatus.Items.AddRange(new object[] {
            "1.00",
            ".75",
            ".50",
            ".25"});
            this.drp_LeaveStatus.Location = new System.Drawing.Point(95, 44);
            this.drp_LeaveStatus.Name = "drp_LeaveStatus";
            this.drp_LeaveStatus.Size = new System.Drawing.Size(70, 21);
            this.drp_LeaveStatus.TabIndex = 3;
            //
            // chk_IsApproved
            //
            this.chk_IsApproved.AutoSize = true;
            this.chk_IsApproved.Checked = true;
            this.chk_IsApproved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IsApproved.Location = new System.Drawing.Point(260, 46);
            this.chk_IsApproved.Name = "chk_IsApproved";
            this.chk_IsApproved.TabIndex = 4;
            this.chk_IsApproved.Text = "Approved By";
            this.chk_IsApproved.CheckedChanged += new System.EventHandler(this.chk_IsApproved_CheckedChanged);
            //
            // txt_ApprovedBy
            //
            this.txt_ApprovedBy.Location = new System.Drawing.Point(360, 44);
            this.txt_ApprovedBy.Name = "txt_ApprovedBy";
            this.txt_ApprovedBy.Size = new System.Drawing.Size(150, 20);
            this.txt_ApprovedBy.TabIndex = 5;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 80);
            this.label5.Name = "label5";
            this.label5.Text = "Remarks";
            //
            // txt_Remarks
            //
            this.txt_Remarks.Location = new System.Drawing.Point(95, 76);
            this.txt_Remarks.Name = "txt_Remarks";
            this.txt_Remarks.Size = new System.Drawing.Size(530, 20);
            this.txt_Remarks.TabIndex = 6;
            //
            // chk_All
            //
            this.chk_All.AutoSize = true;
            this.chk_All.Location = new System.Drawing.Point(12, 108);
            this.chk_All.Name = "chk_All";
            this.chk_All.TabIndex = 7;
            this.chk_All.Text = "Select All";
            this.chk_All.CheckedChanged += new System.EventHandler(this.chk_All_CheckedChanged);
            //
            // DG_Employee
            //
            this.DG_Employee.AllowUserToAddRows = false;
            this.DG_Employee.AllowUserToDeleteRows = false;
            this.DG_Employee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chk_Emp,
            this.EmployeeId,
            this.EmployeeCode,
            this.EmployeeName,
            this.CompanySName,
            this.DepartmentSName});
            this.DG_Employee.Location = new System.Drawing.Point(12, 132);
            this.DG_Employee.Name = "DG_Employee";
            this.DG_Employee.RowHeadersVisible = false;
            this.DG_Employee.Size = new System.Drawing.Size(613, 300);
            this.DG_Employee.TabIndex = 8;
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
            this.EmployeeId.Name = "EmployeeId";
            this.EmployeeId.Visible = false;
            //
            // EmployeeCode
            //
            this.EmployeeCode.DataPropertyName = "EmployeeCode";
            this.EmployeeCode.HeaderText = "Employee Code";
            this.EmployeeCode.Name = "EmployeeCode";
            this.EmployeeCode.ReadOnly = true;
            //
            // EmployeeName
            //
            this.EmployeeName.DataPropertyName = "EmployeeName";
            this.EmployeeName.HeaderText = "Employee Name";
            this.EmployeeName.Name = "EmployeeName";
            this.EmployeeName.ReadOnly = true;
            this.EmployeeName.Width = 200;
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
            // btn_AssignLeave
            //
            this.btn_AssignLeave.Location = new System.Drawing.Point(440, 442);
            this.btn_AssignLeave.Name = "btn_AssignLeave";
            this.btn_AssignLeave.Size = new System.Drawing.Size(90, 25);
            this.btn_AssignLeave.TabIndex = 9;
            this.btn_AssignLeave.Text = "Assign Leave";
            this.btn_AssignLeave.Click += new System.EventHandler(this.btn_AssignLeave_Click);
            //
            // btn_Close
            //
            this.btn_Close.Location = new System.Drawing.Point(540, 442);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 10;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // frmAssignEmployeeLeaveEntry
            //
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(640, 479);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.drp_LeaveType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_FromDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_ToDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.drp_LeaveStatus);
            this.Controls.Add(this.chk_IsApproved);
            this.Controls.Add(this.txt_ApprovedBy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_Remarks);
            this.Controls.Add(this.chk_All);
            this.Controls.Add(this.DG_Employee);
            this.Controls.Add(this.btn_AssignLeave);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAssignEmployeeLeaveEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assign Employee Leave Entry";
            this.Load += new System.EventHandler(this.frmAssignEmployeeLeaveEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG_Employee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
