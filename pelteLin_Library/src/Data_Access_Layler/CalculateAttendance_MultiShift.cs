/*
 * Loads everything once, in the constructor, into DataTable fields: active employees (optionally
 * limited to an id list), categories, holidays, multi-shift definitions, assignments up to ToDate,
 * and the punches of each monthly DeviceLogs table the range touches. CalculateEmployeeAttendance
 * then works only from those tables. It calls CalculateAttendance.IsWeeklyOff and IsHoliday for
 * the day flags, and replaces each day's row with a delete and an insert. Its dates should
 * therefore lie inside the constructor's range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Attendance of employees who work several shifts a day: for each day, each of the up to
    /// nine multi-shifts assigned in MultiShiftEmployeeShift takes the punches of its window
    /// (begin minus PunchBeginDuration to end plus PunchEndDuration): with an in and an out punch
    /// the shift is present ("P"), else absent ("A"). The day, with its weekly off and holiday, is
    /// stored as one row of MultiShiftAttendanceLogs.
    /// </summary>
    public class CalculateAttendance_MultiShift : DatabaseGlobal
    {
        /// <summary>
        /// Only objPunches starts as an empty table. It takes its columns from the first month
        /// merged into it and has none when no monthly table exists, which is why its columns are
        /// checked before filtering.
        /// </summary>
        private readonly DataTable objEmployees, objCategories, objHolidays, objMultiShifts, objAssignments, objPunches = new DataTable();

        public CalculateAttendance_MultiShift(string FromDate, string ToDate, string CompanyIds, string EmployeeIds)
        {
            DateTime dtFromDate = Convert.ToDateTime(FromDate).Date, dtToDate = Convert.ToDateTime(ToDate).Date;
            // Outer commas are trimmed, so ",12,15," gives " and EmployeeId in (12,15)". An empty
            // list adds no filter and loads every active employee; the same fragment also limits
            // the assignment query.
            string strEmployees = EmployeeIds.Trim(',') == "" ? "" : " and EmployeeId in (" + EmployeeIds.Trim(',') + ")";
            objEmployees = eTime_FillDataTable("select EmployeeId,EmployeeCodeInDevice,CategoryId,CompanyId,HolidayGroup from Employees where RecordStatus=1" + strEmployees);
            objCategories = eTime_FillDataTable("select * from Categories");
            objHolidays = eTime_FillDataTable("select * from Holidays");
            objMultiShifts = eTime_FillDataTable("select * from MultiShifts");
            // Newest first, so the per-day lookup can take the first row dated on or before the
            // day.
            objAssignments = eTime_FillDataTable("select * from MultiShiftEmployeeShift where Shiftdate<=?" + strEmployees + " order by Shiftdate desc", dtToDate);
            // The loop runs while the month start is not after ToDate plus one day, so a range of
            // 15 to 31 January reads both the January and the February tables.
            for (DateTime dtMonth = new DateTime(dtFromDate.Year, dtFromDate.Month, 1); dtMonth <= dtToDate.AddDays(1); dtMonth = dtMonth.AddMonths(1))
            {
                try
                {
                    // Keeps punches from one day before FromDate up to midnight two days after
                    // ToDate, so windows opening early and shifts running past midnight find their
                    // punches.
                    objPunches.Merge(eTime_FillDataTable("select UserId,LogDate,DeviceId from DeviceLogs_" + dtMonth.Month + "_" + dtMonth.Year + " where LogDate between ? and ?", dtFromDate.AddDays(-1), dtToDate.AddDays(2)));
                }
                catch (Exception)
                {
                    // A month without punches has no table.
                }
            }
        }

        public void CalculateEmployeeAttendance(string FromDate, string ToDate, string EmployeeId)
        {
            // An id not loaded by the constructor returns at once, leaving that employee's stored
            // rows untouched; a non-numeric id throws from Convert.ToInt32.
            DataRow objEmployee = objEmployees.Select("EmployeeId=" + Convert.ToInt32(EmployeeId)).FirstOrDefault();
            if (objEmployee == null)
            {
                return;
            }
            // Matched on EmployeeCodeInDevice with single quotes doubled for the filter
            // expression, and sorted so a window's first and last punch become its in and out
            // times.
            List<DateTime> lstPunches = objPunches.Columns.Contains("UserId")
                ? objPunches.Select("UserId='" + objEmployee["EmployeeCodeInDevice"].ToString().Replace("'", "''") + "'").Select(r => Convert.ToDateTime(r["LogDate"])).OrderBy(d => d).ToList() : new List<DateTime>();
            for (DateTime dtDate = Convert.ToDateTime(FromDate).Date; dtDate <= Convert.ToDateTime(ToDate).Date; dtDate = dtDate.AddDays(1))
            {
                // The latest assignment made on or before the day.
                DataRow objAssignment = objAssignments.Select("EmployeeId=" + objEmployee["EmployeeId"]).FirstOrDefault(r => Convert.ToDateTime(r["Shiftdate"]).Date <= dtDate);
                // The column list, the ? placeholders and lstValues grow together and must keep
                // the same order, because OleDb binds parameters by position. WeeklyOff and
                // Holiday sit at indexes 2 and 3.
                string strColumns = "AttendanceDate,EmployeeId,WeeklyOff,Holiday", strValues = "?,?,?,?";
                List<object> lstValues = new List<object> { dtDate, objEmployee["EmployeeId"],
                    CalculateAttendance.IsWeeklyOff(objCategories.Select("CategoryId=" + (objEmployee["CategoryId"] == DBNull.Value ? 0 : objEmployee["CategoryId"])).FirstOrDefault(), dtDate) ? "1" : "0",
                    CalculateAttendance.IsHoliday(objHolidays, objEmployee, dtDate) ? "1" : "0" };
                // With no assignment, no slot is read and the row holds only the date, employee
                // and day flags. An empty or unknown slot is skipped, so a row may hold slot 3
                // without slot 2.
                for (int i = 1; objAssignment != null && i <= 9; i++)
                {
                    DataRow objMultiShift = objMultiShifts.Select("MultiShiftId=" + (objAssignment["MultiShiftId" + i] == DBNull.Value ? 0 : Convert.ToInt32(objAssignment["MultiShiftId" + i]))).FirstOrDefault();
                    if (objMultiShift == null)
                    {
                        continue;
                    }
                    // The seeded no-shift, weekly-off and holiday shifts (NS, WO, H) mark the day,
                    // not a shift to work.
                    string strCode = objMultiShift["MultiShiftCode"].ToString();
                    // WO and H set their flag to "1" on top of what the category and holiday
                    // calendar gave, never back to "0"; NS changes nothing.
                    if (strCode == "NS" || strCode == "WO" || strCode == "H")
                    {
                        if (strCode != "NS")
                        {
                            lstValues[strCode == "WO" ? 2 : 3] = "1";
                        }
                        continue;
                    }
                    DateTime dtBegin = dtDate.Add(TimeSpan.Parse(objMultiShift["MultiShiftBeginTime"].ToString()));
                    DateTime dtEnd = dtDate.Add(TimeSpan.Parse(objMultiShift["MultiShiftEndTime"].ToString()));
                    // An end at or before the begin crosses midnight, so 22:00 to 06:00 on 5 March
                    // ends at 06:00 on 6 March. Equal times make a 24-hour shift.
                    if (dtEnd <= dtBegin)
                    {
                        dtEnd = dtEnd.AddDays(1);
                    }
                    // Both bounds are inclusive: a shift from 09:00 to 13:00 with
                    // PunchBeginDuration 30 and PunchEndDuration 60 takes punches from 08:30 to
                    // 14:00. If two windows overlap, both take the same punch.
                    DateTime dtWindowBegin = dtBegin.AddMinutes(-Minutes(objMultiShift["PunchBeginDuration"]));
                    DateTime dtWindowEnd = dtEnd.AddMinutes(Minutes(objMultiShift["PunchEndDuration"]));
                    List<DateTime> lstShiftPunches = lstPunches.Where(d => d >= dtWindowBegin && d <= dtWindowEnd).ToList();
                    strColumns += ",MultiShiftId" + i + ",MultiShift" + i + "PunchRecords,MultiShiftId" + i + "InTime,MultiShiftId" + i + "OutTime,MultiShiftId" + i + "Duration,MultiShift" + i + "StatusCode,MultiShift" + i + "Status";
                    strValues += ",?,?,?,?,?,?,?";
                    lstValues.Add(objMultiShift["MultiShiftId"]);
                    lstValues.Add(string.Join(",", lstShiftPunches.Select(d => d.ToString("HH:mm"))));
                    lstValues.Add(lstShiftPunches.Count > 0 ? lstShiftPunches.First().ToString("HH:mm") : "");
                    lstValues.Add(lstShiftPunches.Count > 1 ? lstShiftPunches.Last().ToString("HH:mm") : "");
                    // Whole minutes from the first to the last punch, truncated: 08:35 and 13:10
                    // give 275. With a single punch the in time is kept, the out time is empty and
                    // the duration is 0.
                    lstValues.Add(lstShiftPunches.Count > 1 ? ((int)(lstShiftPunches.Last() - lstShiftPunches.First()).TotalMinutes).ToString() : "0");
                    lstValues.Add(lstShiftPunches.Count > 1 ? "P" : "A");
                    lstValues.Add(lstShiftPunches.Count > 1 ? "Present" : "Absent");
                }
                // The delete makes a recalculation replace the day's row; the two statements run
                // separately, outside any transaction.
                eTime_ExecuteNonQuery("delete from MultiShiftAttendanceLogs where EmployeeId=? and AttendanceDate=?", objEmployee["EmployeeId"], dtDate);
                eTime_ExecuteNonQuery("insert into MultiShiftAttendanceLogs(" + strColumns + ") values(" + strValues + ")", lstValues.ToArray());
            }
        }

        private static double Minutes(object Value)
        {
            return Value == DBNull.Value || Value.ToString() == "" ? 0 : Convert.ToDouble(Value);
        }
    }
}
