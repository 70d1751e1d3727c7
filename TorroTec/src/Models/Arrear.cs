/*
 * Describes one arrear type as plain properties: a name and description, flags for what depends on
 * it, and two int percentages.
 */
namespace TorroTec.Models
{
    public class Arrear
    {
        public int ArrearId { get; set; }
        public string ArrearName { get; set; }
        public string Description { get; set; }
        public int ESICPercentage { get; set; }
        public bool IsESICDependOn { get; set; }
        public bool IsOneTimeTaxable { get; set; }
        public bool IsPFDependOn { get; set; }
        public bool IsPTDependOn { get; set; }
        public bool IsTaxable { get; set; }
        public bool IsVolPFDependOn { get; set; }
        public int PFPercentage { get; set; }
        /// <summary>
        /// All salary head ids sit in this one string rather than a list, so callers must split and
        /// parse it themselves.
        /// </summary>
        public string SalaryHeadIds { get; set; }
    }
}
