/*
 * Edits one employee additional earning record. On load it fills the earning, month and formula
 * dropdowns from lookup tables. If a record id was supplied, it then selects that record's saved
 * values. Save reads the controls back into a model, sends it to the update call and closes the
 * form. The caller must set EmployeeAdditionalEarningId and EmployeeId before the form loads,
 * because the load and save handlers read them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartOfficePayroll;
using TorroTec.Models;
using TorroTec.DataAccessLayer;

namespace SmartOfficePayroll.EmployeeAdditionalEarningFiles
{
    public partial class editadditionalearning : Form
    {
        /// <summary>
        /// Zero means no record is loaded, so the dropdowns keep their default selections.
        /// </summary>
        public int EmployeeAdditionalEarningId = 0;
        public int EmployeeId = 0;
        
        /// <summary>
        /// Becomes false only when Save runs to completion. Closing with the Close button, or after
        /// a rejected amount, leaves it true.
        /// </summary>
        public bool IsDirtyLoad = true;

        public editadditionalearning()
        {
            InitializeComponent();
        }

        private void LoadEmployeeAdditionalEarning()
        {
            EmployeeAdditionalEarning Department = new EmployeeAdditionalEarningManagement().GetEmployeeAdditionalEarningsDetails(EmployeeAdditionalEarningId);
            cbox_additionl.SelectedValue = Department.AdditionalEarningId.ToString();
            cbox_Formula.SelectedValue=Department.FormulaId.ToString();
            // The month dropdown values are the payroll month text from the lookup table. These
            // selections only match if that text uses the same MMM-yyyy format.
            cbox_from.SelectedValue = Department.FromMonth.ToString("MMM-yyyy");
            cbox_paymonth.SelectedValue = Department.PayMonth.ToString("MMM-yyyy");
            cbox_To.SelectedValue = Department.ToMonth.ToString("MMM-yyyy");
            txt_amount.Text = Department.Amount.ToString();
        }
        private void LoadAdditionalEarning()
        {
            List<RecordList> DataSource = new ListManagement().GetRecordListItems("PRoll_AdditionalEarning", "AdditionalEarningId", "AdditionalEarningName");
            cbox_additionl.DataSource = DataSource;
            cbox_additionl.ValueMember = "value";
            cbox_additionl.DisplayMember = "text";
        }
        private void LoadPayMonth()
        {
            List<RecordList> DataSource = new ListManagement().GetRecordListItems("PRoll_Month", "PayrollMonth", "PayrollMonth");
            cbox_paymonth.DataSource = DataSource;
            cbox_paymonth.ValueMember = "value";
            cbox_paymonth.DisplayMember = "text";
            // This default applies only to new entries; LoadEmployeeAdditionalEarning overwrites
            // it when editing.
            cbox_paymonth.SelectedValue = LoginModule.SelectedPayrollMonth;
        }
        private void LoadfromMonth()
        {
            List<RecordList> DataSource = new ListManagement().GetRecordListItems("PRoll_Month", "PayrollMonth", "PayrollMonth");
            cbox_from.DataSource = DataSource;
            cbox_from.ValueMember = "value";
            cbox_from.DisplayMember = "text";
            cbox_from.SelectedValue = LoginModule.SelectedPayrollMonth;
        }
        private void LoadToMonth()
        {
            List<RecordList> DataSource = new ListManagement().GetRecordListItems("PRoll_Month", "PayrollMonth", "PayrollMonth");
            cbox_To.DataSource = DataSource;
            cbox_To.ValueMember = "value";
            cbox_To.DisplayMember = "text";
            cbox_To.SelectedValue = LoginModule.SelectedPayrollMonth;
        }
        private void LoadFormula()
        {
            List<RecordList> DataSource = new ListManagement().GetRecordListItems("PRoll_Formula", "FormulaId", "FormulaName", "", false, false, true, "");
            cbox_Formula.DataSource = DataSource;
            cbox_Formula.ValueMember = "value";
            cbox_Formula.DisplayMember = "text";
        }
        
        /// <summary>
        /// All lists must be bound before LoadEmployeeAdditionalEarning runs. Setting SelectedValue
        /// on an unbound ComboBox has no item to match.
        /// </summary>
        private void editadditionalearning_Load(object sender, EventArgs e)
        {
            LoadAdditionalEarning();
            LoadPayMonth();
            LoadToMonth();
            LoadfromMonth();
            LoadFormula();

            if (EmployeeAdditionalEarningId != 0)
            { LoadEmployeeAdditionalEarning(); }
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            EmployeeAdditionalEarning EmployeeAdditionalEarning = new EmployeeAdditionalEarning();
            // A positive amount wins: FormulaId is saved as 0. An empty, zero or negative amount
            // saves the selected formula instead. Non-numeric text is rejected with a message
            // before anything is saved.
            decimal parsedAmount;
            if (txt_amount.Text.Trim() != "" && !decimal.TryParse(txt_amount.Text.Trim(), out parsedAmount)) { MessageBox.Show("Please enter a valid amount.", "Additional Earning", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            // An amount of 250 saves FormulaId 0. Blank or -5 saves the selected formula's id,
            // parsed from its string value.
            if (txt_amount.Text.Trim() != "" && Convert.ToDecimal(txt_amount.Text.Trim()) > 0) { EmployeeAdditionalEarning.FormulaId = 0; } else { EmployeeAdditionalEarning.FormulaId = Convert.ToInt32(cbox_Formula.SelectedValue.ToString()); }
            EmployeeAdditionalEarning.EmployeeId = EmployeeId;
            EmployeeAdditionalEarning.AdditionalEarningId = Convert.ToInt32(cbox_additionl.SelectedValue.ToString());
            // Each month is parsed back from the selected list value, the same text produced by
            // the PRoll_Month lookup.
            EmployeeAdditionalEarning.PayMonth = Convert.ToDateTime(cbox_paymonth.SelectedValue.ToString());
            EmployeeAdditionalEarning.FromMonth = Convert.ToDateTime(cbox_from.SelectedValue.ToString());
            EmployeeAdditionalEarning.ToMonth = Convert.ToDateTime(cbox_To.SelectedValue.ToString());
            // Blank becomes 0. A negative amount such as -5 is still stored as -5, alongside the
            // formula id chosen above.
            EmployeeAdditionalEarning.Amount = txt_amount.Text.Trim() == "" ? 0 : Convert.ToDecimal(txt_amount.Text.Trim());
            // This id tells the update call which existing record to change. It stays 0 if none
            // was set before loading.
            EmployeeAdditionalEarning.EmployeeAdditionalEarningId = EmployeeAdditionalEarningId;
            new EmployeeAdditionalEarningManagement().UpdateEmployeeAdditionalEarnings(EmployeeAdditionalEarning);

            MessageBox.Show("Employee Additional Earning Update Successfully.", "Additional Earning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
            // The flag is cleared after the update call and the confirmation message. A failure in
            // the update means this line is never reached.
            this.IsDirtyLoad = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Closes without saving and leaves IsDirtyLoad unchanged.
            this.Close();
        }
       
    }
}
