/*
 * Carries a gross amount and a salary month, with salary head ids and their amounts each kept as a
 * single string.
 */
using System;

namespace TorroTec.Models
{
    public class AllotSalaryStructureHead
    {
        public decimal Gross { get; set; }
        public string SalaryHeadAmounts { get; set; }
        public string SalaryHeadIds { get; set; }
        public DateTime SalaryMonth { get; set; }
    }
}
