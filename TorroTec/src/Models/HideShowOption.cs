/*
 * Seven independent bool switches named after display sections such as arrear and HRA breakups and
 * salary revision history; all start as false.
 */
namespace TorroTec.Models
{
    public class HideShowOption
    {
        public bool AdditionalDeduction { get; set; }
        public bool AdditionalEarning { get; set; }
        public bool AllDefaultedHeads { get; set; }
        public bool ArrearBreakups { get; set; }
        public bool HRABreakups { get; set; }
        public bool Increment { get; set; }
        public bool SalaryRevisionHistory { get; set; }
    }
}
