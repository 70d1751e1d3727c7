/*
 * Holds a rebate amount with its minimum and maximum taxable amounts, surcharge and cess
 * percentages, and two financial-year values.
 */
namespace TorroTec.Models
{
    public class TaxRebate
    {
        public int RebateDetailsId { get; set; }
        public decimal RebateAmount { get; set; }
        public decimal RebateMinTaxableAmount { get; set; }
        public decimal RebateMaxTaxableAmount { get; set; }
        public decimal SurchargePercentage { get; set; }
        public decimal EducationCessPercentage { get; set; }
        public int FinancialYear { get; set; }
        public int OlRegimeFinancialYear { get; set; }
    }
}
