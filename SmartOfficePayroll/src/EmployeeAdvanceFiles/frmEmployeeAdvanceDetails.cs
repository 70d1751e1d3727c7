/*
 * Adds or edits one employee advance through a dialog. The caller sets EmployeeAdvanceId and
 * EmployeeId before the form loads. On load, the advance list is bound to the combo box, and for a
 * non-zero id the stored record fills the controls. Saving parses the numeric boxes and builds an
 * EmployeeAdvance. It then runs the calculation-mode, month-lock and model checks in that order,
 * marks the record approved, adds or updates it, writes an audit entry and closes. IsDirtyLoad
 * turns false only when a save gets through every check.
 */
using System;
using System.Windows.Forms;
using TorroTec;
using TorroTec.DataAccessLayer;
using TorroTec.Models;

namespace SmartOfficePayroll.EmployeeAdvanceFiles
{
    public partial class frmEmployeeAdvanceDetails : Form
    {
        #region VariableInitialization

        /// <summary>
        /// Zero means a new advance: the load skips reading a record and the save adds. Any other
        /// value loads that record, relabels the dialog for update, and is sent to
        /// UpdateEmployeeAdvance.
        /// </summary>
        public int EmployeeAdvanceId;
        /// <summary>
        /// Copied into both EmployeeId and EmployeeIds of the saved record and passed to the audit
        /// log entry.
        /// </summary>
        public int EmployeeId;
        /// <summary>
        /// Starts true and stays true when the dialog is closed or a check stops the save; only a
        /// completed add or update sets it false.
        /// </summary>
        public bool IsDirtyLoad = true;

        #endregion

        #region FormMethod

        public frmEmployeeAdvanceDetails()
        {
            InitializeComponent();
        }

        #endregion

        #region OtherMethods

        private void frmEmployeeAdvanceDetails_Load(object sender, EventArgs e)
        {
            // The list must be bound first, because setting SelectedValue in
            // LoadEmployeeAdvanceDetails can only match an item once DataSource and ValueMember
            // are in place.
            LoadAdvance();
            if (EmployeeAdvanceId != 0)
            {
                LoadEmployeeAdvanceDetails();
            }

        }


        private void LoadEmployeeAdvanceDetails()
        {
            Text = "Update Employee Advance";
            btn_Save.Text = "Update";
            EmployeeAdvance employeeAdvance =new EmployeeAdvanceManagement().GetEmployeeAdvanceDetails(EmployeeAdvanceId) ;

            // Passed as a string so it can be compared with the values of the bound list.
            cbox_advance.SelectedValue = employeeAdvance.AdvanceId.ToString();
            chbox_isnottorecover.Checked = employeeAdvance.IsNoToRecover;
            // The dates are written in the same MMM-yyyy format the pickers display, and the save
            // reads them back from Text with Convert.ToDateTime.
            dtp_issuedate.Text = employeeAdvance.IssueDate.ToString("MMM-yyyy");
            dtp_recoverfrom.Text = employeeAdvance.RecoverFrom.ToString("MMM-yyyy");
            txt_limpsum.Text = employeeAdvance.LumpSum.ToString();
            txt_pricncipleamount.Text = employeeAdvance.PrincipalAmount.ToString();
            txt_noofinstallment.Text = employeeAdvance.NoOfInstallement.ToString();
            txt_remarks.Text = employeeAdvance.Remarks ;
            txt_rateofintrest.Text = employeeAdvance.RateOfInterest.ToString();
        }

        private void LoadAdvance()
        {
            // The returned items carry value and text members, which the next lines bind as the
            // combo box's ValueMember and DisplayMember.
            var advanceManagement = new ListManagement().GetRecordListItems("PRoll_Advance", "AdvanceId", "AdvanceName", "", false, false, false, "");
            cbox_advance.DataSource = advanceManagement;
            cbox_advance.ValueMember = "value";
            cbox_advance.DisplayMember = "text";
        }

        #endregion

        #region Buttons

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // A blank amount or count box becomes 0. Non-numeric text, or an instalment count over
            // 32767, is reported before the record is built.
            decimal parsedDecimal;
            short parsedShort;
            // Each box is checked only when it is non-blank, so the Convert calls below cannot
            // fail on these four fields. For example, an instalment count of "12" passes, while
            // "40000" fails short.TryParse.
            if ((txt_pricncipleamount.Text.Trim() != "" && !decimal.TryParse(txt_pricncipleamount.Text.Trim(), out parsedDecimal))
                || (txt_noofinstallment.Text.Trim() != "" && !short.TryParse(txt_noofinstallment.Text.Trim(), out parsedShort))
                || (txt_limpsum.Text.Trim() != "" && !decimal.TryParse(txt_limpsum.Text.Trim(), out parsedDecimal))
                || (txt_rateofintrest.Text.Trim() != "" && !decimal.TryParse(txt_rateofintrest.Text, out parsedDecimal)))
            {
                MessageBox.Show("Enter valid numbers for the amounts, number of installments and rate of interest.",
                    "Employee Advance Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var employeeAdvance = new EmployeeAdvance
            {
                AdvanceId = Convert.ToInt16(cbox_advance.SelectedValue),
                IsNoToRecover = chbox_isnottorecover.Checked,
                IssueDate = Convert.ToDateTime(dtp_issuedate.Text),
                RecoverFrom = Convert.ToDateTime(dtp_recoverfrom.Text),
                Remarks = txt_remarks.Text.Trim(),
                PrincipalAmount = (txt_pricncipleamount.Text.Trim() == "") ? 0 : Convert.ToDecimal(txt_pricncipleamount.Text.Trim()),
                 NoOfInstallement = (txt_noofinstallment.Text.Trim() == "")?0:Convert.ToInt16(txt_noofinstallment.Text.Trim()),
                LumpSum = (txt_limpsum.Text.Trim() == "")?0:Convert.ToDecimal(txt_limpsum.Text.Trim()),
                EmployeeAdvanceId = EmployeeAdvanceId,
               RateOfInterest = (txt_rateofintrest.Text.Trim() == "") ? 0 : Convert.ToDecimal(txt_rateofintrest.Text),
                EmployeeId = EmployeeId,
                // AddEmployeeAdvance saves one advance per id of this list.
                EmployeeIds = EmployeeId.ToString(),
                LastModifiedOn = DateTime.Now,
                LastModifiedBy = ""
            };

            // The mode is looked up by EmployeeAdvanceId, so this also runs for new records with
            // id 0. A result of "2" stops the save before any write.
            if (new EmployeeAdvanceManagement().GetCalculationModes(EmployeeAdvanceId) == "2")
            {

                MessageBox.Show("CalculationModes is Simple Interest , Cannot be Modified");
                return;
            }
            // The recover-from month is sent as yyyy-MM-dd; a locked month stops the save before
            // model validation.
            if (new PRoll_MonthManagement().IsAttendanceLockedFromFuture(employeeAdvance.RecoverFrom.ToString("yyyy-MM-dd")))
            {
                MessageBox.Show("Specified Month has been locked.");
                return;
            }
            // A non-blank string from the model check is shown as it is, and nothing is saved.
            var validationResult = CommonFunction.GetErrorResult(employeeAdvance);

            if (!string.IsNullOrWhiteSpace(validationResult))
            {
                MessageBox.Show(validationResult,
                    "Employee Advance Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Approval fields are set only after every check passes. AppliedOn, LastModifiedOn and
            // ApprovedOn share one timestamp, which replaces the LastModifiedOn set when the
            // record was built.
            employeeAdvance.IsApproved = true;
            employeeAdvance.AppliedOn= employeeAdvance.LastModifiedOn  = employeeAdvance.ApprovedOn = DateTime.Now;
            employeeAdvance.ApprovalStatus = "Approved";
            employeeAdvance.ApprovedBy = "Admin"; 
            String message = "";
            // Zero adds; any other id updates, with true as the second argument. Either way the
            // returned text is shown to the user below.
            if (EmployeeAdvanceId == 0)
            {
                message =new EmployeeAdvanceManagement().AddEmployeeAdvance(employeeAdvance);
            }
            else
            {

                message = new EmployeeAdvanceManagement().UpdateEmployeeAdvance(employeeAdvance, true);
            }
            // The audit entry is written after the add or update, whatever message that call
            // returned.
            new AuditLogManagement().AddAuditLogEntry(employeeAdvance, null, "", "", "", EmployeeId);

            MessageBox.Show(message, "Employee Advance Management", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
            // Set after Close is requested, so a caller that reads the field once the dialog
            // returns sees false.
            IsDirtyLoad = false;
        }    
    
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
