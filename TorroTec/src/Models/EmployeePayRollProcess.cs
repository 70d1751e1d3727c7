/*
 * Carries the fields of one payroll-process selection: company, department, category and
 * salary-structure ids, employee identity strings, two date-picker values, a salary month range
 * and mode flags such as IsRecalculated and IsTheoriticalCalculated. All five DateTime members are
 * non-nullable, so a caller that leaves one unset passes DateTime.MinValue, and nothing here
 * checks that a from value precedes its to value.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeePayRollProcess
    {
        public int CompanyId { get; set; }
        public int DepartmentId { get; set; }
        public int EmployeeCategoryID { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeDesignation { get; set; }
        public int EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        public string EmploymentType { get; set; }
        public DateTime Fromdatepicker { get; set; }
        public bool IsExact { get; set; }
        public bool IsFilterEmployee { get; set; }
        public bool IsRecalculated { get; set; }
        public bool IsTheoriticalCalculated { get; set; }
        public string Location { get; set; }
        public string ModeOfCalculation { get; set; }
        public DateTime SalaryFromMonth { get; set; }
        public int SalaryStructureId { get; set; }
        public DateTime SalaryToMonth { get; set; }
        public DateTime Todatepicker { get; set; }
    }
}
