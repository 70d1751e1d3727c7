/*
 * Holds the yearly figures for one employee and salary head in a financial year.
 */
namespace TorroTec.Models
{
    public class EmployeeFBPDeclarationMonthly
    {
        public decimal AnnualDeclared { get; set; }
        public int EmployeeId { get; set; }
        public decimal FBPDeclaredAmount { get; set; }
        /// <summary>
        /// FinancialYear is a plain int, and the declared, actual and entitlement amounts are
        /// stored as given, not derived from one another.
        /// </summary>
        public int FinancialYear { get; set; }
        public string Remarks { get; set; }
        public int SalaryHeadId { get; set; }
        public decimal YearlyActualAmount { get; set; }
        public decimal YearlyTotalEntitlement { get; set; }
    }
}
