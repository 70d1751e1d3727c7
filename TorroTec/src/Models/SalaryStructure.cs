/*
 * Holds a salary structure's name, remarks, day-count options, calendar days and formula ids.
 */
using System.ComponentModel.DataAnnotations;

namespace TorroTec.Models
{
    public class SalaryStructure
    {
        public int SalaryStructureId { get; set; }
        /// <summary>
        /// On a string, [Required] by default fails for a null, empty or whitespace-only name.
        /// </summary>
        [Required]
        public string SalaryStructureName { get; set; }
        public string Remarks { get; set; }
        public bool IsSalaryRateDefinedOnGross { get; set; }
        public bool IsActualDaysPerMonth { get; set; }
        public bool IsOnlyWorkingDays { get; set; }
        public bool IsFixed30DaysInMonth { get; set; }
        public bool IsEditableDaysInMonth { get; set; }
        /// <summary>
        /// SalaryCalendarDays is a decimal and sits beside several independent bool day-count
        /// flags; nothing here keeps them consistent with one another.
        /// </summary>
        public decimal SalaryCalendarDays { get; set; }
        public bool IsMidOfMonth { get; set; }
        public int FormulaId { get; set; }
        public int SalaryCalendarFormulaId { get; set; }
    }
}
