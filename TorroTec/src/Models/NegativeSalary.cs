/*
 * Lists one employee by id, code and name with a decimal negative net salary.
 */
namespace TorroTec.Models
{
    public class NegativeSalary
    {
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public decimal NegativeNetSalary { get; set; }
    }
}
