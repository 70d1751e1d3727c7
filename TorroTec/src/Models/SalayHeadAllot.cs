/*
 * Holds a salary head id with an amount and the ValidFrom and ValidTo dates attached to it.
 */
using System;

namespace TorroTec.Models
{
    public class SalayHeadAllot
    {
        public int SalaryHeadId { get; set; }
        public decimal SalaryHeadAmount { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
    }
}
