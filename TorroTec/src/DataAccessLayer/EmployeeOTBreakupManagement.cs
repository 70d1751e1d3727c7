/*
 * Reads the overtime breakup rows of one salary month for employees with RecordStatus 1, adding
 * each employee's name, code and company id to the Proll_EmployeeOTBreakups columns.
 */
using TorroTec.Models;
using System;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    public class EmployeeOTBreakupManagement : DatabaseGlobal
    {
        public DataTable GetEmployeesOTBreakupsDataTable(string SalaryMonthYear)
        {
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();

                // SalaryMonthYear is parsed with Convert.ToDateTime and matched as an exact
                // #yyyy-MM-dd# date, so only rows stored with that same day are returned.
                string strSQL = "SELECT Employees.EmployeeName,Employees.CompanyId, Employees.EmployeeCode, Proll_EmployeeOTBreakups.* FROM Proll_EmployeeOTBreakups INNER JOIN Employees ON Proll_EmployeeOTBreakups.EmployeeId = Employees.EmployeeId where  Employees.RecordStatus=1 and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(strSQL, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }
    }
}
