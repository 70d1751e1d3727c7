/*
 * Records and removes manual attendance overrides that feed an employee's monthly salary. Every
 * write first asks PRoll_MonthManagement whether attendance for that month is locked, and returns
 * the text "Attendance is locked " without touching data when it is. AddOverridePayDays clears the
 * employee's rows for the month, inserts one override row, and then sets per-field override flags
 * on it. AddLOPDays turns a loss-of-pay day count into pay days and hands off to
 * AddOverridePayDays. Callers read an empty return string as success.
 */
namespace TorroTec.DataAccessLayer
{
    using System;
    using System.Web;
    using pelteLin_Library.ClassObj;

    public class OverrideManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// it's becomes it''s; null gives an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// A value of -1 for any count means it is not overridden, and the matching IsOverride flag
        /// is then stored as 0.
        /// </summary>
        public string AddOverridePayDays(int EmployeeId, DateTime SalaryMonthYear, decimal PayDays, decimal PresentDays = 0, decimal AbsentDay = 0, decimal WeekOffCount = 0, decimal PaidHolidayCount = 0,
            decimal SLCount = 0, decimal PLCount = 0, decimal CLCount = 0, decimal OtherLeaveCount = 0, string Remarks = "")
        {
            try
            {
                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsAttendanceLocked(SalaryMonthYear.ToString("yyyy-MM-dd")))
                {
                    return "Attendance is locked ";
                }
                string strLoginName = "";
                // Without a web request or a session user, the failure is swallowed and
                // LastModifiedBy is stored as an empty string.
                try
                {
                    strLoginName = ((SystemUser)(HttpContext.Current.Session["objSystemUser"])).LoginName;
                }
                catch (Exception)
                {
                }
                decimal TotalLeaveCount = 0;

                // The total is -1 only when all three leave counts are -1. Otherwise it is the
                // plain sum, so SL 1, PL 2 and CL 0 give 3, and SL -1, PL 2 and CL 0 give 1.
                TotalLeaveCount = (SLCount == -1 && PLCount == -1 && CLCount == -1) ? -1 : SLCount + PLCount + CLCount;
                OpenConnection();

                // Last day of the salary month, built from DaysInMonth, so a 30-day month ends in
                // -30 and a leap-year February ends in -29.
                string LastDate = SalaryMonthYear.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(SalaryMonthYear.Year, SalaryMonthYear.Month).ToString();

                // Deleting first keeps a single override row for the month. The range runs from
                // the date passed in to month end, with dates in hash-delimited literals.
                string strSQL = "delete from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId.ToString() + "" + " and SalaryMonthYear between  #" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and #" + LastDate + "#";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");

                // Calendar days come from the month setup, not from the override inputs.
                strSQL = "select SalaryCalendayDays from PRoll_Month where PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                decimal CalendarDays = SmartOfficePayroll_ExecuteScalarDecimal(strSQL, "");

                // IsOverrideValue is always 1 here. Columns the override does not supply get the
                // -1 sentinel, and several numeric values are written as quoted literals.
                strSQL = "Insert into PRoll_EmployeeActualPresentDays(EmployeeId,SalaryMonthYear,SalaryPayDays,PresentDays,SalaryCalendarDays,AbsentDays,IsOverrideValue," +
                    "TotalLOPLeaveCount,HourMins,TotalPaidLeaveTaken,TotalLateByMins,TotalEarlyByMins,TotalNonPayDays,PenaltyDays,TotalPaidHolidaysCount," +
                    "TotalWeekOffPresentCount,TotalWeekOffWithoutPresentCount,TotalPaidHolidaysWithPresentCount,TotalPaidHolidaysWithoutPresentCount,CLCount,SLCount,PLCount,Remarks,LastModifiedBy,LastModifiedOn)" +
                    "values(" + EmployeeId.ToString() + ",#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#," + Convert.ToDecimal(PayDays).ToString() + "," + Convert.ToDecimal(PresentDays).ToString() + "," + Convert.ToDecimal(CalendarDays).ToString() + ","
                    + Convert.ToDecimal(AbsentDay).ToString() + "," + (1).ToString() + "," + (-1).ToString() + ",'" + (-1).ToString() + "','" + TotalLeaveCount.ToString() + "','" + (-1).ToString() + "','" + (-1).ToString() + "'," +
                    "'" + (-1).ToString() + "','" + (-1).ToString() + "','" + (PaidHolidayCount).ToString() + "','" + (-1).ToString() + "','" + WeekOffCount.ToString() + "','" + (-1).ToString() + "','" + (-1).ToString() + "',"
                    + " '" + CLCount.ToString() + "','" + SLCount.ToString() + "','" + PLCount.ToString() + "','" + EscapeSql(Remarks) + "','" + EscapeSql(strLoginName) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");

                // Each flag is 0 when its input is the -1 sentinel and 1 otherwise, so a
                // PresentDays of 0 still counts as overridden.
                int IsOverridePresentDays = PresentDays == -1 ? 0 : 1;
                int IsOverrideAbsentDays = AbsentDay == -1 ? 0 : 1;
                int IsOverrideTotalWeekOffPresentCount = WeekOffCount == -1 ? 0 : 1;
                int IsOverrideTotalPaidHolidaysWithPresentCount = PaidHolidayCount == -1 ? 0 : 1;
                int IsOverrideCLCount = CLCount == -1 ? 0 : 1;
                int IsOverrideSLCount = SLCount == -1 ? 0 : 1;
                int IsOverridePLCount = PLCount == -1 ? 0 : 1;
                int IsOverrideOtherLeaveCount = OtherLeaveCount == -1 ? 0 : 1;
                // The update runs after the insert and matches the same employee and date range,
                // so it sets the flags on the row just written.
                strSQL = string.Format("Update PRoll_EmployeeActualPresentDays set IsOverridePresentDays={0},IsOverrideAbsentDays={1},", IsOverridePresentDays, IsOverrideAbsentDays) +
                    string.Format("IsOverrideTotalWeekOffPresentCount={0},", IsOverrideTotalWeekOffPresentCount) +
                    string.Format("IsOverrideTotalPaidHolidaysWithPresentCount={0},IsOverrideCLCount={1},IsOverridePLCount={2},IsOverrideOtherLeaveCount={3} where EmployeeId=",
                    IsOverrideTotalPaidHolidaysWithPresentCount, IsOverrideCLCount, IsOverridePLCount, IsOverrideOtherLeaveCount) + EmployeeId.ToString() + " and SalaryMonthYear between  #" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and #" + LastDate + "#";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        /// <summary>
        /// Matches only rows whose SalaryMonthYear equals the exact date given, not the whole month
        /// range that AddOverridePayDays clears.
        /// </summary>
        public string DeleteOverridePayDays(int EmployeeId, DateTime SalaryMonthYear)
        {
            try
            {
                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsAttendanceLocked(SalaryMonthYear.ToString("yyyy-MM-dd")))
                {
                    return "Attendance is locked ";
                }
                OpenConnection();
                string strSQL = "delete from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
            return "";
        }

        /// <summary>
        /// Pay days are the month's calendar days minus LOPDays. For example, 30 calendar days and
        /// 2 LOP days give 28.
        /// </summary>
        public string AddLOPDays(int EmployeeId, DateTime SalaryMonthYear, decimal LOPDays)
        {
            try
            {
                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsAttendanceLocked(SalaryMonthYear.ToString("yyyy-MM-dd")))
                {
                    return "Attendance is locked ";
                }
                OpenConnection();
                string strSQL = "select SalaryCalendayDays from proll_month where PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                decimal CalendarDays = SmartOfficePayroll_ExecuteScalarDecimal(strSQL, "") - LOPDays;
                // Every other count is passed as -1, so all IsOverride flags become 0 and
                // TotalLeaveCount is stored as -1. The lock check and any lock message come from
                // AddOverridePayDays as well.
                return this.AddOverridePayDays(EmployeeId, SalaryMonthYear, CalendarDays, -1, -1, -1, -1, -1, -1, -1, -1);
            }
            finally
            {
                CloseConnection();
            }
        }
    

    }
}
