/*
 * Checks the desktop attendance calculation from punches to stored day rows. Each test makes a new
 * database through the suite's login and seeds one company, department, shift, category and
 * employee. It then writes device punches, runs the calculation over the week from Monday 3 to
 * Sunday 9 March 2025, and reads the day rows back. NewEmployee must run first, because it makes
 * the database the DAL classes use. Punches and rosters come next, and the calculation comes last.
 * The helpers build SQL by joining strings, so the employee id is carried as text.
 */
using System;
using System.Collections;
using System.Data;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using Xunit;

namespace Tests.Library
{
    [Collection("Database")]
    public class CalculateAttendanceTests
    {
        /// <summary>
        /// The shift runs 09:00 to 18:00 (540 minutes), and the category gives 10 minutes' grace
        /// for late coming and Sunday as its weekly off. ForSinglePunch is written into the
        /// category as given.
        /// </summary>
        private static string NewEmployee(string ForSinglePunch)
        {
            LoginTests.NewDatabase();
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;
            Assert.Equal("", LoginTests.Login("smart", "smart", ref objSystemUser, ref objMasterDetail));
            SettingsDAL objSettingsDAL = new SettingsDAL();
            objSettingsDAL.ExecuteNonQuery("insert into Companies(CompanyFName,CompanySName,RecordStatus) values('Company','C1',1)");
            objSettingsDAL.ExecuteNonQuery("insert into Departments(DepartmentFName,DepartmentSName,CompanyId,RecordStatus) values('Department','D1',1,1)");
            objSettingsDAL.ExecuteNonQuery("insert into Shifts(ShiftName,ShiftCode,BeginTime,EndTime,ShiftDuration,RecordStatus) values('General','GS','09:00','18:00',540,1)");
            objSettingsDAL.ExecuteNonQuery("insert into Categories(CategoryName,CategorySName,GraceTimeForLateComing,GracetimeForEarlyGoing,IsWeeklyOff1,WeeklyOff1Day,ForSinglePunch,RecordStatus) values('Category','CAT',10,0,1,'Sunday','" + ForSinglePunch + "',1)");
            objSettingsDAL.ExecuteNonQuery("insert into Employees(EmployeeCode,EmployeeName,EmployeeCodeInDevice,CompanyId,DepartmentId,CategoryId,DOJ,DOR,Status,ShiftType,RecordStatus) values('E101','Employee','101',1,1,1,#2020-01-01#,#3000-01-01#,'Working','Single Shift in a Day',1)");
            // The id is read back rather than assumed, and returned as text for joining into later
            // SQL.
            return new DataGridDAL().getDataGridRecordsWithSQL("select EmployeeId from Employees where EmployeeCode='E101'").Rows[0]["EmployeeId"].ToString();
        }

        private static void Punch(string LogDate)
        {
            // UserId 101 matches the employee's EmployeeCodeInDevice. Every punch is written with
            // direction in, and the tests still expect the later punch of a day as OutTime.
            new DeviceDAL().AddDeviceLogs(new Hashtable { { "DownloadDate", LogDate }, { "DeviceId", "1" }, { "UserId", "101" }, { "LogDate", LogDate }, { "Direction", "in" }, { "AttDirection", "in" } }, 1);
        }

        private static DataRow Day(string EmployeeId, string AttendanceDate)
        {
            // The upgrade to 8.1 keeps a desktop's attendance in the one table AttendanceLogs.
            return new DataGridDAL().getDataGridRecordsWithSQL("select * from AttendanceLogs where EmployeeId=" + EmployeeId + " and AttendanceDate=#" + AttendanceDate + "#").Rows[0];
        }

        private static void Calculate(string EmployeeId)
        {
            new CalculateAttendance("2025-03-03 00:00", "2025-03-09 23:59", "1", EmployeeId, "Desktop", "1").CalculateEmployeeAttendance("2025-03-03 00:00", "2025-03-09 23:59", EmployeeId, false);
        }

        [Fact]
        public void PunchesOfTheWeekBecomePresentAbsentAndWeeklyOff()
        {
            string EmployeeId = NewEmployee("");
            Punch("2025-03-03 09:20:00");
            Punch("2025-03-03 18:05:00");

            Calculate(EmployeeId);

            DataRow objPresent = Day(EmployeeId, "2025-03-03");
            Assert.Equal("P", objPresent["StatusCode"]);
            Assert.Equal("2025-03-03 09:20", objPresent["InTime"]);
            Assert.Equal("2025-03-03 18:05", objPresent["OutTime"]);
            // 09:20 to 18:05 is 8 hours 45 minutes, that is 525 minutes.
            Assert.Equal(525, Convert.ToInt32(objPresent["Duration"]));
            // LateBy counts from the 09:00 start, giving 20 minutes; the 10-minute grace is not
            // taken off.
            Assert.Equal(20, Convert.ToInt32(objPresent["LateBy"]));
            // Tuesday has no punches, and Sunday matches the category's WeeklyOff1Day.
            Assert.Equal("A", Day(EmployeeId, "2025-03-04")["StatusCode"]);
            Assert.Equal("WO", Day(EmployeeId, "2025-03-09")["StatusCode"]);
        }

        [Theory]
        [InlineData("", "A", "")]
        [InlineData("Shift End Time", "P", "2025-03-03 18:00")]
        public void ASinglePunchFollowsTheCategory(string ForSinglePunch, string StatusCode, string OutTime)
        {
            string EmployeeId = NewEmployee(ForSinglePunch);
            Punch("2025-03-03 09:00:00");

            Calculate(EmployeeId);

            DataRow objDay = Day(EmployeeId, "2025-03-03");
            Assert.Equal(StatusCode, objDay["StatusCode"]);
            Assert.Equal(OutTime, objDay["OutTime"]);
            Assert.Equal(1, Convert.ToInt32(objDay["MissedOutPunch"]));
        }

        [Theory]
        [InlineData("2025-03-09 14:00:00", 1.0)]
        [InlineData("2025-03-09 11:00:00", 0.5)]
        public void WorkingTheWeeklyOffEarnsCompOffByTheCategoryLimit(string OutPunch, double CompOff)
        {
            string EmployeeId = NewEmployee("");
            new SettingsDAL().ExecuteNonQuery("update Categories set IsCalculateHalfCompOff=1, CalculateHalfCompOffMins=240");
            Punch("2025-03-09 09:00:00");
            Punch(OutPunch);

            Calculate(EmployeeId);

            Assert.Equal("WOP", Day(EmployeeId, "2025-03-09")["StatusCode"]);
            Assert.Equal(CompOff, Convert.ToDouble(Day(EmployeeId, "2025-03-09")["CompOff"]));
            // A weekday with no work earns no comp off.
            Assert.Equal(0, Convert.ToDouble(Day(EmployeeId, "2025-03-04")["CompOff"]));
        }

        [Fact]
        public void MultiShiftDaysMarkEachShiftByItsPunchesAndTheRosteredWeeklyOff()
        {
            string EmployeeId = NewEmployee("");
            SettingsDAL objSettingsDAL = new SettingsDAL();
            // Each shift accepts punches 30 minutes either side of its times, so 05:55 and 10:05
            // both fall in the Morning shift's 06:00 to 10:00 window.
            objSettingsDAL.ExecuteNonQuery("insert into MultiShifts(MultiShiftName,MultiShiftCode,MultiShiftBeginTime,MultiShiftEndTime,PunchBeginDuration,PunchEndDuration,RecordStatus) values('Morning','M','06:00','10:00',30,30,1)");
            objSettingsDAL.ExecuteNonQuery("insert into MultiShifts(MultiShiftName,MultiShiftCode,MultiShiftBeginTime,MultiShiftEndTime,PunchBeginDuration,PunchEndDuration,RecordStatus) values('Evening','E','16:00','20:00',30,30,1)");
            // The upgrade seeds multi-shifts 1-3 (no shift, weekly off, holiday).
            objSettingsDAL.ExecuteNonQuery("insert into MultiShiftEmployeeShift(MultiShiftId1,MultiShiftId2,EmployeeId,Shiftdate) values(4,5," + EmployeeId + ",#2025-03-01#)");
            // The roster dated 1 March assigns Morning and Evening (ids 4 and 5) and is expected
            // to cover the week. From Saturday 8 March the first slot holds multi-shift 2, the
            // weekly off, which index 5 of the result shows.
            objSettingsDAL.ExecuteNonQuery("insert into MultiShiftEmployeeShift(MultiShiftId1,EmployeeId,Shiftdate) values(2," + EmployeeId + ",#2025-03-08#)");
            // These two punches fall only in the Morning window, so the Evening shift of that day
            // is absent.
            Punch("2025-03-03 05:55:00");
            Punch("2025-03-03 10:05:00");

            new CalculateAttendance_MultiShift("2025-03-03", "2025-03-09", "1", EmployeeId).CalculateEmployeeAttendance("2025-03-03", "2025-03-09", EmployeeId);

            DataTable objDays = new DataGridDAL().getDataGridRecordsWithSQL("select * from MultiShiftAttendanceLogs where EmployeeId=" + EmployeeId + " order by AttendanceDate");
            // There is one row per day from Monday to Sunday: index 0 is Monday and index 5 is
            // Saturday.
            Assert.Equal(7, objDays.Rows.Count);
            Assert.Equal("P", objDays.Rows[0]["MultiShift1StatusCode"]);
            Assert.Equal("A", objDays.Rows[0]["MultiShift2StatusCode"]);
            // WeeklyOff is compared as text, "0" or "1".
            Assert.Equal("0", objDays.Rows[0]["WeeklyOff"]);
            Assert.Equal("1", objDays.Rows[5]["WeeklyOff"]);
        }

        [Fact]
        public void AnApprovedLeaveTakesTheAbsentDay()
        {
            string EmployeeId = NewEmployee("");
            SettingsDAL objSettingsDAL = new SettingsDAL();
            objSettingsDAL.ExecuteNonQuery("insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,RecordStatus) values('Casual Leave','CL',1)");
            string LeaveTypeId = new DataGridDAL().getDataGridRecordsWithSQL("select LeaveTypeId from LeaveTypes where LeaveTypeCode='CL'").Rows[0][0].ToString();
            // The approved leave covers Wednesday 5 March only, so Thursday keeps its absence.
            objSettingsDAL.ExecuteNonQuery("insert into EmployeeLeaveEntries(EmployeeId,LeaveTypeId,LeaveDate,ToDate,LeaveStatus,IsApproved) values(" + EmployeeId + "," + LeaveTypeId + ",#2025-03-05#,#2025-03-05#,'1',1)");

            Calculate(EmployeeId);

            DataRow objDay = Day(EmployeeId, "2025-03-05");
            // The leave type's code replaces A, and the day counts 0 absent.
            Assert.Equal("CL", objDay["StatusCode"]);
            Assert.Equal(0, Convert.ToDouble(objDay["Absent"]));
            Assert.Equal("A", Day(EmployeeId, "2025-03-06")["StatusCode"]);
        }

        [Fact]
        public void ALockedMonthIsLeftAsItIs()
        {
            string EmployeeId = NewEmployee("");
            // The month row covers all of March and is locked, so the calculation writes no row
            // for the week.
            new SettingsDAL().ExecuteNonQuery("insert into PRoll_Month(PayrollMonth,PayrollBeginDate,PayrollEndDate,SalaryCalendayDays,IsAttendanceLocked) values(#2025-03-01#,#2025-03-01#,#2025-03-31#,31,1)");

            Calculate(EmployeeId);

            Assert.Equal(0, new DataGridDAL().getDataGridRecordsWithSQL("select * from AttendanceLogs where EmployeeId=" + EmployeeId).Rows.Count);
        }
    }
}
