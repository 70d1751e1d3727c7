/*
 * Plain data holder for an employee's other-income declaration in one int financial year: two
 * named other-income amounts, house-property income and housing-loan interest as decimals, and
 * review fields. Each of Approved, IsProofSubmitted, NoDocument, Remarks and Status has a twin
 * ending in 1; the twins are separate properties, and nothing in the class keeps a pair in step.
 */
namespace TorroTec.Models
{
    public class EmployeePOIOtherIncome
    {
        public string Approved { get; set; }
        public string Approved1 { get; set; }
        public int EmployeeId { get; set; }
        public int FinancialYear { get; set; }
        public decimal IncomeFromHouseProperty { get; set; }
        public decimal InterestOnHousingLoan { get; set; }
        public bool IsProofSubmitted { get; set; }
        public bool IsProofSubmitted1 { get; set; }
        public int NoDocument { get; set; }
        public int NoDocument1 { get; set; }
        public decimal OtherIncome1 { get; set; }
        public string OtherIncome1Name { get; set; }
        public decimal OtherIncome2 { get; set; }
        public string OtherIncome2Name { get; set; }
        public int OtherIncomeId { get; set; }
        public string Remarks { get; set; }
        public string Remarks1 { get; set; }
        public string Status { get; set; }
        public string Status1 { get; set; }
    }
}
