/*
 * Holds the settings of three SMS kinds, absent, present and all in-out: a bool turns each on,
 * each keeps its status and last run as text, and absent and present also keep a schedule time.
 */
namespace pelteLin_Library.ClassObj
{
    public class WebSMSSettings
    {
        public string AbsentCurrentStatus { get; set; }
        public string AbsentScheduleTime { get; set; }
        public string AbsenttLastRun { get; set; }
        public string AllInOutLastRun { get; set; }
        public string AllInOutStatus { get; set; }
        public bool IsAbsent { get; set; }
        public bool IsAllInOut { get; set; }
        public bool IsPresent { get; set; }
        public string PresentCurrentStatus { get; set; }
        public string PresentLastRun { get; set; }
        public string PresentScheduleTime { get; set; }
    }
}
