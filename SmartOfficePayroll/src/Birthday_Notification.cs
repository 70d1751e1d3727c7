/*
 * Shows a read-only grid of employees whose birthday, work anniversary or probation completion
 * date falls today or within the current month. The caller sets one of the public flags before the
 * form loads. Load then calls PopulateGrid, and each radio button sets FilterExp and calls it
 * again. PopulateGrid reads the employee ids, loads each employee's details, compares the chosen
 * date with the current date and binds a new table to the grid.
 */
using TorroTec;
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using pelteLin_Library;
using System;
using System.Data;
using System.Windows.Forms;

namespace SmartOfficePayroll
{
    public partial class Birthday_Notification : Form
    {
        /// <summary>
        /// Mode flags that PopulateGrid checks in the order Bday, Anni, Conf. The first true flag
        /// wins, and if none is true the grid gets no data source.
        /// </summary>
        public bool Bday = false;
        public bool Anni = false;
        public bool Conf = false;


        /// <summary>
        /// False keeps only dates that match today's day and month, and true keeps every date in
        /// the current month. It starts false, so the first load uses the day filter.
        /// </summary>
        bool FilterExp = false;
        public Birthday_Notification()
        {
            InitializeComponent();
        }

        private void Birthday_Notification_Load(object sender, EventArgs e)
        {
            DG_Notification.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            PopulateGrid();
        }

        /// <summary>
        /// Builds a new table on every call, so switching filters replaces the rows instead of
        /// adding to them. The shared columns come first and each mode's date column comes last,
        /// which matches the order of values in every Rows.Add.
        /// </summary>
        private void PopulateGrid()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Employee Code");
            dt.Columns.Add("Employee Name");
            dt.Columns.Add("Email");
            dt.Columns.Add("Contact No");
            dt.Columns.Add("No Of Years");
            if (Bday == true)
            {
                Text = "Birthday Notification";

                // Only the EmployeeId column of this table is read. Each id leads to its own
                // GetEmployeeDetails call, so the work grows with the number of rows returned.
                DataTable dtTemp = new NotificationManagement().GetEmpanniversaryDataTable("");
                dt.Columns.Add("DOB");
                foreach (DataRow dr in dtTemp.Rows)
                {
                    int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                    Employee emp = new EmployeeManagement().GetEmployeeDetails(EmployeeId);
                    int MonthValue = emp.DOB.Month;
                    int DayValue = emp.DOB.Day;
                    // Both dates are passed as yyyy-MM-dd strings with a year interval, and the
                    // result fills the No Of Years column.
                    var Count = CommonFunction.DateDiff_int(DateInterval.Year, emp.DOB.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
                    if (FilterExp == false)
                    {
                        // The birth year is ignored, so an employee born on today's day and month
                        // in any year is listed. In month mode, a birthday later this month is
                        // listed as well.
                        if (DayValue == DateTime.Now.Day && MonthValue == DateTime.Now.Month)
                            dt.Rows.Add(emp.EmployeeCode, emp.EmployeeName, emp.Email, emp.ContactNo, Count, emp.DOB.ToString("dd-MMM-yyyy"));
                    }
                    else
                    {
                        if (MonthValue == DateTime.Now.Month)
                            dt.Rows.Add(emp.EmployeeCode, emp.EmployeeName, emp.Email, emp.ContactNo, Count, emp.DOB.ToString("dd-MMM-yyyy"));
                    }

                }
                DG_Notification.DataSource = dt;
            }
            else if (Anni == true)
            {
                Text = "Work Anniversary Notification";

                DataTable dtTemp = new NotificationManagement().GetEmpanniversaryDataTable("");
                dt.Columns.Add("DOJ");
                foreach (DataRow dr in dtTemp.Rows)
                {
                    int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                    Employee emp = new EmployeeManagement().GetEmployeeDetails(EmployeeId);
                    // Formatting the date as "MM" or "dd" and parsing the text gives the same
                    // numbers as the Month and Day properties used in the birthday branch.
                    int MonthValue = Convert.ToInt16(emp.DOJ.ToString("MM"));
                    int DayValue = Convert.ToInt16(emp.DOJ.ToString("dd"));
                    var Count = CommonFunction.DateDiff_int(DateInterval.Year, emp.DOJ.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
                    if (FilterExp == false)
                    {
                        if (DayValue == DateTime.Now.Day && MonthValue == DateTime.Now.Month)
                            dt.Rows.Add(emp.EmployeeCode, emp.EmployeeName, emp.Email, emp.ContactNo, Count, emp.DOJ.ToString("dd-MMM-yyyy"));
                    }
                    else
                    {
                        if (MonthValue == DateTime.Now.Month)
                            dt.Rows.Add(emp.EmployeeCode, emp.EmployeeName, emp.Email, emp.ContactNo, Count, emp.DOJ.ToString("dd-MMM-yyyy"));
                    }


                }
                DG_Notification.DataSource = dt;
            }
            else if (Conf == true)
            {
                Text = "Probation Completed";

                // This mode fills its own table, with DOC in third place and no years column, so
                // dt is never bound here.
                DataTable dtTemp = new NotificationManagement().GetEmpanniversaryDataTable("");
                DataTable dt1 = new DataTable();
                dt1.Columns.Add("Employee Code");
                dt1.Columns.Add("Employee Name");
                dt1.Columns.Add("DOC");
                dt1.Columns.Add("Email");
                dt1.Columns.Add("Contact No");
                foreach (DataRow dr in dtTemp.Rows)
                {
                    int EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                    Employee emp = new EmployeeManagement().GetEmployeeDetails(EmployeeId);
                    int MonthValue = Convert.ToInt16(emp.DOC.ToString("MM"));
                    int DayValue = Convert.ToInt16(emp.DOC.ToString("dd"));
                    int YearValue = Convert.ToInt16(emp.DOC.ToString("yyyy"));
                     
                    if (FilterExp == false)
                    {
                        // Unlike the other modes, the year must match as well. Only completion
                        // dates in the current year count: exactly today in day mode, or any day
                        // of this month in month mode.
                        if (DayValue == DateTime.Now.Day && MonthValue == DateTime.Now.Month && YearValue == DateTime.Now.Year)
                            dt1.Rows.Add(emp.EmployeeCode, emp.EmployeeName, emp.DOC.ToString("dd-MMM-yyyy"), emp.Email, emp.ContactNo);
                    }
                    else
                    {
                        if (MonthValue == DateTime.Now.Month && YearValue == DateTime.Now.Year)
                            dt1.Rows.Add(emp.EmployeeCode, emp.EmployeeName, emp.DOC.ToString("dd-MMM-yyyy"), emp.Email, emp.ContactNo);
                    }

                }
                DG_Notification.DataSource = dt1;
            }



        }

        /// <summary>
        /// Each radio handler sets the filter mode and then rebuilds the grid. CheckedChanged also
        /// fires when a button is cleared, so one switch can rebuild the grid more than once.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            FilterExp = false;
            PopulateGrid();
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            FilterExp = true;
            PopulateGrid();
        }
    }
}
