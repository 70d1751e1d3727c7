/*
 * Holds one deduction's amount and name, with a department short name and a JV code and name.
 */
namespace TorroTec.Models
{
    public class Deduction
    {
        public decimal DeductionAmount { get; set; }
        public int DeductionId { get; set; }
        public string DeductionName { get; set; }
        public string DepartmentSName { get; set; }
        public string JVCode { get; set; }
        public string JVName { get; set; }
    }
}
