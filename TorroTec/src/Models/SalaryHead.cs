/*
 * Holds one salary head's names, type and payslip and tax display flags, along with its payment
 * mode and ordering, as plain auto-properties with no logic.
 */
namespace TorroTec.Models
{
    public class SalaryHead
    {
        public int SalaryHeadId { get; set; }
        public string SalaryHeadName { get; set; }
        public string SalaryHeadPrintName { get; set; }
        /// <summary>
        /// A string kept apart from the IsFBP bool below; nothing links the two.
        /// </summary>
        public string FBPType { get; set; }
        public bool IsEarning { get; set; }
        public bool IsStatuory { get; set; }
        public bool IsCalcField { get; set; }
        public bool IsVariable { get; set; }
        public bool IsFBP { get; set; }
        public bool IsShownInPayslip { get; set; }
        public bool IsShowInNetEarningOnly { get; set; }
        public bool IsAllowNegativeValue { get; set; }
        /// <summary>
        /// An int, unlike the bool flags around it, so it is not limited to two states.
        /// </summary>
        public int IsIncludeInCTCEarningB { get; set; }
        public bool IsPayInSalaryPayslip { get; set; }
        public bool IsShowInTotalDeduction { get; set; }
        public bool IsOneTimeTaxapplicable { get; set; }
        public bool IsPayInReimbrusmentPayslip { get; set; }
        public bool IsProfSubmissionRequired { get; set; }
        public bool IsPayRemainingAmountTaxableAtEnd { get; set; }
        public bool IsAcceptDeclaration { get; set; }
        public bool IsShowInGrossRate { get; set; }
        public bool IsIncludeInCTCOnly { get; set; }
        public bool IsShowInAnnualEarningOnly { get; set; }
        public bool IsShowZeroValueInPayslip { get; set; }
        public string ApplicableDesignation { get; set; }
        public bool IsPaidInSalary { get; set; }
        public string ModeOfPayment { get; set; }
        /// <summary>
        /// DisplayOrderId and JVID read as 0 until they are set.
        /// </summary>
        public int DisplayOrderId { get; set; }
        public int JVID { get; set; }
        public string SubCategory { get; set; }
    }
}
