/*
 * Defines one shift of a multi-shift plan: code, name, begin and end times, duration, grace time,
 * and punch begin and end durations, each with its own int switch.
 */
namespace pelteLin_Library.ClassObj
{
    public class MultiShifts
    {
        /// <summary>
        /// GraceTime is a string while its switch, IsGraceTimeApplicable, is an int.
        /// </summary>
        public string GraceTime { get; set; }
        public int IsGraceTimeApplicable { get; set; }
        public int IsPunchBeginDuration { get; set; }
        public int IsPunchEndDuration { get; set; }
        public string MultiShiftBeginTime { get; set; }
        public string MultiShiftCode { get; set; }
        public int MultiShiftDuration { get; set; }
        public string MultiShiftEndTime { get; set; }
        public int MultiShiftId { get; set; }
        public string MultiShiftName { get; set; }
        public int PunchBeginDuration { get; set; }
        public int PunchEndDuration { get; set; }
    }
}
