/*
 * Flat row carrying one salary head's decimal amount for one employee, with company and department
 * ids and short names, employee code and name, and DOJ held as a string rather than a DateTime.
 */
namespace TorroTec.Models
{
    public class EmployeeTheoriticalEarningSalaryRates
    {
        public int CompanyId { get; set; }
        public string CompanySName { get; set; }
        public int DepartmentId { get; set; }
        public string DepartmentSName { get; set; }
        public string DOJ { get; set; }
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public decimal SalaryHeadAmount { get; set; }
        public int SalaryHeadId { get; set; }
        public string SalaryHeadName { get; set; }
    }
}
