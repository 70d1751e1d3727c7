/*
 * Builds HR report data: active employees joined to their category, company, department and most
 * recent gross salary and CTC, a limited variant that also counts matching employees, one
 * employee's full CTC history, and the report path kept in MasterSettings. The list queries keep,
 * per employee, only CTC rows whose EffectiveFrom equals that employee's latest EffectiveFrom,
 * then copy one row per EmployeeId into a cloned table. Callers may pass a raw SQL condition,
 * which is appended after "and".
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public class HRReportManagement : DatabaseGlobal
    {
        public DataTable GetEmpWithCTCGrossDataTable(string FilterExpression = "")
        {

            DataTable dt = new DataTable();
            DataTable gdata = new DataTable();
            try
            {
                OpenConnection();

                string strSQL = "SELECT Employees.*,EmployeesGrossCTC.EmployeeCTCId, EmployeesGrossCTC.GrossSalary, EmployeesGrossCTC.CTC, Categories.CategorySName, Companies.CompanySName, Departments.DepartmentSName, Companies.CompanyAddress FROM (((Employees INNER JOIN EmployeesGrossCTC ON Employees.EmployeeId = EmployeesGrossCTC.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  WHERE (((Employees.RecordStatus)=1)) and EmployeesGrossCTC.EffectiveFrom = (SELECT MAX(LatestCTC.EffectiveFrom) FROM EmployeesGrossCTC AS LatestCTC WHERE LatestCTC.EmployeeId = Employees.EmployeeId)";
                // FilterExpression is inserted as SQL text, so it must be a valid condition over
                // the joined tables, for example Employees.CompanyId=3; an empty or whitespace
                // filter leaves the base query unchanged.
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    strSQL = "SELECT Employees.*,EmployeesGrossCTC.EmployeeCTCId, EmployeesGrossCTC.GrossSalary, EmployeesGrossCTC.CTC, Categories.CategorySName, Companies.CompanySName, Departments.DepartmentSName, Companies.CompanyAddress FROM (((Employees INNER JOIN EmployeesGrossCTC ON Employees.EmployeeId = EmployeesGrossCTC.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  WHERE (((Employees.RecordStatus)=1)) and EmployeesGrossCTC.EffectiveFrom = (SELECT MAX(LatestCTC.EffectiveFrom) FROM EmployeesGrossCTC AS LatestCTC WHERE LatestCTC.EmployeeId = Employees.EmployeeId) and " + FilterExpression;
                }
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
                // Clone copies the columns but no rows, giving an empty table with the same schema
                // to collect one row per employee.
                gdata = dt.Clone();
                // ToTable(true, "EmployeeId") yields the distinct employee ids; two CTC rows
                // sharing the latest date would both survive the join, so for each id only the
                // first row Select returns, sorted by EffectiveFrom descending, is kept.
                foreach (DataRow r in dt.DefaultView.ToTable(true, "EmployeeId").Rows)
                {
                    gdata.NewRow();
                    string eid = r["EmployeeId"].ToString();
                    DataRow g = dt.Select("EmployeeId=" + eid, "EffectiveFrom desc").FirstOrDefault();
                    if (g != null)
                    {
                        // ImportRow copies the row and its values into gdata, since a row that
                        // belongs to dt cannot be added to another table directly.
                        gdata.ImportRow(g);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is caught and only its message kept in a local, so the method
                // returns the empty or partly filled gdata instead of throwing.
                string msg = e.Message;
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return gdata;
        }
        /// <summary>
        /// Returns at most MaxRecords joined rows, reduced to one per employee, together with a
        /// count of distinct active employees that match the filter.
        /// </summary>
        public Tuple<DataTable,int> GetEmpWithCTCGrossDataTableCloud(int MaxRecords,string FilterExpression )
        {

            DataTable dt = new DataTable();
            DataTable gdata = new DataTable();
            int cnt = 0;
            try
            {
                OpenConnection();

                // TOP limits joined rows before the per-employee reduction, so the table can hold
                // fewer than MaxRecords employees once duplicates are removed.
                string strSQL = "SELECT top "+ MaxRecords.ToString()+ " Employees.*,EmployeesGrossCTC.EmployeeCTCId, EmployeesGrossCTC.GrossSalary, EmployeesGrossCTC.CTC, Categories.CategorySName, Companies.CompanySName, Departments.DepartmentSName, Companies.CompanyAddress FROM (((Employees INNER JOIN EmployeesGrossCTC ON Employees.EmployeeId = EmployeesGrossCTC.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  WHERE (((Employees.RecordStatus)=1)) and EmployeesGrossCTC.EffectiveFrom = (SELECT MAX(LatestCTC.EffectiveFrom) FROM EmployeesGrossCTC AS LatestCTC WHERE LatestCTC.EmployeeId = Employees.EmployeeId)";
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    strSQL = "SELECT top " + MaxRecords.ToString() + " Employees.*,EmployeesGrossCTC.EmployeeCTCId, EmployeesGrossCTC.GrossSalary, EmployeesGrossCTC.CTC, Categories.CategorySName, Companies.CompanySName, Departments.DepartmentSName, Companies.CompanyAddress FROM (((Employees INNER JOIN EmployeesGrossCTC ON Employees.EmployeeId = EmployeesGrossCTC.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  WHERE (((Employees.RecordStatus)=1)) and EmployeesGrossCTC.EffectiveFrom = (SELECT MAX(LatestCTC.EffectiveFrom) FROM EmployeesGrossCTC AS LatestCTC WHERE LatestCTC.EmployeeId = Employees.EmployeeId) and " + FilterExpression;
                }
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
                gdata = dt.Clone();
                foreach (DataRow r in dt.DefaultView.ToTable(true, "EmployeeId").Rows)
                {
                    gdata.NewRow();
                    string eid = r["EmployeeId"].ToString();
                    DataRow g = dt.Select("EmployeeId=" + eid, "EffectiveFrom desc").FirstOrDefault();
                    if (g != null)
                    {
                        gdata.ImportRow(g);
                    }
                }
                // The count uses the same joins and filter but omits the latest-EffectiveFrom
                // condition; counting distinct EmployeeId still counts each employee once however
                // many CTC rows it has.
                strSQL = "SELECT count(distinct Employees.EmployeeId) FROM (((Employees INNER JOIN EmployeesGrossCTC ON Employees.EmployeeId = EmployeesGrossCTC.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  WHERE (((Employees.RecordStatus)=1))";
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    strSQL = "SELECT count(distinct Employees.EmployeeId) FROM (((Employees INNER JOIN EmployeesGrossCTC ON Employees.EmployeeId = EmployeesGrossCTC.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  WHERE (((Employees.RecordStatus)=1)) and " + FilterExpression;
                }
                // A filter may end with an ordering clause that has no place in a count, so
                // everything from the last lowercase "order by" onward is cut;
                // "Employees.CompanyId=2 order by EmployeeName" leaves "... and
                // Employees.CompanyId=2 ". Contains is case-sensitive, so "ORDER BY" is not
                // removed.
                if (strSQL.Contains("order by"))
                {
                    strSQL = strSQL.Remove(strSQL.LastIndexOf("order by"));
                }
                // cnt stays 0 if any earlier step throws, because the catch below swallows the
                // exception.
                cnt = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");
            }
            catch (Exception e)
            {
                string msg = e.Message;
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return Tuple.Create(gdata, cnt);
        }

        public DataTable GetEmpWithCTCGrossDataTableByEmployeeId(int EmployeeId)
        {

            DataTable dt = new DataTable();
            try
            {
                OpenConnection();

                // Unlike the list queries, this has no RecordStatus or latest-date condition: it
                // returns every CTC row of the employee, newest EffectiveFrom first, together with
                // both addresses.
                string strSQL = "SELECT Employees.*,EmployeesGrossCTC.EmployeeCTCId, EmployeesGrossCTC.GrossSalary,ResidentialAddress,PermanentAddress, EmployeesGrossCTC.CTC, Categories.CategorySName, Companies.CompanySName, Departments.DepartmentSName, Companies.CompanyAddress FROM (((Employees INNER JOIN EmployeesGrossCTC ON Employees.EmployeeId = EmployeesGrossCTC.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  WHERE Employees.EmployeeId=" + EmployeeId.ToString() + " order by EmployeesGrossCTC.EffectiveFrom desc";
                SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }
            return dt;
        }

        public string GetDefaultPath()
        {
            // Reads the HRReprotPath column of MasterSettings through the scalar-string helper
            // without opening or closing the connection here.
            return SmartOfficePayroll_ExecuteScalarString("Select HRReprotPath from MasterSettings", "");
        }
        public void SaveDefaultPath(string HRReprotPath)
        {
            // The update has no WHERE clause, so every MasterSettings row receives the new path;
            // quotes are doubled and a null path is stored as an empty string.
            string strSQL = "update MasterSettings set HRReprotPath='" + (HRReprotPath ?? "").Replace("'", "''") + "'";
            SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
        }

    }
}
