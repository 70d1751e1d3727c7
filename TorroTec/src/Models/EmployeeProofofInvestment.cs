/*
 * Plain data holder for one investment-proof line of an employee in an int financial year, linked
 * to an exemption by TDSExemptionId. It keeps DeclaredAmount beside two decimal limits,
 * MaxExemptionLimit and SeprateExemptionLimit, which nothing here applies, and review fields
 * Approved, Status, Remarks, IsProofSubmitted and NoDocument.
 */
namespace TorroTec.Models
{
    public class EmployeeProofofInvestment
    {
        public string Approved { get; set; }
        public decimal DeclaredAmount { get; set; }
        public string Description { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeeProofofInvestmentId { get; set; }
        public string ExemptionCategory { get; set; }
        public string ExemptionName { get; set; }
        public int FinancialYear { get; set; }
        public bool IsProofSubmitted { get; set; }
        public decimal MaxExemptionLimit { get; set; }
        public int NoDocument { get; set; }
        public string Remarks { get; set; }
        public decimal SeprateExemptionLimit { get; set; }
        public string Status { get; set; }
        public int TDSExemptionId { get; set; }
    }
}
