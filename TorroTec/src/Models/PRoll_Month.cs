/*
 * Holds one payroll month's period dates, calendar days and daily hours, its lock and publish
 * flags, and who last modified it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TorroTec.Models
{
    public class PRoll_Month
    {
        public int PayrollMonthId { get; set; }
        /// <summary>
        /// PayrollMonth is a non-nullable DateTime, so [Required] never sees null: an unset month
        /// stays at DateTime.MinValue and passes the attribute.
        /// </summary>
        [Required]
        public DateTime PayrollMonth { get; set; }
        public DateTime PayrollBeginDate { get; set; }
        public DateTime PayrollEndDate { get; set; }
        /// <summary>
        /// The same applies to this decimal, where an unset value is 0 rather than missing.
        /// </summary>
        [Required]
        public decimal SalaryCalendayDays { get; set; }
        public decimal DailyHours { get; set; }
        public bool IsAttendanceLocked { get; set; }
        public bool IsLockPreviousMonth { get; set; }
        public DateTime ModifiedDateTime { get; set; }
        public string ActivityName { get; set; }
        public string ModifiedBy { get; set; }
        public bool IsPublishPayslip { get; set; }
    }
}
