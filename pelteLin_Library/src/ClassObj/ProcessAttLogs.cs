/*
 * Carries one attendance date to process with its leave details: an on-leave flag, status, leave
 * type id, an auto-deduct choice and working hours.
 */
namespace pelteLin_Library.ClassObj
{
    public class ProcessAttLogs
    {
        /// <summary>
        /// The auto-deduct choice is a bool, while IsOnLeave is an int.
        /// </summary>
        public bool IsAutoDeductLeave { get; set; }
        public int IsOnLeave { get; set; }
        public string LeaveStatus { get; set; }
        public short LeaveTypeId { get; set; }
        public string ProcessAttDate { get; set; }
        public int WorkingHours { get; set; }
    }
}
