/*
 * Four decimal tax figures for a challan filing: raw tax, surcharge, education cess and total
 * deducted, each stored separately.
 */
namespace TorroTec.Models
{
    public class Form24QChallanFiling
    {
        public decimal CurentMonthEducationCess { get; set; }
        public decimal CurentMonthRawTax { get; set; }
        public decimal CurrentMonthSurcharge { get; set; }
        public decimal TotalTaxDeducted { get; set; }
    }
}
