/*
 * Holds a decimal amount for one salary head within one department.
 */
namespace TorroTec.Models
{
    public class DeptWiseSalaryHeadRate
    {
        public decimal Amount { get; set; }
        public int DepartmentId { get; set; }
        public int DeptWiseSalaryHeadRateId { get; set; }
        public int SalaryHeadId { get; set; }
    }
}
