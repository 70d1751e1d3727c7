/*
 * Flat row pairing an employee's id, code, name, department and designation with one salary-head
 * description string.
 */
namespace TorroTec.Models
{
    public class EmployeeSalaryHeadDetails
    {
        public string DepartmentFName { get; set; }
        public string Designation { get; set; }
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string SalaryHeadDescription { get; set; }
    }
}
