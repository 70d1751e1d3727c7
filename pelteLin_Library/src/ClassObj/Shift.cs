/*
 * Defines one shift: begin and end times, duration, grace time, up to two breaks, flexi-shift
 * timing, half-day and partial-day rules, and punch begin and end durations. Times are strings and
 * durations are ints. Most rules pair their values with an int switch.
 */
namespace pelteLin_Library.ClassObj
{
    public class Shift
    {
        public string BeginTime { get; set; }
        /// <summary>
        /// Break1 and Break2 are int values kept beside their begin, end and duration. Only break 1
        /// has punch-before, punch-after and minimum-duration settings.
        /// </summary>
        public int Break1 { get; set; }
        public string Break1BeginTime { get; set; }
        public int Break1Duration { get; set; }
        public string Break1EndTime { get; set; }
        public int Break1PunchBeginBefore { get; set; }
        public int Break1PunchEndAfter { get; set; }
        public int Break2 { get; set; }
        public string Break2BeginTime { get; set; }
        public int Break2Duration { get; set; }
        public string Break2EndTime { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// Flexi-shift settings are a duration, a break, and a next-day end time paired with the
        /// IsFlexiShiftEndNextDay switch.
        /// </summary>
        public int FlexiShiftBreakDuration { get; set; }
        public int FlexiShiftDuration { get; set; }
        public string FlexiShiftNextDayEndTime { get; set; }
        public string GraceTime { get; set; }
        /// <summary>
        /// HalfDayDays and HalfDay2Days are strings, so any days they list are packed text, not a
        /// collection.
        /// </summary>
        public string HalfDay2Days { get; set; }
        public string HalfDayDays { get; set; }
        /// <summary>
        /// HalfDayGraceTime is an int while GraceTime is a string, so the two grace values must be
        /// read differently.
        /// </summary>
        public int HalfDayGraceTime { get; set; }
        public string HalfDayStartFrom { get; set; }
        public int IsFlexiShiftEndNextDay { get; set; }
        public int IsGraceTimeApplicable { get; set; }
        public int IsMarkHalfDayTime { get; set; }
        public int IsMarkHalfEarlyBy { get; set; }
        public int IsPartialDay2Applicable { get; set; }
        public int IsPartialDayApplicable { get; set; }
        public int IsPunchBeginDuration { get; set; }
        public int IsPunchEndDuration { get; set; }
        public string MarkHalfDayTime { get; set; }
        public string MarkHalfEarlyTime { get; set; }
        public int MinBreak1Duration { get; set; }
        /// <summary>
        /// PartialDay and PartialDay2 each have their own switch, but they share a single begin and
        /// end time pair.
        /// </summary>
        public string PartialDay { get; set; }
        public string PartialDay2 { get; set; }
        public string PartialDayBeginTime { get; set; }
        public string PartialDayEndTime { get; set; }
        public int PunchBeginDuration { get; set; }
        public int PunchEndDuration { get; set; }
        public string ShiftCode { get; set; }
        public int ShiftDuration { get; set; }
        public int ShiftId { get; set; }
        public string ShiftName { get; set; }
        public string ShiftScheduleType { get; set; }
        public string ShiftType { get; set; }
        public int TimeGroupId { get; set; }
    }
}
