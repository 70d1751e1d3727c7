/*
 * Computes one employee's pay days and the attendance totals behind them for a salary month, then
 * stores them in PRoll_EmployeeActualPresentDays. Calendar days come from PRoll_Month and the
 * salary-structure flags. Single-shift employees have each attendance row tallied into absence,
 * presence, week-off, holiday, leave, OT and worked-minute totals, while multi-shift employees
 * have their shift status codes summed. A stored override row replaces computed pay days, and
 * optional NCalc formulas can recompute calendar days and pay days from those totals. Inputs such
 * as SalaryStructureId, ShiftType, DOJ and DOR, and all results, live in fields rather than in
 * parameters or a return value.
 */
using System;
using System.Linq;
using System.Data;
using pelteLin_Library.Data_Access_Layler;
using pelteLin_Library.ClassObj;
using System.Data.SqlClient;
using System.Windows.Forms;
using pelteLin_Library;
namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        /// <summary>
        /// Has no return value: results land in fields and in the database. EmployeeId must be
        /// integer text. SalaryMonthYear may be any date text that Convert.ToDateTime accepts under
        /// the current culture; it is rewritten as yyyy-MM-dd and used as the month key. Fields
        /// read but not set here must be filled before the call. These include SalaryStructureId,
        /// ShiftType, DOJ, DOR, CategoryId, ModeOfSalaryCalculation, IsIncludeWOAInAbsent,
        /// FullPayMultiShiftId, ShiftRotationMasterId, Grade, Team, Designation and
        /// EmployementType.
        /// </summary>
        private void CalculatePayDays(string EmployeeId, string SalaryMonthYear, int IsShowPrint)
        {
            // Marks the start of this employee's calculation in the log. The writelog calls that
            // follow trace the intermediate totals and the filled-in formula text, which is the
            // main way to retrace a figure afterwards.
            writelog("Begin---------------------------------------------------------------------");
            // Normalises EmployeeId with long.Parse under the invariant culture. Surrounding
            // whitespace, a plus sign and leading zeros disappear, so " 0042" becomes "42". Text
            // that is not an integer, or is outside the long range, throws here before any query
            // runs, so every later query receives plain digits.
            EmployeeId = long.Parse(EmployeeId, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            // These counters are zeroed for each call. Other totals this method adds to are not
            // zeroed here, so their starting value is whatever the fields hold on entry. They
            // include TotalPresentCount, TotalOTDays, TotalOTCount, TotalOT1Count to
            // TotalOT3Count, TotalMissedPunchCount, and PayDays in the multi-shift path.
            TotalPayLeaveWeekOffHoliday = 0;
            TotalWeekOffCount = 0;
            TotalPaidHolidaysCount = 0;

            PLCount = 0;
            CLCount = 0;
            SLCount = 0;
            OtherLeaveCount = 0;
            TotalWeekOffPresentCount = 0;
            TotalWeekOffWithoutPresentCount = 0;
            TotalPresentWithoutWOPCount = 0;
            TotalPaidHolidaysWithPresentCount = 0;
            TotalPaidHolidaysWithoutPresentCount = 0;

            // The incoming text is parsed with the current culture and rewritten as yyyy-MM-dd,
            // the form placed between # marks in every date literal below. SalaryMonthEndDay joins
            // the year-month to the month's day count, so a 30-day month yields the prefix
            // followed by "-30". Together the two bound the delete and update range on
            // PRoll_EmployeeActualPresentDays.
            SalaryMonthDateTime = Convert.ToDateTime(SalaryMonthYear);
            SalaryMonthYear = SalaryMonthDateTime.ToString("yyyy-MM-dd");
            SalaryMonthEndDay = SalaryMonthDateTime.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(SalaryMonthDateTime.Year, SalaryMonthDateTime.Month);

            decimal NoOfDays;
            String query;
            DataGridDAL objDataGridDAL = new DataGridDAL();
            DateTime FromDateObj;
            DateTime ToDateObj;
            int FromMonth;
            int FromYear;
            int ToMonth;
            int ToYear;
            String TableNameFrom;
            String TableNameTo;
            decimal Days;
            decimal DatesMonth;
            decimal PayDaysMonth;
            int IsSkipCalculate;

            NoOfDays = 0;

            objPRoll_MonthDataTable = new DataTable();
            // PRoll_Month is looked up by the normalised month date, and only the first returned
            // row is read.
            query = "select * from PRoll_Month where PayrollMonth=#" + SalaryMonthYear + "#";
            SmartOfficePayroll_FillDataTable(query, "", objPRoll_MonthDataTable);

            // With no PRoll_Month row, PayrollMonthFrom, IsAttendanceLocked, FromDate, ToDate and
            // SalaryCalendayDays are not assigned here and keep their current field values.
            // FromDate and ToDate bound every attendance, no-work-date and roster query below, so
            // they must be valid date text by then.
            if (objPRoll_MonthDataTable.Rows.Count > 0)
            {
                PayrollMonthFrom = Convert.ToDateTime(objPRoll_MonthDataTable.Rows[0]["PayrollMonth"]);
                IsAttendanceLocked = Convert.ToBoolean(objPRoll_MonthDataTable.Rows[0]["IsAttendanceLocked"]);
                FromDate = Convert.ToDateTime(objPRoll_MonthDataTable.Rows[0]["PayrollBeginDate"]).ToString("yyyy-MM-dd");
                ToDate = Convert.ToDateTime(objPRoll_MonthDataTable.Rows[0]["PayrollEndDate"]).ToString("yyyy-MM-dd");

                SalaryCalendayDays = Convert.ToDecimal(objPRoll_MonthDataTable.Rows[0]["SalaryCalendayDays"]);
                // NoOfDays keeps the raw PRoll_Month figure, or 0 when no row exists, untouched by
                // later adjustments. It is what {TotalSalaryCalendarDays} and {Salary Calendar
                // Days} receive in the formulas, whereas {ActualSalaryCalendarDays} gets the
                // adjusted SalaryCalendayDays.
                NoOfDays = SalaryCalendayDays;
            }
            // A stored value of 0 falls back to the real length of the salary month, for example
            // 28 or 29 for February. A nonzero field value that was left in place because no
            // PRoll_Month row was found is kept as it is.
            if (SalaryCalendayDays == 0)
            {
                SalaryCalendayDays = DateTime.DaysInMonth(SalaryMonthDateTime.Year, SalaryMonthDateTime.Month);
            }

            // The salary-structure flags and both formula ids are reset before the lookup. If
            // PRoll_SalaryStructure has no row for SalaryStructureId, all flags stay false and
            // both ids stay 0, which skips the calendar selection and both formula stages.
            IsActualDaysPerMonth = false;
            IsOnlyWorkingDays = false;
            IsFixed30DaysInMonth = false;
            IsEditableDaysInMonth = false;
            IsMidOfMonth = false;
            IsOverrideValue = false;
            SalaryCalendarDaysEditableDaysInMonth = 0;
            DaysInMonth = 0;
            // DaysInMonth is the calendar length of the salary month, for example 31 or 30. It is
            // the value chosen when IsActualDaysPerMonth is set.
            DaysInMonth = DateTime.DaysInMonth(SalaryMonthDateTime.Year, SalaryMonthDateTime.Month);
            RoundLength = 0;
           

            SalaryStructure_FormulaId = 0;
            SalaryStructure_SalaryCalendarFormulaId = 0;
            objPRoll_SalaryStructureDataTable = new DataTable();
            // Each flag treats DBNull as false. A null SalaryCalendarDays becomes 30, and null
            // formula ids become 0. Convert.ToInt16 limits both formula ids to the Int16 range and
            // throws OverflowException outside it. Only the first row is read.
            query = "select * from PRoll_SalaryStructure where SalaryStructureId=" + SalaryStructureId;
            SmartOfficePayroll_FillDataTable(query, "", objPRoll_SalaryStructureDataTable);
            if (objPRoll_SalaryStructureDataTable.Rows.Count > 0)
            {
                IsActualDaysPerMonth = (objPRoll_SalaryStructureDataTable.Rows[0]["IsActualDaysPerMonth"] != DBNull.Value) && (Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsActualDaysPerMonth"]));
                IsOnlyWorkingDays = (objPRoll_SalaryStructureDataTable.Rows[0]["IsOnlyWorkingDays"] != DBNull.Value) && (Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsOnlyWorkingDays"]));
                IsFixed30DaysInMonth = (objPRoll_SalaryStructureDataTable.Rows[0]["IsFixed30DaysInMonth"] != DBNull.Value) && Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsFixed30DaysInMonth"]);
                IsEditableDaysInMonth = (objPRoll_SalaryStructureDataTable.Rows[0]["IsEditableDaysInMonth"] != DBNull.Value) && Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsEditableDaysInMonth"]);
                IsMidOfMonth = (objPRoll_SalaryStructureDataTable.Rows[0]["IsMidOfMonth"] != DBNull.Value) && Convert.ToBoolean(objPRoll_SalaryStructureDataTable.Rows[0]["IsMidOfMonth"]);
                SalaryCalendarDaysEditableDaysInMonth = objPRoll_SalaryStructureDataTable.Rows[0]["SalaryCalendarDays"] == DBNull.Value ? 30 : Convert.ToDecimal(objPRoll_SalaryStructureDataTable.Rows[0]["SalaryCalendarDays"]);
                SalaryStructure_FormulaId = objPRoll_SalaryStructureDataTable.Rows[0]["FormulaId"] == DBNull.Value ? 0 : Convert.ToInt16(objPRoll_SalaryStructureDataTable.Rows[0]["FormulaId"]);
                SalaryStructure_SalaryCalendarFormulaId = objPRoll_SalaryStructureDataTable.Rows[0]["SalaryCalendarFormulaId"] == DBNull.Value ? 0 : Convert.ToInt16(objPRoll_SalaryStructureDataTable.Rows[0]["SalaryCalendarFormulaId"]);
            }

            // Only the first true flag in this order decides the calendar days: actual month
            // length, then a fixed 30, then the editable value, then mid-month. The editable value
            // is the PRoll_Month figure or its month-length fallback, left as it is. With no flag
            // set, that same figure also stands.
            if (IsActualDaysPerMonth)
            {
                SalaryCalendayDays = DaysInMonth;
            }
            else if (IsFixed30DaysInMonth)
            {
                SalaryCalendayDays = 30;
            }
            else if (IsEditableDaysInMonth)
            {
                SalaryCalendayDays = SalaryCalendayDays;
            }

            else if (IsMidOfMonth)
            {
                // Mid-month mode counts days from the lock day in the previous month to the same
                // day in the salary month. The lock day comes from MasterSettings; when it is 1,
                // the earlier calendar days stay. For example, lock day 21 gives the span between
                // the two 21sts as returned by CommonFunction.DateDiff_int. A lock day larger than
                // the salary month's length makes the built date text invalid, and
                // Convert.ToDateTime throws.
                int AttendanceLockedon = 1;
                AttendanceLockedon = SmartOfficePayroll_ExecuteScalarInt("select top 1 AttendanceLockOn from MasterSettings", "");
                if (AttendanceLockedon != 1)
                {
                    DateTime SalaryMonthTo = Convert.ToDateTime(SalaryMonthDateTime.Year + "-" + SalaryMonthDateTime.Month + "-" + AttendanceLockedon);
                    DateTime SalaryMonthFrom = SalaryMonthTo.AddMonths(-1);
                    SalaryCalendayDays = CommonFunction.DateDiff_int(DateInterval.Day, SalaryMonthFrom, SalaryMonthTo);
                }
            }

            Local_AttendanceLogsDetails = new DataTable();
            objDataGridDAL = new DataGridDAL();
            // Each end of the payroll period names its own monthly attendance table, so a period
            // that crosses a month boundary reads two tables. Month numbers are not zero-padded,
            // so month 3 gives "AttendanceLogs_3_" followed by the four-digit year.
            FromDateObj = Convert.ToDateTime(FromDate).Date;
            ToDateObj = Convert.ToDateTime(ToDate).Date;
            FromMonth = FromDateObj.Month;
            FromYear = FromDateObj.Year;
            ToMonth = ToDateObj.Month;
            ToYear = ToDateObj.Year;
            TableNameFrom = "AttendanceLogs_" + FromMonth + "_" + FromYear;
            TableNameTo = "AttendanceLogs_" + ToMonth + "_" + ToYear;
            // Days freezes the calendar days before any joining or leaving deduction. It serves as
            // the base and upper cap of PayDays, and at the very end SalaryCalendayDays is
            // restored from it.
            Days = SalaryCalendayDays;

            // Absence starts at the full calendar days, so an employee with no attendance rows is
            // treated as absent every day. The single-shift path resets it to 0 only when rows are
            // actually found.
            TotalAbsentCount = SalaryCalendayDays;
            DatesMonth = 0;
            PayDaysMonth = 0;

            // Nonzero here means a PRoll_EmployeeActualPresentDays row with IsOverrideValue=1
            // exists for this employee and month; the code treats 0 as none. This single value
            // decides three things: whether single-shift pay days are computed or read back,
            // whether the pay-days formula runs, and whether the final write is a
            // delete-and-insert or a selective update.
            int PayDaysSalaryCalendarDays = SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "# and IsOverrideValue=1", "");
            // Only the exact text "Single Shift in a Day" takes the detailed row-by-row path. Any
            // other ShiftType, including null or a differently cased string, goes to the
            // multi-shift branch further down.
            if (ShiftType == "Single Shift in a Day")
            {
                // A MasterSettings IsSingleAttTable of 0 selects the per-month tables, and any
                // other value reads the one AttendanceLogs table. The column list is the same in
                // both cases, so the loop and the Compute calls can rely on those column names.
                if (SmartOfficePayroll_ExecuteScalarInt("select IsSingleAttTable from mastersettings ", "") == 0)
                {
                    // If the monthly table query throws, the exception and table name go to
                    // AttendanceLogDAL.CheckExistenceOfTable. The calculation then continues with
                    // whatever rows were loaded, possibly none.
                    try
                    {
                        // The loop and the Compute calls below read only columns named in this
                        // list. Any new column they need must be added to all three copies of the
                        // query.
                        query = "Select AttendanceDate,WeeklyOff,Holiday,IsOnLeave,LateBy,EarlyBy,shiftId,absent,present,Penalty,InDeviceId,OverTime1,OverTime2,OverTime3,OverTime,DailyLateLOP,DailyEarlyLOP,LeaveStatus,LeaveStatus2,CompOff,IsOnCompOff,LeaveTypeId,LeaveTypeId2,Duration,TotalDuration,ShiftDuration,MissedInPunch,MissedOutPunch from " + TableNameFrom + " where EmployeeId=" + EmployeeId + " and AttendanceDate between #" + FromDate + "# and #" + ToDate + "#";
                        objDataGridDAL.getDataGridRecordsWithSQL(query, ref Local_AttendanceLogsDetails);
                    }
                    catch (Exception OleDbException_Err)
                    {
                        AttendanceLogDAL objAttendanceLogDAL = new AttendanceLogDAL();
                        objAttendanceLogDAL.CheckExistenceOfTable(TableNameFrom, "", OleDbException_Err);
                    }
                    // When the period spans two months, the second table is queried with the same
                    // full date range. Its rows are appended through DataTable.Merge, so the loop
                    // below sees both months' rows in one table.
                    if (TableNameFrom != TableNameTo)
                    {
                        try
                        {
                            DataTable Local_AttendanceLogsDetailsTable = new DataTable();
                            query = "Select AttendanceDate,WeeklyOff,Holiday,IsOnLeave,LateBy,EarlyBy,shiftId,absent,present,Penalty,InDeviceId,OverTime1,OverTime2,OverTime3,OverTime,DailyLateLOP,DailyEarlyLOP,LeaveStatus,LeaveStatus2,CompOff,IsOnCompOff,LeaveTypeId,LeaveTypeId2,Duration,TotalDuration,ShiftDuration,MissedInPunch,MissedOutPunch from " + TableNameTo + " where EmployeeId=" + EmployeeId + " and AttendanceDate between #" + FromDate + "# and #" + ToDate + "#";
                            objDataGridDAL.getDataGridRecordsWithSQL(query, ref Local_AttendanceLogsDetailsTable);
                            Local_AttendanceLogsDetails.Merge(Local_AttendanceLogsDetailsTable);
                        }
                        catch (Exception OleDbException_Err)
                        {
                            AttendanceLogDAL objAttendanceLogDAL = new AttendanceLogDAL();
                            objAttendanceLogDAL.CheckExistenceOfTable(TableNameTo, "", OleDbException_Err);
                        }
                    }
                }
                else
                {
                    // The shared-table query has no try/catch around it, so an exception here
                    // leaves the method and nothing is written to PRoll_EmployeeActualPresentDays.
                    query = "Select AttendanceDate,WeeklyOff,Holiday,IsOnLeave,LateBy,EarlyBy,shiftId,absent,present,Penalty,InDeviceId,OverTime1,OverTime2,OverTime3,OverTime,DailyLateLOP,DailyEarlyLOP,LeaveStatus,LeaveStatus2,CompOff,IsOnCompOff,LeaveTypeId,LeaveTypeId2,Duration,TotalDuration,ShiftDuration,MissedInPunch,MissedOutPunch from AttendanceLogs where EmployeeId=" + EmployeeId + " and AttendanceDate between #" + FromDate + "# and #" + ToDate + "#";
                    objDataGridDAL.getDataGridRecordsWithSQL(query, ref Local_AttendanceLogsDetails);
                }

                // Local_NoPayDaysDetails is a field that is reused when it already exists. Each
                // attendance row's date is looked up in the EmployeeNoWorkDates rows loaded here,
                // and a matching day is left out of every day-based total.
                if (Local_NoPayDaysDetails == null)
                {
                    Local_NoPayDaysDetails = new DataTable();
                }
                query = "Select * from EmployeeNoWorkDates where EmployeeId=" + EmployeeId + " and AttendanceDate between #" + FromDate + "# and #" + ToDate + "#";
                objDataGridDAL.getDataGridRecordsWithSQL(query, ref Local_NoPayDaysDetails);

                // The minute accumulators are local ints, summed per row. The hour and minute
                // split fields are rebuilt from them after each counted row and once more after
                // the loop.
                int TotalDurationinMins = 0;
                int DurationinMins = 0;
                TotalDurationWorkedHours = 0;
                DurationWorkedHours = 0;
                TotalDurationWorkedHourPart = 0;
                TotalDurationWorkedMinutePart = 0;
                DurationWorkedHourPart = 0;
                DurationWorkedMinutePart = 0;

                DailyTotalDurationWorkedHourPart = 0;
                DailyTotalDurationWorkedMinutePart = 0;
                DailyDurationWorkedHourPart = 0;
                DailyDurationWorkedMinutePart = 0;

                // These two counts are reset per call. They collect week offs and holidays that
                // were neither worked nor covered by leave nor counted as absent, for the formula
                // placeholders of the same names.
                TotalWeekOffwithoutPaidLeaveCount = 0;
                TotalHolidayWithoutPaidLeaveCount = 0;

                // All per-day tallies happen only when attendance rows exist. Otherwise
                // TotalAbsentCount stays at the full calendar days, and the LOP and paid-leave
                // sums are not recomputed, so they keep their values on entry.
                if (Local_AttendanceLogsDetails.Rows.Count > 0)
                {
                    TotalAbsentCount = 0;
                    foreach (DataRow PresentRow in Local_AttendanceLogsDetails.Rows)
                    {
                        // DBNull reads as 0 for these values. Convert.ToInt16 throws
                        // OverflowException outside -32768..32767, so each day's OT minutes must
                        // fit that range.
                        int OverTime = Convert.ToInt16(PresentRow["OverTime"] == System.DBNull.Value ? 0 : PresentRow["OverTime"]);
                        double CompOff = Convert.ToDouble(PresentRow["CompOff"] == System.DBNull.Value ? 0 : PresentRow["CompOff"]);
                        double WeeklyOffCount = Convert.ToDouble(PresentRow["WeeklyOff"] == System.DBNull.Value ? 0 : PresentRow["WeeklyOff"]);
                        double HolidayCount = Convert.ToDouble(PresentRow["Holiday"] == System.DBNull.Value ? 0 : PresentRow["Holiday"]);
                        // OT is tallied before the no-work-date check, so a day listed in
                        // EmployeeNoWorkDates still adds its OT. A day with a nonzero CompOff adds
                        // no OT minutes and no OT day. TotalOT1Count to TotalOT3Count grow only on
                        // days where the total OverTime is positive.
                        if (OverTime > 0 && CompOff == 0)
                        {
                            TotalOTDays++;
                            TotalOTCount = TotalOTCount + OverTime;
                            int OverTime1 = Convert.ToInt16(PresentRow["OverTime1"] == System.DBNull.Value ? 0 : PresentRow["OverTime1"]);
                            TotalOT1Count = TotalOT1Count + OverTime1;
                            int OverTime2 = Convert.ToInt16(PresentRow["OverTime2"] == System.DBNull.Value ? 0 : PresentRow["OverTime2"]);
                            TotalOT2Count = TotalOT2Count + OverTime2;
                            int OverTime3 = Convert.ToInt16(PresentRow["OverTime3"] == System.DBNull.Value ? 0 : PresentRow["OverTime3"]);
                            TotalOT3Count = TotalOT3Count + OverTime3;
                        }
                        string AttendanceDate = Convert.ToDateTime(PresentRow["AttendanceDate"]).ToString("yyyy-MM-dd");
                        // DataTable.Select matches the yyyy-MM-dd text against the AttendanceDate
                        // column of the no-work-date rows. A match skips every remaining tally for
                        // that day.
                        if (Local_NoPayDaysDetails.Select("AttendanceDate='" + AttendanceDate + "'").Length == 0)
                        {
                            decimal SplitDayToAbsent_Count = 0;
                            if ((Convert.ToDouble(PresentRow["WeeklyOff"]) == 1 && Convert.ToDouble(PresentRow["Absent"]) > 0) && IsIncludeWOAInAbsent)
                            {
                                SplitDayToAbsent_Count = Convert.ToDecimal(PresentRow["absent"] == DBNull.Value ? 0 : PresentRow["absent"]);
                            }
                            if ((Convert.ToDouble(PresentRow["Holiday"]) == 1 && Convert.ToDouble(PresentRow["Absent"]) > 0) && IsIncludeWOAInAbsent)
                            {
                                SplitDayToAbsent_Count = Convert.ToDecimal(PresentRow["absent"] == DBNull.Value ? 0 : PresentRow["absent"]);
                            }
                            if ((Convert.ToDouble(PresentRow["LeaveStatus"]) != 1 && Convert.ToDouble(PresentRow["WeeklyOff"]) != 1 && Convert.ToDouble(PresentRow["Holiday"]) != 1))
                            {
                                SplitDayToAbsent_Count = Convert.ToDecimal(PresentRow["absent"] == DBNull.Value ? 0 : PresentRow["absent"]);
                            }
                            // This adds 0.5 on top of any value set above, and again only with
                            // IsIncludeWOAInAbsent set. It applies to a half-present weekly off or
                            // holiday that is not a leave day and has a positive Absent.
                            // Convert.ToBoolean treats any nonzero WeeklyOff or Holiday as true,
                            // and IsOnLeave must be non-null here.
                            if (Convert.ToBoolean(PresentRow["WeeklyOff"]) && Convert.ToDouble(PresentRow["Present"]) == 0.5 && Convert.ToDecimal(PresentRow["Absent"]) >= 0 && !Convert.ToBoolean(PresentRow["IsOnLeave"]))
                            {
                                if (Convert.ToDecimal(PresentRow["Absent"]) > 0 && IsIncludeWOAInAbsent)
                                {
                                    SplitDayToAbsent_Count = SplitDayToAbsent_Count + Convert.ToDecimal(0.5);
                                }
                            }
                            else if (Convert.ToBoolean(PresentRow["Holiday"]) && Convert.ToDouble(PresentRow["Present"]) == 0.5 && Convert.ToDecimal(PresentRow["Absent"]) >= 0 && !Convert.ToBoolean(PresentRow["IsOnLeave"]) && Convert.ToDecimal(PresentRow["Absent"]) > 0 && IsIncludeWOAInAbsent)
                            {
                                SplitDayToAbsent_Count = SplitDayToAbsent_Count + Convert.ToDecimal(0.5);
                            }
                            // Absence is rebuilt from zero as the sum of every counted day's
                            // contribution. Days skipped as no-work dates add nothing.
                            TotalAbsentCount = TotalAbsentCount + SplitDayToAbsent_Count;

                            // Present days are counted only on days that are neither a weekly off
                            // nor a holiday. Presence on those days goes to the separate week-off
                            // and holiday presence totals below.
                            if (WeeklyOffCount != 1 && HolidayCount != 1)
                            {
                                TotalPresentCount = TotalPresentCount + Convert.ToDecimal((PresentRow["present"] == DBNull.Value ? 0 : PresentRow["present"]));
                            }

                            // Per-row minutes are Int16 reads. The running totals split the sum
                            // into hours and minutes, while the Daily fields add up each row's own
                            // split, so their minutes can exceed 59. For example, two rows of 90
                            // minutes give 3 h 0 min in the TotalDurationWorked parts but 2 h 60
                            // min in the DailyTotalDurationWorked parts.
                            int TotalDuration1 = Convert.ToInt16(PresentRow["TotalDuration"] == DBNull.Value ? 0 : PresentRow["TotalDuration"]);
                            int Duration1 = Convert.ToInt16(PresentRow["Duration"] == DBNull.Value ? 0 : PresentRow["Duration"]);
                            TotalDurationinMins = TotalDurationinMins + TotalDuration1;
                            DurationinMins = DurationinMins + Duration1;
                            TotalDurationWorkedHourPart = TotalDurationinMins / 60;
                            TotalDurationWorkedMinutePart = TotalDurationinMins % 60;
                            DurationWorkedHourPart = DurationinMins / 60;
                            DurationWorkedMinutePart = DurationinMins % 60;

                            DailyTotalDurationWorkedHourPart += (TotalDuration1 / 60);
                            DailyTotalDurationWorkedMinutePart += (TotalDuration1 % 60);
                            DailyDurationWorkedHourPart += (Duration1 / 60);
                            DailyDurationWorkedMinutePart += (Duration1 % 60);

                            // A weekly off or holiday whose absent contribution is exactly 1 is
                            // not counted as a paid week off or holiday. A contribution of 0 or
                            // 0.5 still counts the full WeeklyOff or Holiday value.
                            if (SplitDayToAbsent_Count != 1)
                            {
                                TotalWeekOffCount = TotalWeekOffCount + Convert.ToDecimal(PresentRow["WeeklyOff"] == System.DBNull.Value ? 0 : PresentRow["WeeklyOff"]);
                                TotalPaidHolidaysCount = TotalPaidHolidaysCount + Convert.ToDecimal(PresentRow["Holiday"] == System.DBNull.Value ? 0 : PresentRow["Holiday"]);
                            }

                            // Each day carries up to two leave slots, LeaveTypeId with LeaveStatus
                            // and LeaveTypeId2 with LeaveStatus2. Each slot is bucketed by its
                            // type id only when IsOnLeave is 1: 3 adds to CLCount, 4 to PLCount, 5
                            // to SLCount, and any other id, including 0, to OtherLeaveCount. For
                            // example, type 4 at 0.5 with type2 3 at 0.5 adds 0.5 to PLCount and
                            // 0.5 to CLCount.
                            double Present = Convert.ToDouble(PresentRow["present"] == System.DBNull.Value ? 0 : PresentRow["present"]);
                            double IsOnLeave = Convert.ToDouble(PresentRow["IsOnLeave"] == System.DBNull.Value ? 0 : PresentRow["IsOnLeave"]);
                            int PLTypeLeave = Convert.ToInt16(PresentRow["LeaveTypeId"] == System.DBNull.Value ? 0 : PresentRow["LeaveTypeId"]);
                            decimal PLTypeLeaveCount = Convert.ToDecimal(PresentRow["LeaveStatus"] == System.DBNull.Value ? 0 : PresentRow["LeaveStatus"]);
                            int PLTypeLeave2 = Convert.ToInt16(PresentRow["LeaveTypeId2"] == System.DBNull.Value ? 0 : PresentRow["LeaveTypeId2"]);
                            decimal PLTypeLeaveCount2 = Convert.ToDecimal(PresentRow["LeaveStatus2"] == System.DBNull.Value ? 0 : PresentRow["LeaveStatus2"]);
                            if (IsOnLeave == 1 && PLTypeLeave == 3)
                            {
                                CLCount = CLCount + PLTypeLeaveCount;
                            }
                            else if (IsOnLeave == 1 && PLTypeLeave == 4)
                            {
                                PLCount = PLCount + PLTypeLeaveCount;
                            }
                            else if (IsOnLeave == 1 && PLTypeLeave == 5)
                            {
                                SLCount = SLCount + PLTypeLeaveCount;
                            }
                            else if (IsOnLeave == 1 && (PLTypeLeave < 3 || PLTypeLeave > 5))
                            {
                                OtherLeaveCount = OtherLeaveCount + PLTypeLeaveCount;
                            }
                            // The second slot is bucketed independently of the first. A leave day
                            // with LeaveTypeId2 0 therefore still adds LeaveStatus2, with null
                            // read as 0, to OtherLeaveCount.
                            if (IsOnLeave == 1 && PLTypeLeave2 == 3)
                            {
                                CLCount = CLCount + PLTypeLeaveCount2;
                            }
                            else if (IsOnLeave == 1 && PLTypeLeave2 == 4)
                            {
                                PLCount = PLCount + PLTypeLeaveCount2;
                            }
                            else if (IsOnLeave == 1 && PLTypeLeave2 == 5)
                            {
                                SLCount = SLCount + PLTypeLeaveCount2;
                            }
                            else if (IsOnLeave == 1 && (PLTypeLeave2 < 3 || PLTypeLeave2 > 5))
                            {
                                OtherLeaveCount = OtherLeaveCount + PLTypeLeaveCount2;
                            }

                            // A day adds one to TotalMissedPunchCount when either punch flag
                            // equals 1, even if both flags are set.
                            short MissedInPunch = Convert.ToInt16(PresentRow["MissedInPunch"] == DBNull.Value ? 0 : PresentRow["MissedInPunch"]);
                            short MissedOutPunch = Convert.ToInt16(PresentRow["MissedOutPunch"] == DBNull.Value ? 0 : PresentRow["MissedOutPunch"]);
                            if (MissedInPunch == 1 || MissedOutPunch == 1)
                            {
                                TotalMissedPunchCount = TotalMissedPunchCount + 1;
                            }

                            // Week offs and holidays with no leave and no absent contribution
                            // count as a whole day when Present is 0, and as 0.5 when Present is
                            // 0.5. Any other Present value adds nothing. These feed the
                            // {TotalWeekOffwithoutPaidLeaveCount} and
                            // {TotalHolidayWithoutPaidLeaveCount} placeholders.
                            if (Present == 0 && WeeklyOffCount == 1 && IsOnLeave == 0 && SplitDayToAbsent_Count == 0)
                            {
                                TotalWeekOffwithoutPaidLeaveCount = TotalWeekOffwithoutPaidLeaveCount + 1;
                            }
                            if (Present == .5 && WeeklyOffCount == 1 && IsOnLeave == 0 && SplitDayToAbsent_Count == 0)
                            {
                                TotalWeekOffwithoutPaidLeaveCount = TotalWeekOffwithoutPaidLeaveCount + Convert.ToDecimal(0.5);
                            }

                            if (Present == 0 && HolidayCount == 1 && IsOnLeave == 0 && SplitDayToAbsent_Count == 0)
                            {
                                TotalHolidayWithoutPaidLeaveCount = TotalHolidayWithoutPaidLeaveCount + 1;
                            }
                            if (Present == .5 && HolidayCount == 1 && IsOnLeave == 0 && SplitDayToAbsent_Count == 0)
                            {
                                TotalHolidayWithoutPaidLeaveCount = TotalHolidayWithoutPaidLeaveCount + Convert.ToDecimal(0.5);
                            }

                            // These are presence splits for the formulas.
                            // TotalPresentWithoutWOPCount sums Present on every day not marked
                            // weekly off, holidays included. The holiday and week-off "with
                            // present" totals sum Present on those days. Days with Present 0 add 1
                            // to the matching "without present" count.
                            if (Present > 0 && WeeklyOffCount == 0)
                            {
                                TotalPresentWithoutWOPCount = TotalPresentWithoutWOPCount + Present;
                            }
                            if (Present > 0 && HolidayCount == 1)
                            {
                                TotalPaidHolidaysWithPresentCount = TotalPaidHolidaysWithPresentCount + Present;
                            }
                            if (Present == 0 && HolidayCount == 1)
                            {
                                TotalPaidHolidaysWithoutPresentCount = TotalPaidHolidaysWithoutPresentCount + 1;
                            }
                            if (Present > 0 && WeeklyOffCount == 1)
                            {
                                TotalWeekOffPresentCount = TotalWeekOffPresentCount + Present;
                            }
                            if (Present == 0 && WeeklyOffCount == 1)
                            {
                                TotalWeekOffWithoutPresentCount = TotalWeekOffWithoutPresentCount + 1;
                            }
                            // A half-present week off adds 0.5 here, while its 0.5 presence also
                            // went to TotalWeekOffPresentCount, so one such day appears in both
                            // totals.
                            if (Present == 0.5 && WeeklyOffCount == 1)
                            {
                                TotalWeekOffWithoutPresentCount = TotalWeekOffWithoutPresentCount + 0.5;
                            }
                        }
                    }
                    // OT minute totals become decimal hours as text, so 150 minutes gives "2.5".
                    // HourMins is later substituted for {OverTime} and stored in the HourMins
                    // column.
                    HourMins = (Convert.ToDouble(TotalOTCount / Convert.ToDouble(60))).ToString();
                    HourMinsOT1 = (Convert.ToDouble(TotalOT1Count / Convert.ToDouble(60))).ToString();
                    HourMinsOT2 = (Convert.ToDouble(TotalOT2Count / Convert.ToDouble(60))).ToString();
                    HourMinsOT3 = (Convert.ToDouble(TotalOT3Count / Convert.ToDouble(60))).ToString();
                    // These are the final worked totals in decimal hours and as hour and minute
                    // parts. For example, 12050 minutes gives 200.8333 hours, an hour part of 200
                    // and a minute part of 50.
                    TotalDurationWorkedHours = Convert.ToDecimal(TotalDurationinMins) / Convert.ToDecimal(60);
                    DurationWorkedHours = Convert.ToDecimal(DurationinMins) / Convert.ToDecimal(60);
                    TotalDurationWorkedHourPart = TotalDurationinMins / 60;
                    TotalDurationWorkedMinutePart = TotalDurationinMins % 60;

                    DurationWorkedHourPart = DurationinMins / 60;
                    DurationWorkedMinutePart = DurationinMins % 60;
                    writelog("DurationWorkedMins - " + DurationinMins.ToString());
                    writelog("TotalDurationWorkedMins - " + TotalDurationinMins.ToString());

                    //LeaveStatus
                    string LeaveTypes = "";
                    // Builds the IN list of active loss-of-pay leave type ids. The trailing "0"
                    // keeps the list well formed: ids 7 and 9 give "7,9,0", and no rows give just
                    // "0" instead of an empty list. It also means slots with type 0 are summed as
                    // loss of pay and excluded from paid leave.
                    query = "Select LeaveTypeId from leavetypes where recordstatus=1 and islossofpay=1";
                    DataTable dtLeaveTypes = new DataTable();
                    SmartOfficePayroll_FillDataTable(query, "", dtLeaveTypes);
                    foreach (DataRow drLeaveTypes in dtLeaveTypes.Rows)
                    {
                        LeaveTypes = LeaveTypes + drLeaveTypes["LeaveTypeId"].ToString() + ",";
                    }
                    LeaveTypes = LeaveTypes + "0";

                    string CountLossOfPayLeave = "LeaveTypeId in (" + LeaveTypes + ")";
                    string CountLossOfPayLeave2 = "LeaveTypeId2 in (" + LeaveTypes + ")";
                    string CountPayLeave = "LeaveTypeId not in (" + LeaveTypes + ")";
                    string CountPayLeave2 = "LeaveTypeId2 not in (" + LeaveTypes + ")";

                    // DataTable.Compute returns DBNull when no row matches, and Convert.ToDecimal
                    // then throws. The empty catch leaves TotalLOPLeaveCount at its value on
                    // entry. The second slot's sum is added only when its own Compute succeeds.
                    try
                    {
                        TotalLOPLeaveCount = Convert.ToDecimal(Local_AttendanceLogsDetails.Compute("sum(LeaveStatus)", CountLossOfPayLeave));
                    }
                    catch (Exception)
                    {
                    }
                    decimal TotalLOPLeaveCount2 = 0;
                    try
                    {
                        TotalLOPLeaveCount2 = Convert.ToDecimal(Local_AttendanceLogsDetails.Compute("sum(LeaveStatus2)", CountLossOfPayLeave2));
                        TotalLOPLeaveCount = TotalLOPLeaveCount + TotalLOPLeaveCount2;
                    }
                    catch (Exception)
                    {
                    }
                    // Paid leave is the LeaveStatus sum over non-LOP types plus the same sum for
                    // the second slot. If the first sum has no matching rows, TotalLeaveCount
                    // keeps its value on entry. If only the second fails, TotalLeaveCount holds
                    // just the first slot's sum.
                    try
                    {
                        TotalLeaveCount = Convert.ToDecimal(Local_AttendanceLogsDetails.Compute("sum(LeaveStatus)", CountPayLeave));
                        decimal TotalLeaveCount2 = Convert.ToDecimal(Local_AttendanceLogsDetails.Compute("sum(LeaveStatus2)", CountPayLeave2));
                        TotalLeaveCount = TotalLeaveCount + TotalLeaveCount2;
                    }
                    catch (Exception)
                    {

                    }
                    // Week offs, holidays and paid leave together give the paid non-working days.
                    // In MonthlyHour mode they are turned into extra hours at DailyHours each.
                    TotalPayLeaveWeekOffHoliday = TotalWeekOffCount + TotalPaidHolidaysCount + TotalLeaveCount;
                    // While the period has not ended, days with no attendance row yet are counted
                    // absent; 30 calendar days and 18 rows add 12. Rows.Count includes rows
                    // skipped as no-work dates. Once the period is over, days before joining and
                    // after leaving are handled instead.
                    if (System.DateTime.Now.Date < Convert.ToDateTime(ToDate))
                    {
                        decimal CountNotInMonth1 = SalaryCalendayDays - Local_AttendanceLogsDetails.Rows.Count;
                        TotalAbsentCount = TotalAbsentCount + CountNotInMonth1;
                    }
                    else
                    {
                        DateTime FromDate1 = Convert.ToDateTime(FromDate);
                        DateTime ToDate1 = Convert.ToDateTime(ToDate);
                        // Joining inside the period contributes the day difference from FromDate
                        // to DOJ, and leaving inside it contributes the difference from DOR to
                        // ToDate, both with inclusive bounds. DatesMonth is later stored as
                        // TotalNonPayDays.
                        if (Convert.ToDateTime(DOJ).Date >= FromDate1.Date)
                        {
                            if (Convert.ToDateTime(DOJ).Date <= ToDate1.Date)
                            {
                                DatesMonth = CommonFunction.DateDiff_Long(DateInterval.Day, FromDate1, Convert.ToDateTime(DOJ));
                            }
                        }
                        if ((Convert.ToDateTime(DOR) >= FromDate1) && (Convert.ToDateTime(DOR) <= ToDate1))
                        {
                            DatesMonth = DatesMonth + CommonFunction.DateDiff_Long(DateInterval.Day, Convert.ToDateTime(DOR), ToDate1);
                        }
                        if (DatesMonth > 0)
                        {
                            // The joining and leaving gap both shrinks the calendar days and
                            // counts as absence. Pay days still start from Days, frozen before
                            // this deduction, so the gap lowers pay days only through
                            // TotalAbsentCount.
                            SalaryCalendayDays = SalaryCalendayDays - DatesMonth;
                        }
                        if (DatesMonth > 0)
                        {
                            TotalAbsentCount = TotalAbsentCount + DatesMonth;
                        }
                    }
                }
                // Both totals are clamped at zero so that no negative figure reaches PayDays, the
                // formula placeholders or the stored row.
                if (TotalAbsentCount < 0)
                {
                    TotalAbsentCount = 0;
                }
                if (TotalPresentCount < 0)
                {
                    TotalPresentCount = 0;
                }
                // Base pay days subtract absence and loss-of-pay leave from the frozen calendar
                // days, so 30 - 3.5 - 1 gives 25.5. PayDaysMonth keeps this figure before
                // overrides, hour mode or the formula change PayDays, and it is stored as
                // ActualPayDays.
                PayDays = Days - TotalAbsentCount - TotalLOPLeaveCount;
                PayDaysMonth = PayDays;
                if (PayDaysSalaryCalendarDays == 0)
                {
                    writelog("Pay Days Calucation- PayDaysSalaryCalendarDays and "+Days.ToString()+" and TotalAbsentCount-"+TotalAbsentCount.ToString()+" and TotalLOPLeaveCount-"+TotalLOPLeaveCount.ToString());
                    // Hour-based pay reads DailyHrsDuration, IsConsiderWOHODuration,
                    // RoundOffToNearest and KeepTotMonHrsToMaxMonHrs from the employee's category.
                    // The DailyHours field keeps its current value when the category's daily hours
                    // are not positive. Paid off days add hours only when IsConsiderWOHODuration
                    // is not 0; 6 such days at 8 hours add 48.
                    if (ModeOfSalaryCalculation == "MonthlyHour")
                    {
                        AttSettings objAttSettings = new CategoryDAL().GetCategoryDetails(CategoryId);
                        decimal TotalMonthlyHours = 0;
                        decimal TotalWOHOLeaveHours = 0;
                        decimal CalendarDays = SalaryCalendayDays;
                        if (objAttSettings.DailyHrsDuration > 0)
                        {
                            DailyHours = Convert.ToDecimal(objAttSettings.DailyHrsDuration);
                        }
                        // CalendarDays is taken after the joining and leaving deduction, so a
                        // mid-period joiner gets fewer monthly hours. For example, 20 remaining
                        // days at 8 hours give 160 instead of 240.
                        TotalMonthlyHours = Convert.ToDecimal(DailyHours * Convert.ToDecimal(CalendarDays));
                        TotalWOHOLeaveHours= Convert.ToDecimal(DailyHours * Convert.ToDecimal(TotalPayLeaveWeekOffHoliday));
                        writelog("MonthlyHour Calculation NoOfDays-"+CalendarDays.ToString());
                        writelog("MonthlyHour Calculation TotalMonthlyHours-" + TotalMonthlyHours.ToString());
                        writelog("MonthlyHour Calculation TotalDurationWorkedHours-" + TotalDurationWorkedHours.ToString());
                        if (objAttSettings.IsConsiderWOHODuration == 0)
                        {
                            TotalWOHOLeaveHours = 0;
                        }
                        writelog("MonthlyHour Calculation TotalWOHOLeaveHours-" + TotalWOHOLeaveHours.ToString());
                        TotalDurationWorkedHours = TotalDurationWorkedHours + TotalWOHOLeaveHours;
                        // Rounding works on the remainder of the raw minute total, and each branch
                        // recomputes TotalDurationWorkedHours from the rounded minutes. "15" drops
                        // up to 15 minutes, turns 16-45 into 30 and rounds 46-59 up to the next
                        // hour. "30" drops under 15, turns 16-44 into 30 and rounds 45 and above
                        // up. "60" drops up to 30 and rounds above 30 up. Any other setting leaves
                        // hours unrounded. For example, 12050 minutes with "15" has remainder 50
                        // and becomes 12060, or 201 hours.
                        string RoundOffToNearest = objAttSettings.RoundOffToNearest;
                        int remainder = Convert.ToInt32(TotalDurationinMins) % 60;
                        writelog("MonthlyHour Calculation remainder-" + remainder.ToString());
                        if (RoundOffToNearest == "15")
                        {
                            if (remainder <= 15)
                            {
                                TotalDurationinMins = TotalDurationinMins - remainder;
                            }
                            else if (remainder > 15 && remainder <= 30)
                            {
                                TotalDurationinMins = (TotalDurationinMins - remainder) + 30;
                            }
                            else if (remainder > 30 && remainder <= 45)
                            {
                                TotalDurationinMins = (TotalDurationinMins - remainder) + 30;
                            }
                            else if (remainder > 45 && remainder <= 60)
                            {
                                TotalDurationinMins = (TotalDurationinMins - remainder) + 60;
                            }
                            TotalDurationWorkedHours = Convert.ToDecimal(TotalDurationinMins) / Convert.ToDecimal(60);
                        }
                        else if (RoundOffToNearest == "30")
                        {
                            if (remainder < 15)
                            {
                                TotalDurationinMins = TotalDurationinMins - remainder;
                            }
                            else if (remainder > 15 && remainder < 45)
                            {
                                TotalDurationinMins = (TotalDurationinMins - remainder) + 30;
                            }
                            else if (remainder >= 45)
                            {
                                TotalDurationinMins = (TotalDurationinMins - remainder) + 60;
                            }
                            TotalDurationWorkedHours = Convert.ToDecimal(TotalDurationinMins) / Convert.ToDecimal(60);
                        }
                        else if (RoundOffToNearest == "60")
                        {
                            if (remainder <= 30)
                            {
                                TotalDurationinMins = TotalDurationinMins - remainder;
                            }
                            else if (remainder > 30)
                            {
                                TotalDurationinMins = (TotalDurationinMins - remainder) + 60;
                            }
                            TotalDurationWorkedHours = Convert.ToDecimal(TotalDurationinMins)  / Convert.ToDecimal(60);
                        }
                        writelog("MonthlyHour Calculation TotalCompletePaidHours-" + TotalDurationWorkedHours.ToString());
                        // With KeepTotMonHrsToMaxMonHrs equal to 1, paid hours are capped at the
                        // month's total hours, so overtime-heavy months cannot push pay days past
                        // the calendar days here.
                        if (objAttSettings.KeepTotMonHrsToMaxMonHrs == 1)
                        {
                            if (TotalDurationWorkedHours > TotalMonthlyHours)
                            {
                                TotalDurationWorkedHours = TotalMonthlyHours;
                            }
                        }
                        // Pay days scale the calendar days by the share of monthly hours worked,
                        // rounded to two places with Math.Round's default banker's rounding. For
                        // example, 30 / 240 * 201 = 25.125, which becomes 25.12. A
                        // TotalMonthlyHours of 0 makes the decimal division throw
                        // DivideByZeroException.
                        PayDays = (SalaryCalendayDays / (TotalMonthlyHours)) * TotalDurationWorkedHours;
                        PayDays = Math.Round(PayDays,2);
                        string PayDaysFormula = "(" + SalaryCalendayDays + " / " + TotalMonthlyHours + ") * " + TotalDurationWorkedHours;
                        writelog("PayDaysFormula-" + PayDaysFormula);
                        writelog("Total Pay Days-" + PayDays.ToString());
                    }
                }
                else
                {
                    // An override row exists, so the stored SalaryPayDays replaces the computed
                    // value. If IsOverridePresentDays is also set, the stored PresentDays replaces
                    // TotalPresentCount for the formulas and the update.
                    IsOverrideValue = true;
                    PayDays = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryPayDays from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "# ", "");
                    if (SmartOfficePayroll_ExecuteScalarBool("select IsOverridePresentDays from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "# ", ""))
                    {
                        TotalPresentCount = SmartOfficePayroll_ExecuteScalarDecimal("select PresentDays from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "# ", "");
                    }
                }
                // PayDays is held within 0..Days, and only then is TotalPenaltyCount added, so the
                // result can fall outside that range by the penalty amount. DBPayDays carries the
                // value written to SalaryPayDays unless the pay-days formula replaces it.
                if (PayDays > Days)
                {
                    PayDays = Days;
                }
                if (PayDays < 0)
                {
                    PayDays = 0;
                }
                PayDays = PayDays + TotalPenaltyCount;
                DBPayDays = PayDays;
                if (TotalPresentCount < 0)
                {
                    TotalPresentCount = 0;
                }
            }
            else
            {
                // In the multi-shift path, joining and leaving are tested with exclusive bounds,
                // and the leaving gap adds 1 to the day difference. DatesMonth shrinks
                // SalaryCalendayDays but is not added to TotalAbsentCount in this path.
                DateTime FromDate1 = Convert.ToDateTime(FromDate);
                DateTime ToDate1 = Convert.ToDateTime(ToDate);
                if ((Convert.ToDateTime(DOJ) > FromDate1) && (Convert.ToDateTime(DOJ) < ToDate1))
                {
                    DatesMonth = CommonFunction.DateDiff_Long(DateInterval.Day, FromDate1, Convert.ToDateTime(DOJ));
                }
                if ((Convert.ToDateTime(DOR) > FromDate1) && (Convert.ToDateTime(DOR) < ToDate1))
                {
                    DatesMonth = DatesMonth + CommonFunction.DateDiff_Long(DateInterval.Day, Convert.ToDateTime(DOR), ToDate1) + 1;
                }
                if (DatesMonth > 0)
                {
                    SalaryCalendayDays = SalaryCalendayDays - DatesMonth;
                }
                // MultiShiftAttendanceLogs rows are loaded with every column. Each row must have
                // MultiShiftId1 to MultiShiftId9 and their MultiShiftNStatusCode columns, because
                // DataRow throws ArgumentException for an unknown column name.
                query = "Select * from MultiShiftAttendanceLogs where EmployeeId=" + EmployeeId + " and AttendanceDate between #" + FromDate + "# and #" + ToDate + "#";
                objDataGridDAL.getDataGridRecordsWithSQL(query, ref Local_AttendanceLogsDetails);
                // PayDays grows from its value on entry. For each slot whose shift id equals
                // FullPayMultiShiftId, status "P" adds 1 and "½P" adds 0.5, and other codes add
                // nothing. The row's WeeklyOff, Holiday and LeaveStatus, with null or blank read
                // as 0, are added after that. For example, one "P" slot with LeaveStatus 0.5 adds
                // 1.5. WeeklyOff and Holiday must be non-null for Convert.ToInt16. DBPayDays
                // tracks the running total.
                foreach (DataRow PresentRow in Local_AttendanceLogsDetails.Rows)
                {
                    for (int i = 1; i <= 9; i++)
                    {
                        if (PresentRow["MultiShiftId" + i].ToString() == FullPayMultiShiftId.ToString())
                        {
                            if (PresentRow["MultiShift" + i + "StatusCode"].ToString() != "A")
                            {
                                if (PresentRow["MultiShift" + i + "StatusCode"].ToString() == "½P")
                                {
                                    PayDays = PayDays + Convert.ToDecimal(0.5);
                                }
                                else if (PresentRow["MultiShift" + i + "StatusCode"].ToString() == "P")
                                {
                                    PayDays = PayDays + 1;
                                }
                            }
                        }
                    }
                    PayDays = PayDays +
                        Convert.ToInt16(PresentRow["WeeklyOff"]) + Convert.ToInt16(PresentRow["Holiday"])
                        + Convert.ToDecimal(PresentRow["LeaveStatus"] == System.DBNull.Value ? 0 : (String.IsNullOrWhiteSpace(PresentRow["LeaveStatus"].ToString()) ? 0 : Convert.ToDouble(PresentRow["LeaveStatus"])));

                    DBPayDays = PayDays;
                }

                // Any stored row for this employee and month, whatever its IsOverrideValue, makes
                // the stored SalaryPayDays replace the summed total, while DBPayDays keeps the
                // summed figure. The final write still follows PayDaysSalaryCalendarDays, not this
                // check.
                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "#", "") == 1)
                {
                    IsOverrideValue = true;
                    PayDays = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryPayDays from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "# ", "");
                }
            }
            // Late and early minutes are summed over whichever attendance table was loaded. The
            // total falls back to 0 when there are no rows (a DBNull sum), when the table has no
            // LateBy or EarlyBy column, or when the sum exceeds the Int32 range.
            try
            {
                TotalLateByMins = Convert.ToInt32(Local_AttendanceLogsDetails.Compute("sum(LateBy)", ""));

            }
            catch (Exception)
            {
                TotalLateByMins = 0;
            }
            try
            {
                TotalEarlyByMins = Convert.ToInt32(Local_AttendanceLogsDetails.Compute("sum(EarlyBy)", ""));

            }
            catch (Exception)
            {
                TotalEarlyByMins = 0;
            }
            // These count roster days with ShiftId 1 in the period for the employee's
            // ShiftRotationMasterId. The first count stops at the end of the leaving date, and the
            // second covers the whole period. Both values only feed the formula placeholders.
            ShiftRosterWeeklyOff = 0;
            ShiftRosterWeeklyOffSalaryCalendayDays =0;
            query = "select count(*) from ShiftRosterShifts   where ShiftId=1 and ShiftDate between #" + FromDate + "# and #" + ToDate + "# and ShiftDate<=#" + DOR.ToString("yyyy-MM-dd") + " 23:59# and ShiftRotationMasterId=" + ShiftRotationMasterId;
            ShiftRosterWeeklyOff = SmartOfficePayroll_ExecuteScalarInt(query, "");
            query = "select count(*) from ShiftRosterShifts   where ShiftId=1 and ShiftDate between #" + FromDate + "# and #" + ToDate + "#  and ShiftRotationMasterId=" + ShiftRotationMasterId;
            ShiftRosterWeeklyOffSalaryCalendayDays = SmartOfficePayroll_ExecuteScalarInt(query, "");

            // Holiday-group counts start at 0 and are fetched only when a formula mentions them.
            // The Contains check uses the bare name, so "TotalHolidayGroupHolidayCount" also
            // matches a formula that uses only the longer SalaryCalendar placeholder, and then
            // both counts are fetched.
            TotalHolidayGroupHolidayCount = 0;
            TotalHolidayGroupHolidayCountSalaryCalendar = 0;
            if (SalaryStructure_SalaryCalendarFormulaId > 0)
            {
                FormulaManagement objFormulaManagement = new FormulaManagement();
                string SalaryCalendarFormula = objFormulaManagement.GetFormulaDetails(SalaryStructure_SalaryCalendarFormulaId).Expression;
                if (SalaryCalendarFormula.Contains("TotalHolidayGroupHolidayCount"))
                {
                    TotalHolidayGroupHolidayCount = GetAssignedHolidaysBetweenDate(EmployeeId, FromDate, ToDate, ShiftRotationMasterId);
                }
                if (SalaryCalendarFormula.Contains("TotalHolidayGroupHolidayCountSalaryCalendar"))
                {
                    TotalHolidayGroupHolidayCountSalaryCalendar = GetSalaryCalendayDaysAssignedHolidaysBetweenDate(EmployeeId, FromDate, ToDate, ShiftRotationMasterId);
                }
                // Placeholders are replaced with the ToString text of each total, turning the
                // formula into a literal expression. For example, "{TotalSalaryCalendarDays} -
                // {ShiftRosterWeeklyOff}" with 31 and 4 becomes "31 - 4". Any placeholder not
                // listed here stays in the text as written.
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalAbsentDays}", TotalAbsentCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalPresentDays}", TotalPresentCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalPenaltyDays}", TotalPenaltyCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalSalaryCalendarDays}", NoOfDays.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{Salary Calendar Days}", NoOfDays.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{ActualSalaryCalendarDays}", SalaryCalendayDays.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{ShiftRosterWeeklyOff}", ShiftRosterWeeklyOff.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{ShiftRosterWeeklyOffSalaryCalendayDays}", ShiftRosterWeeklyOffSalaryCalendayDays.ToString());

                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalLateByMins}", TotalLateByMins.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalPaidLeaveTaken}", TotalLeaveCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalLOPLeaveTaken}", TotalLOPLeaveCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalEarlyByMins}", TotalEarlyByMins.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalWeekOffCount}", TotalWeekOffCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalPaidHolidaysCount}", TotalPaidHolidaysCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalHolidayGroupHolidayCount}", TotalHolidayGroupHolidayCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalLateCountAfterGraceTime}", TotalLateCountAfterGraceTime.ToString());

                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalMissedPunchCount}", TotalMissedPunchCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalHolidayGroupHolidayCountSalaryCalendar}", TotalHolidayGroupHolidayCountSalaryCalendar.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalWeekOffwithoutPaidLeaveCount}", TotalWeekOffwithoutPaidLeaveCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalHolidayWithoutPaidLeaveCount}", TotalHolidayWithoutPaidLeaveCount.ToString());

                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalDurationWorkedHours}", TotalDurationWorkedHours.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{DurationWorkedHours}", DurationWorkedHours.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalDurationWorkedHourPart}", TotalDurationWorkedHourPart.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalDurationWorkedMinutePart}", TotalDurationWorkedMinutePart.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{DurationWorkedHourPart}", DurationWorkedHourPart.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{DurationWorkedMinutePart}", DurationWorkedMinutePart.ToString());

                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{DailyTotalDurationWorkedHourPart}", DailyTotalDurationWorkedHourPart.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{DailyTotalDurationWorkedMinutePart}", DailyTotalDurationWorkedMinutePart.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{DailyDurationWorkedHourPart}", DailyDurationWorkedHourPart.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{DailyDurationWorkedMinutePart}", DailyDurationWorkedMinutePart.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalWeekOffPresentCount}", TotalWeekOffPresentCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalWeekOffWithoutPresentCount}", TotalWeekOffWithoutPresentCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalPresentWithoutWOPCount}", TotalPresentWithoutWOPCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalPaidHolidaysWithPresentCount}", TotalPaidHolidaysWithPresentCount.ToString());
                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{TotalPaidHolidaysWithoutPresentCount}", TotalPaidHolidaysWithoutPresentCount.ToString());

                SalaryCalendarFormula = SalaryCalendarFormula.Replace("{OverTime}", HourMins);
                writelog(" TotalAbsentDays-" + TotalAbsentCount.ToString() + " TotalPresentDays-" + TotalPresentCount.ToString() + " TotalPenaltyCount-" + TotalPenaltyCount.ToString() + " SalaryCalendayDays-" + NoOfDays.ToString() + " TotalLeaveCount-" + TotalLeaveCount.ToString() + " TotalLOPLeaveCount-" + TotalLOPLeaveCount.ToString() + " TotalWeekOffCount-" + TotalWeekOffCount.ToString() + " TotalSalaryCalendarDays-" + SalaryCalendayDays.ToString() + " TotalPaidHolidaysCount-" + TotalPaidHolidaysCount.ToString() + " TotalWeekOffPresentCount-" + TotalWeekOffPresentCount.ToString() + " TotalWeekOffPresentCount-" + TotalHolidayGroupHolidayCount.ToString() + " TotalWeekOffWithoutPresentCount-" + TotalWeekOffWithoutPresentCount.ToString() + " TotalPresentWithoutWOPCount-" + TotalPresentWithoutWOPCount.ToString() + " TotalPaidHolidaysWithPresentCount-" + TotalPaidHolidaysWithPresentCount.ToString() + " TotalPaidHolidaysWithoutPresentCount-" + TotalPaidHolidaysWithoutPresentCount.ToString());
                
                // Component{Name} tokens take the employee's theoretical fixed earning for that
                // salary head in this month, read in one joined query. A head name with no row for
                // the month stays in the text unreplaced.
                if (SalaryCalendarFormula.Contains("Component{"))
                {
                    query = "select SalaryHeadAmount,SalaryHeadName,proll_SalaryHeads.SalaryHeadId from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails"
                              + " inner join proll_SalaryHeads on PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId=proll_SalaryHeads.SalaryHeadId"
                              + " where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "#";
                    DataTable dtPRoll_SalaryStructureHeads = new DataTable();
                    SmartOfficePayroll_FillDataTable(query, "", dtPRoll_SalaryStructureHeads);
                    foreach (DataRow drPRoll_SalaryStructureHeads in dtPRoll_SalaryStructureHeads.Rows)
                    {
                        // Tokens must match SalaryHeadName exactly, including case and spaces,
                        // because String.Replace compares ordinally and case-sensitively.
                        string ComponentText = "Component{" + drPRoll_SalaryStructureHeads["SalaryHeadName"].ToString() + "}";
                        decimal MonthlyAmt = Convert.ToDecimal(drPRoll_SalaryStructureHeads["SalaryHeadAmount"]);
                        SalaryCalendarFormula = SalaryCalendarFormula.Replace(ComponentText, MonthlyAmt.ToString());
                    }
                }

                writelog("SalaryCalendarDays Formula-" + SalaryCalendarFormula);
                // NCalc evaluates the filled expression, and the result becomes both
                // SalaryCalendayDays and Days. It is therefore the value stored as
                // SalaryCalendarDays and the one restored at the end. A result that
                // Convert.ToDecimal cannot convert throws.
                NCalc.Expression expression = new NCalc.Expression(SalaryCalendarFormula);
                object evalutedValue = expression.Evaluate();
                SalaryCalendayDays = Days = Convert.ToDecimal(evalutedValue);
            }

            // The pay-days formula runs only without an override row. It runs after the calendar
            // formula, so {ActualSalaryCalendarDays} already holds that formula's result.
            // {TotalHolidayGroupHolidayCountSalaryCalendar} is not fetched here, so it carries the
            // value from the calendar stage, or 0. There is no {Salary Calendar Days} alias in
            // this formula.
            if ((SalaryStructure_FormulaId > 0)&&PayDaysSalaryCalendarDays==0)
            {
                FormulaManagement objFormulaManagement = new FormulaManagement();
                string PayDaysFormula = objFormulaManagement.GetFormulaDetails(SalaryStructure_FormulaId).Expression;
                if (PayDaysFormula.Contains("TotalHolidayGroupHolidayCount"))
                {
                    TotalHolidayGroupHolidayCount = GetAssignedHolidaysBetweenDate(EmployeeId, FromDate, ToDate, ShiftRotationMasterId);
                }
                PayDaysFormula = PayDaysFormula.Replace("{TotalAbsentDays}", TotalAbsentCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalPresentDays}", TotalPresentCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalPenaltyDays}", TotalPenaltyCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalSalaryCalendarDays}", NoOfDays.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{ShiftRosterWeeklyOff}", ShiftRosterWeeklyOff.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{ShiftRosterWeeklyOffSalaryCalendayDays}", ShiftRosterWeeklyOffSalaryCalendayDays.ToString());

                PayDaysFormula = PayDaysFormula.Replace("{TotalPaidLeaveTaken}", TotalLeaveCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalLOPLeaveTaken}", TotalLOPLeaveCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{ActualSalaryCalendarDays}", SalaryCalendayDays.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalLateByMins}", TotalLateByMins.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalEarlyByMins}", TotalEarlyByMins.ToString());

                PayDaysFormula = PayDaysFormula.Replace("{TotalWeekOffwithoutPaidLeaveCount}", TotalWeekOffwithoutPaidLeaveCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalHolidayWithoutPaidLeaveCount}", TotalHolidayWithoutPaidLeaveCount.ToString());

                PayDaysFormula = PayDaysFormula.Replace("{TotalLateCountAfterGraceTime}", TotalLateCountAfterGraceTime.ToString());

                PayDaysFormula = PayDaysFormula.Replace("{TotalMissedPunchCount}", TotalMissedPunchCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalWeekOffCount}", TotalWeekOffCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalPaidHolidaysCount}", TotalPaidHolidaysCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalHolidayGroupHolidayCount}", TotalHolidayGroupHolidayCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalHolidayGroupHolidayCountSalaryCalendar}", TotalHolidayGroupHolidayCountSalaryCalendar.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalPaidHolidaysCount}", TotalPaidHolidaysCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalHolidayGroupHolidayCount}", TotalHolidayGroupHolidayCount.ToString());

                PayDaysFormula = PayDaysFormula.Replace("{TotalWeekOffPresentCount}", TotalWeekOffPresentCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalWeekOffWithoutPresentCount}", TotalWeekOffWithoutPresentCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalPresentWithoutWOPCount}", TotalPresentWithoutWOPCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalPaidHolidaysWithPresentCount}", TotalPaidHolidaysWithPresentCount.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalPaidHolidaysWithoutPresentCount}", TotalPaidHolidaysWithoutPresentCount.ToString());

                PayDaysFormula = PayDaysFormula.Replace("{TotalDurationWorkedHours}", TotalDurationWorkedHours.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{DurationWorkedHours}", DurationWorkedHours.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalDurationWorkedHourPart}", TotalDurationWorkedHourPart.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{TotalDurationWorkedMinutePart}", TotalDurationWorkedMinutePart.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{DurationWorkedHourPart}", DurationWorkedHourPart.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{DurationWorkedMinutePart}", DurationWorkedMinutePart.ToString());

                PayDaysFormula = PayDaysFormula.Replace("{DailyTotalDurationWorkedHourPart}", DailyTotalDurationWorkedHourPart.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{DailyTotalDurationWorkedMinutePart}", DailyTotalDurationWorkedMinutePart.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{DailyDurationWorkedHourPart}", DailyDurationWorkedHourPart.ToString());
                PayDaysFormula = PayDaysFormula.Replace("{DailyDurationWorkedMinutePart}", DailyDurationWorkedMinutePart.ToString());

                // EmpDetails tokens are wrapped in single quotes so that NCalc reads them as
                // string literals. A formula can then compare text, for example EmpDetails{Grade}
                // == 'A' inside an if().
                PayDaysFormula = PayDaysFormula.Replace("EmpDetails{Grade}", "'" + Grade.ToString() + "'");
                PayDaysFormula = PayDaysFormula.Replace("EmpDetails{Team}", "'" + Team.ToString() + "'");
                PayDaysFormula = PayDaysFormula.Replace("EmpDetails{Designation}", "'" + Designation.ToString() + "'");
                PayDaysFormula = PayDaysFormula.Replace("EmpDetails{EmployementType}", "'" + EmployementType.ToString() + "'");
                PayDaysFormula = PayDaysFormula.Replace("{OverTime}", HourMins);
                writelog(" TotalAbsentDays-" + TotalAbsentCount.ToString() + " TotalPresentDays-" + TotalPresentCount.ToString() + " TotalPenaltyCount-" + TotalPenaltyCount.ToString() + " SalaryCalendayDays-" + NoOfDays.ToString() + " TotalLeaveCount-" + TotalLeaveCount.ToString() + " TotalLOPLeaveCount-" + TotalLOPLeaveCount.ToString() + " TotalWeekOffCount-" + TotalWeekOffCount.ToString() + " TotalPaidHolidaysCount-" + TotalPaidHolidaysCount.ToString() + " TotalWeekOffPresentCount-" + TotalWeekOffPresentCount.ToString() + " TotalHolidayGroupHolidayCount-" + TotalHolidayGroupHolidayCount.ToString() + " TotalWeekOffWithoutPresentCount-" + TotalWeekOffWithoutPresentCount.ToString() + " TotalPresentWithoutWOPCount-" + TotalPresentWithoutWOPCount.ToString() + " TotalPaidHolidaysWithPresentCount-" + TotalPaidHolidaysWithPresentCount.ToString() + " TotalPaidHolidaysWithoutPresentCount-" + TotalPaidHolidaysWithoutPresentCount.ToString() + " TotalWeekOffwithoutPaidLeaveCount-" + TotalWeekOffwithoutPaidLeaveCount.ToString() + " TotalHolidayWithoutPaidLeaveCount-" + TotalHolidayWithoutPaidLeaveCount.ToString() + " TotalLateCountAfterGraceTime-" + TotalLateCountAfterGraceTime.ToString() + " TotalMissedPunchCount - " + TotalMissedPunchCount.ToString());

                
                
                // Component amounts come from the salary structure's heads, with one scalar query
                // per head for this employee and month. The calendar formula instead reads all
                // amounts in a single join. Token matching is again exact and case-sensitive.
                if (PayDaysFormula.Contains("Component{"))
                {
                    query = "Select Proll_SalaryHeads.SalaryHeadId,SalaryHeadName from PRoll_SalaryStructureHeads inner join Proll_SalaryHeads on PRoll_SalaryStructureHeads.SalaryHeadId=Proll_SalaryHeads.SalaryHeadId where SalaryStructureId=" + SalaryStructureId;
                    DataTable dtPRoll_SalaryStructureHeads = new DataTable();
                    SmartOfficePayroll_FillDataTable(query, "", dtPRoll_SalaryStructureHeads);
                    foreach (DataRow drPRoll_SalaryStructureHeads in dtPRoll_SalaryStructureHeads.Rows)
                    {
                        string ComponentText = "Component{" + drPRoll_SalaryStructureHeads["SalaryHeadName"].ToString() + "}";
                        string SalaryHeadId = drPRoll_SalaryStructureHeads["SalaryHeadId"].ToString();
                        query = "select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonthYear + "# and SalaryHeadId=" + SalaryHeadId;
                        decimal MonthlyAmt = SmartOfficePayroll_ExecuteScalarDecimal(query, "");
                        PayDaysFormula = PayDaysFormula.Replace(ComponentText, MonthlyAmt.ToString());
                    }
                }
                writelog("PayDays Formula-" + PayDaysFormula);
                // The evaluated result overwrites both PayDays and DBPayDays after the 0..Days
                // clamp and the penalty step, so the formula's value is stored exactly as
                // computed. PayDaysMonth still holds the subtraction-based figure.
                NCalc.Expression expression = new NCalc.Expression(PayDaysFormula);
                object evalutedValue = expression.Evaluate();
                PayDays = DBPayDays = Convert.ToDecimal(evalutedValue);
            }
            // Without an override row, every row dated within the month range is deleted and one
            // fresh row is inserted from the computed fields. IsOverrideValue is concatenated as
            // its bool text, DatesMonth is stored as TotalNonPayDays, and PayDaysMonth as
            // ActualPayDays.
            if ((PayDaysSalaryCalendarDays == 0))
            {
                query = "delete from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear between  #" + SalaryMonthYear + "# and #" + SalaryMonthEndDay + "#";
                SmartOfficePayroll_ExecuteNonQuery(query, "");
                // The insert lists 26 columns and 26 values in matching order, so a column added
                // to one list must be added at the same position in the other. The week-off and
                // holiday "without paid leave" counts are not stored.
                query = "Insert into PRoll_EmployeeActualPresentDays(EmployeeId,SalaryMonthYear,SalaryPayDays,PresentDays,SalaryCalendarDays,AbsentDays,IsOverrideValue,TotalLOPLeaveCount,HourMins,TotalPaidLeaveTaken,TotalLateByMins,TotalEarlyByMins,TotalNonPayDays,PenaltyDays,TotalPaidHolidaysCount,TotalWeekOffPresentCount,TotalWeekOffWithoutPresentCount,CLCount,SLCount,PLCount,OtherLeaveCount,TotalPaidHolidaysWithPresentCount,TotalPaidHolidaysWithoutPresentCount,TotalOTMins,TotalOTDays,ActualPayDays)values("
                        + EmployeeId + ",#" + SalaryMonthYear + "#," + Convert.ToDecimal(DBPayDays) + "," + Convert.ToDecimal(TotalPresentCount) + "," + Convert.ToDecimal(SalaryCalendayDays) + "," + Convert.ToDecimal(TotalAbsentCount) + "," + IsOverrideValue + "," + Convert.ToDecimal(TotalLOPLeaveCount) + ",'"
                        + HourMins + "','" + TotalLeaveCount + "','" + TotalLateByMins + "','" + TotalEarlyByMins + "','" + DatesMonth + "','" + TotalPenaltyCount + "','" + TotalPaidHolidaysCount + "','" + TotalWeekOffPresentCount + "','" + TotalWeekOffWithoutPresentCount + "','" + CLCount + "','" + SLCount + "','" + PLCount + "','" + OtherLeaveCount + "','" + TotalPaidHolidaysWithPresentCount + "','" + TotalPaidHolidaysWithoutPresentCount + "'," + TotalOTCount + "," + TotalOTDays + "," + PayDaysMonth + ")";
                SmartOfficePayroll_ExecuteNonQuery(query, "");
            }
            else
            {
                // With an override row, late and early minutes and ActualPayDays are always
                // rewritten. Each other column joins the SET list only when its IsOverride flag is
                // 0 or null. SalaryPayDays never appears in the list, so the overridden pay days
                // survive. If the select finds no row, nothing is written.
                string query1 = "Update  PRoll_EmployeeActualPresentDays set TotalLateByMins=" + TotalLateByMins + ",TotalEarlyByMins=" + TotalEarlyByMins + ",ActualPayDays=" + PayDaysMonth;
                string WhereCondition = "EmployeeId = " + EmployeeId + " and SalaryMonthYear between  #" + SalaryMonthYear + "# and #" + SalaryMonthEndDay + "#";
                query = "Select * from PRoll_EmployeeActualPresentDays where " + WhereCondition + "";
                DataTable dtPRoll_EmployeeActualPresentDays = SmartOfficePayroll_ReturnDataTable(query, "");
                if (dtPRoll_EmployeeActualPresentDays.Rows.Count > 0)
                {
                    // Flags are read from the first matching row only, and DBNull counts as not
                    // overridden.
                    int IsOverridePresentDays = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverridePresentDays"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverridePresentDays"]) : 0;
                    int IsOverrideAbsentDays = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideAbsentDays"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideAbsentDays"]) : 0;
                    int IsOverrideTotalLOPLeaveCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalLOPLeaveCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalLOPLeaveCount"]) : 0;
                    int IsOverrideHourMins = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideHourMins"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideHourMins"]) : 0;
                    int IsOverrideTotalPaidLeaveTaken = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalPaidLeaveTaken"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalPaidLeaveTaken"]) : 0;
                    int IsOverrideTotalLateByMins = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalLateByMins"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalLateByMins"]) : 0;
                    int IsOverrideTotalEarlyByMins = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalEarlyByMins"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalEarlyByMins"]) : 0;
                    int IsOverrideTotalNonPayDays = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalNonPayDays"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalNonPayDays"]) : 0;
                    int IsOverrideTotalPaidHolidaysCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalPaidHolidaysCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalPaidHolidaysCount"]) : 0;
                    int IsOverrideTotalWeekOffPresentCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalWeekOffPresentCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalWeekOffPresentCount"]) : 0;
                    int IsOverrideTotalWeekOffWithoutPresentCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalWeekOffWithoutPresentCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalWeekOffWithoutPresentCount"]) : 0;
                    int IsOverrideCLCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideCLCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideCLCount"]) : 0;
                    int IsOverrideSLCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideSLCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideSLCount"]) : 0;
                    int IsOverridePLCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverridePLCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverridePLCount"]) : 0;
                    int IsOverrideOtherLeaveCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideOtherLeaveCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideOtherLeaveCount"]) : 0;
                    int IsOverrideTotalPaidHolidaysWithPresentCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalPaidHolidaysWithPresentCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalPaidHolidaysWithPresentCount"]) : 0;
                    int IsOverrideTotalPaidHolidaysWithoutPresentCount = dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalPaidHolidaysWithoutPresentCount"] != System.DBNull.Value ? Convert.ToInt16(dtPRoll_EmployeeActualPresentDays.Rows[0]["IsOverrideTotalPaidHolidaysWithoutPresentCount"]) : 0;

                    if (IsOverridePresentDays == 0)
                    {
                        query1 = query1 + string.Format(",PresentDays={0}", TotalPresentCount);
                    }
                    if (IsOverrideAbsentDays == 0)
                    {
                        query1 = query1 + string.Format(",AbsentDays={0}", TotalAbsentCount);
                    }
                    if (IsOverrideTotalLOPLeaveCount == 0)
                    {
                        query1 = query1 + string.Format(",TotalLOPLeaveCount={0}", TotalLOPLeaveCount);
                    }
                    // The OT flag guards three columns together: HourMins, TotalOTMins and
                    // TotalOTDays.
                    if (IsOverrideHourMins == 0)
                    {
                        query1 = query1 + string.Format(",HourMins={0},TotalOTMins={1},TotalOTDays={2}", HourMins, TotalOTCount, TotalOTDays);
                    }
                    if (IsOverrideTotalPaidLeaveTaken == 0)
                    {
                        query1 = query1 + string.Format(",TotalPaidLeaveTaken={0}", TotalLeaveCount);
                    }
                    if (IsOverrideTotalNonPayDays == 0)
                    {
                        query1 = query1 + string.Format(",TotalNonPayDays={0}", DatesMonth);
                    }
                    if (IsOverrideTotalPaidHolidaysCount == 0)
                    {
                        query1 = query1 + string.Format(",TotalPaidHolidaysCount={0}", TotalPaidHolidaysCount);
                    }
                    if (IsOverrideTotalWeekOffPresentCount == 0)
                    {
                        query1 = query1 + string.Format(",TotalWeekOffPresentCount={0}", TotalWeekOffPresentCount);
                    }
                    if (IsOverrideTotalWeekOffWithoutPresentCount == 0)
                    {
                        query1 = query1 + string.Format(",TotalWeekOffWithoutPresentCount={0}", TotalWeekOffWithoutPresentCount);
                    }
                    if (IsOverrideCLCount == 0)
                    {
                        query1 = query1 + string.Format(",CLCount={0}", CLCount);
                    }
                    if (IsOverrideSLCount == 0)
                    {
                        query1 = query1 + string.Format(",SLCount={0}", SLCount);
                    }
                    if (IsOverridePLCount == 0)
                    {
                        query1 = query1 + string.Format(",PLCount={0}", PLCount);
                    }
                    if (IsOverrideOtherLeaveCount == 0)
                    {
                        query1 = query1 + string.Format(",OtherLeaveCount={0}", OtherLeaveCount);
                    }
                    if (IsOverrideTotalPaidHolidaysWithPresentCount == 0)
                    {
                        query1 = query1 + string.Format(",TotalPaidHolidaysWithPresentCount={0}", TotalPaidHolidaysWithPresentCount);
                    }
                    if (IsOverrideTotalPaidHolidaysWithoutPresentCount == 0)
                    {
                        query1 = query1 + string.Format(",TotalPaidHolidaysWithoutPresentCount={0}", TotalPaidHolidaysWithoutPresentCount);
                    }
                    // The update reuses the select's WhereCondition, so it touches only this
                    // employee's rows within the month range.
                    query1 = query1 + " where " + WhereCondition + "";
                    SmartOfficePayroll_ExecuteNonQuery(query1, "");
                }
            }
            // Resets SalaryCalendayDays to Days, which is either the frozen calendar days or the
            // calendar formula's result. This drops the joining and leaving deduction after it has
            // been stored, so anything reading the field afterwards sees the undeducted value.
            SalaryCalendayDays = Days;
        }
    }
}
