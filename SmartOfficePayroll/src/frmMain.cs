/*
 * Runs the main payroll window. On load it puts the session month in the title and fills two
 * lists: active employees, and the additional earnings allotted for the session's payroll month.
 * Menu handlers create each screen and show it modelessly, owned by this window. Some screens are
 * first given the employee picked in the employee list. The allot and edit additional earning
 * screens reload the earning list when they close. The earning list and its DataTable are kept in
 * the same row order, because edits are resolved by list position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using SmartOfficePayroll.EmployeeAdditionalEarningFiles;
using SmartOfficePayroll.EmployeeAdvanceFiles;
using SmartOfficePayroll.EmployeeEarnedSalary;
using SmartOfficePayroll.EmployeeFBPMonthlyDeclaration;
using SmartOfficePayroll.EmployeeSalarySheetFiles;
using SmartOfficePayroll.Manufacturing;
using SmartOfficePayroll.Multi_Heads;
using SmartOfficePayroll.Reports;

namespace SmartOfficePayroll
{
    /// <summary>
    /// Main window: its menu opens each payroll screen. The employee list gives the employee for
    /// the advance and daily-wage screens, and the additional earning list gives the allotted
    /// earning (of the session's payroll month) that "Edit Additional Earning" opens.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Rows[i] of this table is the row behind item i of drp_EmployeeAdditionalEarning, because
        /// both are built in the same order.
        /// </summary>
        private DataTable dtEmployeeAdditionalEarnings;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            Text = "Payroll - " + LoginModule.SelectedPayrollMonth;
            // Only employees with RecordStatus=1 are listed. Each item shows the name and code
            // joined by a hyphen, and its value is EmployeeId.
            List<RecordList> employees = new ListManagement().GetRecordListItems("Employees", "EmployeeId",
                "EmployeeName+'-'+EmployeeCode", "Employees.RecordStatus=1", false, true, false, "");
            drp_Employee.DataSource = employees;
            drp_Employee.ValueMember = "value";
            drp_Employee.DisplayMember = "text";
            LoadEmployeeAdditionalEarnings();
        }

        private void LoadEmployeeAdditionalEarnings()
        {
            // The session month is held as "MMM-yyyy" text, so it is parsed back into a date under
            // the current culture.
            dtEmployeeAdditionalEarnings = new EmployeeAdditionalEarningManagement().GetEmployeeAdditionalEarningsDataTable(Convert.ToDateTime(LoginModule.SelectedPayrollMonth));
            List<RecordList> earnings = new List<RecordList>();
            foreach (DataRow dr in dtEmployeeAdditionalEarnings.Rows)
            {
                // Each item's value is EmployeeAdditionalEarningId. Its text reads, for example,
                // "E001-Name : Bonus 500".
                earnings.Add(new RecordList { value = dr["EmployeeAdditionalEarningId"].ToString(), text = dr["EmployeeCode"] + "-" + dr["EmployeeName"] + " : " + dr["AdditionalEarningName"] + " " + dr["Amount"] });
            }
            drp_EmployeeAdditionalEarning.DataSource = earnings;
            drp_EmployeeAdditionalEarning.ValueMember = "value";
            drp_EmployeeAdditionalEarning.DisplayMember = "text";
        }

        private int SelectedEmployeeId()
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so with an empty employee list
            // the screens receive EmployeeId 0.
            return Convert.ToInt32(drp_Employee.SelectedValue);
        }

        private void OpenScreen(Form frm)
        {
            // Show(this) is modeless. Several screens can be open at once, they stay above this
            // window and they close with it.
            frm.Show(this);
        }

        private void allotEmployeeAdditionalEarningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAllotEmployeeAdditionalEarning frm = new frmAllotEmployeeAdditionalEarning();
            // Reloading after the screen closes lets new allotments show in the edit list.
            frm.FormClosed += (s, a) => LoadEmployeeAdditionalEarnings();
            OpenScreen(frm);
        }

        private void editAdditionalEarningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the list is empty, that is, when nothing is allotted for
            // the month.
            if (drp_EmployeeAdditionalEarning.SelectedValue == null)
            {
                MessageBox.Show("No additional earning is allotted for " + LoginModule.SelectedPayrollMonth + ".", "Edit Additional Earning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The row is taken by position, which relies on the list and table order matching.
            DataRow dr = dtEmployeeAdditionalEarnings.Rows[drp_EmployeeAdditionalEarning.SelectedIndex];
            editadditionalearning frm = new editadditionalearning();
            frm.EmployeeAdditionalEarningId = Convert.ToInt32(dr["EmployeeAdditionalEarningId"]);
            frm.EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
            // Reloading picks up the edited amount or name in the list text.
            frm.FormClosed += (s, a) => LoadEmployeeAdditionalEarnings();
            OpenScreen(frm);
        }

        private void employeeAdvanceDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEmployeeAdvanceDetails frm = new frmEmployeeAdvanceDetails();
            // The employee is read once at open time. Changing the list later does not affect a
            // screen that is already open.
            frm.EmployeeId = SelectedEmployeeId();
            OpenScreen(frm);
        }

        private void employeeEarnedSalaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_EmployeeEarnedSalary frm = new frm_EmployeeEarnedSalary();
            // Its designer opens it minimized and without a taskbar button, where it could not be
            // reached: it opens at its normal size.
            frm.WindowState = FormWindowState.Normal;
            OpenScreen(frm);
        }

        private void employeeFBPDeclarationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreen(new frm_EmployeeFBPDeclarationMonthlyPage());
        }

        private void employeeSalarySheetDailyWageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEmployeeSalarySheetDailyWage frm = new frmEmployeeSalarySheetDailyWage();
            frm.EmployeeId = SelectedEmployeeId();
            OpenScreen(frm);
        }

        private void assignEmployeeNoWorkDatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreen(new frm_AssignEmployeeNoWorkDates());
        }

        private void multiHeadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreen(new frm_MultiHeads());
        }

        private void gratuityReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreen(new frm_GratuityReport());
        }

        private void loanReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreen(new frm_LoanReport());
        }

        private void loanTransactionReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreen(new frm_LoanTransactionReport());
        }

        private void salaryRevisionHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreen(new frm_SalaryRevisionHistory());
        }

        private void statutoryRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreen(new frm_StatutoryRegister());
        }

        private void birthdayNotificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Birthday_Notification frm = new Birthday_Notification();
            // The same notification screen serves three menus. Each menu sets exactly one of Bday,
            // Anni or Conf to choose its mode.
            frm.Bday = true;
            OpenScreen(frm);
        }

        private void workAnniversaryNotificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Birthday_Notification frm = new Birthday_Notification();
            frm.Anni = true;
            OpenScreen(frm);
        }

        private void probationCompletedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Birthday_Notification frm = new Birthday_Notification();
            frm.Conf = true;
            OpenScreen(frm);
        }
    }
}
