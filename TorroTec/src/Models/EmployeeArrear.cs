/*
 * Records an arrear paid to an employee in a payroll month, covering a from-to date range with pay
 * days, partial days, a reference month and a total amount.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeArrear
    {
        public DateTime ArrearFromDate { get; set; }
        public int ArrearId { get; set; }
        public string ArrearName { get; set; }
        /// <summary>
        /// ArrearPartialDays and ArrearPayDays are decimal, so fractional days such as 2.5 are
        /// accepted.
        /// </summary>
        public decimal ArrearPartialDays { get; set; }
        public DateTime ArrearPartialMonth { get; set; }
        public decimal ArrearPayDays { get; set; }
        public DateTime ArrearRefMonth { get; set; }
        public DateTime ArrearToDate { get; set; }
        public int EmployeeArrearId { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeIds { get; set; }
        /// <summary>
        /// Each Formatted string is separate from its DateTime twin, so both must be set to match.
        /// </summary>
        public string FormattedArrearFromDate { get; set; }
        public string FormattedArrearPartialMonth { get; set; }
        public string FormattedArrearRefMonth { get; set; }
        public string FormattedArrearToDate { get; set; }
        public string FormattedPayrollMonth { get; set; }
        /// <summary>
        /// IsOnDays is a plain bool flag, and TotalArrearAmount is stored as given rather than
        /// worked out from the day counts.
        /// </summary>
        public bool IsOnDays { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public DateTime PayrollMonth { get; set; }
        public decimal TotalArrearAmount { get; set; }
    }
}
