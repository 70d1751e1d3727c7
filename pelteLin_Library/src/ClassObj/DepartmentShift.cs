/*
 * Assigns a shift id and shift type to a department for a date, with the dates kept as strings.
 */
namespace pelteLin_Library.ClassObj
{
    public class DepartmentShift
    {
        public int DepartmentId { get; set; }
        public string LastModifiedDate { get; set; }
        public string ShiftDate { get; set; }
        public int ShiftId { get; set; }
        public string ShiftType { get; set; }
    }
}
