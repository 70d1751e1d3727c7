/*
 * Defines one TDS exemption with its category, its maximum and separate limits, and the financial
 * year it is tied to.
 */
namespace TorroTec.Models
{
  public class TDSExemption
    {

        public int TDSExemptionId { get; set; }
        public string ExemptionName { get; set; }
        public string ExemptionCategory { get; set; }
        public decimal MaxExemptionLimit { get; set; }
        public decimal SeprateExemptionLimit { get; set; }
        public string ExcelExemptionCategory { get; set; }
        public int EffectiveFinancialYear { get; set; }
    }
}
