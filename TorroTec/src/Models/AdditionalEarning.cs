/*
 * Holds one additional earning's settings as settable properties with no logic. These are flags
 * for what depends on it and how it is treated, the payment mode, and the ESIC and PF percentages.
 */
namespace TorroTec.Models
{
    public class AdditionalEarning
    {
        public int AdditionalEarningId { get; set; }
        public string AdditionalEarningName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The percentages are float, so a value such as 0.1 is held only approximately; take care
        /// when mixing them with decimal amounts.
        /// </summary>
        public float ESICPercentage { get; set; }
        public bool IsBonus { get; set; }
        public bool IsESICDependOn { get; set; }
        public bool IsExgratia { get; set; }
        public bool IsOneTimeTaxable { get; set; }
        public bool IsPaidInSalary { get; set; }
        public bool IsPFDependOn { get; set; }
        public bool IsPTDependOn { get; set; }
        public bool IsTaxable { get; set; }
        public bool IsVolPFDependOn { get; set; }
        public int JVID { get; set; }
        public string ModeOfPayment { get; set; }
        public float PFPercentage { get; set; }
    }
}
