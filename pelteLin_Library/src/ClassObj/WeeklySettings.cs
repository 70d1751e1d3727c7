/*
 * Holds a week-by-week rule set for five numbered weeks, First to Fifth. Each week has a minimum
 * and a maximum duration and a count of LOP days, all shorts, plus a bool for whether weekly-off
 * and holiday work is considered.
 */
namespace pelteLin_Library.ClassObj
{
    public class WeeklySettings
    {
        public bool FifthWeekConsiderWeeklyOffHolidayWork { get; set; }
        public short FifthWeekLOPDays { get; set; }
        public short FifthWeekMaxDuration { get; set; }
        public short FifthWeekMinDuration { get; set; }
        public bool FirstWeekConsiderWeeklyOffHolidayWork { get; set; }
        public short FirstWeekLOPDays { get; set; }
        public short FirstWeekMaxDuration { get; set; }
        public short FirstWeekMinDuration { get; set; }
        public bool FourthWeekConsiderWeeklyOffHolidayWork { get; set; }
        public short FourthWeekLOPDays { get; set; }
        public short FourthWeekMaxDuration { get; set; }
        public short FourthWeekMinDuration { get; set; }
        /// <summary>
        /// IsWeekly is a short, not a bool like the per-week flags.
        /// </summary>
        public short IsWeekly { get; set; }
        public bool SecondWeekConsiderWeeklyOffHolidayWork { get; set; }
        public short SecondWeekLOPDays { get; set; }
        public short SecondWeekMaxDuration { get; set; }
        public short SecondWeekMinDuration { get; set; }
        public bool ThirdWeekConsiderWeeklyOffHolidayWork { get; set; }
        public short ThirdWeekLOPDays { get; set; }
        public short ThirdWeekMaxDuration { get; set; }
        public short ThirdWeekMinDuration { get; set; }
    }
}
