/*
 * Reads payroll rows for one salary structure and one payroll month: theoretical fixed earning
 * rates, theoretical fixed deduction rates and arrear amounts, each joined to the employee's
 * company, category, department and salary-head names. Each method opens the shared connection
 * inside a try block and builds a SELECT whose WHERE clause fixes the structure id and month. It
 * appends the caller's FilterExpression after " and " when that is not blank, then fills the
 * result through the base class's fill helpers. The finally block closes the connection on success
 * or when the query throws, and no method catches, so errors reach the caller.
 */
using System;
using System.Data;
using System.Web;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeTheoriticalAndActualFixedSalaryHeadManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns one row per employee and salary head from the theoretical fixed earning rates
        /// for the given structure and month, narrowed by FilterExpression when it is given.
        /// </summary>
        public DataTable GetEmployeeTheoriticalFixedEarningDataTable(int SalaryStructureId, DateTime SalaryMonthYear, string FilterExpression)
        {
            DataTable DT = new DataTable();
            // There is no catch, so a failed open or fill propagates to the caller once the
            // finally block has closed the connection.
            try
            {

                OpenConnection();
                String SelectQryString="";
                // Whitespace-only filters count as blank, so "   " builds the same query as null
                // and no dangling " and " is appended.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {
                    // The #...# delimiters are the Access/Jet date literal syntax, and the
                    // "yyyy-MM-dd" format drops any time part, so only the calendar date is
                    // matched against SalaryMonthYear.
                    SelectQryString =
                 @"SELECT 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeFixedEarningSalaryRateDetailsId, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, 
Employees.CompanyId, 
Employees.DepartmentId, 
Employees.CategoryId,
Employees.DOJ,
Categories.CategoryName, 
Categories.CategorySName, 
Companies.CompanySName, 
Departments.DepartmentSName, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, 
PRoll_SalaryHeads.SalaryHeadId,
PRoll_SalaryHeads.SalaryHeadName 
FROM PRoll_SalaryHeads INNER JOIN ((((PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId "
                     + "Where SalaryStructureId=" + SalaryStructureId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                }
                else
                {
                    // FilterExpression is inserted verbatim as SQL, so it must be a complete
                    // condition using the joined table names. For example, structure 5 with
                    // "Employees.DepartmentId=3" makes the clause end "SalaryStructureId=5 and
                    // SalaryMonthYear=#yyyy-MM-dd# and Employees.DepartmentId=3".
                    SelectQryString =
               @"SELECT 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeFixedEarningSalaryRateDetailsId, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, 
Employees.CompanyId, 
Employees.DepartmentId, 
Employees.CategoryId,
Employees.DOJ,
Categories.CategoryName, 
Categories.CategorySName, 
Companies.CompanySName, 
Departments.DepartmentSName, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, 
PRoll_SalaryHeads.SalaryHeadId,
PRoll_SalaryHeads.SalaryHeadName 
FROM PRoll_SalaryHeads INNER JOIN ((((PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId "
                    + "Where SalaryStructureId=" + SalaryStructureId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and " + FilterExpression;
                }

                // The fill helper is called with empty strings in its second and fourth arguments,
                // and DT receives the rows returned by the query.
                SmartOfficePayroll_FillDataTable(SelectQryString, "", DT, "");
            }
            finally
            {
                CloseConnection();
            }
            return DT;
        }

        /// <summary>
        /// Builds a three-table DataSet for one structure and month: the structure's salary heads,
        /// the employees' theoretical fixed earnings, and their theoretical fixed deductions.
        /// Unlike the single-table method, both rate queries also return EmployeeCode and
        /// EmployeeName.
        /// </summary>
        public DataSet GetEmployeeTheoriticalFixedEarningDataSet(int SalaryStructureId, DateTime SalaryMonthYear, string FilterExpression)
        {
            DataSet DS = new DataSet();
            try
            {
                OpenConnection();
                DataTable DT = new DataTable();
                DataTable DTEarnings = new DataTable();
                DataTable DTDeductions = new DataTable();

                // The optional filter is appended inline with a conditional instead of two query
                // copies, and the result is the same as in the single-table method.
                String SelectQryString =
                 @"SELECT 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeFixedEarningSalaryRateDetailsId, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, 
                Employees.EmployeeCode,
                Employees.EmployeeName,
Employees.CompanyId, 
Employees.DepartmentId, 
Employees.CategoryId,
Employees.DOJ,
Categories.CategoryName, 
Categories.CategorySName, 
Companies.CompanySName, 
Departments.DepartmentSName, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear, 
PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, 
PRoll_SalaryHeads.SalaryHeadId,
PRoll_SalaryHeads.SalaryHeadName 
FROM PRoll_SalaryHeads INNER JOIN ((((PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId "
                    + "where SalaryStructureId=" + SalaryStructureId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#" + (string.IsNullOrWhiteSpace(FilterExpression) ? "" : " and " + FilterExpression);
                SmartOfficePayroll_FillDataTable(SelectQryString, "", DTEarnings, "");
                   // The same FilterExpression is applied to the deduction query, so it may only
                   // name columns that exist in both joins, such as Employees, Categories,
                   // Companies, Departments or PRoll_SalaryHeads. A condition on a column of the
                   // earning table alone would make this second query fail.
                   SelectQryString =
                @"SELECT 
PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeFixedDeductionRateId, 
PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeId, 
                Employees.EmployeeCode,
                Employees.EmployeeName,
Employees.CompanyId, 
Employees.DepartmentId, 
Employees.CategoryId,
Employees.DOJ,
Categories.CategoryName, 
Categories.CategorySName, 
Companies.CompanySName, 
Departments.DepartmentSName, 
PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryMonthYear, 
PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadAmount, 
PRoll_SalaryHeads.SalaryHeadId,
PRoll_SalaryHeads.SalaryHeadName 
FROM PRoll_SalaryHeads INNER JOIN ((((PRoll_EmployeeTheoriticalFixedDeductionRates INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId "
                    + "where SalaryStructureId=" + SalaryStructureId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#" + (string.IsNullOrWhiteSpace(FilterExpression) ? "" : " and " + FilterExpression);
                SmartOfficePayroll_FillDataTable(SelectQryString, "", DTDeductions, "");

                EmployeeManagement MyEmployeeManagement = new EmployeeManagement();
                // The head list comes from EmployeeManagement and receives the month as a string
                // formatted "yyyy-MM-d", which has no leading zero on the day, unlike the
                // "yyyy-MM-dd" literals used in the queries above.
                DT=MyEmployeeManagement.GetSalaryStructureHeadsDataTable(SalaryStructureId, SalaryMonthYear.ToString("yyyy-MM-d"), true);
                
                // The order of these Add calls fixes the table positions callers rely on:
                // Tables[0] holds the structure heads, Tables[1] the earnings and Tables[2] the
                // deductions.
                DS.Tables.Add(DT);
                DS.Tables.Add(DTEarnings);
                DS.Tables.Add(DTDeductions);
            }
            finally
            {
                CloseConnection();
            }
            return DS;
        }

        /// <summary>
        /// Returns the arrear amounts recorded for the given payroll month and structure, one row
        /// per employee, salary head and ArrearRefMonth. The rows are matched on PayrollMonth
        /// rather than on the month the arrear refers to.
        /// </summary>
        public DataTable GetEmployeeArrearSalaryRateDetailsDataTable(int SalaryStructureId, DateTime SalaryMonthYear, string FilterExpression)
        {
            DataSet DS = new DataSet();
            try
            {
                OpenConnection();
                String SelectQryString="";
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {
                    // Companies, Categories and Departments are joined but none of their columns
                    // is selected, so these joins only drop arrear rows whose employee lacks a
                    // matching company, category or department. They also let FilterExpression
                    // refer to those tables.
                    SelectQryString =
                 @"SELECT 
Employees.EmployeeCode, 
Employees.EmployeeName, 
Employees.DOJ, 
Employees.CompanyId, 
Employees.DepartmentId, 
Employees.CategoryId, 
PRoll_EmployeeArrearAmount.EmployeeId, 
PRoll_EmployeeArrearAmount.ArrearRefMonth, 
PRoll_EmployeeArrearAmount.ArrearAmount, 
PRoll_EmployeeArrearAmount.SalaryHeadId, 
PRoll_SalaryHeads.SalaryHeadName 
FROM 
((((PRoll_EmployeeArrearAmount INNER JOIN Employees ON PRoll_EmployeeArrearAmount.EmployeeId = Employees.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeArrearAmount.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId "
                     + "where PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and SalaryStructureId=" + SalaryStructureId.ToString();
                }
                else
                {
                    SelectQryString =
              @"SELECT 
Employees.EmployeeCode, 
Employees.EmployeeName, 
Employees.DOJ, 
Employees.CompanyId, 
Employees.DepartmentId, 
Employees.CategoryId, 
PRoll_EmployeeArrearAmount.EmployeeId, 
PRoll_EmployeeArrearAmount.ArrearRefMonth, 
PRoll_EmployeeArrearAmount.ArrearAmount, 
PRoll_EmployeeArrearAmount.SalaryHeadId, 
PRoll_SalaryHeads.SalaryHeadName 
FROM 
((((PRoll_EmployeeArrearAmount INNER JOIN Employees ON PRoll_EmployeeArrearAmount.EmployeeId = Employees.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeArrearAmount.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId "
                     + "where PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and SalaryStructureId=" + SalaryStructureId.ToString() + " and " + FilterExpression;
                }
                // This method fills a DataSet rather than a DataTable, and the query's rows arrive
                // as the DataSet's first table.
                SmartOfficePayroll_FillDataset(SelectQryString, "", DS, "");
            }
            finally
            {
                DS.Dispose();
                CloseConnection();
            }
            // The first table filled by the arrear query is handed back to the caller.
            return DS.Tables[0];
        }
    }
}
