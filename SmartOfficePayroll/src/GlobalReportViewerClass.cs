/*
 * Keeps report inputs in static fields, so one part of the program can fill them in and another
 * can read them when a report is shown. Because they are static, the values outlast any single
 * report until NullifiedParameters clears them. Callers therefore reset them before setting up the
 * next report.
 */
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;

namespace SmartOfficePayroll
{
    public static class GlobalReportViewerClass
    {
        //Variables For Report View
        public static ReportDataSource ReportDataSource1 = null;
        /// <summary>
        /// Up to ten data sources can be held, and each slot stays null unless a caller assigns it.
        /// </summary>
        public static ReportDataSource ReportDataSource2 = null;
        public static ReportDataSource ReportDataSource3 = null;
        public static ReportDataSource ReportDataSource4 = null;
        public static ReportDataSource ReportDataSource5 = null;
        public static ReportDataSource ReportDataSource6 = null;
        public static ReportDataSource ReportDataSource7 = null;
        public static ReportDataSource ReportDataSource8 = null;
        public static ReportDataSource ReportDataSource9 = null;
        public static ReportDataSource ReportDataSource10 = null;

        public static bool IsGenerateExcelOnly;

        public static string ReportName;

        /// <summary>
        /// This is null after a reset, so a caller must create a new list before adding parameters
        /// to it.
        /// </summary>
        public static List<ReportParameter> objReportParameterList;

        public static ReportParameter objReportParameter;

        public static string ReportFormat;

        public static string Statuscode;

        public static string EmployeeIds;

        public static string ErrorMesssage;

        /// <summary>
        /// Header-text and month-range parameters, each null until assigned and set back to null by
        /// NullifiedParameters.
        /// </summary>
        public static ReportParameter RpEmployeeHeaderText;
        public static ReportParameter RpEmpCodeHeaderText;
        public static ReportParameter RpEmpNameHeaderText;
        public static ReportParameter RpCompanyHeaderText;
        public static ReportParameter RpDepartmentHeaderText;
        public static ReportParameter RpCategoryHeaderText;
        public static ReportParameter RpGradeHeaderText;
        public static ReportParameter RpTeamHeaderText;
        public static ReportParameter RpEmploymentTypeHeaderText;
        public static ReportParameter RpDesignationHeaderText;
        public static ReportParameter RpPercentageText;
        public static ReportParameter RpFromMonth;
        public static ReportParameter RpToMonth;

        /// <summary>
        /// Clears the data sources, the parameters and EmployeeIds. IsGenerateExcelOnly,
        /// ReportName, ReportFormat, Statuscode and ErrorMesssage are not touched and keep their
        /// last values.
        /// </summary>
        public static void NullifiedParameters()
        {
            ReportDataSource1 = null;
            ReportDataSource2 = null;
            ReportDataSource3 = null;
            ReportDataSource4 = null;
            ReportDataSource5 = null;
            ReportDataSource6 = null;
            ReportDataSource7 = null;
            ReportDataSource8 = null;
            ReportDataSource9 = null;
            ReportDataSource10 = null;
            objReportParameterList = null;
            objReportParameter = null;
            // After a reset EmployeeIds is an empty string, not null.
            EmployeeIds = string.Empty;
            RpEmployeeHeaderText = null;
            RpEmpCodeHeaderText = null;
            RpEmpNameHeaderText = null;
            RpCompanyHeaderText = null;
            RpDepartmentHeaderText = null;
            RpCategoryHeaderText = null;
            RpGradeHeaderText = null;
            RpTeamHeaderText = null;
            RpEmploymentTypeHeaderText = null;
            RpDesignationHeaderText = null;
            RpPercentageText = null;
            RpFromMonth = null;
            RpToMonth = null;
        }
    }
}
