/*
 * Records a stopped salary for an employee and payroll month, who last changed it and when, and a
 * list of employees.
 */
using System;
using System.Collections.Generic;

namespace TorroTec.Models
{
    public class StopEmployeeSalary
    {
        public int StopEmployeeSalaryId { get; set; }
        public int EmployeeId { get; set; }
        public int CompanyId { get; set; }
        public String EmployeeIds { get; set; }
        public String EmployeeCode { get; set; }
        public String EmployeeName { get; set; }
        public DateTime PayrollMonth { get; set; }
        /// <summary>
        /// This value is not derived from PayrollMonth, so both must be set.
        /// </summary>
        public String formattedPayrollMonth { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public String LastModifiedBy { get; set; }

        /// <summary>
        /// Initialised to an empty list, so it is never null after construction.
        /// </summary>
        public List<Employee> EmployeeList { get; set; } = new List<Employee>();
    }
}
