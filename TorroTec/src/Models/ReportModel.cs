/*
 * Carries the filter, sort, grouping, date and signatory options for a report request as
 * independent settable properties; no property here is derived from another.
 */
using System;
using System.Collections.Generic;

namespace TorroTec.Models
{
    public class ReportModel
    {
        public bool IsFilterEmployee { get; set; }
        public bool IsFilterCompany { get; set; }
        public bool IsFilterDepartment { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string SortBy { get; set; }
        public bool IsExcat { get; set; }
        public string EmployeeDesignation { get; set; }
        public int EmployeeLocation { get; set; }
        public string EmploymentType { get; set; }
        /// <summary>
        /// Int ids left unset read as 0, and the DateTime fields below read as DateTime.MinValue,
        /// so nothing here tells an unset id apart from an id of 0.
        /// </summary>
        public int CategoryId { get; set; }
        public int CompanyId { get; set; }
        public int EmployeeId { get; set; }
        public int SalaryStructureId { get; set; }
        public int ESIGroupId { get; set; }
        public int PTGroupId { get; set; }
        public int PFGroupId { get; set; }
        public int DepartmentId { get; set; }
        /// <summary>
        /// These strings are separate from the single int CompanyId and DepartmentId above, and
        /// setting one does not update the other.
        /// </summary>
        public string SelectedCompanyIds { get; set; }
        public string SelectedDepartmentIds { get; set; }
        public string SalaryMonth { get; set; }
        public string TaxableYear { get; set; }
        public string PayslipType { get; set; }
        public string FromMonth { get; set; }
        public string SelectedState { get; set; }
        public string ReportFileName { get; set; }
        public string GroupBy { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime PaymentDate { get; set; }
        public string ResponsiblePersonName { get; set; }
        public string Place { get; set; }
        public string ResponsiblePersonDesignation { get; set; }
        public string ResponsiblePersonFatherName { get; set; }
        public string ModeOfPayment { get; set; }
        public string DSCPIN { get; set; }
        public string StrMessage { get; set; }
        public bool IsRecalculateAttendance { get; set; }
        public bool IsCalculateTheoretical { get; set; }

        public int CustomizePayrollReportId { get; set; }
        public string CustomizeFormatName { get; set; }
        public string CustomizeFormatHeaderName { get; set; }
        public string PayrollMonth { get; set; }

        public string FieldName { get; set; }
        public string CompanySName { get; set; }
        public string DepartmentSName { get; set; }
        public string FieldHaderName { get; set; }
        /// <summary>
        /// TeamId and GradeId are strings, unlike the int ids above.
        /// </summary>
        public string TeamId { get; set; }
        public string GradeId { get; set; }
        public bool IsVerticalReport { get; set;}

        public string ReportTopField { get; set; }
        public string ReportBottomField { get; set; }

        /// <summary>
        /// GroupByFields and lstGroupByFields are stored separately. Nothing here splits the string
        /// into the list, and the list stays null until it is assigned.
        /// </summary>
        public String GroupByFields { get; set; }

        public bool IsShowDetailedEmployee { get; set; }

        public List<String> lstGroupByFields { get; set; }

        public bool IsShowBottomWhenGroupEnd { get; set; }

        /// <summary>
        /// This is an int, not a bool like the other Is flags, so it can hold values other than 0
        /// and 1.
        /// </summary>
        public int IsIncludeAttendanceData { get; set; }
    }
}
