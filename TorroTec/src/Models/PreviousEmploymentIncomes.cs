/*
 * Holds an employee's income, deduction and tax figures from previous employment for one financial
 * year, each as an independently set decimal.
 */
namespace TorroTec.Models
{
    public class PreviousEmploymentIncomes
    {
        public int PreviousEmploymentIncomeId { get; set; }
        public int FinancialYear { get; set; }
        public int EmployeeId { get; set; }
        public decimal IncomeAfterExemption { get; set; }
        public decimal ProfessionalTax { get; set; }
        public decimal ProvidentFund { get; set; }
        public decimal RawTax { get; set; }
        public decimal SurCharge { get; set; }
        public decimal Cess { get; set; }
        public decimal IncomeTax { get; set; }
    }
}
