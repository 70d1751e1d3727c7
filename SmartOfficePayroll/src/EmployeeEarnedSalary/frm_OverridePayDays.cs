using System;
using System.Windows.Forms;
using TorroTec.DataAccessLayer;

namespace SmartOfficePayroll.EmployeeEarnedSalary
{
    /// <summary>
    /// Overrides one employee's pay days for a payroll month and recalculates his payroll. The
    /// caller sets PayDays, EmployeeId and PayrollMonth before showing it, and reloads its grid
    /// when IsDirtyLoad comes back false.
    /// </summary>
    public partial class frm_OverridePayDays : Form
    {
        public decimal PayDays;
        public int EmployeeId;
        public DateTime PayrollMonth;
        public bool IsDirtyLoad = true;

        public frm_OverridePayDays()
        {
            InitializeComponent();
        }

        private void frm_OverridePayDays_Load(object sender, EventArgs e)
        {
            lbl_PayrollMonthValue.Text = PayrollMonth.ToString("MMM-yyyy");
            txt_PayDays.Text = PayDays.ToString();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            string ret = new OverrideManagement().AddOverridePayDays(EmployeeId, PayrollMonth, Convert.ToDecimal(txt_PayDays.Text.Trim()), -1, -1, -1, -1, -1, -1, -1, -1);
            if (string.IsNullOrWhiteSpace(ret))
            {
                ret = new RecalculatePayrollManagement().RecalculatePayroll(EmployeeId.ToString(), PayrollMonth.ToString("yyyy-MM-dd"), 0);
                MessageBox.Show(string.IsNullOrWhiteSpace(ret) ? "Paydays Overridden" : ret);
                IsDirtyLoad = false;
                Close();
            }
            else
            {
                MessageBox.Show(ret);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
