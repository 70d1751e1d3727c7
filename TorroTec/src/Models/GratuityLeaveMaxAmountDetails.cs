/*
 * Two decimal maximum exempted amounts, for gratuity and leave encashment, in one financial year.
 */
namespace TorroTec.Models
{
    public class GratuityLeaveMaxAmountDetails
    {
        public int FinancialYear { get; set; }
        public decimal MaxGratuityExemptedAmount { get; set; }
        public decimal MaxLeaveEncashmentExemptedAmount { get; set; }
    }
}
