/*
 * Holds a department's basic rates, one for new employees and one for old ones, as double values.
 */
namespace TorroTec.Models
{
    public class DepartmentWiseBasicRate
    {
        public int DepartmentId { get; set; }
        public int DepartmentWiseBasicRateId { get; set; }
        public double NewEmployeeBasicRate { get; set; }
        public double OldEmployeeBasisRate { get; set; }
    }
}
