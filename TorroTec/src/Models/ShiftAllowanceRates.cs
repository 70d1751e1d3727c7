/*
 * A double allowance rate for a shift in a department, with an int Days value and its own id.
 */
namespace TorroTec.Models
{
    public class ShiftAllowanceRates
    {
        public int Days { get; set; }
        public int DepartmentId { get; set; }
        public double ShiftAllowanceRate { get; set; }
        public int ShiftAllowanceRateId { get; set; }
        public int ShiftId { get; set; }
    }
}
