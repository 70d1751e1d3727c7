/*
 * Records an incentive for an employee over a PayFromMonth to PayToMonth range, with an issue
 * date.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeIncentive
    {
        public decimal Amount { get; set; }
        public int EmployeeId { get; set; }
        /// <summary>
        /// EmployeeIds is a single string beside the int EmployeeId, and the Formatted month
        /// strings do not follow the DateTimes.
        /// </summary>
        public string EmployeeIds { get; set; }
        public int EmployeeIncentiveId { get; set; }
        public string FormattedPayFromMonth { get; set; }
        public string FormattedPayToMonth { get; set; }
        public int IncentiveId { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime PayFromMonth { get; set; }
        public DateTime PayToMonth { get; set; }
    }
}
