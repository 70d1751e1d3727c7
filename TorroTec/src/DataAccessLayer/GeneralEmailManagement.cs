/*
 * Returns a DataTable of employees whose record is active and whose status is Working. Each row
 * carries every employee column plus the department short name from an inner join, so employees
 * without a matching department are left out.
 */
using System.Data.OleDb;
using System.Data;

using TorroTec.Models;
using TorroTec;
using TorroTec.DataAccessLayer;

namespace TorroTec.DataAccessLayer
{
    public class GeneralEmailManagement : DatabaseGlobal
    {
        public DataTable GetEmpDataTable()
        {
            DataSet dsTaxRebate = new DataSet();
            try
            {
                OpenConnection();
                string strSqlCmd = "SELECT Employees.*,DepartmentSName " + 
                            "FROM   Employees inner join Departments on Employees.DepartmentId=Departments.DepartmentId    " +
                          "WHERE Employees.RecordStatus=1  and Employees.Status='Working'";
                SmartOfficePayroll_FillDataset(strSqlCmd, "", dsTaxRebate, "");
            }
            finally
            {
                dsTaxRebate.Dispose();
                CloseConnection();
            }
            return dsTaxRebate.Tables[0];
        }
    }
}
