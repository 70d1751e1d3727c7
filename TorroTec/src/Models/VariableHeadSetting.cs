/*
 * Ties a salary head to a salary structure with from, to and pay months, a maximum amount and a
 * minimum-working-days setting, plus the head and structure names.
 */
using System;

namespace TorroTec.Models
{
    public class VariableHeadSetting
    {
        public int VariableHeadId { get; set; }
        public int SalaryHeadId { get; set; }
        public int SalaryStructureId { get; set; }
        public DateTime CalculateFromMonth { get; set; }
        public DateTime CalculateToMonth { get; set; }
        public DateTime PayMonth { get; set; }
        public decimal MaxAmount { get; set; }
        public bool IsConsiderMinWorkingDaysEmployee { get; set; }
        public int MinWorkingDays { get; set; }
        public string SalaryHeadName { get; set; }
        public string SalaryStructureName { get; set; }
    }
}
