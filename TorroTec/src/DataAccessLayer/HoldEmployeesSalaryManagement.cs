/*
 * Keeps salary holds per employee and payroll month in PRoll_HoldEmployeesSalary, and keeps the
 * IsHoldSalary flag in PRoll_EmployeeNetEarnings in step with them. Edit and Allot replace the
 * hold row for an employee and month by deleting and then inserting; Update records a release on
 * an existing row; Delete clears the flag before removing the row. A ReleasePayrollMonth of
 * 1900-01-01 marks a hold that is not yet released. Each method opens the inherited connection
 * first and closes it in finally, building SQL text with quotes doubled by EscapeSqlText. The read
 * methods return one record, an access-filtered list, or a DataTable.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelteLin_Library;

namespace TorroTec.DataAccessLayer
{
    public class HoldEmployeesSalaryManagement : DatabaseGlobal
    {

        /// <summary>
        /// Doubles each single quote so the text fits inside a '...' literal, e.g. O'Neil becomes
        /// O''Neil; null is returned as null, which string concatenation then renders as nothing.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rewrites one employee's hold for a month, then sets the net-earnings flag from the
        /// release remarks: non-empty remarks clear IsHoldSalary, and otherwise it is set to true.
        /// </summary>
        public void EditHoldEmployeesSalary(HoldEmployeesSalary objHoldEmployeesSalary)
        {
            try
            {
                base.OpenConnection();


                // Deleting any existing row for the same employee and month first means the insert
                // below leaves exactly one hold row for that pair.
                string strsql = "delete from PRoll_HoldEmployeesSalary where" +
                    " EmployeeId=" + objHoldEmployeesSalary.EmployeeId.ToString() + " and" +
                    " HoldPayrollMonth = #" + objHoldEmployeesSalary.HoldPayrollMonth.ToString("yyyy-MM-dd") + "#  ";

                base.SmartOfficePayroll_ExecuteNonQuery(strsql, "");


                // A null ReleaseMode or ReleaseRemarks is stored as an empty string, and an unset
                // ReleasePayrollMonth (DateTime.MinValue) as 1900-01-01, the not-released marker
                // that UpdateHoldEmployeesSalary tests. A null HoldRemarks also ends up as an
                // empty literal, because concatenating null adds nothing.
                string strSql = "INSERT INTO PRoll_HoldEmployeesSalary (EmployeeId, HoldPayrollMonth, HoldRemarks, ReleaseMode, ReleasePayrollMonth, ReleaseRemarks) " +
                "Values (" + objHoldEmployeesSalary.EmployeeId.ToString() + ", '" + objHoldEmployeesSalary.HoldPayrollMonth.ToString("yyyy-MM-dd") + "', '" + EscapeSqlText(objHoldEmployeesSalary.HoldRemarks) + "', '" + EscapeSqlText(objHoldEmployeesSalary.ReleaseMode == null ? "" : objHoldEmployeesSalary.ReleaseMode) + "', '" + (objHoldEmployeesSalary.ReleasePayrollMonth == DateTime.MinValue ? "1900-01-01" : objHoldEmployeesSalary.ReleasePayrollMonth.ToString("yyyy-MM-dd")) + "', '" + EscapeSqlText(objHoldEmployeesSalary.ReleaseRemarks == null ? "" : objHoldEmployeesSalary.ReleaseRemarks) + "')";

                base.SmartOfficePayroll_ExecuteNonQuery(strSql, "");

                // Null ReleaseRemarks counts as empty, matching the "" the insert stored, so the
                // flag stays true.
                if (!string.IsNullOrEmpty(objHoldEmployeesSalary.ReleaseRemarks))
                {

                    // The net-earnings row is matched on PayrollMonth equal to the hold month, so
                    // only that month changes; if no such row exists, nothing is updated.
                    string stlsql = "update  PRoll_EmployeeNetEarnings set " +
                " IsHoldSalary='false' where EmployeeId=" + objHoldEmployeesSalary.EmployeeId.ToString() + "" +
                " and PayrollMonth=#" + objHoldEmployeesSalary.HoldPayrollMonth.ToString("yyyy-MM-dd") + "#";


                    base.SmartOfficePayroll_ExecuteNonQuery(stlsql, "");

                }
                else
                {
                    string stlsql = "update  PRoll_EmployeeNetEarnings set " +
                " IsHoldSalary='true' where EmployeeId=" + objHoldEmployeesSalary.EmployeeId.ToString() + "" +
                " and PayrollMonth=#" + objHoldEmployeesSalary.HoldPayrollMonth.ToString("yyyy-MM-dd") + "# ";

                    base.SmartOfficePayroll_ExecuteNonQuery(stlsql, "");
                }

            }
            finally
            {
                base.CloseConnection();
            }
        }


        /// <summary>
        /// Same delete-then-insert as EditHoldEmployeesSalary, but IsHoldSalary is always set to
        /// true, whatever release fields the object carries.
        /// </summary>
        public void AllotHoldEmployeesSalary(HoldEmployeesSalary objHoldEmployeesSalary)
        {
            try
            {
                base.OpenConnection();


                string strsql = "delete from PRoll_HoldEmployeesSalary where" +
                    " EmployeeId=" + objHoldEmployeesSalary.EmployeeId.ToString() + " and" +
                    " HoldPayrollMonth = #" + objHoldEmployeesSalary.HoldPayrollMonth.ToString("yyyy-MM-dd") + "#  ";

                base.SmartOfficePayroll_ExecuteNonQuery(strsql, "");


                string strSql = "INSERT INTO PRoll_HoldEmployeesSalary (EmployeeId, HoldPayrollMonth, HoldRemarks, ReleaseMode, ReleasePayrollMonth, ReleaseRemarks) " +
                "Values (" + objHoldEmployeesSalary.EmployeeId.ToString() + ", '" + objHoldEmployeesSalary.HoldPayrollMonth.ToString("yyyy-MM-dd") + "', '" + EscapeSqlText(objHoldEmployeesSalary.HoldRemarks) + "', '" + EscapeSqlText(objHoldEmployeesSalary.ReleaseMode == null ? "" : objHoldEmployeesSalary.ReleaseMode) + "', '" + (objHoldEmployeesSalary.ReleasePayrollMonth == DateTime.MinValue ? "1900-01-01" : objHoldEmployeesSalary.ReleasePayrollMonth.ToString("yyyy-MM-dd")) + "', '" + EscapeSqlText(objHoldEmployeesSalary.ReleaseRemarks == null ? "" : objHoldEmployeesSalary.ReleaseRemarks) + "')";

                base.SmartOfficePayroll_ExecuteNonQuery(strSql, "");

                string stlsql = "update  PRoll_EmployeeNetEarnings set " +
                 " IsHoldSalary='true' where EmployeeId=" + objHoldEmployeesSalary.EmployeeId.ToString() + "" +
                 " and PayrollMonth=#" + objHoldEmployeesSalary.HoldPayrollMonth.ToString("yyyy-MM-dd") + "# ";

                base.SmartOfficePayroll_ExecuteNonQuery(stlsql, "");

            }
            finally
            {
                base.CloseConnection();
            }
        }

        /// <summary>
        /// Records a release on the hold row identified by HoldEmployeeSalaryId after two checks
        /// against the stored row, then sets the net-earnings flag for the stored hold month.
        /// </summary>
        public void UpdateHoldEmployeesSalary(HoldEmployeesSalary objHoldEmployeesSalary)
        {
            try
            {
                base.OpenConnection();

                // These 1900-01-01 defaults remain when no row matches the id. In that case both
                // checks below pass for any later release month, and the UPDATE matches no row.
                DateTime HoldPayrollMonth = Convert.ToDateTime("1900-01-01");
                DateTime ReleasePayrollMonth = Convert.ToDateTime("1900-01-01");

                DataTable dtRecords = new DataTable();
                string strSqlParameter = "select EmployeeId,HoldPayrollMonth,ReleasePayrollMonth from PRoll_HoldEmployeesSalary WHERE " +
                                   " HoldEmployeeSalaryId = " + objHoldEmployeesSalary.HoldEmployeeSalaryId.ToString();

                base.SmartOfficePayroll_FillDataTable(strSqlParameter, "", dtRecords, "");
                if (dtRecords.Rows.Count > 0)
                {
                    int EmployeeId = Convert.ToInt32(dtRecords.Rows[0]["EmployeeId"]);
                    HoldPayrollMonth = Convert.ToDateTime(dtRecords.Rows[0]["HoldPayrollMonth"]);
                    ReleasePayrollMonth = Convert.ToDateTime(dtRecords.Rows[0]["ReleasePayrollMonth"]);

                }

                // Only a release month strictly earlier than the stored hold month fails. For
                // example, a hold in April with a release in March throws, while a release in the
                // same month is allowed.
                if (HoldPayrollMonth > objHoldEmployeesSalary.ReleasePayrollMonth)
                {
                    throw new Exception("ReleasePayrollMonth should be greater than HoldPayrollMonth., 18, 0");
                }


                // A stored release month later than 1901 means the hold was already released. The
                // 1900-01-01 marker written on insert has year 1900, so an unreleased hold passes.
                if (ReleasePayrollMonth.Year > 1901)
                {
                    throw new Exception("Salary has already been released., 18, 0");
                }


                // ReleaseMode and ReleaseRemarks are not defaulted here, but a null value still
                // becomes an empty literal through EscapeSqlText and concatenation.
                string strsql = "UPDATE PRoll_HoldEmployeesSalary " +
                                "SET    ReleaseMode =  '" + EscapeSqlText(objHoldEmployeesSalary.ReleaseMode) + "', " +
                                       " ReleasePayrollMonth = '" + objHoldEmployeesSalary.ReleasePayrollMonth.ToString("yyyy-MM-dd") + "', " +
                                       " ReleaseRemarks =  '" + EscapeSqlText(objHoldEmployeesSalary.ReleaseRemarks) + "' " +
                                " WHERE  HoldEmployeeSalaryId =  " + objHoldEmployeesSalary.HoldEmployeeSalaryId.ToString();

                base.SmartOfficePayroll_ExecuteNonQuery(strsql, "");


                // Any ReleaseMode other than the empty string, null included, clears IsHoldSalary;
                // an empty mode keeps the hold flagged. The row is matched on the stored hold
                // month but on the object's EmployeeId, so callers must fill EmployeeId.
                if (objHoldEmployeesSalary.ReleaseMode != "")
                {
                    string stlsql = "update  PRoll_EmployeeNetEarnings set " +
                    " IsHoldSalary='false' where EmployeeId=" + objHoldEmployeesSalary.EmployeeId.ToString() + "" +
                    " and PayrollMonth=#" + HoldPayrollMonth.ToString("yyyy-MM-dd") + "#";


                    base.SmartOfficePayroll_ExecuteNonQuery(stlsql, "");

                }
                else
                {
                    string stlsql = "update  PRoll_EmployeeNetEarnings set " +
                " IsHoldSalary='true' where EmployeeId=" + objHoldEmployeesSalary.EmployeeId.ToString() + "" +
                " and PayrollMonth=#" + HoldPayrollMonth.ToString("yyyy-MM-dd") + "#";

                    base.SmartOfficePayroll_ExecuteNonQuery(stlsql, "");
                }

            }

            finally
            {
                base.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the hold joined with the employee's code and name. If no row has that id, the
        /// returned object keeps HoldEmployeeSalaryId 0, which marks it as not found.
        /// </summary>
        public HoldEmployeesSalary GetHoldEmployeesSalaryDetails(Int32 HoldEmployeeSalaryId)
        {
            DataSet dsRecords = new DataSet();
            HoldEmployeesSalary objHoldEmployeesSalary = new HoldEmployeesSalary()
            {
                HoldEmployeeSalaryId = 0
            };

            try
            {
                base.OpenConnection();


                string strSql = "SELECT PRoll_HoldEmployeesSalary.*,EmployeeCode,EmployeeName FROM " +
                                "  PRoll_HoldEmployeesSalary inner join Employees on  " +
                                " PRoll_HoldEmployeesSalary.EmployeeId=Employees.EmployeeId  " +
                                " WHERE HoldEmployeeSalaryId = " + HoldEmployeeSalaryId.ToString();

                base.SmartOfficePayroll_FillDataset(strSql, "", dsRecords, "");


                base.CloseConnection();

                if (dsRecords.Tables[0].Rows.Count > 0)
                {

                    // Convert.ToInt32 covers the full range of ids.
                    objHoldEmployeesSalary.HoldEmployeeSalaryId = Convert.ToInt32(dsRecords.Tables[0].Rows[0]["HoldEmployeeSalaryId"]);
                    objHoldEmployeesSalary.EmployeeId = Convert.ToInt32(dsRecords.Tables[0].Rows[0]["EmployeeId"]);
                    objHoldEmployeesSalary.EmployeeCode = Convert.ToString(dsRecords.Tables[0].Rows[0]["EmployeeCode"]);
                    objHoldEmployeesSalary.EmployeeName = Convert.ToString(dsRecords.Tables[0].Rows[0]["EmployeeName"]);
                    objHoldEmployeesSalary.HoldPayrollMonth = Convert.ToDateTime(dsRecords.Tables[0].Rows[0]["HoldPayrollMonth"]);
                    // MMM-yyyy gives the abbreviated month name and year for display. An
                    // unreleased hold shows the month of the 1900-01-01 marker, e.g. Jan-1900
                    // under an English culture.
                    objHoldEmployeesSalary.FormattedHoldPayrollMonth = Convert.ToDateTime(dsRecords.Tables[0].Rows[0]["HoldPayrollMonth"]).ToString("MMM-yyyy");
                    objHoldEmployeesSalary.ReleasePayrollMonth = Convert.ToDateTime(dsRecords.Tables[0].Rows[0]["ReleasePayrollMonth"]);
                    objHoldEmployeesSalary.FormattedReleasePayrollMonth = Convert.ToDateTime(dsRecords.Tables[0].Rows[0]["ReleasePayrollMonth"]).ToString("MMM-yyyy");
                    objHoldEmployeesSalary.HoldRemarks = Convert.ToString(dsRecords.Tables[0].Rows[0]["HoldRemarks"]);
                    objHoldEmployeesSalary.ReleaseMode = Convert.ToString(dsRecords.Tables[0].Rows[0]["ReleaseMode"]);
                    objHoldEmployeesSalary.ReleaseRemarks = Convert.ToString(dsRecords.Tables[0].Rows[0]["ReleaseRemarks"]);
                }
            }
            finally
            {
                dsRecords.Dispose();
                base.CloseConnection();
            }

            return objHoldEmployeesSalary;
        }

        /// <summary>
        /// Lists the holds for one month, only for employees whose RecordStatus is 1, and maps the
        /// rows onto HoldEmployeesSalary objects through CommonFunction.ConvertDataTable.
        /// </summary>
        public List<HoldEmployeesSalary> GetHoldEmployeesSalarys(DateTime HoldPayrollMonth)
        {
            DataSet dsRecords = new DataSet();
            List<HoldEmployeesSalary> _lstHoldEmployeesSalarys = new List<HoldEmployeesSalary>();
            try
            {
                base.OpenConnection();


                string strSql = "SELECT " +
                                "HoldEmployeeSalaryId, " +
                                "PRoll_HoldEmployeesSalary.EmployeeId,CompanyId," +
                                "HoldPayrollMonth," +
                                "ReleasePayrollMonth," +
                                "ReleaseMode," +
                                "HoldRemarks," +
                                "EmployeeCode, " +
                                "EmployeeName " +
                    "FROM PRoll_HoldEmployeesSalary INNER JOIN Employees ON " +
                                "PRoll_HoldEmployeesSalary.EmployeeId = Employees.EmployeeId  " +
                                " WHERE Employees.RecordStatus=1 and HoldPayrollMonth = '" + HoldPayrollMonth.ToString("yyyy-MM-dd") + "'";

                 EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                 // The access-wise filter from EmployeeManagement narrows the list further, but
                 // only when it returns non-blank text; it is appended after AND as raw SQL, so it
                 // must be a valid condition on the joined tables.
                 string Filterexpression = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression("", "");
                 if (!string.IsNullOrWhiteSpace(Filterexpression))
                 {
                     strSql = strSql + " and " + Filterexpression;
                 }
                base.SmartOfficePayroll_FillDataset(strSql, "", dsRecords, "");
                _lstHoldEmployeesSalarys = CommonFunction.ConvertDataTable<HoldEmployeesSalary>(dsRecords.Tables[0]);
            }
            finally
            {
                dsRecords.Dispose();
                base.CloseConnection();
            }

            return _lstHoldEmployeesSalarys;
        }


        /// <summary>
        /// Runs the same hold query as GetHoldEmployeesSalarys but without HoldRemarks, the
        /// RecordStatus condition or the access filter, and returns the first table of the filled
        /// data set.
        /// </summary>
        public DataTable GetHoldEmployeesSalarysDataTable(DateTime HoldPayrollMonth)
        {
            DataSet dsRecords = new DataSet();
            List<HoldEmployeesSalary> _lstHoldEmployeesSalarys = new List<HoldEmployeesSalary>();
            try
            {
                base.OpenConnection();


                string strSql = "SELECT " +
                                "HoldEmployeeSalaryId, " +
                                "PRoll_HoldEmployeesSalary.EmployeeId,CompanyId," +
                                "HoldPayrollMonth," +
                                "ReleasePayrollMonth," +
                                "ReleaseMode," +
                                "EmployeeCode, " +
                                "EmployeeName " +
                    "FROM PRoll_HoldEmployeesSalary INNER JOIN Employees ON " +
                                "PRoll_HoldEmployeesSalary.EmployeeId = Employees.EmployeeId  " +
                                " WHERE " +
                                " HoldPayrollMonth = #" + HoldPayrollMonth.ToString("yyyy-MM-dd") + "#";


                base.SmartOfficePayroll_FillDataset(strSql, "", dsRecords, "");
            }
            finally
            {
                dsRecords.Dispose();
                base.CloseConnection();
            }

            return dsRecords.Tables[0];
        }

        /// <summary>
        /// Reads the employee and hold month from the hold row before deleting it, because the flag
        /// update needs both values and they are only available while the row exists.
        /// </summary>
        public void DeleteHoldEmployeesSalary(Int32 HoldEmployeesSalaryId)
        {
            try
            {
                base.OpenConnection();

                DateTime HoldPayrollMonth = Convert.ToDateTime("1900-01-01");
                Int32 EmployeeId = 0;

                DataTable dtRecords = new DataTable();
                string strSqlParameter = " select EmployeeId,HoldPayrollMonth from PRoll_HoldEmployeesSalary WHERE " +
                                   " HoldEmployeeSalaryId = " + HoldEmployeesSalaryId.ToString();

                base.SmartOfficePayroll_FillDataTable(strSqlParameter, "", dtRecords, "");
                if (dtRecords.Rows.Count > 0)
                {
                    EmployeeId = Convert.ToInt32(dtRecords.Rows[0]["EmployeeId"]);
                    HoldPayrollMonth = Convert.ToDateTime(dtRecords.Rows[0]["HoldPayrollMonth"]);

                }




                // If no row has the id, EmployeeId stays 0 and the month stays 1900-01-01, so this
                // update targets those values and the delete below removes nothing.
                string stlsql = " update  PRoll_EmployeeNetEarnings set " +
                 " IsHoldSalary=0 where EmployeeId=" + EmployeeId.ToString() + "" +
                 "  and PayrollMonth=#" + HoldPayrollMonth.ToString("yyyy-MM-dd") + "#";


                base.SmartOfficePayroll_ExecuteNonQuery(stlsql, "");


                string strsql = "  DELETE FROM   PRoll_HoldEmployeesSalary" +
                                " WHERE  HoldEmployeeSalaryId = " + HoldEmployeesSalaryId.ToString();

                base.SmartOfficePayroll_ExecuteNonQuery(strsql, "");



            }
            finally
            {
                base.CloseConnection();
            }
        }
    }
}
