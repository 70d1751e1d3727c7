/*
 * Carries one bonus definition between BonusManagement and its callers. The DisplayName and
 * Required attributes supply labels and a validation message for data-annotation aware code.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace TorroTec.Models
{
    public class Bonus
    {
        public int BonusId { get; set; }
        public string BonusName { get; set; }

        [DisplayName("Bonus Cal From Date")]
        public DateTime CalculateFromDate { get; set; }
        [DisplayName("Bonus Cal To Date")]
        public DateTime CalculateToDate { get; set; }
        [DisplayName("Pay Month Year")]
        public DateTime PayMonthYear { get; set; }
        [DisplayName("Consider Min WorkEmployee")]
        public bool IsConsiderMinWorkEmployee { get; set; }
        [Required(ErrorMessage = "Minimum Working Day Required")]
        [DisplayName("Min Working Day")]
        public float MinWorkingDay { get; set; }
        [DisplayName("PT Applicable On Bonus")]
        public bool IsPTApplicableOnBonus { get; set; }
        [DisplayName("Taxable")]
        public bool IsTaxable { get; set; }
        /// <summary>
        /// MaxBonus and MinWorkingDay come back as 0 when their columns are null.
        /// </summary>
        [DisplayName("Max Bonus")]
        public float MaxBonus { get; set; }
        public int FormulaId { get; set; }
        /// <summary>
        /// Held as one text value, which BonusManagement escapes on write and reads back with
        /// Convert.ToString.
        /// </summary>
        public string SalaryHeadIds { get; set; }
        public string Description { get; set; }
    }

}
