/*
 * One log entry for a payroll run: employee code and name, the payroll month, branch, department
 * and location filter strings, and who modified it and when.
 */
using System;

namespace TorroTec.Models
{
    public class PayrollProcessLogs
    {
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string FilterBranch { get; set; }
        public string FilterDepartment { get; set; }
        public string FilterLocation { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedDateTime { get; set; }
        public DateTime PayrollMonth { get; set; }
    }
}
