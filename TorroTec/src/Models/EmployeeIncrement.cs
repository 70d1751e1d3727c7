/*
 * Records one salary increment for an employee and salary head from an effective date.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeIncrement
    {
        public DateTime EffectiveFrom { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeeIncrementId { get; set; }
        /// <summary>
        /// Old and new values are stored as given, so an OldGross of 50000 with an
        /// IncrementByPercentage of 10 does not set NewGross to 55000.
        /// </summary>
        public decimal IncrementByAmount { get; set; }
        public decimal IncrementByPercentage { get; set; }
        public decimal NewCTC { get; set; }
        public decimal NewGross { get; set; }
        public decimal OldCTC { get; set; }
        public decimal OldGross { get; set; }
        public int SalaryHeadId { get; set; }
    }
}
