/*
 * The constructor loads every master the day calculation needs into DataTables, together with the
 * punches of the months the range touches, and each call of CalculateEmployeeAttendance then reads
 * those shared tables. For each employee, LoadCategorySettings fills the category fields first.
 * Then each day that is not before joining, not after leaving and not in a locked month goes
 * through CalculateAttendanceDay, which resolves shift, punch window, off days, leave, status and
 * comp-off, and then through SaveAttendanceDay, which deletes the stored row and inserts the new
 * one. The Text, Number, Date and Minutes helpers turn missing rows, columns and nulls into
 * defaults, so absent masters give zeros instead of failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Works out each day of attendance from the punches of the month tables DeviceLogs_M_YYYY
    /// and writes it to AttendanceLogs_M_YYYY (AttendanceLogs when MasterSettings.IsSingleAttTable
    /// is 1). The constructor reads the masters of the employees once; CalculateEmployeeAttendance
    /// then works through one employee day by day.
    /// </summary>
    public partial class CalculateAttendance : DatabaseGlobal, IDisposable
    {
        /// <summary>
        /// Reset to false for each employee by LoadCategorySettings.
        /// </summary>
        private bool App_Global_IsMarkedAsLOP, App_Global_IsMarkedAsLOPSinglePunch, App_Global_IsMarkedAsLOPLessWorkDuration;

        /// <summary>
        /// The DeductContiLate leave types are read from the category row as shorts by
        /// LoadCategorySettings for each employee.
        /// </summary>
        private short App_Category_DeductContiLateLeaveType1, App_Category_DeductContiLateLeaveType2, App_Category_DeductContiLateLeaveType3;
        private short App_Category_DeductContiEarlyLeaveType1, App_Category_DeductContiEarlyLeaveType2, App_Category_DeductContiEarlyLeaveType3;
        private short App_Category_DeductSinglePunchLeaveType1, App_Category_DeductSinglePunchLeaveType2, App_Category_DeductSinglePunchLeaveType3;
        private short App_Category_DeductLessDurationLeaveType1, App_Category_DeductLessDurationLeaveType2, App_Category_DeductLessDurationLeaveType3;
        private short App_Category_DeductLateByLeaveType1, App_Category_DeductLateByLeaveType2, App_Category_DeductLateByLeaveType3;
        private short App_Category_DeductEarlyByLeaveType1, App_Category_DeductEarlyByLeaveType2, App_Category_DeductEarlyByLeaveType3;
        private short App_Category_AbsentLeaveDuduction1, App_Category_AbsentLeaveDuduction2, App_Category_AbsentLeaveDuduction3;

        private string App_Category_DeductContiLateLeaveDay, App_Category_DeductContiEarlyLeaveDay, App_Category_DeductSinglePunchLeaveDay;
        private string App_Category_DeductLateByLeaveDay, App_Category_DeductEarlyByLeaveDay, App_Category_AbsentLeaveDuductionType;

        /// <summary>
        /// LoadCategorySettings fills the absent and half-day flags and their minute limits; the
        /// day calculation itself reads the same columns straight from the category row.
        /// </summary>
        private bool App_Category_IsCalculateAbsentWorkdurationisLessThan, App_Category_IsCalThreeFourForLessDuration;
        private bool App_Category_IsCalculateHalfForLessWorkDuration, App_Category_IsCalculateQuarterAbsentForLessWorkDuration;
        private int App_Category_CalculateAbsentWorkdurationisLessThanMins, App_Category_CalThreeFourLessDurationMins;
        private int App_Category_CalculateHalfForLessWorkDurationMins, App_Category_CalculateQuarterAbsentForLessWorkDurationMins;

        /// <summary>
        /// Written into the Remarks column of every row that SaveAttendanceDay inserts.
        /// </summary>
        private readonly string CalledFrom;
        /// <summary>
        /// Read once from MasterSettings in the constructor; it picks the table that
        /// SaveAttendanceDay writes to.
        /// </summary>
        private readonly bool IsSingleAttTable;
        /// <summary>
        /// Filled once by the constructor; the day calculation only selects from them, so one
        /// instance serves many employees over the same range.
        /// </summary>
        private readonly DataTable objEmployees, objCategories, objShifts, objEmployeeShifts, objDepartmentShifts, objRosterShifts, objHolidays, objLeaves, objPunches;

        /// <summary>
        /// FromDate and ToDate here decide which punch months are loaded, so days asked for later
        /// outside this range find no punches and come out absent, off or on leave. EmployeeIds and
        /// DepartmentIds are comma lists; an empty list loads every row.
        /// </summary>
        public CalculateAttendance(string FromDate, string ToDate, string DepartmentIds, string EmployeeIds, string CalledFrom, string CompanyIds)
        {
            this.CalledFrom = CalledFrom;
            DateTime dtFromDate = Convert.ToDateTime(FromDate).Date, dtToDate = Convert.ToDateTime(ToDate).Date;
            // Stray commas are trimmed, so ",12,15," gives EmployeeId in (12,15); an empty list
            // gives an empty filter and every employee is loaded.
            string strEmployees = EmployeeIds.Trim(',') == "" ? "" : "EmployeeId in (" + EmployeeIds.Trim(',') + ")";
            DataGridDAL objDataGridDAL = new DataGridDAL();
            objEmployees = objDataGridDAL.getDataGridRecords("AttCalculation_EmployeeDetails", strEmployees);
            objCategories = objDataGridDAL.getDataGridRecords("AttCalculation_Categories", "");
            objShifts = objDataGridDAL.getDataGridRecords("AttCalculation_ShiftDetails", "");
            // The same filter with the column name qualified, as EmployeeShift.EmployeeId in
            // (12,15); an empty filter stays empty.
            objEmployeeShifts = objDataGridDAL.getDataGridRecords("AttCalculation_EmployeeShift", strEmployees.Replace("EmployeeId", "EmployeeShift.EmployeeId"));
            // Departments are filtered the same way, with DepartmentShifts.DepartmentId as the
            // column.
            objDepartmentShifts = objDataGridDAL.getDataGridRecords("AttCalculation_DepartmentShiftDetails", DepartmentIds.Trim(',') == "" ? "" : "DepartmentShifts.DepartmentId in (" + DepartmentIds.Trim(',') + ")");
            // Roster shifts and holidays are loaded unfiltered; rows are matched to each employee
            // and date later.
            objRosterShifts = objDataGridDAL.getDataGridRecords("AttCalculation_ShiftRotationMasterShiftDetails", "");
            objHolidays = objDataGridDAL.getDataGridRecords("AttCalculation_HolidayDetails", "");
            objLeaves = objDataGridDAL.getDataGridRecords("AttCalculation_EmployeeLeaveEntry", strEmployees.Replace("EmployeeId", "EmployeeLeaveEntries.EmployeeId"));
            IsSingleAttTable = new SettingsDAL().GetSettingsScalerStr("MasterSettings", "IsSingleAttTable") == "1";

            // The punches of the month tables that the dates touch; a night shift may end on the
            // day after the last date.
            objPunches = new DataTable();
            // Months run from the first of FromDate's month while not after the day after ToDate,
            // so a range ending on a month's last day also reads the next month's table.
            for (DateTime dtMonth = new DateTime(dtFromDate.Year, dtFromDate.Month, 1); dtMonth <= dtToDate.AddDays(1); dtMonth = dtMonth.AddMonths(1))
            {
                try
                {
                    // The table name carries the month number unpadded and then the year. The
                    // range opens a day before FromDate and closes at midnight two days after
                    // ToDate, and Merge gathers all months into one table whose columns come from
                    // the first table found.
                    objPunches.Merge(eTime_FillDataTable("select UserId,LogDate,DeviceId,Direction from DeviceLogs_" + dtMonth.Month + "_" + dtMonth.Year + " where LogDate between ? and ? order by LogDate",
                        dtFromDate.AddDays(-1), dtToDate.AddDays(2)));
                }
                catch (Exception)
                {
                    // A month without punches has no table.
                }
            }
        }

        /// <summary>
        /// Calculates every day from FromDate to ToDate for one employee and stores it, replacing
        /// what was stored for those days. Days of a locked attendance month are left as they are
        /// unless IsRecalculateLockedMonth is true.
        /// </summary>
        public void CalculateEmployeeAttendance(string FromDate, string ToDate, string EmployeeId, bool IsRecalculateLockedMonth)
        {
            // A non-numeric EmployeeId throws here; an employee missing from the constructor's
            // load, for example one left out of its EmployeeIds, stores nothing.
            DataRow objEmployee = objEmployees.Select("EmployeeId=" + Convert.ToInt32(EmployeeId)).FirstOrDefault();
            if (objEmployee == null)
            {
                return;
            }
            // objCategory is null when no category row matches; every later use of it falls back
            // to defaults then.
            DataRow objCategory = objCategories.Select("CategoryId=" + Number(objEmployee, "CategoryId")).FirstOrDefault();
            // Must run before the day loop because it sets the per-employee fields from this
            // employee's category.
            LoadCategorySettings(objCategory);
            AttMonthDAL objAttMonthDAL = new AttMonthDAL();
            // EmployeeCodeInDevice is matched against the punches' UserId; doubling single quotes
            // keeps the Select filter's string literal intact.
            string strUserId = objEmployee["EmployeeCodeInDevice"].ToString().Replace("'", "''");
            // When no month table was found, objPunches has no columns and Select would throw, so
            // the list is left empty. Sorting again is needed because each month's rows were
            // ordered only within their own table.
            List<DataRow> lstPunches = objPunches.Columns.Contains("UserId") ? objPunches.Select("UserId='" + strUserId + "'").OrderBy(r => Convert.ToDateTime(r["LogDate"])).ToList() : new List<DataRow>();

            for (DateTime dtDate = Convert.ToDateTime(FromDate).Date; dtDate <= Convert.ToDateTime(ToDate).Date; dtDate = dtDate.AddDays(1))
            {
                // Days before DOJ or after DOR are skipped and keep whatever is stored; a missing
                // DOJ or DOR sets no limit.
                if (dtDate < Date(objEmployee, "DOJ", DateTime.MinValue) || dtDate > Date(objEmployee, "DOR", DateTime.MaxValue))
                {
                    continue;
                }
                // One lock query runs per day; the day is sent as both ends, so any payroll month
                // containing it counts.
                if (!IsRecalculateLockedMonth && objAttMonthDAL.IsAttendanceLocked(dtDate.ToString("yyyy-MM-dd"), dtDate.ToString("yyyy-MM-dd")))
                {
                    continue;
                }
                // Each day is calculated and written at once, so a failure part way leaves the
                // earlier days saved.
                SaveAttendanceDay(CalculateAttendanceDay(objEmployee, objCategory, lstPunches, dtDate));
            }
        }

        /// <summary>
        /// Builds one day's AttendanceLogs from the employee, the category, the employee's sorted
        /// punches and the date; only the helpers' table lookups are used, with no database call.
        /// </summary>
        private AttendanceLogs CalculateAttendanceDay(DataRow objEmployee, DataRow objCategory, List<DataRow> lstPunches, DateTime dtDate)
        {
            AttendanceLogs objAttendance = new AttendanceLogs();
            objAttendance.EmployeeId = Convert.ToInt32(objEmployee["EmployeeId"]);
            objAttendance.AttendanceDate = dtDate.ToString("yyyy-MM-dd");
            // These six strings start empty so that later checks such as OutTime == "" work and
            // the insert gets no nulls; LeaveRemarks stays null unless a leave sets it, and
            // SaveAttendanceDay replaces that null with an empty string.
            objAttendance.LeaveType = objAttendance.LeaveStatus = objAttendance.Remarks = objAttendance.PunchRecords = objAttendance.InTime = objAttendance.OutTime = "";

            // Shift: the employee's own assignment, then the roster, then the department's, then
            // the category's.
            DataRow objShiftAssign = objEmployeeShifts.Select("EmployeeId=" + objAttendance.EmployeeId).FirstOrDefault(r => Date(r, "Shiftdate", DateTime.MaxValue) <= dtDate && Date(r, "ToDate", DateTime.MaxValue) >= dtDate)
                ?? objRosterShifts.Select("ShiftRotationMasterId=" + Number(objEmployee, "ShiftRotationMasterId")).FirstOrDefault(r => Date(r, "ShiftDate", DateTime.MinValue) == dtDate)
                ?? objDepartmentShifts.Select("DepartmentId=" + Number(objEmployee, "DepartmentId")).FirstOrDefault(r => Date(r, "Shiftdate", DateTime.MinValue) == dtDate);
            // In the lookup above, an assignment with no Shiftdate never matches, while one with
            // no ToDate has no end; roster and department rows need their date to equal the day,
            // and the first match wins. Without any match, the category's ShiftId is used, else 0.
            int intShiftId = objShiftAssign != null ? Number(objShiftAssign, "ShiftId") : objCategory != null ? Number(objCategory, "ShiftId") : 0;
            // An id with no shift row, such as 0, falls back to the shift with the lowest ShiftId;
            // with no shifts at all objShift is null and ShiftId is 0.
            DataRow objShift = objShifts.Select("ShiftId=" + intShiftId).FirstOrDefault() ?? objShifts.Select("", "ShiftId").FirstOrDefault();
            objAttendance.ShiftId = objShift == null ? 0 : Number(objShift, "ShiftId");
            DateTime dtShiftBegin = dtDate.Add(Minutes(objShift, "BeginTime", 0));
            DateTime dtShiftEnd = dtDate.Add(Minutes(objShift, "EndTime", 0));
            // An end not after the begin means the shift runs past midnight: 22:00 to 06:00 ends
            // at 06:00 next day, 480 minutes. Equal times, as with no shift row where both are
            // 00:00, give a full day of 1440.
            if (dtShiftEnd <= dtShiftBegin)
            {
                dtShiftEnd = dtShiftEnd.AddDays(1);
            }
            objAttendance.ShiftDuration = (int)(dtShiftEnd - dtShiftBegin).TotalMinutes;

            // A day shift takes the punches of its date; a shift that runs past midnight takes
            // them from four hours before it begins to four hours after it ends.
            DateTime dtWindowBegin = dtDate, dtWindowEnd = dtDate.AddDays(1);
            // For that 22:00 to 06:00 shift the window runs from 18:00 on the day to 10:00 the
            // next; a day shift uses midnight to midnight.
            if (dtShiftEnd.Date > dtDate)
            {
                dtWindowBegin = dtShiftBegin.AddHours(-4);
                dtWindowEnd = dtShiftEnd.AddHours(4);
            }
            // The window includes its begin and excludes its end.
            List<DataRow> lstDayPunches = lstPunches.Where(r => Convert.ToDateTime(r["LogDate"]) >= dtWindowBegin && Convert.ToDateTime(r["LogDate"]) < dtWindowEnd).ToList();
            // Each punch becomes its HH:mm, a colon and its Direction value, and the punches are
            // joined by commas.
            objAttendance.PunchRecords = string.Join(",", lstDayPunches.Select(r => Convert.ToDateTime(r["LogDate"]).ToString("HH:mm") + ":" + r["Direction"]));

            // Weekly off, holiday and leave of the day.
            objAttendance.WeeklyOff = IsWeeklyOff(objCategory, dtDate) ? 1 : 0;
            // A holiday and a weekly off can both be set on the same day.
            objAttendance.Holiday = IsHoliday(objHolidays, objEmployee, dtDate) ? 1 : 0;
            // Only approved leaves count, and a leave needs both LeaveDate and ToDate to match any
            // day; with overlapping leaves the first row returned wins.
            DataRow objLeave = objLeaves.Select("EmployeeId=" + objAttendance.EmployeeId + " and IsApproved=1").FirstOrDefault(r => Date(r, "LeaveDate", DateTime.MaxValue) <= dtDate && Date(r, "ToDate", DateTime.MinValue) >= dtDate);
            double dblLeaveStatus = 0;
            if (objLeave != null)
            {
                objAttendance.IsOnLeave = 1;
                objAttendance.LeaveTypeId = Number(objLeave, "LeaveTypeId");
                objAttendance.LeaveType = Text(objLeave, "LeaveTypeCode");
                objAttendance.LeaveStatus = Text(objLeave, "LeaveStatus");
                objAttendance.LeaveRemarks = Text(objLeave, "Remarks");
                // A LeaveStatus that is not a number leaves dblLeaveStatus at 0, so that leave
                // then reduces no absence below.
                double.TryParse(objAttendance.LeaveStatus, out dblLeaveStatus);
            }

            // In and out punches, work duration, late and early.
            if (lstDayPunches.Count > 0)
            {
                // In and out are the first and last punch of the window, whatever their Direction.
                DateTime dtIn = Convert.ToDateTime(lstDayPunches.First()["LogDate"]);
                DateTime dtOut = Convert.ToDateTime(lstDayPunches.Last()["LogDate"]);
                objAttendance.InDeviceId = Number(lstDayPunches.First(), "DeviceId");
                objAttendance.InTime = dtIn.ToString("yyyy-MM-dd HH:mm");
                string strSinglePunch = objCategory == null ? "" : Text(objCategory, "ForSinglePunch");
                if (lstDayPunches.Count == 1)
                {
                    objAttendance.MissedOutPunch = 1;
                    // With one punch the out time follows ForSinglePunch: "In punch + 1 mins"
                    // gives one minute after in, "Shift End Time" gives the shift end, and
                    // anything else gives the in time itself.
                    dtOut = strSinglePunch == "In punch + 1 mins" ? dtIn.AddMinutes(1) : strSinglePunch == "Shift End Time" ? dtShiftEnd : dtIn;
                }
                // Out is stored only when it is later than in, so an out equal to in, or a shift
                // end before the lone punch, leaves OutTime empty and Duration 0. Example: 09:05
                // to 18:20 gives 555 minutes.
                if (dtOut > dtIn)
                {
                    objAttendance.OutTime = dtOut.ToString("yyyy-MM-dd HH:mm");
                    objAttendance.OutDeviceId = lstDayPunches.Count > 1 ? Number(lstDayPunches.Last(), "DeviceId") : objAttendance.InDeviceId;
                    objAttendance.Duration = (int)(dtOut - dtIn).TotalMinutes;
                }
                // LateBy is negative when early and is kept only above the grace: with the shift
                // at 09:00 and in at 09:12, a grace of 10 gives 12 and a grace of 15 gives 0. A
                // null category means no grace.
                int intLateBy = (int)(dtIn - dtShiftBegin).TotalMinutes;
                objAttendance.LateBy = intLateBy > Minutes(objCategory, "GraceTimeForLateComing", 0).TotalMinutes ? intLateBy : 0;
                // Without an out time there is no early going.
                int intEarlyBy = objAttendance.OutTime == "" ? 0 : (int)(dtShiftEnd - dtOut).TotalMinutes;
                objAttendance.EarlyBy = intEarlyBy > Minutes(objCategory, "GracetimeForEarlyGoing", 0).TotalMinutes ? intEarlyBy : 0;
                // Overtime is the work beyond the shift length and never below 0: 555 minutes
                // against 480 gives 75.
                objAttendance.OverTime = Math.Max(0, objAttendance.Duration - objAttendance.ShiftDuration);

                // Status is tried in order: a worked holiday or weekly off first, with holiday
                // taking the code, then a lone punch without a fallback out, then the absent and
                // half-day limits, else present.
                if (objAttendance.WeeklyOff == 1 || objAttendance.Holiday == 1)
                {
                    objAttendance.StatusCode = objAttendance.Holiday == 1 ? "HP" : "WOP";
                    objAttendance.Present = 1;
                }
                else if (objAttendance.MissedOutPunch == 1 && (strSinglePunch == "" || strSinglePunch == "No System Entry (S.E) +Absent"))
                {
                    // A lone punch counts as absent when ForSinglePunch is empty or "No System
                    // Entry (S.E) +Absent".
                    objAttendance.StatusCode = "A";
                    objAttendance.Absent = 1;
                }
                else if (objCategory != null && Number(objCategory, "IsCAbsentDisLessThan") == 1 && objAttendance.MissedOutPunch == 0 && objAttendance.Duration < Minutes(objCategory, "CAbsentDisLessThanMins", 0).TotalMinutes)
                {
                    // The absent limit is tested before the half-day one: with limits of 240 and
                    // 360, 200 minutes gives ALD and 300 gives ½P.
                    objAttendance.StatusCode = "ALD";
                    objAttendance.Absent = 1;
                }
                else if (objCategory != null && Number(objCategory, "IsCHalfForLessD") == 1 && objAttendance.MissedOutPunch == 0 && objAttendance.Duration < Minutes(objCategory, "CHalfForLessDMins", 0).TotalMinutes)
                {
                    objAttendance.StatusCode = "½P";
                    objAttendance.Present = 0.5;
                    objAttendance.Absent = 0.5;
                }
                else
                {
                    objAttendance.StatusCode = "P";
                    objAttendance.Present = 1;
                }
            }
            else if (objAttendance.Holiday == 1)
            {
                // Without punches a holiday outranks a weekly off, and neither is counted as
                // present or absent.
                objAttendance.StatusCode = "H";
            }
            else if (objAttendance.WeeklyOff == 1)
            {
                objAttendance.StatusCode = "WO";
            }
            else
            {
                // A working day without punches is a full absence, which an approved leave below
                // can reduce.
                objAttendance.StatusCode = "A";
                objAttendance.Absent = 1;
            }

            // Comp-off earned on the day: working a weekly off or holiday earns a whole day, and
            // overtime on a working day does where the category grants comp-off for it; the
            // category's limits bring it down to half a day or none.
            bool IsWorkedOff = objAttendance.StatusCode == "WOP" || objAttendance.StatusCode == "HP";
            // A working day earns comp-off only when present with overtime and with one of the two
            // overtime flags set; without a category, no comp-off is set here.
            if (objCategory != null && (IsWorkedOff || (objAttendance.Present > 0 && objAttendance.OverTime > 0 && (Number(objCategory, "IsCalNoCompOffNormalOT") == 1 || Number(objCategory, "IsCalHalfCompOffNormalOT") == 1))))
            {
                // Off days are measured by the whole work duration, working days by overtime
                // alone.
                double dblWorked = IsWorkedOff ? objAttendance.Duration : objAttendance.OverTime;
                // The none limit is tested before the half limit: with none below 120 and half
                // below 240, 90 minutes gives 0, 180 gives 0.5 and 300 gives 1.
                objAttendance.CompOff = Number(objCategory, IsWorkedOff ? "IsCalculateNoCompOff" : "IsCalNoCompOffNormalOT") == 1 && dblWorked < Minutes(objCategory, IsWorkedOff ? "CalculateNoCompOffMins" : "CalNoCompOffNormalOTMins", 0).TotalMinutes ? 0
                    : Number(objCategory, IsWorkedOff ? "IsCalculateHalfCompOff" : "IsCalHalfCompOffNormalOT") == 1 && dblWorked < Minutes(objCategory, IsWorkedOff ? "CalculateHalfCompOffMins" : "CalHalfCompOffNormalOTMins", 0).TotalMinutes ? 0.5 : 1;
            }

            // An approved leave covers the absent part of the day.
            if (objAttendance.IsOnLeave == 1 && objAttendance.WeeklyOff == 0 && objAttendance.Holiday == 0)
            {
                // This applies only on working days: Absent drops by the numeric leave status but
                // not below 0, so a 0.5 leave on an absent day leaves 0.5.
                objAttendance.Absent = Math.Max(0, objAttendance.Absent - dblLeaveStatus);
                // A day with any presence keeps its code with the LeaveType appended; otherwise
                // the code becomes the LeaveType alone.
                objAttendance.StatusCode = objAttendance.Present > 0 ? objAttendance.StatusCode + objAttendance.LeaveType : objAttendance.LeaveType;
            }
            // Only the bare codes P, A, WO and H get words. Any other code on a leave day reads On
            // Leave, and the rest, such as HP, WOP, ALD or ½P, keep the code as the status.
            objAttendance.Status = objAttendance.StatusCode == "P" ? "Present" : objAttendance.StatusCode == "A" ? "Absent" : objAttendance.StatusCode == "WO" ? "WeeklyOff"
                : objAttendance.StatusCode == "H" ? "Holiday" : objAttendance.IsOnLeave == 1 ? "On Leave" : objAttendance.StatusCode;
            return objAttendance;
        }

        private void SaveAttendanceDay(AttendanceLogs objAttendance)
        {
            // The stored date string is parsed back to pick the table and to match rows.
            DateTime dtDate = Convert.ToDateTime(objAttendance.AttendanceDate);
            // The month table is named AttendanceLogs_M_YYYY with the month unpadded.
            string strTable = IsSingleAttTable ? "AttendanceLogs" : "AttendanceLogs_" + dtDate.Month + "_" + dtDate.Year;
            try
            {
                // Deleting first keeps one row per employee and day.
                eTime_ExecuteNonQuery("delete from " + strTable + " where EmployeeId=? and AttendanceDate=?", objAttendance.EmployeeId, dtDate);
            }
            catch (Exception ex)
            {
                // A failed delete, for example on a month table not made yet, goes to
                // CheckExistenceOfTable, which creates the table from AttendanceLogs' columns or
                // rethrows the original error.
                new AttendanceLogDAL().CheckExistenceOfTable(strTable, "", ex);
            }
            // Parameters are positional, so the values must keep the column list's order; the
            // Remarks slot gets CalledFrom, not the day's Remarks.
            eTime_ExecuteNonQuery("insert into " + strTable + "(AttendanceDate,EmployeeId,ShiftId,InTime,InDeviceId,OutTime,OutDeviceId,PunchRecords,Duration,ShiftDuration,LateBy,EarlyBy,OverTime,"
                + "MissedOutPunch,MissedInPunch,WeeklyOff,Holiday,IsOnLeave,LeaveTypeId,LeaveType,LeaveStatus,LeaveRemarks,Present,Absent,Status,StatusCode,Remarks,CompOff) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                dtDate, objAttendance.EmployeeId, objAttendance.ShiftId, objAttendance.InTime, objAttendance.InDeviceId, objAttendance.OutTime, objAttendance.OutDeviceId, objAttendance.PunchRecords,
                objAttendance.Duration, objAttendance.ShiftDuration, objAttendance.LateBy, objAttendance.EarlyBy, objAttendance.OverTime, objAttendance.MissedOutPunch, objAttendance.MissedInPunch,
                objAttendance.WeeklyOff, objAttendance.Holiday, objAttendance.IsOnLeave, objAttendance.LeaveTypeId, objAttendance.LeaveType, objAttendance.LeaveStatus, objAttendance.LeaveRemarks ?? "",
                objAttendance.Present, objAttendance.Absent, objAttendance.Status, objAttendance.StatusCode, CalledFrom, objAttendance.CompOff);
        }

        /// <summary>
        /// The category's deduction rules, read by DeductLeaveAsPerCategorySettings.
        /// </summary>
        private void LoadCategorySettings(DataRow objCategory)
        {
            // The three LOP flags are reset for each employee.
            App_Global_IsMarkedAsLOP = App_Global_IsMarkedAsLOPSinglePunch = App_Global_IsMarkedAsLOPLessWorkDuration = false;
            // With no category the method stops after that reset, and the other fields keep the
            // values loaded for the previous employee.
            if (objCategory == null)
            {
                return;
            }
            // Values are cast to short; Number has already turned missing or null columns into 0.
            App_Category_DeductContiLateLeaveType1 = (short)Number(objCategory, "DeductContiLateLeaveType1");
            App_Category_DeductContiLateLeaveType2 = (short)Number(objCategory, "DeductContiLateLeaveType2");
            App_Category_DeductContiLateLeaveType3 = (short)Number(objCategory, "DeductContiLateLeaveType3");
            App_Category_DeductContiEarlyLeaveType1 = (short)Number(objCategory, "DeductContiEarlyLeaveType1");
            App_Category_DeductContiEarlyLeaveType2 = (short)Number(objCategory, "DeductContiEarlyLeaveType2");
            App_Category_DeductContiEarlyLeaveType3 = (short)Number(objCategory, "DeductContiEarlyLeaveType3");
            App_Category_DeductLateByLeaveType1 = (short)Number(objCategory, "DeductLateByLeaveType1");
            App_Category_DeductLateByLeaveType2 = (short)Number(objCategory, "DeductLateByLeaveType2");
            App_Category_DeductLateByLeaveType3 = (short)Number(objCategory, "DeductLateByLeaveType3");
            App_Category_DeductEarlyByLeaveType1 = (short)Number(objCategory, "DeductEarlyByLeaveType1");
            App_Category_DeductEarlyByLeaveType2 = (short)Number(objCategory, "DeductEarlyByLeaveType2");
            App_Category_DeductEarlyByLeaveType3 = (short)Number(objCategory, "DeductEarlyByLeaveType3");
            App_Category_DeductContiLateLeaveDay = Text(objCategory, "DeductContiLateLeaveDay");
            App_Category_DeductContiEarlyLeaveDay = Text(objCategory, "DeductContiEarlyLeaveDay");
            App_Category_DeductLateByLeaveDay = Text(objCategory, "DeductLateByLeaveDay");
            App_Category_DeductEarlyByLeaveDay = Text(objCategory, "DeductEarlyByLeaveDay");
            App_Category_IsCalculateHalfForLessWorkDuration = Number(objCategory, "IsCHalfForLessD") == 1;
            // Minutes reads "HH:mm" or a plain number, so a limit of 04:00 and one of 240 both
            // give 240.
            App_Category_CalculateHalfForLessWorkDurationMins = (int)Minutes(objCategory, "CHalfForLessDMins", 0).TotalMinutes;
            App_Category_IsCalculateAbsentWorkdurationisLessThan = Number(objCategory, "IsCAbsentDisLessThan") == 1;
            App_Category_CalculateAbsentWorkdurationisLessThanMins = (int)Minutes(objCategory, "CAbsentDisLessThanMins", 0).TotalMinutes;
        }

        /// <summary>
        /// The category's first weekly off, or its second one in the weeks of the month it names.
        /// </summary>
        internal static bool IsWeeklyOff(DataRow objCategory, DateTime dtDate)
        {
            // DayOfWeek names are English, such as Sunday, so the category's day columns must hold
            // that exact text to match.
            string strDay = dtDate.DayOfWeek.ToString();
            // Days 1 to 7 are week 1, 8 to 14 are week 2, and 29 to 31 are week 5; the 15th gives
            // 14 / 7 + 1 = 3.
            int intWeekOfMonth = (dtDate.Day - 1) / 7 + 1;
            // WeeklyOff2days is a comma list; wrapping both it and the week in commas makes each
            // week number match only as a whole item, so "2,4" matches weeks 2 and 4.
            return objCategory != null && ((Number(objCategory, "IsWeeklyOff1") == 1 && Text(objCategory, "WeeklyOff1Day") == strDay)
                || (Number(objCategory, "IsWeeklyOff2") == 1 && Text(objCategory, "WeeklyOff2Day") == strDay && ("," + Text(objCategory, "WeeklyOff2days") + ",").Contains("," + intWeekOfMonth + ",")));
        }

        /// <summary>
        /// A holiday (not a restricted one) of the employee's holiday group and company, or of all.
        /// </summary>
        internal static bool IsHoliday(DataTable objHolidays, DataRow objEmployee, DateTime dtDate)
        {
            // Every holiday row is scanned for each day; a HolidayGroupId or CompanyId of 0
            // matches every employee.
            return objHolidays.Select().Any(r => Date(r, "HolidayDate", DateTime.MinValue) == dtDate && Text(r, "HolidayType") != "Restricted"
                && (Number(r, "HolidayGroupId") == 0 || Number(r, "HolidayGroupId") == Number(objEmployee, "HolidayGroup"))
                && (Number(r, "CompanyId") == 0 || Number(r, "CompanyId") == Number(objEmployee, "CompanyId")));
        }

        /// <summary>
        /// A column of a master row; empty when the row or the column is missing.
        /// </summary>
        private static string Text(DataRow objDataRow, string ColumnName)
        {
            // DBNull also gives an empty string, which the other helpers read as their default.
            return objDataRow == null || !objDataRow.Table.Columns.Contains(ColumnName) || objDataRow[ColumnName] == DBNull.Value ? "" : objDataRow[ColumnName].ToString();
        }

        private static int Number(DataRow objDataRow, string ColumnName)
        {
            string strValue = Text(objDataRow, ColumnName);
            // Bool columns read as True or False become 1 or 0. Other text goes through double, so
            // 2.5 rounds to 2 and 3.5 to 4 by Convert's round-half-to-even, and non-numeric text
            // throws.
            return strValue == "" ? 0 : Convert.ToInt32(Convert.ToDouble(strValue == "True" ? "1" : strValue == "False" ? "0" : strValue));
        }

        private static DateTime Date(DataRow objDataRow, string ColumnName, DateTime Default)
        {
            string strValue = Text(objDataRow, ColumnName);
            // Only the date part is kept, so times never affect date matches.
            return strValue == "" ? Default : Convert.ToDateTime(strValue).Date;
        }

        /// <summary>
        /// A time of day or a length of time, stored as "HH:mm" or as a number of minutes.
        /// </summary>
        private static TimeSpan Minutes(DataRow objDataRow, string ColumnName, int Default)
        {
            if (Text(objDataRow, ColumnName) == "")
            {
                return TimeSpan.FromMinutes(Default);
            }
            string strValue = Text(objDataRow, ColumnName).Trim();
            // Text with a colon is a time of day: if longer than eight characters, as with a full
            // date and time, it is cut to HH:mm first, and "09:30" gives 9 hours 30 minutes. Text
            // without a colon is a count of minutes, so "45" gives 45 minutes.
            return strValue.Contains(":") ? TimeSpan.Parse(strValue.Length > 8 ? Convert.ToDateTime(strValue).ToString("HH:mm") : strValue) : TimeSpan.FromMinutes(Convert.ToDouble(strValue));
        }

        public void Dispose()
        {
            // Releases the employee and punch tables.
            objEmployees.Dispose();
            objPunches.Dispose();
        }
    }
}
