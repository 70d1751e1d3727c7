/*
 * Holds one slab with a BasicStart to BasicEnd range, a BasicMultiplication factor and a payroll
 * month; nothing checks that start is below end.
 */
using System;

namespace TorroTec.Models
{
    public class DASlabsRates
    {
        public decimal BasicEnd { get; set; }
        public decimal BasicMultiplication { get; set; }
        public decimal BasicStart { get; set; }
        public int DASlabRateId { get; set; }
        public DateTime PayrollMonth { get; set; }
    }
}
