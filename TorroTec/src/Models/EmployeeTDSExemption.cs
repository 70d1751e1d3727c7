/*
 * Plain data holder for one TDS exemption entry of an employee in an int financial year: category,
 * sub-category and name, declared and actual decimal amounts, three decimal limits, a proof flag
 * and landlord name, address and PAN strings. The limits are stored values only; nothing here caps
 * ActualAmount or DeclaredAmount by them.
 */
namespace TorroTec.Models
{
    public class EmployeeTDSExemption
    {
        public decimal ActualAmount { get; set; }
        public decimal DeclaredAmount { get; set; }
        public string Description { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeeTDSExemptionId { get; set; }
        public string ExemptionCategory { get; set; }
        public string ExemptionName { get; set; }
        public string ExemptionSubCategory { get; set; }
        public decimal ExemptionSubCategoryMaxLimit { get; set; }
        public int FinancialYear { get; set; }
        public bool IsProofSubmitted { get; set; }
        public string LanlordAddress { get; set; }
        public string LanlordName { get; set; }
        public string LanlordPANNumber { get; set; }
        public decimal MaxExemptionLimit { get; set; }
        public decimal SeprateExemptionLimit { get; set; }
        public int TDSExemptionId { get; set; }
    }
}
