/*
 * Records an additional earning for an employee over a FromMonth to ToMonth range, paid in a
 * PayMonth, with a formula id.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeAdditionalEarning
    {
        public int AdditionalEarningId { get; set; }
        public string AdditionalEarningName { get; set; }
        public decimal Amount { get; set; }
        public int EmployeeAdditionalEarningId { get; set; }
        public int EmployeeId { get; set; }
        /// <summary>
        /// EmployeeIds is a single string that sits beside the int EmployeeId.
        /// </summary>
        public string EmployeeIds { get; set; }
        /// <summary>
        /// The Formatted month strings are independent of the DateTime months and must be set on
        /// their own.
        /// </summary>
        public string FormattedFromMonth { get; set; }
        public string FormattedPayMonth { get; set; }
        public string FormattedToMonth { get; set; }
        public int FormulaId { get; set; }
        public DateTime FromMonth { get; set; }
        public DateTime PayMonth { get; set; }
        public DateTime ToMonth { get; set; }
    }
}
