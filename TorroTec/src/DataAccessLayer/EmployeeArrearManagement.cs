/*
 * Stores and maintains arrear assignments for employees in PRoll_EmployeeArrear. Add and update
 * send a notice through EmployeeManagement.SendMail and write an audit entry, and delete writes
 * one too. The entry names the arrear via ArrearManagement and goes through the shared
 * AuditLogManagement field. Each public method calls the inherited OpenConnection and closes the
 * connection in a finally block. SQL text is built by concatenation, with dates formatted as
 * yyyy-MM-dd and wrapped in either #...# literals or single quotes. Deletion first checks payroll
 * locks through udf_IsAnyMonthIsLocked. It then reads the row through GetEmployeeArrearDetails,
 * because those values key the follow-up delete of PRoll_EmployeeArrearAmount rows and the audit
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using TorroTec.Models;
using System.Net.Mail;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Inherits the connection and query helpers (OpenConnection, SmartOfficePayroll_*) from
    /// DatabaseGlobal; every database call here goes through them.
    /// </summary>
    public class EmployeeArrearManagement : DatabaseGlobal
    {
        /// <summary>
        /// Shared by AddEmployeeArrear, UpdateEmployeeArrear and DeleteEmployeeArrear to record one
        /// audit entry per employee changed.
        /// </summary>
        AuditLogManagement objAuditLogManagement = new AuditLogManagement();


        /// <summary>
        /// Applies one arrear definition to every non-blank id in the comma-separated EmployeeIds.
        /// Each id is handled as mail, then delete, then insert, then audit. Ids are processed one
        /// by one with no transaction, so a failure partway leaves earlier employees already
        /// written. AddFromWindow is only used as text in the mail and the audit entry.
        /// </summary>
        public void AddEmployeeArrear(EmployeeArrear objEmployeeArrear, string AddFromWindow)
        {
            EmployeeManagement EmpMangement = new EmployeeManagement();

            try
            {
                OpenConnection();

                // Split keeps empty pieces, so "12,,15," yields "12", "", "15", "". The blank
                // check below skips the two empty ones and only 12 and 15 are processed.
                foreach (string EmployeeId in objEmployeeArrear.EmployeeIds.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(EmployeeId))
                    {

                        // A piece that Convert.ToInt32 cannot parse throws here, before any SQL
                        // runs for that id.
                        Models.Employee objEmp = EmpMangement.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

                        // The mail goes out before the row is changed, so it is sent even if the
                        // insert below then fails.
                        EmpMangement.SendMail(EmployeeId, objEmployeeArrear.PayrollMonth.ToString("yyyy-MM-dd"), AddFromWindow, "Employee Code-->" + objEmp.EmployeeCode +
                            ",EmployeeName-->" + objEmp.EmployeeName + " Arrear Window", null);

                        // Removes every arrear row of this employee for the payroll month,
                        // whatever its ArrearId. After the insert, the employee therefore holds
                        // exactly one row for that month through this path.
                        string query = "delete from PRoll_EmployeeArrear where EmployeeId=" + EmployeeId + " and PayrollMonth= #" + objEmployeeArrear.PayrollMonth.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(query);
                        // TotalArrearAmount is always written as 0 here. IsOnDays is written as
                        // the bool's text ("True"/"False") and ArrearPayDays as quoted text, both
                        // inside single quotes.
                        query = " INSERT INTO PRoll_EmployeeArrear " +
                                    "(EmployeeId, PayrollMonth, ArrearFromDate, ArrearToDate, LastModifiedDate,TotalArrearAmount,ArrearId,ArrearRefMonth,IsOnDays,ArrearPayDays,ArrearPartialMonth,ArrearPartialDays) " +
                                " Values " +
                                    "(" + EmployeeId + ", '" + objEmployeeArrear.PayrollMonth.ToString("yyyy-MM-dd") + "', '" + objEmployeeArrear.ArrearFromDate.ToString("yyyy-MM-dd") +
                                        "', '" + objEmployeeArrear.ArrearToDate.ToString("yyyy-MM-dd") + "', '" + DateTime.Now.ToString("yyyy-MM-dd") + "', " + "0" +
                                        "," + objEmployeeArrear.ArrearId.ToString() + ",'" + objEmployeeArrear.ArrearRefMonth.ToString("yyyy-MM-dd") + "','" + objEmployeeArrear.IsOnDays.ToString() +
                                        "','" + objEmployeeArrear.ArrearPayDays.ToString() + "','" + objEmployeeArrear.ArrearPartialMonth.ToString("yyyy-MM-dd") +"'," +objEmployeeArrear.ArrearPartialDays.ToString() + ")";
                        SmartOfficePayroll_ExecuteNonQuery(query);

                        ArrearManagement objArrMgmt = new ArrearManagement();
                        // The arrear name is looked up again on every loop pass even though
                        // ArrearId is the same for all employees.
                        string ArrearName = objArrMgmt.GetArrearNameById(objEmployeeArrear.ArrearId);

                        // ArrearFromDate and ArrearToDate use default DateTime formatting, which
                        // follows the current culture, while PayrollMonth is forced to yyyy-MM-dd.
                        string logEntry = string.Format("ArrearName {0} and ArrearFromDate {1} ArrearToDate - {2} and PayMonth {3} from {4} Screen",
                            ArrearName, objEmployeeArrear.ArrearFromDate, objEmployeeArrear.ArrearToDate, objEmployeeArrear.PayrollMonth.ToString("yyyy-MM-dd"),
                            AddFromWindow);
                        objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, logEntry);
                    }
                }

            }
            finally
            {
                CloseConnection();
            }

        }

        /// <summary>
        /// Rewrites every editable column of one arrear row. The WHERE clause needs both
        /// EmployeeArrearId and EmployeeId to match, so a mismatched pair updates nothing and
        /// raises no error.
        /// </summary>
        public void UpdateEmployeeArrear(EmployeeArrear objEmployeeArrear)
        {

            try
            {
                OpenConnection();

                EmployeeArrear objTempObj = GetEmployeeArrearDetails(objEmployeeArrear.EmployeeArrearId);

                EmployeeManagement EmpMangement = new EmployeeManagement();
                Models.Employee objEmp = EmpMangement.GetEmployeeDetails(Convert.ToInt32(objEmployeeArrear.EmployeeId));

                // The window label is fixed as "Arrear Window" here, unlike AddEmployeeArrear,
                // which takes it from the caller.
                EmpMangement.SendMail(objEmployeeArrear.EmployeeId.ToString(), objEmployeeArrear.PayrollMonth.ToString("yyyy-MM-dd"), "Arrear Window", "Employee Code-->" + objEmp.EmployeeCode +
                    ",EmployeeName-->" + objEmp.EmployeeName + " Additional Earning Changes", null);

                // TotalArrearAmount is reset to 0 on every update, the same as on insert.
                string query = "update PRoll_EmployeeArrear " +
                                    " set " +
                                    " PayrollMonth='" + objEmployeeArrear.PayrollMonth.ToString("yyyy-MM-dd") + "',ArrearFromDate='" + objEmployeeArrear.ArrearFromDate.ToString("yyyy-MM-dd") +
                                    "',ArrearToDate='" + objEmployeeArrear.ArrearToDate.ToString("yyyy-MM-dd") + "',LastModifiedDate='" + DateTime.Now.ToString("yyyy-MM-dd") +
                                    "',TotalArrearAmount=" + "0" + " ,ArrearId=" + objEmployeeArrear.ArrearId.ToString() + ",ArrearRefMonth='" +
                                    objEmployeeArrear.ArrearRefMonth.ToString("yyyy-MM-dd") + "',IsOnDays='" + objEmployeeArrear.IsOnDays.ToString() + "',ArrearPayDays='" + objEmployeeArrear.ArrearPayDays.ToString() +
                                    "' , ArrearPartialMonth = '" + objEmployeeArrear.ArrearPartialMonth.ToString("yyyy-MM-dd") + "' , ArrearPartialDays = " + objEmployeeArrear.ArrearPartialDays.ToString() +
                                    " where EmployeeId = " + objEmployeeArrear.EmployeeId.ToString() +
                                    " and EmployeeArrearId =" + objEmployeeArrear.EmployeeArrearId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(query);

                ArrearManagement objArrMgmt = new ArrearManagement();
                string ArrearName = objArrMgmt.GetArrearNameById(objEmployeeArrear.ArrearId);

                string logEntry = string.Format("ArrearName {0} and ArrearFromDate {1} ArrearToDate - {2} and PayMonth {3} from AddEmployeeArrear Screen",
                    ArrearName, objEmployeeArrear.ArrearFromDate, objEmployeeArrear.ArrearToDate, objEmployeeArrear.PayrollMonth.ToString("yyyy-MM-dd"));
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeArrear.EmployeeId, logEntry);

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Reads one arrear joined to proll_Arrear for its ArrearName. EmployeeArrearId is set to 0
        /// and the row mapping below does not assign it. When no row matches, the object comes back
        /// with default values.
        /// </summary>
        public EmployeeArrear GetEmployeeArrearDetails(int EmployeeArrearId)
        {
            DataSet dsEmployeeArrear = new DataSet();
            EmployeeArrear objEmployeeArrear = new EmployeeArrear();
            objEmployeeArrear.EmployeeArrearId = 0;
            try
            {
                OpenConnection();
                string query = " SELECT EmployeeArrearId,proll_Arrear.ArrearId,ArrearName,IsOnDays,ArrearPartialMonth,ArrearPartialDays,ArrearPayDays, " +
                                        " EmployeeId, PayrollMonth,ArrearRefMonth,ArrearFromDate, ArrearToDate, LastModifiedDate, TotalArrearAmount " +
                                        " FROM   PRoll_EmployeeArrear inner join proll_Arrear on PRoll_EmployeeArrear.ArrearId=proll_Arrear.ArrearId" +
                                        " WHERE  EmployeeArrearId = " + EmployeeArrearId.ToString();
                SmartOfficePayroll_FillDataset(query, "", dsEmployeeArrear);
                // Closes the connection as soon as the data is filled; the finally block below
                // calls CloseConnection again.
                CloseConnection();
                // The inner join means an arrear whose ArrearId has no proll_Arrear row is treated
                // the same as a missing arrear.
                if (dsEmployeeArrear.Tables.Count > 0 && dsEmployeeArrear.Tables[0].Rows.Count > 0)
                {
                    objEmployeeArrear.EmployeeId = Convert.ToInt32(dsEmployeeArrear.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeArrear.PayrollMonth = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["PayrollMonth"]);
                    // Convert.ToInt16 throws OverflowException for an ArrearId above 32767.
                    objEmployeeArrear.ArrearId = Convert.ToInt16(dsEmployeeArrear.Tables[0].Rows[0]["ArrearId"]);
                    objEmployeeArrear.ArrearName = Convert.ToString(dsEmployeeArrear.Tables[0].Rows[0]["ArrearName"]);
                    objEmployeeArrear.ArrearFromDate = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["ArrearFromDate"]);
                    objEmployeeArrear.ArrearToDate = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["ArrearToDate"]);
                    objEmployeeArrear.LastModifiedDate = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["LastModifiedDate"]);
                    objEmployeeArrear.TotalArrearAmount = Convert.ToDecimal(dsEmployeeArrear.Tables[0].Rows[0]["TotalArrearAmount"]);
                    objEmployeeArrear.ArrearRefMonth = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["ArrearRefMonth"]);
                    // The Formatted* fields hold a three-letter month and a four-digit year for
                    // display; they repeat the DateTime values read above.
                    objEmployeeArrear.FormattedArrearFromDate = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["ArrearFromDate"]).ToString("MMM-yyyy");
                    objEmployeeArrear.FormattedPayrollMonth = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["PayrollMonth"]).ToString("MMM-yyyy");
                    objEmployeeArrear.FormattedArrearToDate = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["ArrearToDate"]).ToString("MMM-yyyy");
                    objEmployeeArrear.FormattedArrearRefMonth = Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["ArrearRefMonth"]).ToString("MMM-yyyy");
                    // Null columns fall back to defaults: IsOnDays false, ArrearPayDays and
                    // ArrearPartialDays 0, ArrearPartialMonth 1900-01-01. The partial-month
                    // display text then shows that 1900 month.
                    objEmployeeArrear.IsOnDays = (dsEmployeeArrear.Tables[0].Rows[0]["IsOnDays"] == DBNull.Value) ? false : Convert.ToBoolean(dsEmployeeArrear.Tables[0].Rows[0]["IsOnDays"]);
                    objEmployeeArrear.ArrearPayDays = (dsEmployeeArrear.Tables[0].Rows[0]["ArrearPayDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(dsEmployeeArrear.Tables[0].Rows[0]["ArrearPayDays"]);
                    objEmployeeArrear.ArrearPartialDays = (dsEmployeeArrear.Tables[0].Rows[0]["ArrearPartialDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(dsEmployeeArrear.Tables[0].Rows[0]["ArrearPartialDays"]);
                    objEmployeeArrear.ArrearPartialMonth = (dsEmployeeArrear.Tables[0].Rows[0]["ArrearPartialMonth"] == DBNull.Value) ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dsEmployeeArrear.Tables[0].Rows[0]["ArrearPartialMonth"]);
                    objEmployeeArrear.FormattedArrearPartialMonth = objEmployeeArrear.ArrearPartialMonth.ToString("MMM-yyyy");

                }

            }
            finally
            {
                dsEmployeeArrear.Dispose();
                CloseConnection();
            }
            return objEmployeeArrear;
        }

        /// <summary>
        /// Lists the arrears of active employees (RecordStatus=1) for one payroll month, with
        /// department, company and employee names from inner joins. Rows are narrowed further by
        /// the access filter from EmployeeManagement.
        /// </summary>
        public List<EmployeeArrear> GetEmployeeArrears(DateTime PayrollMonth)
        {
            DataSet dsEmployeeArrear = new DataSet();
            List<EmployeeArrear> objEmployeeArrears = new List<EmployeeArrear>();
            try
            {
                OpenConnection();
                string query = " SELECT     EmployeeArrearId, PRoll_EmployeeArrear.EmployeeId,PRoll_Arrear.ArrearId,ArrearName, PayrollMonth,ArrearFromDate,ArrearToDate,ArrearRefMonth,ArrearPartialMonth,ArrearPartialDays," +
                               " LastModifiedDate, TotalArrearAmount,DepartmentSName,CompanySName,EmployeeCode,EmployeeName,Employees.CompanyId " +
                               "FROM ((( PRoll_EmployeeArrear INNER JOIN PRoll_Arrear ON PRoll_EmployeeArrear.ArrearId = PRoll_Arrear.ArrearId) INNER JOIN " +
                               "Employees ON PRoll_EmployeeArrear.EmployeeId = Employees.EmployeeId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId" +
                               " where  Employees.RecordStatus=1 and  PayrollMonth='" + PayrollMonth.ToString("yyyy-MM-dd") + "'  ";

                EmployeeManagement empMgmt = new EmployeeManagement();
                // A non-blank filter is appended with "and", so it must be a bare boolean
                // expression over the joined tables.
                string filter = empMgmt.GetEmployeeAccessWiseFilterExpression("", "");
                if (!string.IsNullOrWhiteSpace(filter))
                {
                    query = query + " and " +  filter;
                }

                SmartOfficePayroll_FillDataset(query, "", dsEmployeeArrear);
                // Maps the rows onto EmployeeArrear objects by column name through
                // CommonFunction.ConvertDataTable.
                objEmployeeArrears = CommonFunction.ConvertDataTable<EmployeeArrear>(dsEmployeeArrear.Tables[0]);

            }
            finally
            {
                dsEmployeeArrear.Dispose();
                CloseConnection();
            }
            return objEmployeeArrears;
        }

        /// <summary>
        /// Returns the raw rows for one payroll month. The select list differs from
        /// GetEmployeeArrears: it adds IsOnDays and ArrearPayDays, drops the partial-month columns,
        /// and applies no access filter.
        /// </summary>
        public DataTable GetEmployeeArrearsDataTable(DateTime PayrollMonth)
        {
            DataSet dsEmployeeArrear = new DataSet();
            List<EmployeeArrear> objEmployeeArrears = new List<EmployeeArrear>();
            try
            {
                OpenConnection();
                string query = " SELECT EmployeeArrearId, PRoll_EmployeeArrear.EmployeeId,PRoll_Arrear.ArrearId,ArrearName, PayrollMonth,ArrearFromDate,ArrearToDate,ArrearRefMonth,IsOnDays,ArrearPayDays," +
                               " LastModifiedDate, TotalArrearAmount,DepartmentSName,CompanySName,EmployeeCode,EmployeeName,Employees.CompanyId " +
                               "FROM ((( PRoll_EmployeeArrear INNER JOIN PRoll_Arrear ON PRoll_EmployeeArrear.ArrearId = PRoll_Arrear.ArrearId) INNER JOIN" +
                               " Employees ON PRoll_EmployeeArrear.EmployeeId = Employees.EmployeeId) INNER JOIN Departments" +
                               " ON Employees.DepartmentId = Departments.DepartmentId ) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId" +
                               " where  Employees.RecordStatus=1 and  PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";

                SmartOfficePayroll_FillDataset(query, "", dsEmployeeArrear);

            }
            finally
            {
                dsEmployeeArrear.Dispose();
                CloseConnection();
            }
            return dsEmployeeArrear.Tables[0];
        }

        /// <summary>
        /// Returns true when any PRoll_Month row on or after PayrollMonth has IsAttendanceLocked
        /// set. For example, a lock on a later month blocks changes to an earlier one. It opens no
        /// connection itself; DeleteEmployeeArrear calls it with its own connection already open.
        /// </summary>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            bool flg = false;
            string query = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";
            
            if (SmartOfficePayroll_ExecuteScalarInt(query) > 0)
            {
                flg = true;
            }
            return flg;
        }

        /// <summary>
        /// Order matters here: read the month, refuse if it or any later month is locked, then read
        /// the full row. Only after that are the arrear row and its amount rows deleted, and the
        /// audit entry is written last from the values read before deletion.
        /// </summary>
        public void DeleteEmployeeArrear(int EmployeeArrearId)
        {
            try
            {
                OpenConnection();

                string query = "select PayrollMonth from PRoll_EmployeeArrear WHERE EmployeeArrearId = " + EmployeeArrearId.ToString();
                DateTime PayrollMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(query));
                if (udf_IsAnyMonthIsLocked(PayrollMonth))
                {
                    // Thrown before anything is deleted, so a locked month leaves both tables
                    // untouched.
                    throw new Exception("payroll has been locked for this Month., 18, 0");
                }

                // Must run before the DELETE below, since the row's EmployeeId, ArrearRefMonth and
                // names are needed afterwards.
                EmployeeArrear objTempObj = GetEmployeeArrearDetails(EmployeeArrearId);

                query = "DELETE FROM  PRoll_EmployeeArrear WHERE EmployeeArrearId = " + EmployeeArrearId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(query);
                // Amount rows are matched by employee and ArrearRefMonth, not by EmployeeArrearId.
                // This clears all of that employee's amount rows for the reference month.
                query = "DELETE FROM  PRoll_EmployeeArrearAmount WHERE EmployeeId = " + objTempObj.EmployeeId.ToString() + " and ArrearRefMonth=#" +
                    objTempObj.ArrearRefMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(query);

                ArrearManagement objArrMgmt = new ArrearManagement();
                string ArrearName = objArrMgmt.GetArrearNameById(objTempObj.ArrearId);

                string logEntry = string.Format("ArrearName {0} and ArrearFromDate {1} ArrearToDate - {2} and PayMonth {3} from AddEmployeeArrear Screen",
                    ArrearName, objTempObj.ArrearFromDate, objTempObj.ArrearToDate, objTempObj.PayrollMonth.ToString("yyyy-MM-dd"));
                objAuditLogManagement.AddAuditLogEntryWithEmployee(objTempObj.EmployeeId, logEntry);
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
