/*
 * Reads and writes payroll month records in PRoll_Month, plus the tables that hang off a month,
 * using connection and query helpers inherited from DatabaseGlobal. Most methods open the
 * connection, build SQL text, run it through a SmartOfficePayroll_* helper and close the
 * connection in a finally block. Dates are written as yyyy-MM-dd, in # delimiters or quotes, and
 * free text has its quotes doubled by SqlText. A month is found either by its exact PayrollMonth
 * date or by PayrollMonthId. Adding a month also rebuilds its checkbox list rows, and deleting one
 * first clears its dependent salary, deduction, attendance and tax rows. The IsAttendanceLocked
 * flag decides whether override pay days may be deleted, and it can be checked for one month or
 * across a range up to the newest month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Device.Location;
using TorroTec.Models;
using DocumentFormat.OpenXml;

namespace TorroTec.DataAccessLayer
{
    public class PRoll_MonthManagement : DatabaseGlobal
    {
        /// <summary>
        /// Converts any value to text and doubles every single quote so the result can sit inside a
        /// '...' SQL literal; for example, a value holding one apostrophe comes out with two in its
        /// place.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Parses caller-supplied month text with Convert.ToDateTime, using the current culture,
        /// and re-emits it as yyyy-MM-dd. Every text-based lookup therefore sends the same date
        /// form whatever format the caller used, and any time part is dropped. Unparseable text
        /// throws FormatException before any SQL runs.
        /// </summary>
        private static string SqlDate(string value)
        {
            return Convert.ToDateTime(value).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Creates a month in three steps: a duplicate check, the insert into PRoll_Month, and a
        /// rebuild of Proll_MonthCheckBoxList for that month. A duplicate raises an Exception, and
        /// the finally block still closes the connection.
        /// </summary>
        public void AddPRoll_Month(PRoll_Month objPRoll_Month)
        {
            try
            {
                OpenConnection();

                // Matches the exact stored date rather than the calendar month, so only a row with
                // the same PayrollMonth date counts as a duplicate.
                string sql = "select 1 from PRoll_Month where PayrollMonth=#" + objPRoll_Month.PayrollMonth.ToString("yyyy-MM-dd") + "#";

                // Any positive scalar means a matching row was found.
                if (SmartOfficePayroll_ExecuteScalarInt(sql) > 0)
                {
                    throw new Exception("PayrollMonth is already exists., 18, 0");
                }

                // IsAttendanceLocked is written through bool.ToString as unquoted True or False,
                // while IsPublishPayslip is written as 0 or 1 through Convert.ToInt16.
                // LastPayrollProcessOn is not set here; UpdateLastPayrollProcessDate fills it
                // later.
                sql = " INSERT INTO PRoll_Month (PayrollMonth,PayrollBeginDate,PayrollEndDate, SalaryCalendayDays, IsAttendanceLocked , DailyHours,IsPublishPayslip)"
                  + "Values ('" + objPRoll_Month.PayrollMonth.ToString("yyyy-MM-dd") + "','" + objPRoll_Month.PayrollBeginDate.ToString("yyyy-MM-dd") + "','" + objPRoll_Month.PayrollEndDate.ToString("yyyy-MM-dd") + "', " + objPRoll_Month.SalaryCalendayDays.ToString() + ", " + objPRoll_Month.IsAttendanceLocked.ToString() + " , " + objPRoll_Month.DailyHours.ToString() + "," + Convert.ToInt16(objPRoll_Month.IsPublishPayslip).ToString() + " )";
                SmartOfficePayroll_ExecuteNonQuery(sql);

                // Clears any rows already stored for this month date, so the insert that follows
                // leaves one row per carried-forward template entry.
                sql = " Delete from  Proll_MonthCheckBoxList where  PayrollMonth=#" + objPRoll_Month.PayrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);

                // Copies every CheckBoxListID marked IsCarryForward=1 in Proll_CheckBoxList into
                // the new month and sets the month's own IsCarryForward to 0.
                sql = " INSERT INTO Proll_MonthCheckBoxList (CheckBoxListID,PayrollMonth,IsCarryForward) select CheckBoxListID,'" + objPRoll_Month.PayrollMonth.ToString("yyyy-MM-dd") + "',0 from Proll_CheckBoxList where IsCarryForward=1";
                SmartOfficePayroll_ExecuteNonQuery(sql);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Only inserts. Each call appends one audit row with the month, the modification time to
        /// the second, the activity name and the user, and the two text fields pass through
        /// SqlText. GetPayrollMonthLockUnlock reads these rows back.
        /// </summary>
        public void AddUpdatePayrollMonthLockUnlock(PRoll_Month objPRoll_Month)
        {
            try
            {
                OpenConnection();

                string sql = "insert into PRoll_PayrollMonthLockUnlock(PayrollMonth,ModifiedDateTime,ActivityName,ModifiedBy) values('" + objPRoll_Month.PayrollMonth.ToString("yyyy-MM-dd") + "','" + objPRoll_Month.ModifiedDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(objPRoll_Month.ActivityName) + "','" + SqlText(objPRoll_Month.ModifiedBy) + "')";

                SmartOfficePayroll_ExecuteNonQuery(sql);

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Updates the row chosen by PayrollMonthId, so PayrollMonth itself can be changed. The
        /// checkbox list rows are not rebuilt here.
        /// </summary>
        public void UpdatePRoll_Month(PRoll_Month objPRoll_Month)
        {
            try
            {
                OpenConnection();

                // Leaves out the row being saved, so saving a month with its date unchanged
                // passes. Moving it onto a date another row already holds throws.
                string sql = "select 1 from PRoll_Month where PayrollMonth=#" + objPRoll_Month.PayrollMonth.ToString("yyyy-MM-dd") + "# and PayrollMonthId<>" + objPRoll_Month.PayrollMonthId.ToString();

                if (SmartOfficePayroll_ExecuteScalarInt(sql) > 0)
                {
                    throw new Exception("PayrollMonth is already exists., 18, 0");
                }

                // Unlike the insert, SalaryCalendayDays and IsAttendanceLocked are written here as
                // quoted text. IsPublishPayslip is again written as 0 or 1.
                sql = "UPDATE PRoll_Month SET    PayrollMonth = '" + objPRoll_Month.PayrollMonth.ToString("yyyy-MM-dd") + "', SalaryCalendayDays = '" + objPRoll_Month.SalaryCalendayDays.ToString() + "',IsAttendanceLocked = '" + objPRoll_Month.IsAttendanceLocked.ToString() + "',PayrollBeginDate='" + objPRoll_Month.PayrollBeginDate.ToString("yyyy-MM-dd") + "',PayrollEndDate='" + objPRoll_Month.PayrollEndDate.ToString("yyyy-MM-dd") + "' , DailyHours = " + objPRoll_Month.DailyHours.ToString() + ",IsPublishPayslip=" + Convert.ToInt16(objPRoll_Month.IsPublishPayslip).ToString() + "  WHERE  PayrollMonthId = " + objPRoll_Month.PayrollMonthId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(sql);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Reports its outcome as a returned message instead of throwing. A locked month returns
        /// "Month is locked" and deletes nothing. Otherwise every employee's row for that month in
        /// PRoll_EmployeeActualPresentDays is removed and the success text is returned.
        /// </summary>
        public string DeleteOverridePayDays(string PayrollMonth)
        {
            try
            {
                OpenConnection();

                string sql = "select IsAttendanceLocked from PRoll_Month where PayrollMonth=#" + SqlDate(PayrollMonth) + "#";

                // The lock flag is read first, so override days of a locked month are never
                // touched.
                if (Convert.ToBoolean(SmartOfficePayroll_ExecuteScalar(sql)) == true)
                {
                    return "Month is locked";
                }

                // Removes the override rows of all employees for the month;
                // GetEmployeeSalaryPayDays reads from the same table.
                sql = "Delete from PRoll_EmployeeActualPresentDays   WHERE  SalaryMonthYear = #" + SqlDate(PayrollMonth) + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);
            }
            finally
            {
                CloseConnection();
            }
            // Reached only when the month was not locked and the delete ran; the connection is
            // already closed by the finally block.
            return "Override pay days Deleted Successfullt.";
        }

        /// <summary>
        /// Stamps LastPayrollProcessOn with the current local time, to the second, and
        /// GetLastPayrollProcessOn reads it back. The month text is quoted after SqlText, not
        /// reformatted with SqlDate, so the caller's own format reaches the WHERE clause as given.
        /// </summary>
        public void UpdateLastPayrollProcessDate(string PayrollMonth)
        {
            try
            {
                OpenConnection();

                string sql = "UPDATE PRoll_Month SET    LastPayrollProcessOn = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE  PayrollMonth = '" + SqlText(PayrollMonth) + "'";
                SmartOfficePayroll_ExecuteNonQuery(sql);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Writes the lock flag of one month as quoted True or False text after normalising the
        /// month with Convert.ToDateTime. No audit row is written here; only
        /// AddUpdatePayrollMonthLockUnlock writes to the audit table.
        /// </summary>
        public void LockUnlockPayRollMonth(string PayrollMonth, bool IsAttendanceLocked)
        {
            try
            {
                OpenConnection();

                string sql = "UPDATE PRoll_Month SET    IsAttendanceLocked = '" + IsAttendanceLocked.ToString() + "' WHERE  PayrollMonth = '" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "' ";
                SmartOfficePayroll_ExecuteNonQuery(sql);

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns one employee's override pay days for a month. Convert.ToInt64 throws on a
        /// non-numeric EmployeeId before the query is built, so only a number reaches the SQL.
        /// </summary>
        public decimal GetEmployeeSalaryPayDays(string PayrollMonth, string EmployeeId)
        {
            try
            {
                OpenConnection();

                string sql = "select SalaryPayDays from PRoll_EmployeeActualPresentDays where EmployeeId=" + Convert.ToInt64(EmployeeId).ToString() + " and SalaryMonthYear=#" + SqlDate(PayrollMonth) + "#";
                return SmartOfficePayroll_ExecuteScalarDecimal(sql);

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns DailyHours from the row with the newest PayrollMonth, which gives a new month a
        /// starting value.
        /// </summary>
        public decimal GetLatestDailyHours()
        {
            try
            {
                OpenConnection();

                string sql = "select top 1 DailyHours from PRoll_Month order by PayrollMonth desc";
                return SmartOfficePayroll_ExecuteScalarDecimal(sql);

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Builds a default record for the month after the newest one, then overwrites it with the
        /// stored row when PayrollMonthId matches. An id with no row, such as the 0 a new record
        /// carries, returns the defaults, which suits a create form.
        /// </summary>
        public PRoll_Month GetPRoll_MonthDetails(int PayrollMonthId)
        {
            DataSet dsPRoll_Month = new DataSet();

            // The newest created month is fetched before this method opens its own connection,
            // because that call opens and closes the connection itself.
            DateTime lastPayrollMonth = GetLastMonthOfCreatedPayrollMonth();

            // When the newest month equals this sentinel, the base falls back to one month before
            // now. After AddMonths(1) below, the suggested month is then the current month.
            if (lastPayrollMonth == Convert.ToDateTime("1900-01-01"))
            {
                // if no payrollmonth then default month is last month
                lastPayrollMonth = DateTime.Now.AddMonths(-1);
            }

            // AddMonths keeps the day of the month, clamped to the length of the target month. A
            // base on day 1 gives day 1 of the next month, and a base on day 31 gives day 30 when
            // the next month has 30 days.
            DateTime nextPayrollMonth = lastPayrollMonth.AddMonths(1);

            // Built as year-month-01 without zero padding, so month 4 gives a text like yyyy-4-01,
            // which Convert.ToDateTime then parses.
            string PayrolBeginDate = nextPayrollMonth.Year.ToString() + "-" + nextPayrollMonth.Month.ToString() + "-01";
            // The day count of the suggested month, 28 to 31; a leap-year February gives 29. It
            // serves as both the default SalaryCalendayDays and the day of the end date.
            int days = DateTime.DaysInMonth(nextPayrollMonth.Year, nextPayrollMonth.Month);
            System.DateTime payrollbegin = Convert.ToDateTime(PayrolBeginDate);
            // The end date is the last day of the same calendar month, so a default period covers
            // exactly one whole month.
            System.DateTime payrollend = Convert.ToDateTime(nextPayrollMonth.Year.ToString() + "-" + nextPayrollMonth.Month.ToString() + "-" + DateTime.DaysInMonth(nextPayrollMonth.Year, nextPayrollMonth.Month).ToString());

            // PayrollMonthId 0 marks the record as not yet stored; flags and DailyHours keep their
            // type defaults.
            PRoll_Month objPRoll_Month = new PRoll_Month() { PayrollMonthId = 0, PayrollMonth = nextPayrollMonth, PayrollBeginDate = payrollbegin, PayrollEndDate = payrollend, SalaryCalendayDays = Convert.ToDecimal(days) };

            try
            {
                OpenConnection();

                string sql = "SELECT * FROM   PRoll_Month WHERE PayrollMonthId = " + PayrollMonthId.ToString();
                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_Month);
                CloseConnection();

                // Only the first row is read; ids identify one row each.
                if (dsPRoll_Month.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws OverflowException for an id above 32767.
                    objPRoll_Month.PayrollMonthId = Convert.ToInt16(dsPRoll_Month.Tables[0].Rows[0]["PayrollMonthId"]);
                    objPRoll_Month.PayrollMonth = Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollMonth"]);

                    // A null begin or end date is replaced by the sentinel date rather than kept
                    // at the computed default, so callers see the sentinel for missing dates.
                    objPRoll_Month.PayrollBeginDate = dsPRoll_Month.Tables[0].Rows[0]["PayrollBeginDate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollBeginDate"]);
                    objPRoll_Month.PayrollEndDate = dsPRoll_Month.Tables[0].Rows[0]["PayrollEndDate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollEndDate"]);

                    objPRoll_Month.SalaryCalendayDays = Convert.ToDecimal(dsPRoll_Month.Tables[0].Rows[0]["SalaryCalendayDays"]);
                    objPRoll_Month.IsAttendanceLocked = Convert.ToBoolean(dsPRoll_Month.Tables[0].Rows[0]["IsAttendanceLocked"]);
                    // A null IsPublishPayslip reads as false.
                    objPRoll_Month.IsPublishPayslip = dsPRoll_Month.Tables[0].Rows[0]["IsPublishPayslip"] == DBNull.Value ? false : Convert.ToBoolean(dsPRoll_Month.Tables[0].Rows[0]["IsPublishPayslip"]);
                }
            }
            finally
            {
                dsPRoll_Month.Dispose();
                CloseConnection();
            }

            return objPRoll_Month;
        }

        /// <summary>
        /// Looks up a month by its exact PayrollMonth date and applies no defaults. When no row
        /// matches, the freshly constructed PRoll_Month comes back unchanged.
        /// </summary>
        public PRoll_Month GetPRoll_MonthDetailsByMonthDateTime(System.DateTime PayrollMonth)
        {
            PRoll_Month objPRoll_Month = new PRoll_Month();
            DataSet dsPRoll_Month = new DataSet();
            try
            {
                OpenConnection();

                string sql = "SELECT * FROM   PRoll_Month WHERE PayrollMonth = #" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_Month);
                CloseConnection();

                if (dsPRoll_Month.Tables[0].Rows.Count > 0)
                {
                    objPRoll_Month.PayrollMonthId = Convert.ToInt16(dsPRoll_Month.Tables[0].Rows[0]["PayrollMonthId"]);
                    objPRoll_Month.PayrollMonth = Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollMonth"]);

                    objPRoll_Month.PayrollBeginDate = dsPRoll_Month.Tables[0].Rows[0]["PayrollBeginDate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollBeginDate"]);
                    objPRoll_Month.PayrollEndDate = dsPRoll_Month.Tables[0].Rows[0]["PayrollEndDate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollEndDate"]);


                    objPRoll_Month.SalaryCalendayDays = Convert.ToDecimal(dsPRoll_Month.Tables[0].Rows[0]["SalaryCalendayDays"]);
                    // A null DailyHours reads as 0.
                    objPRoll_Month.DailyHours = dsPRoll_Month.Tables[0].Rows[0]["DailyHours"] == DBNull.Value ? 0 : Convert.ToDecimal(dsPRoll_Month.Tables[0].Rows[0]["DailyHours"]);
                    objPRoll_Month.IsAttendanceLocked = Convert.ToBoolean(dsPRoll_Month.Tables[0].Rows[0]["IsAttendanceLocked"]);
                    objPRoll_Month.IsPublishPayslip = dsPRoll_Month.Tables[0].Rows[0]["IsPublishPayslip"] == DBNull.Value ? false : Convert.ToBoolean(dsPRoll_Month.Tables[0].Rows[0]["IsPublishPayslip"]);
                }
            }
            finally
            {
                dsPRoll_Month.Dispose();
                CloseConnection();
            }

            return objPRoll_Month;
        }

        /// <summary>
        /// Same pattern as GetPRoll_MonthDetails but keyed by month text. When no row matches, the
        /// defaults describe the month after the newest one, not the requested month. Unlike
        /// GetPRoll_MonthDetails, no sentinel fallback is applied before AddMonths.
        /// </summary>
        public PRoll_Month GetPRoll_MonthDetailsByMonth(string PayrollMonth)
        {
            DataSet dsPRoll_Month = new DataSet();

            DateTime lastPayrollMonth = GetLastMonthOfCreatedPayrollMonth();
            DateTime nextPayrollMonth = lastPayrollMonth.AddMonths(1);

            string PayrolBeginDate = nextPayrollMonth.Year.ToString() + "-" + nextPayrollMonth.Month.ToString() + "-01";
            int days = DateTime.DaysInMonth(nextPayrollMonth.Year, nextPayrollMonth.Month);
            System.DateTime payrollbegin = Convert.ToDateTime(PayrolBeginDate);
            System.DateTime payrollend = Convert.ToDateTime(nextPayrollMonth.Year.ToString() + "-" + nextPayrollMonth.Month.ToString() + "-" + DateTime.DaysInMonth(nextPayrollMonth.Year, nextPayrollMonth.Month).ToString());

            PRoll_Month objPRoll_Month = new PRoll_Month() { PayrollMonthId = 0, PayrollMonth = nextPayrollMonth, PayrollBeginDate = payrollbegin, PayrollEndDate = payrollend, SalaryCalendayDays = Convert.ToDecimal(days) };

            try
            {
                OpenConnection();

                // SqlDate turns the caller's text into the yyyy-MM-dd form used in the # literal.
                string sql = "SELECT * FROM   PRoll_Month WHERE PayrollMonth = #" + SqlDate(PayrollMonth) + "#";
                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_Month);
                CloseConnection();

                if (dsPRoll_Month.Tables[0].Rows.Count > 0)
                {
                    objPRoll_Month.PayrollMonthId = Convert.ToInt16(dsPRoll_Month.Tables[0].Rows[0]["PayrollMonthId"]);
                    objPRoll_Month.PayrollMonth = Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollMonth"]);
                    objPRoll_Month.PayrollBeginDate = dsPRoll_Month.Tables[0].Rows[0]["PayrollBeginDate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollBeginDate"]);
                    objPRoll_Month.PayrollEndDate = dsPRoll_Month.Tables[0].Rows[0]["PayrollEndDate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dsPRoll_Month.Tables[0].Rows[0]["PayrollEndDate"]);

                    objPRoll_Month.SalaryCalendayDays = Convert.ToDecimal(dsPRoll_Month.Tables[0].Rows[0]["SalaryCalendayDays"]);
                    objPRoll_Month.DailyHours = dsPRoll_Month.Tables[0].Rows[0]["DailyHours"] == DBNull.Value ? 0 : Convert.ToDecimal(dsPRoll_Month.Tables[0].Rows[0]["DailyHours"]);
                    objPRoll_Month.IsAttendanceLocked = Convert.ToBoolean(dsPRoll_Month.Tables[0].Rows[0]["IsAttendanceLocked"]);
                    objPRoll_Month.IsPublishPayslip = dsPRoll_Month.Tables[0].Rows[0]["IsPublishPayslip"] == DBNull.Value ? false : Convert.ToBoolean(dsPRoll_Month.Tables[0].Rows[0]["IsPublishPayslip"]);
                }
            }
            finally
            {
                dsPRoll_Month.Dispose();
                CloseConnection();
            }

            // A stored value of zero is replaced by days, the day count computed above for the
            // default month. When no row matched, the default already holds that count, so this
            // changes only a found row whose stored value is 0.
            if (objPRoll_Month.SalaryCalendayDays == 0)
            {
                objPRoll_Month.SalaryCalendayDays = days;
            }
            return objPRoll_Month;
        }

        /// <summary>
        /// Returns the greatest PayrollMonth; GetPRoll_MonthDetails and
        /// IsAttendanceLockedFromFuture use it as the newest existing month. The initial value is
        /// overwritten whenever the scalar call returns.
        /// </summary>
        public DateTime GetLastMonthOfCreatedPayrollMonth()
        {
            DateTime lastPayrollMonth = DateTime.Now.AddMonths(-1);

            try
            {
                OpenConnection();

                string sql = "select top 1 PayrollMonth from PRoll_Month order by PayrollMonth desc";

                lastPayrollMonth = SmartOfficePayroll_ExecuteScalarDateTime(sql);
            }
            finally
            {

                CloseConnection();
            }
            return lastPayrollMonth;
        }

        /// <summary>
        /// Finds the earliest created month in the April-to-March year that contains today. In
        /// January to March the year starts the previous April; otherwise it starts this April. For
        /// example, a February in year Y searches April of Y-1 through March of Y.
        /// </summary>
        public DateTime GetFirstCreatedMonthOfCurrentFinancialYear()
        {
            DateTime lastPayrollMonth;
            try
            {
                OpenConnection();

                int year = Convert.ToInt16(DateTime.Now.Year);

                if (Convert.ToInt16(DateTime.Now.Month) <= 3)
                {
                    year = year - 1;
                }

                // BETWEEN includes both ends, and ascending order with top 1 picks the earliest
                // month in that range.
                string sql = "select top 1 PayrollMonth from PRoll_Month where PayrollMonth between #" + Convert.ToString(year) + "-04-01# and  #" + Convert.ToString(year + 1) + "-03-31# order by PayrollMonth asc";

                lastPayrollMonth = SmartOfficePayroll_ExecuteScalarDateTime(sql);
            }
            finally
            {

                CloseConnection();
            }
            return lastPayrollMonth;
        }

        /// <summary>
        /// Returns all months, newest first. CommonFunction.ConvertDataTable maps the columns onto
        /// PRoll_Month properties.
        /// </summary>
        public List<PRoll_Month> GetPRoll_Months()
        {
            DataSet dsPRoll_Month = new DataSet();
            List<PRoll_Month> lstPRoll_Month = new List<PRoll_Month>();
            try
            {
                OpenConnection();

                string sql = " SELECT *   FROM   PRoll_Month order by PayrollMonth  desc  ";

                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_Month);

                lstPRoll_Month = CommonFunction.ConvertDataTable<PRoll_Month>(dsPRoll_Month.Tables[0]);
            }
            finally
            {
                dsPRoll_Month.Dispose();
                CloseConnection();
            }
            return lstPRoll_Month;
        }

        /// <summary>
        /// Returns the audit rows written by AddUpdatePayrollMonthLockUnlock, newest month first.
        /// </summary>
        public List<PayrollMonthLockUnlock> GetPayrollMonthLockUnlock()
        {
            DataSet dsPRoll_PayrollMonthLockUnlock = new DataSet();
            List<PayrollMonthLockUnlock> lstPayrollMonthLockUnlock = new List<PayrollMonthLockUnlock>();
            try
            {
                OpenConnection();

                string sql = " SELECT *   FROM   PRoll_PayrollMonthLockUnlock order by PayrollMonth  desc  ";

                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_PayrollMonthLockUnlock);

                lstPayrollMonthLockUnlock = CommonFunction.ConvertDataTable<PayrollMonthLockUnlock>(dsPRoll_PayrollMonthLockUnlock.Tables[0]);
            }
            finally
            {
                dsPRoll_PayrollMonthLockUnlock.Dispose();
                CloseConnection();
            }
            return lstPayrollMonthLockUnlock;
        }

        /// <summary>
        /// Counts the months on or after the given month, where 0 means none from there onward.
        /// Here OpenConnection and CloseConnection are called in sequence rather than in
        /// try/finally.
        /// </summary>
        public int GetCreatedPRollMonthsOnwards(string PayrollMonth)
        {
            OpenConnection();

            string sql = " SELECT count(*)   FROM   PRoll_Month where PayrollMonth>=#" + SqlDate(PayrollMonth) + "#";

            int count = SmartOfficePayroll_ExecuteScalarInt(sql);

            CloseConnection();

            return count;
        }

        /// <summary>
        /// Returns the day of the month of PayrollBeginDate in the newest month; a cycle that
        /// begins on the 26th returns 26.
        /// </summary>
        public int GetFirstdayOfMonth()
        {
            OpenConnection();

            string sql = "select top 1  DatePart(day,PayrollBeginDate) as day from proll_Month order by PayrollMonth desc";

            return SmartOfficePayroll_ExecuteScalarInt(sql);
        }

        /// <summary>
        /// Returns the raw PRoll_Month table, newest first, for callers that need rows without
        /// object mapping.
        /// </summary>
        public DataTable GetPRoll_MonthsDataTable()
        {
            DataSet dsPRoll_Month = new DataSet();


            List<PRoll_Month> lstPRoll_Month = new List<PRoll_Month>();
            try
            {
                OpenConnection();

                string sql = " SELECT *   FROM   PRoll_Month order by PayrollMonth  desc  ";

                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_Month);
            }
            finally
            {
                dsPRoll_Month.Dispose();
                CloseConnection();
            }
            return dsPRoll_Month.Tables[0];
        }

        /// <summary>
        /// Places FilterExpression verbatim after WHERE, so the caller must pass a complete SQL
        /// condition over PRoll_Month columns. Results are newest first.
        /// </summary>
        public DataTable GetPRoll_MonthsByFilterExpression(string FilterExpression)
        {
            DataSet dsPRoll_Month = new DataSet();
            List<PRoll_Month> lstPRoll_Month = new List<PRoll_Month>();
            try
            {
                OpenConnection();

                string sql = " SELECT  *   FROM   PRoll_Month where " + FilterExpression + " order by PayrollMonth  desc  ";

                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_Month);
            }
            finally
            {
                dsPRoll_Month.Dispose();
                CloseConnection();
            }
            return dsPRoll_Month.Tables[0];
        }


        /// <summary>
        /// Labels every created month as abbreviated month name and four-digit year (MMM-yyyy),
        /// newest first; the month names follow the current culture.
        /// </summary>
        public List<string> GetCreatePayRollMonthList()
        {
            DataSet dsPRoll_Month = new DataSet();
            List<string> lstPRoll_Month = new List<string>();
            try
            {
                OpenConnection();

                string sql = " SELECT *   FROM   PRoll_Month order by PayrollMonth  desc  ";

                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_Month);

                foreach (DataRow dr in dsPRoll_Month.Tables[0].Rows)
                {
                    lstPRoll_Month.Add(Convert.ToDateTime(dr["PayrollMonth"]).ToString("MMM-yyyy"));
                }

            }
            finally
            {
                dsPRoll_Month.Dispose();
                CloseConnection();
            }
            return lstPRoll_Month;
        }


        /// <summary>
        /// Returns the months on or after the given one as yyyy-MM-dd text, newest first. That is
        /// the same form the text-based lookups here produce through SqlDate.
        /// </summary>
        public List<string> GetCreatedPayRollMonthListFromSpecificMonthOnwards(string PayrollMonth)
        {
            DataSet dsPRoll_Month = new DataSet();
            List<string> lstPRoll_Month = new List<string>();
            try
            {
                OpenConnection();

                string sql = " SELECT *   FROM   PRoll_Month where PayrollMonth>=#" + SqlDate(PayrollMonth) + "# order by PayrollMonth  desc  ";

                SmartOfficePayroll_FillDataset(sql, "", dsPRoll_Month);

                foreach (DataRow dr in dsPRoll_Month.Tables[0].Rows)
                {
                    lstPRoll_Month.Add(Convert.ToDateTime(dr["PayrollMonth"]).ToString("yyyy-MM-dd"));
                }

            }
            finally
            {
                dsPRoll_Month.Dispose();
                CloseConnection();
            }
            return lstPRoll_Month;
        }

        /// <summary>
        /// Deletes a month together with its data. The month date is read from the id, then nine
        /// dependent tables are cleared for that date, and the PRoll_Month row is deleted last.
        /// Each statement runs on its own, so a failure partway leaves the earlier deletes done and
        /// the month row still present, and the call can be repeated.
        /// </summary>
        public void DeletePRoll_Month(int PayrollMonthId)
        {
            try
            {
                OpenConnection();

                string sqlMonth = "select PayrollMonth from PRoll_Month where PayrollMonthId=" + PayrollMonthId.ToString();
                System.DateTime payrollMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(sqlMonth));

                // The dependent tables key the month either as SalaryMonthYear or as PayrollMonth,
                // and each delete uses that table's own column with the same date.
                string sql = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryMonthYear=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";

                SmartOfficePayroll_ExecuteNonQuery(sql);

                sql = "delete from PRoll_EmployeeTheoriticalFixedDeductionRates where SalaryMonthYear=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);

                sql = " delete from PRoll_EmployeeActualEarningSalaryHeads where SalaryMonthYear=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);

                sql = " delete from PRoll_EmployeeActualDeductionSalaryHeads where SalaryMonthYear=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);

                sql = " delete from PRoll_EmployeeNetEarnings where PayrollMonth=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);

                sql = " delete from Proll_EmployeeNegativeSalary where PayrollMonth=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);

                sql = " delete from PRoll_ActualEmployeePF_ESI_PT_Deductions where SalaryMonthYear=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);

                sql = " delete from PRoll_EmployeeActualPresentDays where SalaryMonthYear=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);


                sql = " delete from PRoll_EmployeeTaxComputation where PayrollMonth=#" + payrollMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sql);


                // The month row goes last, so the id lookup above can still find it if an earlier
                // statement fails and the method runs again.
                sql = "DELETE FROM   PRoll_Month WHERE  PayrollMonthId = " + PayrollMonthId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(sql);


            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns the lock flag of one month, found by its exact date after SqlDate.
        /// </summary>
        public bool IsAttendanceLocked(string Payrollmonth)
        {
            bool islocked = false;
            try
            {
                OpenConnection();

                string sql = "select IsAttendanceLocked from PRoll_Month where PayrollMonth=#" + SqlDate(Payrollmonth) + "#";
                islocked = Convert.ToBoolean(SmartOfficePayroll_ExecuteScalar(sql));
            }
            finally
            {
                CloseConnection();
            }
            return islocked;
        }

        /// <summary>
        /// Returns whether payslips are published for the month, read from IsPublishPayslip.
        /// </summary>
        public bool IsPublishPayslip(string Payrollmonth)
        {
            bool isPublishPayslip = false;
            try
            {
                OpenConnection();

                string sql = "select IsPublishPayslip from PRoll_Month where PayrollMonth=#" + SqlDate(Payrollmonth) + "#";
                isPublishPayslip = Convert.ToBoolean(SmartOfficePayroll_ExecuteScalar(sql));
            }
            finally
            {
                CloseConnection();
            }
            return isPublishPayslip;
        }

        /// <summary>
        /// The query selects the constant 1 for a matching row, and Convert.ToBoolean turns 1 into
        /// true.
        /// </summary>
        public bool IsMonthExists(string Payrollmonth)
        {
            bool isMonthExists = false;
            try
            {
                OpenConnection();

                string sql = "select 1 from PRoll_Month where PayrollMonth=#" + SqlDate(Payrollmonth) + "#";
                isMonthExists = Convert.ToBoolean(SmartOfficePayroll_ExecuteScalar(sql));
            }
            finally
            {
                CloseConnection();
            }
            return isMonthExists;
        }

        /// <summary>
        /// Tells whether any month from the given one through the newest month has
        /// IsAttendanceLocked stored as 'true'. BETWEEN includes both ends, so the given month and
        /// the newest month are both checked. A given month later than the newest one leaves an
        /// empty range and returns false.
        /// </summary>
        public bool IsAttendanceLockedFromSpecifiedMonth(string Payrollmonth)
        {
            bool islocked = false;
            try
            {
                OpenConnection();

                string sql = "select top 1 PayrollMonth from PRoll_Month order by PayrollMonth desc";
                System.DateTime Payrollmonth_Last = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(sql));

                sql = "select 1 from PRoll_Month where PayrollMonth between #" + SqlDate(Payrollmonth) + "# and  #" + Payrollmonth_Last.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked='true'";

                if (SmartOfficePayroll_ExecuteScalarInt(sql) > 0)
                {
                    islocked = true;

                }
                else
                {
                    islocked = false;
                }
            }
            finally
            {
                CloseConnection();
            }
            return islocked;
        }

        /// <summary>
        /// Answers the same question month by month: it steps with AddMonths(1) from the given
        /// month to the newest one and runs one query per step. Each step looks up the exact date
        /// it reached, so stored months are found only when they fall on that day of the month. A
        /// start three months before the newest month can run up to four queries.
        /// </summary>
        public bool IsAttendanceLockedFromFuture(string Payrollmonth)
        {
            bool islocked = false;
            // A separate instance fetches the newest month, so that call's open and close run
            // outside this loop.
            DateTime lastPayrollMonth = new PRoll_MonthManagement().GetLastMonthOfCreatedPayrollMonth();
            for (DateTime i = Convert.ToDateTime(Payrollmonth); i <= lastPayrollMonth; i = i.AddMonths(1))
            {
                try
                {
                    OpenConnection();

                    string sql = "select IsAttendanceLocked from PRoll_Month where PayrollMonth=#" + i.ToString("yyyy-MM-dd") + "#";
                    islocked = Convert.ToBoolean(SmartOfficePayroll_ExecuteScalar(sql));
                }
                finally
                {
                    CloseConnection();
                }

                if (islocked)
                {
                    // Stops at the first locked month without querying the later ones.
                    return true;
                }
            }
            return islocked;
        }



        /// <summary>
        /// Returns the timestamp that UpdateLastPayrollProcessDate stored for the month.
        /// </summary>
        public DateTime GetLastPayrollProcessOn(string Payrollmonth)
        {
            DateTime lastPayrollProcessOn = DateTime.MinValue;
            try
            {
                OpenConnection();

                string sql = "select LastPayrollProcessOn from PRoll_Month where PayrollMonth=#" + SqlDate(Payrollmonth) + "#";

                lastPayrollProcessOn = SmartOfficePayroll_ExecuteScalarDateTime(sql);
            }
            finally
            {
                CloseConnection();
            }
            return lastPayrollProcessOn;
        }

        /// <summary>
        /// Returns SalaryCalendayDays for the month matched by its exact date, normalised with
        /// Convert.ToDateTime.
        /// </summary>
        public decimal GetSalaryCalendayDaysByPayrollmonth(string Payrollmonth)
        {
            decimal salaryCalendayDays = default(decimal);
            try
            {
                OpenConnection();

                string sql = "select Top 1 SalaryCalendayDays from PRoll_Month where PayrollMonth=#" + Convert.ToDateTime(Payrollmonth).ToString("yyyy-MM-dd") + "#";

                salaryCalendayDays = SmartOfficePayroll_ExecuteScalarDecimal(sql);
            }
            finally
            {
                CloseConnection();
            }
            return salaryCalendayDays;
        }

        /// <summary>
        /// Reads the IsFixed30DaysInMonth flag of one salary structure from PRoll_SalaryStructure.
        /// The connection is not opened or closed in this method.
        /// </summary>
        public bool IsFix30DaysStructure(int SalaryStructureId)
        {
            string sql = "select IsFixed30DaysInMonth from PRoll_SalaryStructure where SalaryStructureId=" + SalaryStructureId.ToString();
            return SmartOfficePayroll_ExecuteScalarBool(sql);
        }

        /// <summary>
        /// Returns the month's PayrollBeginDate as yyyy-MM-dd text;
        /// GetPayrollMonthBeginDate_DateTime returns the same value as a DateTime.
        /// </summary>
        public string GetPayrollMonthBeginDate(DateTime PayrollMonth)
        {
            DateTime payrollBeginDate = DateTime.MinValue;
            try
            {
                OpenConnection();

                string sql = "SELECT PayrollBeginDate FROM   PRoll_Month WHERE PayrollMonth = #" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                payrollBeginDate = SmartOfficePayroll_ExecuteScalarDateTime(sql);
                CloseConnection();

            }
            finally
            {
                CloseConnection();
            }
            return payrollBeginDate.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Same lookup as GetPayrollMonthBeginDate, but the DateTime is returned without
        /// formatting.
        /// </summary>
        public DateTime GetPayrollMonthBeginDate_DateTime(DateTime PayrollMonth)
        {
            DateTime payrollBeginDate = DateTime.MinValue;
            try
            {
                OpenConnection();

                string sql = "SELECT PayrollBeginDate FROM   PRoll_Month WHERE PayrollMonth = #" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                payrollBeginDate = SmartOfficePayroll_ExecuteScalarDateTime(sql);
                CloseConnection();

            }
            finally
            {
                CloseConnection();
            }
            return payrollBeginDate;
        }

        /// <summary>
        /// The local named payrollBeginDate holds PayrollEndDate here, and it is returned as
        /// yyyy-MM-dd text.
        /// </summary>
        public string GetPayrollMonthEndDate(DateTime PayrollMonth)
        {
            DateTime payrollBeginDate = DateTime.MinValue;
            try
            {
                OpenConnection();

                string sql = "SELECT PayrollEndDate FROM   PRoll_Month WHERE PayrollMonth = #" + PayrollMonth.ToString("yyyy-MM-dd") + "#";
                payrollBeginDate = SmartOfficePayroll_ExecuteScalarDateTime(sql);
                CloseConnection();

            }
            finally
            {
                CloseConnection();
            }
            return payrollBeginDate.ToString("yyyy-MM-dd");

        }

        /// <summary>
        /// Turns a PayrollMonthId into its PayrollMonth date, the reverse of the month-keyed
        /// lookups.
        /// </summary>
        public DateTime GetPayrollMonthByPayrollMonthId(int PayrollMonthId)
        {
            DateTime payrollmMonth = DateTime.MinValue;
            try
            {
                OpenConnection();

                string sql = "SELECT PayrollMonth FROM   PRoll_Month WHERE PayrollMonthId = " + PayrollMonthId.ToString();
                payrollmMonth = SmartOfficePayroll_ExecuteScalarDateTime(sql);
                CloseConnection();

            }
            finally
            {
                CloseConnection();
            }
            return payrollmMonth;
        }
    }
}
