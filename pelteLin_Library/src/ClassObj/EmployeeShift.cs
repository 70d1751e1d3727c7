/*
 * Holds an employee shift assignment: a shift id and type, a Shiftdate and a ToDate, plus an
 * untyped ArrayList of employee ids.
 */
using System.Collections;

namespace pelteLin_Library.ClassObj
{
    public class EmployeeShift
    {
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public ArrayList EmployeeIds { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// The assignment id is a string, while EmployeeId and ShiftId are int.
        /// </summary>
        public string EmployeeShiftId { get; set; }
        public string LastModifiedBy { get; set; }
        public int ShiftId { get; set; }
        public string ShiftType { get; set; }
        public string Shiftdate { get; set; }
        public string ToDate { get; set; }
    }
}
