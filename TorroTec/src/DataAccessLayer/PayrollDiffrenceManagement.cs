/*
 * Builds a month-over-month comparison of gross total, total deduction and net earning per active
 * employee. One query loads net earnings rows for both the previous month and the given month. The
 * previous month's rows then drive the loop: each is matched by employee code to the given month's
 * row. For every employee, the output table gets three rows with Month1 as the previous month,
 * Month2 as the given month, and Difference as Month2 minus Month1.
 */
namespace TorroTec.DataAccessLayer
{
    using TorroTec.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class PayrollDiffrenceManagement : DatabaseGlobal
    {
        public DataTable GetEmployeeNetEarningsDataTable(DateTime PayrollMonth1)
        {
            var dataSet = new DataSet();
            List<EmployeeNetEarning> EmployeeNetEarningsList = new List<EmployeeNetEarning>();
            try
            {
                OpenConnection();
                // The date range covers both the previous month and PayrollMonth1. The joins to
                // Departments and Companies keep only employees who have both assigned.
                string strSQL = "SELECT PRoll_EmployeeNetEarnings.PayrollMonth, PRoll_EmployeeNetEarnings.NetEarning, PRoll_EmployeeNetEarnings.GrossTotal, PRoll_EmployeeNetEarnings.TotalDeduction, Companies.CompanyId, Departments.DepartmentId, Employees.EmployeeId, PRoll_EmployeeNetEarnings.EmployeeNetEarningId ,  " +
                                 " Employees.EmployeeName, Employees.EmployeeCode " +
                                 " FROM ((Departments INNER JOIN Employees ON Departments.DepartmentId = Employees.DepartmentId) INNER JOIN PRoll_EmployeeNetEarnings ON Employees.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                                 " INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId" +
                                " where PayrollMonth>=#" + PayrollMonth1.AddMonths(-1).ToString("yyyy-MM-dd") + "# and PayrollMonth<=#" + PayrollMonth1.ToString("yyyy-MM-dd") + "# and Employees.RecordStatus=1";
                this.SmartOfficePayroll_FillDataset(strSQL, "", dataSet, "");
            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("EmployeeCode");
            dt.Columns.Add("EmployeeName");
            dt.Columns.Add("Component");
            dt.Columns.Add("Month1");
            dt.Columns.Add("Month2");
            dt.Columns.Add("Difference");
            DataTable dt1 = dataSet.Tables[0];





            // Iterates only previous-month rows, so employees who appear only in the given month
            // produce no output rows.
            var rows11 = dt1.Select("PayrollMonth='" + PayrollMonth1.AddMonths(-1).ToString("yyyy-MM-dd") + "'");
            foreach (DataRow dr in rows11)
            {

                string Employeecode = dr["EmployeeCode"].ToString();
                var GrossTotal = 0.0m;
                var TotalDeduction = 0.0m;
                var NetEarning = 0.0m;
                var GrossTotaldf = 0.0m;
                var TotalDeductiondf = 0.0m;
                var NetEarningdf = 0.0m;
                // Quotes in the employee code are doubled to keep the filter expression valid.
                // FirstOrDefault takes the first match and gives null when there is none.
                var nextRow = dt1.Select("Employeecode='" + Employeecode.Replace("'", "''") + "' and PayrollMonth='" + PayrollMonth1.ToString("yyyy-MM-dd") + "'").FirstOrDefault();
                // When no current-month row exists, Month2 and Difference stay 0 for all three
                // components.
                if (nextRow != null)
                {
                    GrossTotal = Convert.ToDecimal(nextRow["GrossTotal"]);
                    TotalDeduction = Convert.ToDecimal(nextRow["TotalDeduction"]);
                    NetEarning = Convert.ToDecimal(nextRow["NetEarning"]);




                    // Difference is current minus previous. For example, a gross of 50000 last
                    // month and 52000 now gives 2000, and a drop gives a negative value.
                    GrossTotaldf = GrossTotal - Convert.ToDecimal(dr["GrossTotal"]);
                    TotalDeductiondf = TotalDeduction - Convert.ToDecimal(dr["TotalDeduction"]);
                    NetEarningdf = NetEarning - Convert.ToDecimal(dr["NetEarning"]);

                }



                // The three rows per employee are added in a fixed order: GrossTotal,
                // TotalDeduction, NetEarning.
                dt.Rows.Add(new object[] { dr["EmployeeCode"].ToString(), dr["EmployeeName"].ToString(), "GrossTotal", Convert.ToDecimal(dr["GrossTotal"]), GrossTotal, GrossTotaldf });
                dt.Rows.Add(new object[] { dr["EmployeeCode"].ToString(), dr["EmployeeName"].ToString(), "TotalDeduction", Convert.ToDecimal(dr["TotalDeduction"]), TotalDeduction, TotalDeductiondf });
                dt.Rows.Add(new object[] { dr["EmployeeCode"].ToString(), dr["EmployeeName"].ToString(), "NetEarning", Convert.ToDecimal(dr["NetEarning"]), NetEarning, NetEarningdf });
            }






            return dt;
        }

    }
}
