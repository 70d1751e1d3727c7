/*
 * Pairs an exemption category with its maximum limit as a decimal.
 */
namespace TorroTec.Models
{
    public class TDSExemptionWithMaxValue
    {
        public string ExemptionCategory { get; set; }
        public decimal MaxExemptionLimit { get; set; }
    }
}
