/*
 * Copies objViewEmployeeEarnedSalary into the labels and two read-only text boxes when the form
 * loads. The caller must set that field before showing the form, since a null value makes Load
 * throw.
 */
using System;
using System.Windows.Forms;
using TorroTec.Models;

namespace SmartOfficePayroll.EmployeeEarnedSalary
{
    /// <summary>
    /// Shows the earnings and deductions breakdown the caller puts in objViewEmployeeEarnedSalary.
    /// </summary>
    public partial class frm_ViewEmployeeEarnedSalary : Form
    {
        public ViewEmployeeEarnedSalary objViewEmployeeEarnedSalary;

        public frm_ViewEmployeeEarnedSalary()
        {
            InitializeComponent();
        }

        private void frm_ViewEmployeeEarnedSalary_Load(object sender, EventArgs e)
        {
            lbl_Employee.Text = objViewEmployeeEarnedSalary.EmployeeCode + " - " + objViewEmployeeEarnedSalary.EmployeeName;
            // The earnings and deductions text is shown exactly as supplied, already holding names
            // with values. The boxes scroll vertically when the text runs long.
            txt_Earnings.Text = objViewEmployeeEarnedSalary.EarningsNameWithValue;
            txt_Deductions.Text = objViewEmployeeEarnedSalary.DeductionsNameWithValue;
            // The totals use plain ToString, so their decimal places and separators are not fixed
            // here.
            lbl_GrossTotal.Text = "Gross Total - " + objViewEmployeeEarnedSalary.GrossTotal.ToString();
            lbl_DeductionTotal.Text = "Deduction Total - " + objViewEmployeeEarnedSalary.DecutionTotal.ToString();
            lbl_NetIncome.Text = "Net Income - " + objViewEmployeeEarnedSalary.NetIncome.ToString();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
