/*
 * Holds one advance policy as plain settable properties with no validation, so any int value,
 * including zero or negatives, is accepted as given.
 */
namespace TorroTec.Models
{
    public class AdvancePolicy
    {
        public int AdvancePolicyId { get; set; }
        public string AdvancePolicyName { get; set; }
        public int CompletedMonth { get; set; }
        public int MaxAdvanceNTimeGross { get; set; }
        public int IsAllowAdvanceIfRunningAdvance { get; set; }
        public int MaxEligibleAdvanceAmount { get; set; }
        public int MaxNoOfInstallmentForAdvance { get; set; }
    }
}
