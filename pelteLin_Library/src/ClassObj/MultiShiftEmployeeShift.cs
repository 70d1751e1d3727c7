/*
 * Assigns up to nine multi-shift ids to an employee from Shiftdate to ToDate. It also carries an
 * untyped list of employee ids beside the single EmployeeId.
 */
using System.Collections;

namespace pelteLin_Library.ClassObj
{
    public class MultiShiftEmployeeShift
    {
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public ArrayList EmployeeIds { get; set; }
        public string EmployeeName { get; set; }
        public string LastModifiedBy { get; set; }
        public int MultiShiftEmployeeShiftId { get; set; }
        /// <summary>
        /// MultiShiftId1 to MultiShiftId9 each default to 0 when not set.
        /// </summary>
        public int MultiShiftId1 { get; set; }
        public int MultiShiftId2 { get; set; }
        public int MultiShiftId3 { get; set; }
        public int MultiShiftId4 { get; set; }
        public int MultiShiftId5 { get; set; }
        public int MultiShiftId6 { get; set; }
        public int MultiShiftId7 { get; set; }
        public int MultiShiftId8 { get; set; }
        public int MultiShiftId9 { get; set; }
        /// <summary>
        /// Shiftdate and ToDate are strings, and nothing here checks that one comes before the
        /// other.
        /// </summary>
        public string Shiftdate { get; set; }
        public string ToDate { get; set; }
    }
}
