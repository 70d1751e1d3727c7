/*
 * Holds one additional deduction's values as settable properties. There is no logic, so any checks
 * happen where it is filled or read.
 */
namespace TorroTec.Models
{
    public class AdditionalDeduction
    {
        public string AdditionalDeductionCode { get; set; }
        public int AdditionalDeductionId { get; set; }
        public string AdditionalDeductionName { get; set; }
        public string Description { get; set; }
        public bool IsFine { get; set; }
        public int JVID { get; set; }
    }
}
