/*
 * Holds only an employee id and a salary head name.
 */
namespace TorroTec.Models
{
    public class EmployeeEarnedEarningSalaryRates
    {
        public int EmployeeId { get; set; }
        public string SalaryHeadName { get; set; }
    }
}
