/*
 * Describes one salary head's place in a salary structure: its calculation settings, validity
 * dates, tax treatment, and the flags naming which other calculations depend on it. All members
 * are independent auto-properties with no validation or derived values.
 */
using System;

namespace TorroTec.Models
{
    public class SalaryStructureHead
    {
        public int SalaryStructureHeadsId { get; set; }
        public int SalaryHeadId { get; set; }
        public int SalaryStructureId { get; set; }
        public string SalaryHeadPrintName { get; set; }
        public string SalaryHeadName { get; set; }
        public string FormulaName { get; set; }
        public string SalaryStructureName { get; set; }
        public string CalcBasis { get; set; }
        public string CalcType { get; set; }
        public int FormulaId { get; set; }
        public int EffectivefromFinalcialYear { get; set; }
        public string Remarks { get; set; }
        public string Expression { get; set; }
        /// <summary>
        /// Money amounts here are decimal while the PF, ESIC and gratuity percentages are double,
        /// so arithmetic that mixes them needs an explicit conversion.
        /// </summary>
        public decimal LumpSum { get; set; }
        public bool IsManual { get; set; }
        public int CalcWhilePayrollProcessOrder { get; set; }
        public double PFPercentage { get; set; }
        public double ESICPercentage { get; set; }
        public int TDSExemptionReferenceId { get; set; }
        /// <summary>
        /// ValidFrom and ValidTo are separate properties from the strings ValidFromStr and
        /// ValidToStr, and neither form is filled from the other, so each must be set wherever it
        /// is read.
        /// </summary>
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public string ValidFromStr { get; set; }
        public string ValidToStr { get; set; }
        public bool IsEarning { get; set; }
        public bool IsCalcField { get; set; }
        public bool IsStatuory { get; set; }
        public bool IsVariable { get; set; }
        public bool IsFBP { get; set; }
        public bool IsShownInPayslip { get; set; }
        public bool IsFullyExempted { get; set; }
        /// <summary>
        /// This is a bool flag, while NonTaxableUpperLimit, the amount it sits beside, is a
        /// decimal.
        /// </summary>
        public bool NonTaxableUpperLimitYearly { get; set; }
        public bool IsArrearsApplicable { get; set; }
        /// <summary>
        /// IsOnetimeTax and IsOneTimeTaxapplicable are two distinct properties, and setting one
        /// leaves the other unchanged.
        /// </summary>
        public bool IsOnetimeTax { get; set; }
        public bool IsConsiderFutureTaxProjection { get; set; }
        public bool IsCarryForwardValueNextMonth { get; set; }
        public bool IsOneTimeTaxapplicable { get; set; }
        public decimal NonTaxableUpperLimit { get; set; }
        public bool IsVolPFDependOn { get; set; }
        public bool IsPFDependOn { get; set; }
        public bool IsESICDependOn { get; set; }
        public bool IsPTDependOn { get; set; }
        public bool IsLWFDependOn { get; set; }
        public bool IsGratuityDependOn { get; set; }
        public double GratuityPercentage { get; set; }
        public bool IsCalOnPayrollProcess { get; set; }
        public bool IsOpenComponent { get; set; }
        public bool IsCalculateBasicDaily { get; set; }
        public bool IsCalculateDAOnSlab { get; set; }
        public bool IsCalculateShiftAllowance { get; set; }
        public bool IsCalculateOTCalculation { get; set; }
        public bool IsconsiderForOTCalc { get; set; }
        public bool IsBonus { get; set; }
        public bool IsExGratia { get; set; }
    }
}
