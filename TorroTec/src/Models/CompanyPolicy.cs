/*
 * Describes one company policy and its attached file.
 */
namespace TorroTec.Models
{
    public class CompanyPolicy
    {
        public string AttachedfilePath { get; set; }
        public int CompanyPolicyId { get; set; }
        public string CompanyPolicyName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// ReadOn is a string here, unlike the DateTime ReadOn of CompanyPolicyRead.
        /// </summary>
        public string ReadOn { get; set; }
    }
}
