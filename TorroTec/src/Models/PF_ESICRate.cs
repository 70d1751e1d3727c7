/*
 * Company-level statutory rates effective from a date: PF employee and employer percentages with a
 * cut-off, three AccNo percentages with minimum charges, ESIC employee and employer percentages
 * with a cut-off, a special cut-off with its switch, share restrictions, and gratuity percentage,
 * minimum service and formula id. Rates are float, so a value such as 8.33 is stored only
 * approximately and can differ slightly from the decimal amounts used elsewhere in the models.
 */
using System;

namespace TorroTec.Models
{
    public class PF_ESICRate
    {
        public float AccNo21MinCharges { get; set; }
        public float AccNo21Percentage { get; set; }
        public float AccNo22MinCharges { get; set; }
        public float AccNo22Percentage { get; set; }
        public float AccNo2MinCharges { get; set; }
        public float AccNo2Percentage { get; set; }
        public int CompanyId { get; set; }
        public DateTime EffectiveFrom { get; set; }
        public float ESIC_CutOff { get; set; }
        public float ESIC_EmployeePercentage { get; set; }
        public float ESIC_EmployeerPercentage { get; set; }
        public int GratuityDisbursementFormulaId { get; set; }
        public int GratuityMinServiceCompleted { get; set; }
        public float GratuityPercentage { get; set; }
        public bool IsApplySpecialCutOff { get; set; }
        public bool IsRestrictEmployeerShare { get; set; }
        public bool IsRestrictEmployeeShare { get; set; }
        public float PF_EmployeeCutOff { get; set; }
        public float PF_EmployeePercentage { get; set; }
        public float PF_Employeer_PensionfundPercentage { get; set; }
        public float PF_Employeer_RemainingPercentage { get; set; }
        public int PF_ESICRateId { get; set; }
        public float SpecialCutOff { get; set; }
    }
}
