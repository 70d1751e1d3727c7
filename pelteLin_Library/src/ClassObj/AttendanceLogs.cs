/*
 * Carries one attendance record as a mutable bag of values: private backing fields exposed through
 * get/set properties that store and return values unchanged, plus one public list field of
 * DateTime punches. Many time and date strings start from fixed non-null defaults, so a new
 * instance already reads as "00:00" durations, a fixed date string and "A" in P1Status to P3Status
 * before any calculation fills it. Numeric values and their text forms, for example Duration and
 * DurationHHMM or OverTime and OverTimeHHMM, live in separate fields, so code that computes one
 * must also set the other to keep them in step.
 */
using System;
using System.Collections.Generic;

namespace pelteLin_Library.ClassObj
{
    /// <summary>
    /// Instances are passed by reference, so a method that fills or adjusts a record changes it for
    /// every caller holding that object; the class has no copy or clone member.
    /// </summary>
    public class AttendanceLogs
    {
        /// <summary>
        /// Uses long, unlike the other ids in this class, so it can hold values above int.MaxValue
        /// (2,147,483,647).
        /// </summary>
        private long _AttendanceLogId;
        /// <summary>
        /// AttendanceDate and ToDate have no initializer and are null on a new instance, whereas
        /// AttendanceDateStr below has a non-null default; the three are independent strings.
        /// </summary>
        private string _AttendanceDate;
        private string _ToDate;
        private string _AttStatus;
        private string _AppStatus;
        private int _IsApproved;
        private int _CategoryId;
        /// <summary>
        /// Each "00:00" string in this block starts non-null, so it can be displayed or split on
        /// ':' before any value is assigned. None of them is kept in sync with an int duration
        /// field.
        /// </summary>
        private string _BeginTime = "00:00";
        private string _EndTime = "00:00";
        private string _TotalDurationInHHMM = "00:00";
        private string _LateGoingInHHMM = "00:00";
        private string _DurationHHMM = "00:00";
        /// <summary>
        /// Defaults to a fixed yyyy-MM-dd string rather than null, so code that reads it on an
        /// unfilled record gets a parseable date string instead of null.
        /// </summary>
        private string _AttendanceDateStr = "1900-01-01";
        private string _OverTimeHHMM = "00:00";
        private string _EarlyComingInHHMM = "00:00";
        /// <summary>
        /// The int duration and count fields from here on, such as TotalOutDuration, ShiftDuration,
        /// Duration and LateBy, start at 0 and carry no unit in their type; their unit is set by
        /// whatever code assigns them.
        /// </summary>
        private int _EmployeeId;
        private int _TotalOutDuration;
        private int _DeductedBreakDuration;
        private int _ShiftDuration;
        private int _IsPreserveAttendance;
        private string _InTime = "00:00";
        /// <summary>
        /// InDeviceId and OutDeviceId start at 3 rather than 0, so a record whose device was never
        /// set reports 3, which cannot be told apart from a real assignment of 3.
        /// </summary>
        private int _InDeviceId = 3;
        private string _OutTime = "00:00";
        private int _OutDeviceId = 3;
        /// <summary>
        /// InTimeDateTime and OutTimeDateTime default like AttendanceDateStr and are stored apart
        /// from InTime and OutTime, so changing one form does not update the other.
        /// </summary>
        private string _InTimeDateTime = "1900-01-01";
        private string _OutTimeDateTime = "1900-01-01";
        private int _Duration;
        private int _TotalDuration;
        private int _LateBy;
        private int _EarlyBy;
        private int _IsOnLeave;
        private int _IsPartialDay;
        private int _LeaveDuration;
        /// <summary>
        /// LeaveType, LeaveRemarks, the punch strings and the remark strings default to "", so they
        /// can be concatenated or tested for length without null checks. LeaveStatus and
        /// LeaveStatus2 instead default to "0".
        /// </summary>
        private string _LeaveType = "";
        private string _LeaveStatus = "0";
        private string _LeaveStatus2 = "0";
        private string _ApplicableSession = "All";
        private int _WeeklyOff;
        private int _Holiday;
        private string _LeaveRemarks = "";
        /// <summary>
        /// PunchRecords, PunchDirections, PunchDevicesName and ReportPunchRecords are single
        /// strings, so any list of punches they carry is encoded by the code that fills them.
        /// AttCalculationPunch below is the only typed punch collection.
        /// </summary>
        private string _PunchRecords = "";
        private string _PunchDirections = "";
        private string _PunchDevicesName = "";
        private string _ReportPunchRecords = "";
        /// <summary>
        /// ShiftId defaults to 3, like the device ids, so an unfilled record already carries that
        /// id.
        /// </summary>
        private int _ShiftId = 3;
        private int _MissedOutPunch;
        private int _MissedInPunch;
        private int _LeaveTypeId;
        private int _LeaveTypeId2;
        /// <summary>
        /// OverTimeE, OverTime and OverTime1 to OverTime3 are five independent ints; nothing here
        /// sums them or links them to OverTimeHHMM.
        /// </summary>
        private int _OverTimeE;
        private int _OverTime;
        private int _OverTime1;
        private int _OverTime2;
        private int _OverTime3;
        private int _ProductionIncentive;
        private string _ProductionIncentiveHHMM = "";
        private int _SpecialOffDuration;
        private int _IsonSpecialOff;
        private int _IsOnRestrictedHoliday;
        private int _LateByAdjustment;
        private int _EarlyByAdjustment;
        private int _LateComEarlygoingAdjustment;
        private int _IsOnCompOff;
        private string _Status = "";
        private string _DetailedStatus = "";
        private string _StatusCode = "";
        private string _DetailedStatusCode = "";
        /// <summary>
        /// P1Status, P2Status and P3Status all start at "A", while Status, DetailedStatus and the
        /// two status codes start empty, so a fresh record has these three set but no Status.
        /// </summary>
        private string _P1Status = "A";
        private string _P2Status = "A";
        private string _P3Status = "A";
        /// <summary>
        /// Absent, Present, Penalty, CompOff and the two LOP values are doubles, so they can hold
        /// fractions such as 0.5 that the int fields cannot; all start at 0.0.
        /// </summary>
        private double _Absent;
        private double _DailyLateLOP;
        private double _DailyEarlyLOP;
        private double _CompOff;
        private double _Present;
        private double _Penalty;
        private string _SpecialOffType = "";
        private string _SpecialOffRemark = "";
        private string _Remarks = "";
        private string _PreserveRemarks = "";
        private string _OutDoorType = "";
        /// <summary>
        /// A public field with no initializer, so it is null on a new instance; code must assign a
        /// list before calling Add or iterating, or it throws NullReferenceException.
        /// </summary>
        public System.Collections.Generic.List<DateTime> AttCalculationPunch;
        /// <summary>
        /// Break1InTime and Break1OutTime default to "" rather than "00:00" like InTime and
        /// OutTime, so an empty check, not a "00:00" check, detects an unset break time.
        /// </summary>
        private string _Break1InTime = "";
        private string _Break1OutTime = "";
        /// <summary>
        /// BreakHourDuration is separate from DeductedBreakDuration; setting one does not change
        /// the other.
        /// </summary>
        private int _BreakHourDuration;

        /// <summary>
        /// The properties below only read and write their backing fields, with no validation,
        /// conversion or change notification, so any rule on a value must be enforced by the
        /// caller.
        /// </summary>
        public long AttendanceLogId
        {
            get { return _AttendanceLogId; }
            set { _AttendanceLogId = value; }
        }
        public string AttendanceDate
        {
            get { return _AttendanceDate; }
            set { _AttendanceDate = value; }
        }
        public string ToDate
        {
            get { return _ToDate; }
            set { _ToDate = value; }
        }
        public string AttStatus
        {
            get { return _AttStatus; }
            set { _AttStatus = value; }
        }
        public string AppStatus
        {
            get { return _AppStatus; }
            set { _AppStatus = value; }
        }
        public int IsApproved
        {
            get { return _IsApproved; }
            set { _IsApproved = value; }
        }
        public int CategoryId
        {
            get { return _CategoryId; }
            set { _CategoryId = value; }
        }
        public string BeginTime
        {
            get { return _BeginTime; }
            set { _BeginTime = value; }
        }
        public string EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        public string TotalDurationInHHMM
        {
            get { return _TotalDurationInHHMM; }
            set { _TotalDurationInHHMM = value; }
        }
        public string LateGoingInHHMM
        {
            get { return _LateGoingInHHMM; }
            set { _LateGoingInHHMM = value; }
        }
        /// <summary>
        /// DurationHHMM is not derived from Duration. A caller that sets Duration to, say, 510 must
        /// also set this string itself, or the two will disagree.
        /// </summary>
        public string DurationHHMM
        {
            get { return _DurationHHMM; }
            set { _DurationHHMM = value; }
        }
        public string AttendanceDateStr
        {
            get { return _AttendanceDateStr; }
            set { _AttendanceDateStr = value; }
        }
        /// <summary>
        /// OverTimeHHMM is likewise stored separately from OverTime and the numbered overtime ints.
        /// </summary>
        public string OverTimeHHMM
        {
            get { return _OverTimeHHMM; }
            set { _OverTimeHHMM = value; }
        }
        public string EarlyComingInHHMM
        {
            get { return _EarlyComingInHHMM; }
            set { _EarlyComingInHHMM = value; }
        }
        public int EmployeeId
        {
            get { return _EmployeeId; }
            set { _EmployeeId = value; }
        }
        public int TotalOutDuration
        {
            get { return _TotalOutDuration; }
            set { _TotalOutDuration = value; }
        }
        public int DeductedBreakDuration
        {
            get { return _DeductedBreakDuration; }
            set { _DeductedBreakDuration = value; }
        }
        public int ShiftDuration
        {
            get { return _ShiftDuration; }
            set { _ShiftDuration = value; }
        }
        public int IsPreserveAttendance
        {
            get { return _IsPreserveAttendance; }
            set { _IsPreserveAttendance = value; }
        }
        public string InTime
        {
            get { return _InTime; }
            set { _InTime = value; }
        }
        public int InDeviceId
        {
            get { return _InDeviceId; }
            set { _InDeviceId = value; }
        }
        public string OutTime
        {
            get { return _OutTime; }
            set { _OutTime = value; }
        }
        public string InTimeDateTime
        {
            get { return _InTimeDateTime; }
            set { _InTimeDateTime = value; }
        }
        public string OutTimeDateTime
        {
            get { return _OutTimeDateTime; }
            set { _OutTimeDateTime = value; }
        }
        public int OutDeviceId
        {
            get { return _OutDeviceId; }
            set { _OutDeviceId = value; }
        }
        public int Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }
        public int TotalDuration
        {
            get { return _TotalDuration; }
            set { _TotalDuration = value; }
        }
        public int LateBy
        {
            get { return _LateBy; }
            set { _LateBy = value; }
        }
        public int EarlyBy
        {
            get { return _EarlyBy; }
            set { _EarlyBy = value; }
        }
        public int IsOnLeave
        {
            get { return _IsOnLeave; }
            set { _IsOnLeave = value; }
        }
        public int IsPartialDay
        {
            get { return _IsPartialDay; }
            set { _IsPartialDay = value; }
        }
        public int LeaveDuration
        {
            get { return _LeaveDuration; }
            set { _LeaveDuration = value; }
        }
        public string LeaveStatus
        {
            get { return _LeaveStatus; }
            set { _LeaveStatus = value; }
        }
        public string LeaveStatus2
        {
            get { return _LeaveStatus2; }
            set { _LeaveStatus2 = value; }
        }
        public string ApplicableSession
        {
            get { return _ApplicableSession; }
            set { _ApplicableSession = value; }
        }
        public int WeeklyOff
        {
            get { return _WeeklyOff; }
            set { _WeeklyOff = value; }
        }
        public int Holiday
        {
            get { return _Holiday; }
            set { _Holiday = value; }
        }
        public string LeaveType
        {
            get { return _LeaveType; }
            set { _LeaveType = value; }
        }
        public string LeaveRemarks
        {
            get { return _LeaveRemarks; }
            set { _LeaveRemarks = value; }
        }
        public string PunchRecords
        {
            get { return _PunchRecords; }
            set { _PunchRecords = value; }
        }
        public string ReportPunchRecords
        {
            get { return _ReportPunchRecords; }
            set { _ReportPunchRecords = value; }
        }
        public string PunchDirections
        {
            get { return _PunchDirections; }
            set { _PunchDirections = value; }
        }
        public string PunchDevicesName
        {
            get { return _PunchDevicesName; }
            set { _PunchDevicesName = value; }
        }
        public int ShiftId
        {
            get { return _ShiftId; }
            set { _ShiftId = value; }
        }
        public int MissedOutPunch
        {
            get { return _MissedOutPunch; }
            set { _MissedOutPunch = value; }
        }
        public int MissedInPunch
        {
            get { return _MissedInPunch; }
            set { _MissedInPunch = value; }
        }
        public int LeaveTypeId
        {
            get { return _LeaveTypeId; }
            set { _LeaveTypeId = value; }
        }
        public int LeaveTypeId2
        {
            get { return _LeaveTypeId2; }
            set { _LeaveTypeId2 = value; }
        }
        public int OverTimeE
        {
            get { return _OverTimeE; }
            set { _OverTimeE = value; }
        }
        public int OverTime
        {
            get { return _OverTime; }
            set { _OverTime = value; }
        }
        public int OverTime1
        {
            get { return _OverTime1; }
            set { _OverTime1 = value; }
        }
        public int OverTime2
        {
            get { return _OverTime2; }
            set { _OverTime2 = value; }
        }
        public int OverTime3
        {
            get { return _OverTime3; }
            set { _OverTime3 = value; }
        }
        public int ProductionIncentive
        {
            get { return _ProductionIncentive; }
            set { _ProductionIncentive = value; }
        }
        public string ProductionIncentiveHHMM
        {
            get { return _ProductionIncentiveHHMM; }
            set { _ProductionIncentiveHHMM = value; }
        }
        public int SpecialOffDuration
        {
            get { return _SpecialOffDuration; }
            set { _SpecialOffDuration = value; }
        }
        public int IsonSpecialOff
        {
            get { return _IsonSpecialOff; }
            set { _IsonSpecialOff = value; }
        }
        public int IsOnRestrictedHoliday
        {
            get { return _IsOnRestrictedHoliday; }
            set { _IsOnRestrictedHoliday = value; }
        }
        public int LateByAdjustment
        {
            get { return _LateByAdjustment; }
            set { _LateByAdjustment = value; }
        }
        public int EarlyByAdjustment
        {
            get { return _EarlyByAdjustment; }
            set { _EarlyByAdjustment = value; }
        }
        public int LateComEarlygoingAdjustment
        {
            get { return _LateComEarlygoingAdjustment; }
            set { _LateComEarlygoingAdjustment = value; }
        }
        public int IsOnCompOff
        {
            get { return _IsOnCompOff; }
            set { _IsOnCompOff = value; }
        }
        public string P3Status
        {
            get { return _P3Status; }
            set { _P3Status = value; }
        }
        public string P2Status
        {
            get { return _P2Status; }
            set { _P2Status = value; }
        }
        public string P1Status
        {
            get { return _P1Status; }
            set { _P1Status = value; }
        }
        public string StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = value; }
        }
        public string DetailedStatusCode
        {
            get { return _DetailedStatusCode; }
            set { _DetailedStatusCode = value; }
        }
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public string DetailedStatus
        {
            get { return _DetailedStatus; }
            set { _DetailedStatus = value; }
        }
        public double Absent
        {
            get { return _Absent; }
            set { _Absent = value; }
        }
        public double DailyLateLOP
        {
            get { return _DailyLateLOP; }
            set { _DailyLateLOP = value; }
        }
        public double DailyEarlyLOP
        {
            get { return _DailyEarlyLOP; }
            set { _DailyEarlyLOP = value; }
        }
        public double CompOff
        {
            get { return _CompOff; }
            set { _CompOff = value; }
        }
        public double Present
        {
            get { return _Present; }
            set { _Present = value; }
        }
        public double Penalty
        {
            get { return _Penalty; }
            set { _Penalty = value; }
        }
        public string SpecialOffType
        {
            get { return _SpecialOffType; }
            set { _SpecialOffType = value; }
        }
        public string SpecialOffRemark
        {
            get { return _SpecialOffRemark; }
            set { _SpecialOffRemark = value; }
        }
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        public string PreserveRemarks
        {
            get { return _PreserveRemarks; }
            set { _PreserveRemarks = value; }
        }
        public string OutDoorType
        {
            get { return _OutDoorType; }
            set { _OutDoorType = value; }
        }
        public string Break1InTime
        {
            get { return _Break1InTime; }
            set { _Break1InTime = value; }
        }
        public string Break1OutTime
        {
            get { return _Break1OutTime; }
            set { _Break1OutTime = value; }
        }

        public int BreakHourDuration
        {
            get { return _BreakHourDuration; }
            set { _BreakHourDuration = value; }
        }
    }
}
