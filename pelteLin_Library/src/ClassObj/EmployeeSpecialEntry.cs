/*
 * Describes one special entry for an employee, with an OutDoorType, a date and a to-date, begin
 * and end times, a duration and approval details.
 */
namespace pelteLin_Library.ClassObj
{
    public class EmployeeSpecialEntry
    {
        public string ApplicableSession { get; set; }
        public string ApprovedBy { get; set; }
        public string BeginTime { get; set; }
        /// <summary>
        /// Duration is an int kept beside the BeginTime and EndTime strings, and nothing here keeps
        /// it in step with them.
        /// </summary>
        public int Duration { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeCodeInDevice { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// The approval flag is an int, not a bool.
        /// </summary>
        public int IsApproved { get; set; }
        public string LastModifiedBy { get; set; }
        public string ManagerRemarks { get; set; }
        public string OutDoorType { get; set; }
        public string Remarks { get; set; }
        public string SpecialEntryDate { get; set; }
        public string ToDate { get; set; }
    }
}
