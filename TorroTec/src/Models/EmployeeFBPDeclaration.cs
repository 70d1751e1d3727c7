/*
 * Records proof submitted by an employee for one salary head from an effective date, with remarks.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeFBPDeclaration
    {
        public DateTime EffectiveFrom { get; set; }
        public int EmployeeId { get; set; }
        /// <summary>
        /// LatsUpdatedOn is set by callers; nothing here stamps it.
        /// </summary>
        public DateTime LatsUpdatedOn { get; set; }
        public decimal ProofSubmittedAmount { get; set; }
        public string Remarks { get; set; }
        public int SalaryHeadId { get; set; }
    }
}
