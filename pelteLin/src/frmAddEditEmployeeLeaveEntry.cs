/*
 * Loads one stored leave entry into the dialog and saves changes to its type, dates, day fraction,
 * approval and remarks by deleting the stored entry and assigning an edited copy in its place.
 * EmployeeLeaveEntryId must be set before the form is shown, because Load fetches the entry by it
 * and keeps it in objEmployeeLeaveEntry for Save to reuse. If the new assignment's returned text
 * lacks "Successfully", the old entry is assigned again. The returned message is shown either way,
 * and the form closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    /// <summary>
    /// Edits one leave entry of the leave entries screen: its type, dates, session, approval and
    /// remarks.
    /// </summary>
    public class frmAddEditEmployeeLeaveEntry : Form
    {
        /// <summary>The entry to edit, set by the opener.</summary>
        public Int64 EmployeeLeaveEntryId = 0;

        /// <summary>The entry as stored, read at Load.</summary>
        private EmployeeLeaveEntry objEmployeeLeaveEntry;

        private System.ComponentModel.IContainer components = null;
        private Label lbl_Employee;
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
        private Button btn_Save;
        private Button btn_Close;

        public frmAddEditEmployeeLeaveEntry()
        {
            InitializeComponent();
        }

        private void frmAddEditEmployeeLeaveEntry_Load(object sender, EventArgs e)
        {
            // The leave-type list must be filled before SelectedValue is set below, or there would
            // be no item to select.
            new ListDAL().GetItems_ComboBox("LeaveTypeWithRHAndCOFF", drp_LeaveType, "LeaveTypeId>2", false, false, "", false);
            objEmployeeLeaveEntry = new EmployeeLeaveEntryDAL().GetEmployeeLeaveEntryDetails(EmployeeLeaveEntryId);
            lbl_Employee.Text = objEmployeeLeaveEntry.EmployeeCode + " - " + objEmployeeLeaveEntry.EmployeeName;
            drp_LeaveType.SelectedValue = objEmployeeLeaveEntry.LeaveTypeId;
            dtp_FromDate.Value = Convert.ToDateTime(objEmployeeLeaveEntry.LeaveDate);
            dtp_ToDate.Value = Convert.ToDateTime(objEmployeeLeaveEntry.ToDate);
            // LeaveStatus is matched against the fixed list 1.00, .75, .50, .25 set in
            // InitializeComponent.
            drp_LeaveStatus.Text = objEmployeeLeaveEntry.LeaveStatus;
            chk_IsApproved.Checked = Convert.ToBoolean(objEmployeeLeaveEntry.IsApproved);
            // An empty ApprovedBy falls back to the current login, so a first approval defaults to
            // whoever is editing.
            txt_ApprovedBy.Text = objEmployeeLeaveEntry.ApprovedBy != "" ? objEmployeeLeaveEntry.ApprovedBy : User.objSystemUser.LoginName;
            // Setting Checked above raises CheckedChanged only when the value changes. A stored
            // false leaves the box unchecked with no event, so without this line the text box
            // would stay enabled.
            txt_ApprovedBy.Enabled = chk_IsApproved.Checked;
            txt_Remarks.Text = objEmployeeLeaveEntry.Remarks;
        }

        private void chk_IsApproved_CheckedChanged(object sender, EventArgs e)
        {
            txt_ApprovedBy.Enabled = chk_IsApproved.Checked;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so equal dates (a one-day leave) pass.
            if (dtp_FromDate.Value.Date > dtp_ToDate.Value.Date)
            {
                MessageBox.Show("ToDate should be greater than FromDate", "Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            EmployeeLeaveEntryDAL objDAL = new EmployeeLeaveEntryDAL();
            // objOld is the same object as objEmployeeLeaveEntry, so these changes stay on the
            // field. The entry is reshaped into what AssignEmployeeLeaveEntry takes: one-item id
            // and code lists, and dates as yyyy-MM-dd, so it can be re-assigned if the new entry
            // is refused.
            EmployeeLeaveEntry objOld = objEmployeeLeaveEntry;
            objOld.EmployeeIds = new ArrayList { objOld.EmployeeId.ToString() };
            objOld.EmployeeCodes = new ArrayList { objOld.EmployeeCode };
            objOld.LeaveDate = Convert.ToDateTime(objOld.LeaveDate).ToString("yyyy-MM-dd");
            objOld.ToDate = Convert.ToDateTime(objOld.ToDate).ToString("yyyy-MM-dd");

            EmployeeLeaveEntry objNew = new EmployeeLeaveEntry();
            // The new entry shares the same ArrayList instances as the old one rather than copies.
            objNew.EmployeeIds = objOld.EmployeeIds;
            objNew.EmployeeCodes = objOld.EmployeeCodes;
            objNew.LeaveTypeId = Convert.ToInt16(drp_LeaveType.SelectedValue);
            objNew.LeaveStatus = drp_LeaveStatus.Text;
            objNew.LeaveDate = dtp_FromDate.Value.ToString("yyyy-MM-dd");
            objNew.ToDate = dtp_ToDate.Value.ToString("yyyy-MM-dd");
            // The checkbox is stored as 1 or 0.
            objNew.IsApproved = Convert.ToInt32(chk_IsApproved.Checked);
            // ApprovedBy is cleared whenever the entry is not approved, whatever the text box
            // holds.
            objNew.ApprovedBy = chk_IsApproved.Checked ? txt_ApprovedBy.Text.Trim() : "";
            objNew.Remarks = txt_Remarks.Text;
            // Reason, contact number and session have no controls on this form, so the stored
            // values are carried over unchanged.
            objNew.Reason = objOld.Reason;
            objNew.ContactNumber = objOld.ContactNumber;
            objNew.LastModifiedBy = User.objSystemUser.LoginName;
            objNew.ApplicableSession = objOld.ApplicableSession;
            objNew.LastModifiedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

            // The entry is replaced: deleting it gives back the days it took from the balance, and
            // the edited entry is then assigned like a new one. If that is refused, the entry is
            // put back as it was.
            objDAL.DeleteEmployeeLeaveEntry(EmployeeLeaveEntryId);
            string Result = objDAL.AssignEmployeeLeaveEntry(objNew, "");
            // Success is judged only by this word appearing in the returned message.
            if (!Result.Contains("Successfully"))
            {
                objDAL.AssignEmployeeLeaveEntry(objOld, "");
            }
            // The message shown is the new assignment's result, even when the old entry was
            // re-assigned.
            MessageBox.Show(Result, "Employee Leave Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Employee = new System.Windows.Forms.Label();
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
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lbl_Employee
            //
            this.lbl_Employee.AutoSize = true;
            this.lbl_Employee.Location = new System.Drawing.Point(12, 12);
            this.lbl_Employee.Name = "lbl_Employee";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Text = "Leave Type";
            //
            // drp_LeaveType
            //
            this.drp_LeaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_LeaveType.Location = new System.Drawing.Point(100, 40);
            this.drp_LeaveType.Name = "drp_LeaveType";
            this.drp_LeaveType.Size = new System.Drawing.Size(150, 21);
            this.drp_LeaveType.TabIndex = 0;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 76);
            this.label2.Name = "label2";
            this.label2.Text = "From Date";
            //
            // dtp_FromDate
            //
            this.dtp_FromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_FromDate.Location = new System.Drawing.Point(100, 72);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new System.Drawing.Size(110, 20);
            this.dtp_FromDate.TabIndex = 1;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 76);
            this.label3.Name = "label3";
            this.label3.Text = "To Date";
            //
            // dtp_ToDate
            //
            this.dtp_ToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtp_ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ToDate.Location = new System.Drawing.Point(290, 72);
            this.dtp_ToDate.Name = "dtp_ToDate";
            this.dtp_ToDate.Size = new System.Drawing.Size(110, 20);
            this.dtp_ToDate.TabIndex = 2;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 108);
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
            this.drp_LeaveStatus.Location = new System.Drawing.Point(100, 104);
            this.drp_LeaveStatus.Name = "drp_LeaveStatus";
            this.drp_LeaveStatus.Size = new System.Drawing.Size(70, 21);
            this.drp_LeaveStatus.TabIndex = 3;
            //
            // chk_IsApproved
            //
            this.chk_IsApproved.AutoSize = true;
            this.chk_IsApproved.Location = new System.Drawing.Point(12, 138);
            this.chk_IsApproved.Name = "chk_IsApproved";
            this.chk_IsApproved.TabIndex = 4;
            this.chk_IsApproved.Text = "Approved By";
            this.chk_IsApproved.CheckedChanged += new System.EventHandler(this.chk_IsApproved_CheckedChanged);
            //
            // txt_ApprovedBy
            //
            this.txt_ApprovedBy.Location = new System.Drawing.Point(100, 136);
            this.txt_ApprovedBy.Name = "txt_ApprovedBy";
            this.txt_ApprovedBy.Size = new System.Drawing.Size(150, 20);
            this.txt_ApprovedBy.TabIndex = 5;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 170);
            this.label5.Name = "label5";
            this.label5.Text = "Remarks";
            //
            // txt_Remarks
            //
            this.txt_Remarks.Location = new System.Drawing.Point(100, 166);
            this.txt_Remarks.Name = "txt_Remarks";
            this.txt_Remarks.Size = new System.Drawing.Size(300, 20);
            this.txt_Remarks.TabIndex = 6;
            //
            // btn_Save
            //
            this.btn_Save.Location = new System.Drawing.Point(220, 200);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(85, 25);
            this.btn_Save.TabIndex = 7;
            this.btn_Save.Text = "Update";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            //
            // btn_Close
            //
            this.btn_Close.Location = new System.Drawing.Point(315, 200);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 25);
            this.btn_Close.TabIndex = 8;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // frmAddEditEmployeeLeaveEntry
            //
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.lbl_Employee);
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
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEditEmployeeLeaveEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Employee Leave Entry";
            this.Load += new System.EventHandler(this.frmAddEditEmployeeLeaveEntry_Load);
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
