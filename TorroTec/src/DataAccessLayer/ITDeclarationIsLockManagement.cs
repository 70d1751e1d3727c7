/*
 * Keeps one IT declaration lock row per employee and financial year in
 * Proll_ITDeclarationIsRelesedLock and reads those rows back for display.
 * CheckWhetherEmployeeExists adds missing rows with IsRelesedLock 0 for working employees, and
 * AddITDeclarationIsLock replaces the row for one employee. The read methods return active
 * employees joined with their category, company, department and lock values, narrowed by the
 * access filter from EmployeeManagement. Each method opens the connection inherited from
 * DatabaseGlobal and closes it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;

using System.Data.SqlClient;

using TorroTec.Models;




namespace TorroTec.DataAccessLayer
{
    public class ITDeclarationIsLockManagement : DatabaseGlobal
    {
        public DataTable GetITDeclarationIsLockDataTable(int FinancialYear)
        {
            DataTable objDt = new DataTable();
            string strSql = "";
            try
            {
                OpenConnection();
                // The RIGHT JOIN keeps employees that have no lock row at all. Their FinancialYear
                // comes back null, which is why the filter also accepts null. An employee whose
                // only rows belong to other years has a non-matching FinancialYear and is dropped,
                // e.g. asking for 2023 hides an employee with a row only for 2022.
                strSql = "SELECT Employees.EmployeeId, Employees.EmployeeCode,Employees.CompanyId, Employees.EmployeeName, Categories.CategorySName, Companies.CompanySName, Departments.DepartmentSName, Proll_ITDeclarationIsRelesedLock.IsRelesedLock, " +
                        "Proll_ITDeclarationIsRelesedLock.FinancialYear " +
                        "FROM (((Proll_ITDeclarationIsRelesedLock RIGHT JOIN Employees ON Proll_ITDeclarationIsRelesedLock.EmployeeId = Employees.EmployeeId) INNER JOIN " +
                        "Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN " +
                        "Departments ON Employees.DepartmentId = Departments.DepartmentId where  (FinancialYear = " + FinancialYear.ToString() + " or FinancialYear is null) and Employees.RecordStatus=1";
                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                // The access filter is appended with and, so it can only narrow the result. A
                // blank filter leaves the query unchanged.
                string strFilterExpression = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression("", "");
                if (!string.IsNullOrWhiteSpace(strFilterExpression))
                {
                    strSql = strSql + " and " + strFilterExpression;
                }
                SmartOfficePayroll_FillDataTable(strSql, "", objDt, "");
            }
            finally
            {
                CloseConnection();
            }
            return objDt;
        }

        public void CheckWhetherEmployeeExists(int FinancialYear)
        {
            DataTable objDtEmployeeIsRelesedLock = new DataTable();
            string strSql = "";
            try
            {
                OpenConnection();
                DataTable objDt = new DataTable();
                // Only employees with Working status and an active record get rows added; other
                // employees keep whatever rows they already have.
                strSql = "SELECT EmployeeId From Employees where Status='Working' and RecordStatus=1";
                SmartOfficePayroll_FillDataTable(strSql, "", objDt, "");
                foreach (DataRow objdr in objDt.Rows)
                {
                    String EmployeeId = objdr["EmployeeId"].ToString();

                    strSql = "SELECT 1 From Proll_ITDeclarationIsRelesedLock where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString();
                    // Runs one lookup per employee. A result of 0 is taken to mean no row exists
                    // yet for that year, and only then is a row inserted, so employees that
                    // already have a row are left unchanged.
                    int intCalcCount = SmartOfficePayroll_ExecuteScalarInt(strSql, "");
                    if (intCalcCount == 0)
                    {
                        strSql = "insert into Proll_ITDeclarationIsRelesedLock(EmployeeId,FinancialYear,IsRelesedLock) values(" + EmployeeId + "," + FinancialYear.ToString() + ",0)";
                        SmartOfficePayroll_ExecuteNonQuery(strSql, "");
                    }
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        public List<ITDeclarationIsLock> GetITDeclarationIsLockList(int FinancialYear)
        {
            List<ITDeclarationIsLock> ITDeclarationIsLockList = new List<ITDeclarationIsLock>();
            // Maps each row of the joined table onto an ITDeclarationIsLock through
            // CommonFunction.ConvertDataTable.
            ITDeclarationIsLockList = CommonFunction.ConvertDataTable<ITDeclarationIsLock>(GetITDeclarationIsLockDataTable(FinancialYear));
            return ITDeclarationIsLockList;
        }

        string EmployeeIds = string.Empty;

        public void AddITDeclarationIsLock(ITDeclarationIsLock objITDeclarationIsLock)
        {
            string strSqlCmd = "";
            try
            {
                OpenConnection();
                // EmployeeIds is converted to a single long and back to text, so one call updates
                // one employee.
                string strEmployeeId = Convert.ToInt64(objITDeclarationIsLock.EmployeeIds).ToString();
                // Deleting first and then inserting acts as a replace, leaving one row for the
                // employee and year whatever existed before.
                strSqlCmd = "Delete from Proll_ITDeclarationIsRelesedLock where EmployeeId = " + strEmployeeId + " and FinancialYear = " + objITDeclarationIsLock.FinancialYear.ToString();
                SmartOfficePayroll_ExecuteNonQuery(strSqlCmd, "");

                strSqlCmd = " INSERT INTO Proll_ITDeclarationIsRelesedLock (EmployeeId, FinancialYear, IsRelesedLock) Values (" + strEmployeeId + ", " +
                     "" + objITDeclarationIsLock.FinancialYear.ToString() + ", " + objITDeclarationIsLock.IsRelesedLock.ToString() + ")";
                SmartOfficePayroll_ExecuteNonQuery(strSqlCmd, "");
            }
            finally
            {
                CloseConnection();
            }
        }
    }

}
