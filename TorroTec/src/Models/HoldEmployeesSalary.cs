/*
 * Records a salary hold for one employee: hold payroll month and remarks, then release month, mode
 * and remarks. Each month is kept twice, as a DateTime and as a separate Formatted string, and
 * this class does not keep the two in step.
 */
using System;

namespace TorroTec.Models
{
    public class HoldEmployeesSalary
    {
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string FormattedHoldPayrollMonth { get; set; }
        public string FormattedReleasePayrollMonth { get; set; }
        public int HoldEmployeeSalaryId { get; set; }
        public DateTime HoldPayrollMonth { get; set; }
        public string HoldRemarks { get; set; }
        public string ReleaseMode { get; set; }
        public DateTime ReleasePayrollMonth { get; set; }
        public string ReleaseRemarks { get; set; }
    }
}
