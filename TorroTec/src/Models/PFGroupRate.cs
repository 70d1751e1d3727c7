/*
 * Three decimal percentages for a PF group, effective from a given date; keyed by PFGroupRateId
 * and linked by PFGroupId.
 */
using System;

namespace TorroTec.Models
{
    public class PFGroupRate
    {
        public decimal AccNumber21Percentage { get; set; }
        public decimal AccNumber22Percentage { get; set; }
        public decimal AccNumber2Percentage { get; set; }
        public DateTime EffectiveFrom { get; set; }
        public int PFGroupId { get; set; }
        public int PFGroupRateId { get; set; }
    }
}
