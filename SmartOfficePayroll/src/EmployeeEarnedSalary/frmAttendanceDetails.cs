/*
 * When the form loads, it looks up the payroll month record for PayrollMonth. It then fetches the
 * attendance log rows for FilterEmployeeId between that record's begin and end dates and shows ten
 * chosen columns in a read-only grid that fills the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using pelteLin_Library.Data_Access_Layler;

namespace SmartOfficePayroll.EmployeeEarnedSalary
{
    /// <summary>
    /// Shows one employee's daily attendance over a payroll month's period. The caller sets
    /// FilterEmployeeId and PayrollMonth before showing it.
    /// </summary>
    public partial class frmAttendanceDetails : Form
    {
        public int FilterEmployeeId;
        public DateTime PayrollMonth;

        public frmAttendanceDetails()
        {
            InitializeComponent();
        }

        private void frmAttendanceDetails_Load(object sender, EventArgs e)
        {
            // The query range comes from this record's PayrollBeginDate and PayrollEndDate, not
            // from PayrollMonth itself.
            PRoll_Month objPRoll_Month = new PRoll_MonthManagement().GetPRoll_MonthDetailsByMonthDateTime(PayrollMonth);
            Text = "Attendance Details - " + PayrollMonth.ToString("MMM-yyyy");
            DataTable dt = new DataGridDAL().getDataGridRecords("AttendanceLogs", "Employees.EmployeeId=" + FilterEmployeeId.ToString(),
                objPRoll_Month.PayrollBeginDate.ToString("yyyy-MM-dd"), objPRoll_Month.PayrollEndDate.ToString("yyyy-MM-dd"), "");
            // ToTable(false, ...) keeps every row but only the named columns, in this order. A
            // name missing from the fetched table throws.
            DG_AttendanceDetails.DataSource = dt.DefaultView.ToTable(false, "AttendanceDate", "EmployeeCode", "EmployeeName", "InTime", "OutTime",
                "Duration", "LateBy", "EarlyBy", "StatusCode", "AttStatus");
        }
    }
}
