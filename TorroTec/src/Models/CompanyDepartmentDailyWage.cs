/*
 * Holds a daily wage amount for one company, department and salary head from an effective date.
 */
using System;

namespace TorroTec.Models
{
    public class CompanyDepartmentDailyWage
    {
        public double Amount { get; set; }
        public int CompanyDepartmentDailyWageId { get; set; }
        public int CompanyId { get; set; }
        public int DepartmentId { get; set; }
        public DateTime EffectiveFrom { get; set; }
        /// <summary>
        /// IsFixWage is an int, so any integer is accepted.
        /// </summary>
        public int IsFixWage { get; set; }
        public int SalaryHeadId { get; set; }
    }
}
