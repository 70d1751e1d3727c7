/*
 * Loads one payroll month's actual salary figures for a filtered set of employees and turns them
 * into report records. GetEmployeeActualFixedSalaryRateDetailsDataSet builds one SQL text for each
 * kind of figure and fills each into its own DataTable. When DatabaseType is "SQL Server" it uses
 * CTEs and IN lists of months; otherwise it uses #yyyy-MM-dd# date literals for a single month. It
 * then adds all the tables to a DataSet in a fixed order. GetEmployeeActualSalaryRateDetails folds
 * tables 4 to 11 into one record per employee, with numbered head slots and totals.
 * GetEmployeeActualSalaryRateDetailsByEmployeeId flattens tables 4 to 10 into earning and
 * deduction lists, adding journal voucher details for salary heads; both rely on the table
 * positions fixed at the end of the first method and on SumOf for per-employee sums.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeTheoriticalAndActualFixedSalaryHeadManagement : DatabaseGlobal
    {
        public System.Data.DataSet GetEmployeeActualFixedSalaryRateDetailsDataSet(int SalaryStructureId, string SalaryMonthYear, string FilterExpression, bool IsConsiderHoldSalary, bool IsShowOnlyPaidInSalary = true)
        {

            // Strips the table prefix so the same condition can be applied to payroll tables that
            // have the same column names. For example, "Employees.EmployeeId in (12,15)" becomes
            // "EmployeeId in (12,15)". The SQL Server branch applies this copy inside its payroll
            // CTEs, so a filter may only name columns that also exist in those tables, such as
            // EmployeeId.
            string FilterExpressionPRoll = FilterExpression.Replace("Employees.", "");
            // The DataSet that is returned. Tables are added to it only at the end, after both
            // branches have filled them, so every caller sees the same layout whichever branch
            // ran.
            System.Data.DataSet ds = new System.Data.DataSet();
            // Twenty-three tables are created up front. Both database branches fill the same
            // objects, and the Add calls at the end can then place each one at a fixed index
            // without knowing which branch ran.
            System.Data.DataTable dtAcualEmployeePF = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeESI = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeePensionFund = new System.Data.DataTable();
            System.Data.DataTable dtActualPt = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeEarningSalaryHeads = new System.Data.DataTable();
            System.Data.DataTable dtActualOpenSalaryHeads = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeDeductionSalaryHeads = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeAdditionalEarnings = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeAdditionalDeductions = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeAdvanceDeductions = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeLoanDeductions = new System.Data.DataTable();
            System.Data.DataTable dtTheoriticalEarningSalaryHeads = new System.Data.DataTable();
            System.Data.DataTable dtTheoriticalDeductionSalaryHeads = new System.Data.DataTable();
            System.Data.DataTable dtEmpDeductions = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeLWF = new System.Data.DataTable();
            System.Data.DataTable dtActualPresentDays = new System.Data.DataTable();
            System.Data.DataTable dtEmployeeTaxableFBP = new System.Data.DataTable();
            System.Data.DataTable dtFBPHeads = new System.Data.DataTable();
            System.Data.DataTable DtGratuityDisbrusment = new System.Data.DataTable();
            System.Data.DataTable DtLeaveEncashment = new System.Data.DataTable();
            System.Data.DataTable dtActualEmployeeAvdanceDisbrusment = new System.Data.DataTable();
            System.Data.DataTable DtAdvanceDisbrusment = new System.Data.DataTable();
            System.Data.DataTable DtExpenseClaim_NonCompliment = new System.Data.DataTable();
            // Holds the SQL text for the single-table queries of the SQL Server branch and for
            // every query of the other branch. Each assignment replaces the previous text before
            // the next fill call.
            string Qry = "";


           
            //For Actual 
             
            string declareQuery = "";
            // Two forms of the structure and hold condition. Clause 1 names the net earnings table
            // and is used by queries that join it. Clause 2 is unqualified and is used by queries
            // without that join: the theoretical rates and the loans.
            string declareWhereClause1 = "";string declareWhereClause2="";

            // A positive id narrows every query to that structure; zero or a negative id keeps all
            // rows whose SalaryStructureId is above zero. For example, 3 gives
            // "PRoll_EmployeeNetEarnings.SalaryStructureId=3" and "SalaryStructureId=3".
            if (SalaryStructureId > 0)
            {
                declareWhereClause1 = "PRoll_EmployeeNetEarnings.SalaryStructureId=" + SalaryStructureId;
                declareWhereClause2 = "SalaryStructureId=" +SalaryStructureId;
            }
            else
            {
                // The catch-all form still excludes rows whose SalaryStructureId is zero or NULL,
                // because NULL>0 is not true in SQL.
                declareWhereClause1 = "PRoll_EmployeeNetEarnings.SalaryStructureId>0";
                declareWhereClause2 = "SalaryStructureId>0";
            }

            // Only clause 1 gets the hold and stop conditions. Queries built on clause 2 therefore
            // still return rows for employees whose salary is held or stopped.
            if (!IsConsiderHoldSalary)
            {
                // A NULL flag counts as not held and not stopped, so rows where these columns were
                // never set stay in the result.
                declareWhereClause1 += " and (IsHoldSalary=0 or IsHoldSalary is null) and (IsSalaryOnStop=0 or IsSalaryOnStop is null)";
            }

            // An exact, case-sensitive comparison: any other value of DatabaseType takes the
            // #date# branch further down.
            if (DatabaseType == "SQL Server")
            {
                // Every SQL Server query aliases the net earnings table as the CTE
                // Cte_EmployeeNetEarnings, so clause 1 has to name the CTE. The hold conditions
                // appended earlier do not contain the table name and are not affected.
                declareWhereClause1 = declareWhereClause1.Replace("PRoll_EmployeeNetEarnings", "Cte_EmployeeNetEarnings");
                // A blank filter is replaced with the always-true "1=1". The CTE texts need a
                // condition after "where", and in this branch every later filter test then finds a
                // condition to append.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {
                    FilterExpression = "1=1";
                    FilterExpressionPRoll = "1=1";
                }
                
                //Earning
                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + "), Cte_EmployeeNetEarnings as (Select * from PRoll_EmployeeNetEarnings  where " + FilterExpressionPRoll + " and PayrollMonth in ("+ SalaryMonthYear + ")) " +
                  ",Cte_EmployeeActualEarningSalaryHeads as (Select * from PRoll_EmployeeActualEarningSalaryHeads  where " + FilterExpressionPRoll + " and SalaryMonthYear in (" + SalaryMonthYear + ")) " +
                    " SELECT DOR,PRoll_SalaryHeads.IsAllowNegativeValue, Cte_EmployeeActualEarningSalaryHeads.ActualEarningSalaryHeadId, cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.SalaryStructureId, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.EmployementType, cte_EmployeeDetails.Designation, cte_EmployeeDetails.DOJ, cte_EmployeeDetails.IFSCCode, cte_EmployeeDetails.AccountHolder, cte_EmployeeDetails.BankAccountNumber,cte_EmployeeDetails.FatherName,cte_EmployeeDetails.Gender, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, cte_EmployeeDetails.Grade, cte_EmployeeDetails.ModeOfPayment, cte_EmployeeDetails.EmployementType,cte_EmployeeDetails.CategoryId, cte_EmployeeDetails.Team, cte_EmployeeDetails.Location, cte_EmployeeDetails.FinancialInstitutionId, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName, cte_EmployeeDetails.StringCode, cte_EmployeeDetails.NumericCode, Cte_EmployeeActualEarningSalaryHeads.EmployeeId, Cte_EmployeeActualEarningSalaryHeads.SalaryMonthYear, Cte_EmployeeActualEarningSalaryHeads.SalaryHeadId," +
                    "Cte_EmployeeActualEarningSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.SalaryHeadPrintName " +
                    " FROM (((((Cte_EmployeeActualEarningSalaryHeads INNER JOIN cte_EmployeeDetails ON Cte_EmployeeActualEarningSalaryHeads.EmployeeId = cte_EmployeeDetails.EmployeeId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON Cte_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN Cte_EmployeeNetEarnings ON (Cte_EmployeeActualEarningSalaryHeads.SalaryMonthYear = Cte_EmployeeNetEarnings.PayrollMonth) AND (Cte_EmployeeActualEarningSalaryHeads.EmployeeId = Cte_EmployeeNetEarnings.EmployeeId) " +
                    " where  "
                  + declareWhereClause1 + " and Cte_EmployeeActualEarningSalaryHeads.SalaryMonthYear in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1 " + " order by NumericCode,StringCode ";


                // Loads the actual earning amounts for each head. Three CTEs narrow the employees
                // by the filter, and the net earnings and earning rows by filter and month. The
                // inner join to net earnings keeps a head row only if the same employee has a net
                // earnings row for the same month, so employees without one do not appear.
                // Employees without a matching category, company or department are also dropped.
                // Only RecordStatus=1 is kept, and rows come ordered by NumericCode, then
                // StringCode.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtActualEmployeeEarningSalaryHeads, "");
                 
                //Open Salary Heads

                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + "),Cte_EmployeeNetEarnings as (Select * from PRoll_EmployeeNetEarnings  where " + FilterExpressionPRoll + " and PayrollMonth in (" + SalaryMonthYear + ")) " +
                  " SELECT DOR,PRoll_SalaryHeads.IsAllowNegativeValue, proll_EmployeeOpenComponentSalaryHeads.EmployeeOpenComponentSalaryHeadsId, cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.SalaryStructureId, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.Designation,cte_EmployeeDetails.DOJ, cte_EmployeeDetails.IFSCCode, cte_EmployeeDetails.AccountHolder, cte_EmployeeDetails.BankAccountNumber,cte_EmployeeDetails.FatherName,cte_EmployeeDetails.Gender, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, cte_EmployeeDetails.Grade, cte_EmployeeDetails.Team, cte_EmployeeDetails.Location, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName, cte_EmployeeDetails.StringCode,  proll_EmployeeOpenComponentSalaryHeads.EmployeeId,proll_EmployeeOpenComponentSalaryHeads.PayrollMonth, proll_EmployeeOpenComponentSalaryHeads.SalaryHeadId, proll_EmployeeOpenComponentSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.SalaryHeadPrintName " +
                    " FROM (((((proll_EmployeeOpenComponentSalaryHeads INNER JOIN cte_EmployeeDetails ON proll_EmployeeOpenComponentSalaryHeads.EmployeeId = cte_EmployeeDetails.EmployeeId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON proll_EmployeeOpenComponentSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN Cte_EmployeeNetEarnings ON (proll_EmployeeOpenComponentSalaryHeads.PayrollMonth = Cte_EmployeeNetEarnings.PayrollMonth) AND (proll_EmployeeOpenComponentSalaryHeads.EmployeeId = Cte_EmployeeNetEarnings.EmployeeId)" +
                    " where  "
                  + declareWhereClause1 + " and proll_EmployeeOpenComponentSalaryHeads.PayrollMonth in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1 " + " order by NumericCode,StringCode ";


                // Loads the open-component head amounts the same way. These rows match on
                // PayrollMonth instead of SalaryMonthYear, and the open-component table is
                // filtered only by month in the WHERE clause, not through a CTE. The result is
                // table 16 of the DataSet.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtActualOpenSalaryHeads, "");

                //Fixed Earning Salary Heads

                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + ") " +
                  ",cte_EmployeeTheoriticalFixedEarningSalaryRateDetails as (select* from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where " + FilterExpressionPRoll + " and SalaryMonthYear in (" + SalaryMonthYear + ")) " +
                   "SELECT DOR,cte_EmployeeDetails.NumericCode,cte_EmployeeDetails.EmployementType,cte_EmployeeDetails.FinancialInstitutionId,cte_EmployeeDetails.CategoryId,IsAllowNegativeValue,EmployeeFixedEarningSalaryRateDetailsId, EmployeeCode,SalaryStructureId, EmployeeName,Designation, DOJ,"
                  + " cte_EmployeeDetails.IFSCCode,cte_EmployeeDetails.AccountHolder,cte_EmployeeDetails.BankAccountNumber,cte_EmployeeDetails.FatherName,cte_EmployeeDetails.Gender, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId,Grade,Team,Location, CompanySName, DepartmentSName,CategorySName, StringCode, cte_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, SalaryMonthYear, cte_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId, SalaryHeadAmount, SalaryHeadName, IsShownInPayslip, IsPayInSalaryPayslip, IsPayInReimbrusmentPayslip, IsShowInGrossRate, IsPaidInSalary, DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment " +
                   " , PRoll_SalaryHeads.SalaryHeadPrintName " +
                    "  FROM ((((cte_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN cte_EmployeeDetails ON cte_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId = cte_EmployeeDetails.EmployeeId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON cte_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                    " where  "
                  + declareWhereClause2 + " and SalaryMonthYear in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1 " + " order by NumericCode,StringCode ";


                // Loads the theoretical fixed earning rates. There is no join to net earnings
                // here, so clause 2 is used: employees appear even without a processed salary for
                // the month, and held salaries are not excluded. The result is table 17.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtTheoriticalEarningSalaryHeads, "");
                 

                //Fixed Deduction Salary Heads

                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + ") " +
                  "SELECT DOR,IsAllowNegativeValue,EmployeeFixedDeductionRateId, EmployeeCode,SalaryStructureId, EmployeeName,Designation, DOJ,"
                  + " cte_EmployeeDetails.IFSCCode,cte_EmployeeDetails.AccountHolder,cte_EmployeeDetails.BankAccountNumber,cte_EmployeeDetails.FatherName,cte_EmployeeDetails.Gender, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId,Grade,Team,Location, CompanySName, DepartmentSName,CategorySName, StringCode, PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeId, SalaryMonthYear, PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId, SalaryHeadAmount, SalaryHeadName, IsShownInPayslip, IsPayInSalaryPayslip, IsPayInReimbrusmentPayslip, IsShowInGrossRate, IsPaidInSalary, DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment " +
                   " , PRoll_SalaryHeads.SalaryHeadPrintName " +
                    "  FROM ((((PRoll_EmployeeTheoriticalFixedDeductionRates INNER JOIN cte_EmployeeDetails ON PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeId = cte_EmployeeDetails.EmployeeId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                    " where  "
                  + declareWhereClause2 + " and SalaryMonthYear in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1  order by NumericCode,StringCode ";


                // Loads the theoretical fixed deduction rates as table 18. The rate table is read
                // directly, not through a CTE, so FilterExpressionPRoll is not applied to it. The
                // employee CTE still limits the rows to filtered employees through the inner join.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtTheoriticalDeductionSalaryHeads, "");

                 

                //Actual Deduction Salary Heads


                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + ") " +
                   ",Cte_EmployeeNetEarnings as (Select * from PRoll_EmployeeNetEarnings  where " + FilterExpressionPRoll + " and PayrollMonth in (" + SalaryMonthYear + "))" +
                 " SELECT DOR,PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_EmployeeActualDeductionSalaryHeads.ActualDeductionSalaryHeadId, cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.DOJ, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, cte_EmployeeDetails.StringCode,  PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId, PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear, PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId, PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.IsShowInTotalDeduction, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment " +
                            " , PRoll_SalaryHeads.SalaryHeadPrintName " +
                          "  FROM ((((PRoll_EmployeeActualDeductionSalaryHeads INNER JOIN cte_EmployeeDetails ON PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId = cte_EmployeeDetails.EmployeeId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN Cte_EmployeeNetEarnings ON (PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear = Cte_EmployeeNetEarnings.PayrollMonth) AND (PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId = Cte_EmployeeNetEarnings.EmployeeId) " +
                          " where  "
                  + declareWhereClause1 + " and PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1  order by NumericCode,StringCode ";


                // Loads the actual deduction head amounts as table 5, with the same net earnings
                // join and clause 1 as the earnings. Unlike the earnings query, it also returns
                // IsShowInTotalDeduction for each head.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtActualEmployeeDeductionSalaryHeads, "");

                //Actual Addtional Earning

                if (IsShowOnlyPaidInSalary)
                {
                    // Paid-in-salary form: keeps only additional earnings whose master row has
                    // IsPaidInSalary=1. This is the form GetEmployeeActualSalaryRateDetails gets,
                    // since it leaves IsShowOnlyPaidInSalary at its default of true.
                    declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + ") " +
                   ",Cte_EmployeeNetEarnings as (Select * from PRoll_EmployeeNetEarnings  where " + FilterExpressionPRoll + " and PayrollMonth in (" + SalaryMonthYear + "))" +
                   "SELECT DOR,PRoll_ActualEmployeeAdditionalEarning.ActualEmployeeAdditionalEarningId, PRoll_AdditionalEarning.AdditionalEarningName, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, cte_EmployeeDetails.DOJ, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.CategoryId, cte_EmployeeDetails.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdditionalEarning.EmployeeId, PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear, PRoll_ActualEmployeeAdditionalEarning.Amount, PRoll_AdditionalEarning.AdditionalEarningId, PRoll_AdditionalEarning.IsPaidInSalary, PRoll_AdditionalEarning.ModeOfPayment " +
                                   "  FROM (((((cte_EmployeeDetails INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeAdditionalEarning ON cte_EmployeeDetails.EmployeeId = PRoll_ActualEmployeeAdditionalEarning.EmployeeId) INNER JOIN PRoll_AdditionalEarning ON PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId) INNER JOIN Cte_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear = Cte_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdditionalEarning.EmployeeId = Cte_EmployeeNetEarnings.EmployeeId) " +
                                   " where  "
                            + declareWhereClause1 + " and SalaryMonthYear in (" + SalaryMonthYear + ") and  IsPaidInSalary=1 and cte_EmployeeDetails.RecordStatus=1  order by NumericCode,StringCode ";


                    // Fills table 6. Its AdditionalEarningName, Amount and DepartmentSName columns
                    // are read by the two methods below.
                    SmartOfficePayroll_FillDataTable(declareQuery, "", dtActualEmployeeAdditionalEarnings, "");
                }
                else
                {
                    // Unrestricted form: keeps additional earnings whatever their IsPaidInSalary
                    // flag. Its employee CTE selects every Employees column, not the fixed list
                    // the other queries use. IsShowOnlyPaidInSalary is consulted only in this SQL
                    // Server branch.
                    declareQuery = "with cte_EmployeeDetails as (select * from employees where " + FilterExpression + ") " +
                  ",Cte_EmployeeNetEarnings as (Select * from PRoll_EmployeeNetEarnings  where " + FilterExpressionPRoll + " and PayrollMonth in (" + SalaryMonthYear + "))" +
                  "SELECT DOR,PRoll_ActualEmployeeAdditionalEarning.ActualEmployeeAdditionalEarningId, PRoll_AdditionalEarning.AdditionalEarningName, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, cte_EmployeeDetails.DOJ, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.CategoryId, cte_EmployeeDetails.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdditionalEarning.EmployeeId, PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear, PRoll_ActualEmployeeAdditionalEarning.Amount, PRoll_AdditionalEarning.AdditionalEarningId, PRoll_AdditionalEarning.IsPaidInSalary, PRoll_AdditionalEarning.ModeOfPayment " +
                                  "  FROM (((((cte_EmployeeDetails INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeAdditionalEarning ON cte_EmployeeDetails.EmployeeId = PRoll_ActualEmployeeAdditionalEarning.EmployeeId) INNER JOIN PRoll_AdditionalEarning ON PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId) INNER JOIN Cte_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear = Cte_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdditionalEarning.EmployeeId = Cte_EmployeeNetEarnings.EmployeeId) " +
                                  " where  "
                           + declareWhereClause1 + " and SalaryMonthYear in (" + SalaryMonthYear + ")  and cte_EmployeeDetails.RecordStatus=1  order by NumericCode,StringCode ";


                    // Fills the same table 6 as the paid-in-salary form, so callers get one table
                    // whichever form ran.
                    SmartOfficePayroll_FillDataTable(declareQuery, "", dtActualEmployeeAdditionalEarnings, "");
                }



                //Actual Addtional Deduction

                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + ") " +
                  ",Cte_EmployeeNetEarnings as (Select * from PRoll_EmployeeNetEarnings  where " + FilterExpressionPRoll + " and PayrollMonth in (" + SalaryMonthYear + "))" +
                  "SELECT DOR,PRoll_ActualEmployeeAdditionalDeduction.ActualEmployeeAdditionalDeductionId, PRoll_AdditionalDeductions.AdditionalDeductionName, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, cte_EmployeeDetails.DOJ, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.CategoryId, cte_EmployeeDetails.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdditionalDeduction.EmployeeId, PRoll_ActualEmployeeAdditionalDeduction.SalaryMonthYear, PRoll_ActualEmployeeAdditionalDeduction.Amount, PRoll_AdditionalDeductions.AdditionalDeductionId " +
                            "  FROM (((((cte_EmployeeDetails INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeAdditionalDeduction ON cte_EmployeeDetails.EmployeeId = PRoll_ActualEmployeeAdditionalDeduction.EmployeeId) INNER JOIN PRoll_AdditionalDeductions ON PRoll_ActualEmployeeAdditionalDeduction.AdditionalDeductionId = PRoll_AdditionalDeductions.AdditionalDeductionId) INNER JOIN Cte_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdditionalDeduction.SalaryMonthYear = Cte_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdditionalDeduction.EmployeeId = Cte_EmployeeNetEarnings.EmployeeId) " +
                           " where  "
                    + declareWhereClause1 + " and SalaryMonthYear in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1  order by NumericCode,StringCode ";


                // Loads the actual additional deductions of the month as table 7, restricted
                // through the net earnings join and clause 1 like the additional earnings.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtActualEmployeeAdditionalDeductions, "");
                 

                //Actual Advance Deduction

                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + ") " +
                 ",Cte_EmployeeNetEarnings as (Select * from PRoll_EmployeeNetEarnings  where " + FilterExpressionPRoll + " and PayrollMonth in (" + SalaryMonthYear + "))" +
                 "SELECT DOR,PRoll_ActualEmployeeAdvancePaymentDetails.ActualEmployeeAdvancePaymentId, cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.DOJ, cte_EmployeeDetails.CategoryId, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId, PRoll_ActualEmployeeAdvancePaymentDetails.RecoverMontYear, PRoll_ActualEmployeeAdvancePaymentDetails.AmountRecovered, PRoll_Advance.AdvanceName, PRoll_Advance.AdvanceId " +
                                    "  FROM (((((PRoll_ActualEmployeeAdvancePaymentDetails INNER JOIN cte_EmployeeDetails ON PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId = cte_EmployeeDetails.EmployeeId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_Advance ON PRoll_ActualEmployeeAdvancePaymentDetails.AdvanceId = PRoll_Advance.AdvanceId) INNER JOIN Cte_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdvancePaymentDetails.RecoverMontYear = Cte_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId = Cte_EmployeeNetEarnings.EmployeeId) " +
                                    " where  "
                           + declareWhereClause1 + " and RecoverMontYear in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1  and IsRecoveredInFullSettlement is null  order by NumericCode,StringCode ";

                // Loads advance recoveries as table 8. A row is kept only if its RecoverMontYear
                // equals a payroll month of the employee's net earnings, and only if
                // IsRecoveredInFullSettlement is NULL. Rows with any value in that column, even
                // false, are dropped.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtActualEmployeeAdvanceDeductions, "");
                 

                //Actual Fixed Advance Deduction

                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + ") " +
                 ",Cte_EmployeeNetEarnings as (Select * from PRoll_EmployeeNetEarnings  where " + FilterExpressionPRoll + " and PayrollMonth in (" + SalaryMonthYear + "))" +
                 "SELECT DOR,PRoll_EmployeeAdvance.EmployeeAdvanceId, cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.DOJ, cte_EmployeeDetails.CategoryId, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_EmployeeAdvance.EmployeeId, PRoll_EmployeeAdvance.IssueDate, PRoll_EmployeeAdvance.LumpSum, PRoll_Advance.AdvanceName, PRoll_Advance.AdvanceId " +
                                    "  FROM (((((PRoll_EmployeeAdvance INNER JOIN cte_EmployeeDetails ON PRoll_EmployeeAdvance.EmployeeId = cte_EmployeeDetails.EmployeeId) INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_Advance ON PRoll_EmployeeAdvance.AdvanceId = PRoll_Advance.AdvanceId) INNER JOIN Cte_EmployeeNetEarnings ON (PRoll_EmployeeAdvance.IssueDate = Cte_EmployeeNetEarnings.PayrollMonth) AND (PRoll_EmployeeAdvance.EmployeeId = Cte_EmployeeNetEarnings.EmployeeId) " +
                                    " where  "
                           + declareWhereClause1 + " and IssueDate in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1  order by NumericCode,StringCode ";

                // Loads advances issued in the month as table 22. IssueDate must equal the net
                // earnings PayrollMonth exactly, so an advance whose IssueDate is any other day
                // than the stored payroll month value does not match.
                SmartOfficePayroll_FillDataTable(declareQuery, "", DtAdvanceDisbrusment, "");


                //Actual Loan Advance Deduction

                declareQuery = "with cte_EmployeeDetails as (select EmployeeCode,SalaryStructureId,EmployeeName,EmployementType,Designation,DOJ,DOR,IFSCCode,BankAccountNumber,FatherName,Gender,CompanyId,DepartmentId,Grade,ModeOfPayment,EmployeeId,RecordStatus,AccountHolder,NumericCode,CategoryId,Team,Location,FinancialInstitutionId,StringCode from employees where " + FilterExpression + ") " +
                  "SELECT DOR,cte_EmployeeDetails.EmployeeCode, cte_EmployeeDetails.EmployeeName, cte_EmployeeDetails.DOJ, cte_EmployeeDetails.CategoryId, cte_EmployeeDetails.CompanyId, cte_EmployeeDetails.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_Loan.LoanId, PRoll_Loan.LoanName, PRoll_ActualEmployeeLoanPaymentDetails.ActualEmployeeLoanPaymentId, PRoll_ActualEmployeeLoanPaymentDetails.EmployeeId, PRoll_ActualEmployeeLoanPaymentDetails.RecoverMontYear, PRoll_ActualEmployeeLoanPaymentDetails.AmountRecovered " +
                                  "FROM ((((cte_EmployeeDetails INNER JOIN Categories ON cte_EmployeeDetails.CategoryId = Categories.CategoryId) INNER JOIN Companies ON cte_EmployeeDetails.CompanyId = Companies.CompanyId) INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeLoanPaymentDetails ON cte_EmployeeDetails.EmployeeId = PRoll_ActualEmployeeLoanPaymentDetails.EmployeeId) INNER JOIN PRoll_Loan ON PRoll_ActualEmployeeLoanPaymentDetails.LoanId = PRoll_Loan.LoanId" +
                                  " where  "
                           + declareWhereClause2 + " and  RecoverMontYear in (" + SalaryMonthYear + ") and cte_EmployeeDetails.RecordStatus=1  order by NumericCode,StringCode ";


                // Loads loan recoveries as table 9. No net earnings join is made and clause 2 is
                // used, so recoveries appear for employees without a processed salary and for held
                // salaries.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtActualEmployeeLoanDeductions, "");

                 

                //Actual Employee PF,ESI,PT Deductions

                  declareQuery = "with cte_EmployeeDetails as (select * from employees where " + FilterExpression + "), "
                    + "cte_ActualEmployeePF_ESI_PT_Deductions as (select* from PRoll_ActualEmployeePF_ESI_PT_Deductions where " + FilterExpressionPRoll + " and SalaryMonthYear in (" + SalaryMonthYear + ")) "
                    + "select DOR,cte_ActualEmployeePF_ESI_PT_Deductions.LastPayrollProcessDate,cte_ActualEmployeePF_ESI_PT_Deductions.EmployeeId,PF_EmployeePFAmount,PF_EmployeeVolPFAmount,(PFEmployeerPensionFundAmount+PFEmployeerPFAmount) as PF_EmployeerPFAmount,EmployeeESIAmount, EmployerESIAmount,PTAmount,TotalTaxDeducted,OneTimeTax ,GratuityGross,GratuityDeducted, SupplementaryEmployeePFAmount,SupplementaryEmployerPFAmount,SupplementaryEmployerESIAmount,SupplementaryEmployeeESIAmount,SupplementaryEmployerPensionFundPFAmount,LWFEmployeeContri,SalaryMonthYear,SupplementaryVOLPF,PFEmployeerPensionFundAmount,PFEmployeerPFAmount ,EPF_EPS_DiffContri,  LWFEmployerContri,DepartmentSName "
                    + " FROM cte_ActualEmployeePF_ESI_PT_Deductions INNER JOIN (cte_EmployeeDetails INNER JOIN Departments ON cte_EmployeeDetails.DepartmentId = Departments.DepartmentId) ON cte_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = cte_EmployeeDetails.EmployeeId where  SalaryMonthYear in (" + SalaryMonthYear + ")";


                // Loads the statutory figures, one row per employee and month, as table 10. No
                // structure, hold or RecordStatus condition is applied, only the filter and the
                // month. PF_EmployeerPFAmount is the sum of the two employer parts, for example
                // 1250 + 550 = 1800. If either part is NULL the SQL sum is NULL, which SumOf later
                // reads as 0.
                SmartOfficePayroll_FillDataTable(declareQuery, "", dtEmpDeductions, "");
                  
                //Actual Employee Pesent Days
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {
                    // Unfiltered form, selecting every column of the present-days table for the
                    // month.
                    Qry = "select *  from   PRoll_EmployeeActualPresentDays  where  SalaryMonthYear in (" + SalaryMonthYear + ")";
                }
                else
                {
                    // Applies the filter with the "Employees." prefix removed, because this table
                    // is queried on its own without a join to Employees.
                    Qry = "select *  from   PRoll_EmployeeActualPresentDays  where  SalaryMonthYear in (" + SalaryMonthYear + ") and " + FilterExpression.Replace("Employees.", "");
                }

                // Fills table 11, which GetEmployeeActualSalaryRateDetails reads for EmployeeId,
                // SalaryPayDays, PresentDays and, if the column is present, IsOverrideValue.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualPresentDays, "");
                 









                // Taxable FBP rows for the month become table 13. A filter is added only when one
                // was given, with its "Employees." prefix removed.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {
                    // Unfiltered form: every taxable FBP row of the month.
                    Qry = "select *  from   Proll_TaxableFBP  where  SalaryMonthYear in (" + SalaryMonthYear + ")";
                    // Fills table 13 with every row of the month.
                    SmartOfficePayroll_FillDataTable(Qry, "", dtEmployeeTaxableFBP, "");

                }
                else
                {
                    // Filtered form: the condition is applied to the FBP table directly, which has
                    // no join to Employees.
                    Qry = "select *  from   Proll_TaxableFBP  where  SalaryMonthYear in (" + SalaryMonthYear + ") and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 13 as the unfiltered form.
                    SmartOfficePayroll_FillDataTable(Qry, "", dtEmployeeTaxableFBP, "");

                }


                // Approved FBP proof amounts paid in the month, with salary head settings and
                // department, become table 14.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // The text names the proof submission table, but the fill call below replaces
                    // every occurrence of that name. The query therefore actually runs against the
                    // monthly paid proof table, which must have the same column names.
                    Qry = "SELECT PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId, PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId, PRoll_FBPEmployeeProfSubmissionDetails.SubmittedProffAmount, PRoll_FBPEmployeeProfSubmissionDetails.IsApproved, PRoll_FBPEmployeeProfSubmissionDetails.PaidInMonth, PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.IsFBP, PRoll_SalaryHeads.IsPayRemainingAmountTaxableAtEnd, Departments.DepartmentSName" +
                    " FROM ((PRoll_FBPEmployeeProfSubmissionDetails INNER JOIN PRoll_SalaryHeads ON PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN Employees ON (PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId = Employees.EmployeeId) AND (PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId = Employees.EmployeeId)) INNER JOIN Departments ON (Employees.DepartmentId = Departments.DepartmentId) AND (Employees.DepartmentId = Departments.DepartmentId) " +
                    " where PaidInMonth  in (" + SalaryMonthYear + ") and IsApproved=1";


                    // For example, "PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId" becomes
                    // "PRoll_FBPMonthlyPaidProofDetails.SalaryHeadId" throughout, in the select
                    // list, the joins and the WHERE clause.
                    SmartOfficePayroll_FillDataTable(Qry.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", dtFBPHeads, "");

                }
                else
                {
                    // Here the filter keeps its "Employees." prefix, because this query joins the
                    // Employees table itself.
                    Qry = "SELECT PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId, PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId, PRoll_FBPEmployeeProfSubmissionDetails.SubmittedProffAmount, PRoll_FBPEmployeeProfSubmissionDetails.IsApproved, PRoll_FBPEmployeeProfSubmissionDetails.PaidInMonth, PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.IsFBP, PRoll_SalaryHeads.IsPayRemainingAmountTaxableAtEnd, Departments.DepartmentSName" +
                                                    " FROM ((PRoll_FBPEmployeeProfSubmissionDetails INNER JOIN PRoll_SalaryHeads ON PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN Employees ON (PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId = Employees.EmployeeId) AND (PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId = Employees.EmployeeId)) INNER JOIN Departments ON (Employees.DepartmentId = Departments.DepartmentId) AND (Employees.DepartmentId = Departments.DepartmentId) " +
                                                    " where PaidInMonth in (" + SalaryMonthYear + ") and IsApproved=1 and " + FilterExpression;
                    // The same table-name swap as the unfiltered form, so both forms read the
                    // monthly paid proof table.
                    SmartOfficePayroll_FillDataTable(Qry.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", dtFBPHeads, "");

                }





                // Expense claims of the month become table 15. Only rows with IsApproved compared
                // to the string 'true' and ModeOfPayment equal to 'BankTransfer' are kept.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Unfiltered form covering every employee's approved bank-transfer claims.
                    Qry = "select * from PRoll_EmployeeExpenseClaim where PayrollMonth in (" + SalaryMonthYear + ") and IsApproved='true' and ModeOfPayment='BankTransfer'";
                    // Fills table 15 with the unfiltered claims.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtExpenseClaim_NonCompliment, "");
                }
                else
                {
                    // Filter with its prefix removed, because the claim table is queried without a
                    // join.
                    Qry = "select * from PRoll_EmployeeExpenseClaim where PayrollMonth in (" + SalaryMonthYear + ") and IsApproved='true' and ModeOfPayment='BankTransfer' and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 15 as the unfiltered form.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtExpenseClaim_NonCompliment, "");
                }




                // Leave encashments of the month paid by bank transfer become table 20. These rows
                // match on PayMonth, not PayrollMonth.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Unfiltered form: every bank-transfer encashment with PayMonth in the list.
                    Qry = "select * from proll_EmployeeLeaveEncashment where PayMonth in (" + SalaryMonthYear + ")  and PaymentMode='BankTransfer' ";
                    // Fills table 20 with the unfiltered rows.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtLeaveEncashment, "");
                }
                else
                {
                    // Filter with its prefix removed, because the encashment table is queried on
                    // its own.
                    Qry = "select * from proll_EmployeeLeaveEncashment where PayMonth in (" + SalaryMonthYear + ")  and PaymentMode='BankTransfer'  and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 20.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtLeaveEncashment, "");
                }






                // Gratuity disbursements of the month paid by bank transfer become table 19,
                // matched on PayMonth like the leave encashments.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Unfiltered form: every bank-transfer gratuity disbursement with PayMonth in
                    // the list.
                    Qry = "select * from PRoll_EmployeeGratuityDisbrusment where PayMonth in (" + SalaryMonthYear + ")  and PaymentMode='BankTransfer' ";
                    // Fills table 19.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtGratuityDisbrusment, "");
                }
                else
                {
                    // Filter with its prefix removed, because the gratuity table is queried
                    // without a join.
                    Qry = "select * from PRoll_EmployeeGratuityDisbrusment where PayMonth in (" + SalaryMonthYear + ")  and PaymentMode='BankTransfer'  and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 19.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtGratuityDisbrusment, "");
                }

                // Approved cash expense advances whose ModeOfPayment is 'in the Payroll' become
                // table 21. All three string comparisons must match exactly as written.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Unfiltered form over every employee's approved cash advances of the month.
                    Qry = "select * from PRoll_EmployeeExpenseAdvance where PayrollMonth in (" + SalaryMonthYear + ") and IsApproved='true' and ModeOfPayment='in the Payroll' and AdvanceType='Cash' ";
                    // Fills table 21.
                    SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeAvdanceDisbrusment, "");
                }
                else
                {
                    // Filter with its prefix removed, because the expense advance table is queried
                    // on its own.
                    Qry = "select * from PRoll_EmployeeExpenseAdvance where PayrollMonth in (" + SalaryMonthYear + ") and IsApproved='true' and ModeOfPayment='in the Payroll' and AdvanceType='Cash'  and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 21.
                    SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeAvdanceDisbrusment, "");
                }



            }
            else
            {

                // This branch writes the month as a #date# literal, so single quotes from a quoted
                // SQL value are removed first. For example, "'yyyy-MM-dd'" becomes "yyyy-MM-dd". A
                // list of several months is not split, so this branch expects exactly one date.
                SalaryMonthYear = SalaryMonthYear.Replace("'","");
                // Each query here comes in two forms. With a filter, the condition is appended
                // with its "Employees." prefix, because the Employees table is joined directly
                // rather than through a CTE. Without one, no condition is added.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {


                    // Actual earnings for one month without a filter. The same inner joins as in
                    // the SQL Server branch, including the join to net earnings, decide which
                    // employees appear.
                    Qry = "SELECT PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_EmployeeActualEarningSalaryHeads.ActualEarningSalaryHeadId, Employees.EmployeeCode, Employees.SalaryStructureId, Employees.EmployeeName, Employees.Designation, Employees.DOJ, Employees.IFSCCode, Employees.AccountHolder, Employees.BankAccountNumber,Employees.FatherName,Gender, Employees.CompanyId, Employees.DepartmentId, Employees.Grade, Employees.Team, Employees.Location, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName, Employees.StringCode, PRoll_EmployeeActualEarningSalaryHeads.EmployeeId, PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear, PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId," +
                        "PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.SalaryHeadPrintName " +
                        " FROM (((((PRoll_EmployeeActualEarningSalaryHeads INNER JOIN Employees ON PRoll_EmployeeActualEarningSalaryHeads.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_EmployeeActualEarningSalaryHeads.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear=#" + SalaryMonthYear + "# and Employees.RecordStatus=1 " + " order by NumericCode,StringCode ";
                }
                else
                {

                    // Filtered form of the same earnings query, with the condition placed between
                    // the month test and RecordStatus=1.
                    Qry = "SELECT PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_EmployeeActualEarningSalaryHeads.ActualEarningSalaryHeadId, Employees.EmployeeCode, Employees.SalaryStructureId, Employees.EmployeeName, Employees.Designation, Employees.DOJ, Employees.IFSCCode, Employees.AccountHolder, Employees.BankAccountNumber,Employees.FatherName,Gender, Employees.CompanyId, Employees.DepartmentId, Employees.Grade, Employees.Team, Employees.Location, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName, Employees.StringCode, PRoll_EmployeeActualEarningSalaryHeads.EmployeeId, PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear, PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId,"+
                        "PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.SalaryHeadPrintName " +
                        " FROM (((((PRoll_EmployeeActualEarningSalaryHeads INNER JOIN Employees ON PRoll_EmployeeActualEarningSalaryHeads.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_EmployeeActualEarningSalaryHeads.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear=#" + SalaryMonthYear + "# and " + FilterExpression + " and Employees.RecordStatus=1 " + " order by NumericCode,StringCode ";
                }
                // Fills table 4. The month was put between the # signs as given, unlike the
                // deduction queries below, which first reformat it through Convert.ToDateTime.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeEarningSalaryHeads, "");

                //Open Salary Heads

                if (string.IsNullOrWhiteSpace(FilterExpression))
                {


                    // Open-component heads of the month without a filter, matched to net earnings
                    // on PayrollMonth.
                    Qry = "SELECT PRoll_SalaryHeads.IsAllowNegativeValue, proll_EmployeeOpenComponentSalaryHeads.EmployeeOpenComponentSalaryHeadsId, Employees.EmployeeCode, Employees.SalaryStructureId, Employees.EmployeeName, Employees.Designation, Employees.DOJ, Employees.IFSCCode, Employees.AccountHolder, Employees.BankAccountNumber,Employees.FatherName,Gender, Employees.CompanyId, Employees.DepartmentId, Employees.Grade, Employees.Team, Employees.Location, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName, Employees.StringCode,  proll_EmployeeOpenComponentSalaryHeads.EmployeeId,proll_EmployeeOpenComponentSalaryHeads.PayrollMonth, proll_EmployeeOpenComponentSalaryHeads.SalaryHeadId," +
                        "proll_EmployeeOpenComponentSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.SalaryHeadPrintName  " +
                        " FROM (((((proll_EmployeeOpenComponentSalaryHeads INNER JOIN Employees ON proll_EmployeeOpenComponentSalaryHeads.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON proll_EmployeeOpenComponentSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_EmployeeNetEarnings ON (proll_EmployeeOpenComponentSalaryHeads.PayrollMonth = PRoll_EmployeeNetEarnings.PayrollMonth) AND (proll_EmployeeOpenComponentSalaryHeads.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and proll_EmployeeOpenComponentSalaryHeads.PayrollMonth=#" + SalaryMonthYear + "# and Employees.RecordStatus=1 " + " order by NumericCode,StringCode ";
                }
                else
                {

                    // Filtered form of the open-component query.
                    Qry = "SELECT PRoll_SalaryHeads.IsAllowNegativeValue, proll_EmployeeOpenComponentSalaryHeads.EmployeeOpenComponentSalaryHeadsId, Employees.EmployeeCode, Employees.SalaryStructureId, Employees.EmployeeName, Employees.Designation, Employees.DOJ, Employees.IFSCCode, Employees.AccountHolder, Employees.BankAccountNumber,Employees.FatherName,Gender, Employees.CompanyId, Employees.DepartmentId, Employees.Grade, Employees.Team, Employees.Location, Companies.CompanySName, Departments.DepartmentSName, Categories.CategorySName, Employees.StringCode, proll_EmployeeOpenComponentSalaryHeads.EmployeeId, proll_EmployeeOpenComponentSalaryHeads.PayrollMonth, proll_EmployeeOpenComponentSalaryHeads.SalaryHeadId," +
                        "proll_EmployeeOpenComponentSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.SalaryHeadPrintName " +
                        " FROM (((((proll_EmployeeOpenComponentSalaryHeads INNER JOIN Employees ON proll_EmployeeOpenComponentSalaryHeads.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON proll_EmployeeOpenComponentSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_EmployeeNetEarnings ON (proll_EmployeeOpenComponentSalaryHeads.PayrollMonth = PRoll_EmployeeNetEarnings.PayrollMonth) AND (proll_EmployeeOpenComponentSalaryHeads.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and proll_EmployeeOpenComponentSalaryHeads.PayrollMonth=#" + SalaryMonthYear + "# and " + FilterExpression + " and Employees.RecordStatus=1 " + " order by NumericCode,StringCode ";
                }
                // Fills table 16.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualOpenSalaryHeads, "");

                 
                //Fixed Earning Salary Heads

                if (string.IsNullOrWhiteSpace(FilterExpression))
                {


                    // Theoretical fixed earning rates without a filter. There is no net earnings
                    // join and clause 2 is used, so held salaries are not excluded.
                    Qry = "SELECT IsAllowNegativeValue,EmployeeFixedEarningSalaryRateDetailsId, EmployeeCode,SalaryStructureId, EmployeeName,Designation, DOJ,Employees.IFSCCode,Employees.AccountHolder,Employees.BankAccountNumber,Employees.FatherName,Gender, Employees.CompanyId, Employees.DepartmentId,Grade,Team,Location, CompanySName, DepartmentSName,CategorySName, StringCode, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, SalaryMonthYear, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId, SalaryHeadAmount, SalaryHeadName, IsShownInPayslip, IsPayInSalaryPayslip, IsPayInReimbrusmentPayslip, IsShowInGrossRate, IsPaidInSalary, DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment " +
                        " , PRoll_SalaryHeads.SalaryHeadPrintName " +
                        "  FROM ((((PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                        " where  "
                      + declareWhereClause2 + " and SalaryMonthYear=#" + SalaryMonthYear + "# and Employees.RecordStatus=1 " + " order by NumericCode,StringCode ";
                }
                else
                {

                    // Filtered form of the fixed earning rate query.
                    Qry = "SELECT IsAllowNegativeValue,EmployeeFixedEarningSalaryRateDetailsId, EmployeeCode,SalaryStructureId, EmployeeName,Designation, DOJ,Employees.IFSCCode,Employees.AccountHolder,Employees.BankAccountNumber,Employees.FatherName,Gender, Employees.CompanyId, Employees.DepartmentId,Grade,Team,Location, CompanySName, DepartmentSName,CategorySName, StringCode, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, SalaryMonthYear, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId, SalaryHeadAmount, SalaryHeadName, IsShownInPayslip, IsPayInSalaryPayslip, IsPayInReimbrusmentPayslip, IsShowInGrossRate, IsPaidInSalary, DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment " +
                        " , PRoll_SalaryHeads.SalaryHeadPrintName" +
                        " FROM ((((PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                        " where  "
                      + declareWhereClause2 + " and SalaryMonthYear=#" + SalaryMonthYear + "# and " + FilterExpression + " and Employees.RecordStatus=1 " + " order by NumericCode,StringCode ";
                }
                // Fills table 17.
                SmartOfficePayroll_FillDataTable(Qry, "", dtTheoriticalEarningSalaryHeads, "");

                //Fixed Deduction Salary Heads

                Qry = "SELECT IsAllowNegativeValue,EmployeeFixedDeductionRateId, EmployeeCode,SalaryStructureId, EmployeeName,Designation, DOJ,Employees.IFSCCode,Employees.AccountHolder,Employees.BankAccountNumber,Employees.FatherName,Gender, Employees.CompanyId, Employees.DepartmentId,Grade,Team,Location, CompanySName, DepartmentSName,CategorySName, StringCode, PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeId, SalaryMonthYear, PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId, SalaryHeadAmount, SalaryHeadName, IsShownInPayslip, IsPayInSalaryPayslip, IsPayInReimbrusmentPayslip, IsShowInGrossRate, IsPaidInSalary, DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment " +
                    " , PRoll_SalaryHeads.SalaryHeadPrintName " +
                    "  FROM ((((PRoll_EmployeeTheoriticalFixedDeductionRates INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                    " where  "
                  + declareWhereClause2 + " and SalaryMonthYear=#" + SalaryMonthYear + "#" + (string.IsNullOrWhiteSpace(FilterExpression) ? "" : " and " + FilterExpression) + " and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                // Here a single query text covers both cases: the inline conditional adds " and "
                // plus the filter only when one was given. The result is table 18.
                SmartOfficePayroll_FillDataTable(Qry, "", dtTheoriticalDeductionSalaryHeads, "");

                //Actual Deduction Salary Heads

                if (string.IsNullOrWhiteSpace(FilterExpression))
                {


                    // From this query on, the month is read by Convert.ToDateTime and written back
                    // as yyyy-MM-dd. A value that does not parse as a date throws FormatException
                    // at this point, so no deductions are loaded.
                    Qry = "SELECT PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_EmployeeActualDeductionSalaryHeads.ActualDeductionSalaryHeadId, Employees.EmployeeCode, Employees.EmployeeName, Employees.DOJ, Employees.CompanyId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, Employees.StringCode, PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId, PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear, PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId," +
                        "PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.IsShowInTotalDeduction, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment " +
                        " , PRoll_SalaryHeads.SalaryHeadPrintName " +
                        "  FROM (((((PRoll_EmployeeActualDeductionSalaryHeads INNER JOIN Employees ON PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                }
                else
                {

                    // Filtered form of the actual deduction query. It uses the same reformatted
                    // month and the same net earnings join as the unfiltered form.
                    Qry = "SELECT PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_EmployeeActualDeductionSalaryHeads.ActualDeductionSalaryHeadId, Employees.EmployeeCode, Employees.EmployeeName, Employees.DOJ, Employees.CompanyId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, Employees.StringCode, PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId, PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear, PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId," +
                        "PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.IsShownInPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsShowInGrossRate, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.IsShowInTotalDeduction, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.ModeOfPayment " +
                        " , PRoll_SalaryHeads.SalaryHeadPrintName " +
                        "  FROM (((((PRoll_EmployeeActualDeductionSalaryHeads INNER JOIN Employees ON PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and  PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + FilterExpression + " and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                }
                // Fills table 5.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeDeductionSalaryHeads, "");

                //Actual Addtional Earning

                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // In this branch the additional earnings are always limited to
                    // IsPaidInSalary=1, in both forms; IsShowOnlyPaidInSalary is not read here.
                    Qry = "SELECT PRoll_ActualEmployeeAdditionalEarning.ActualEmployeeAdditionalEarningId, PRoll_AdditionalEarning.AdditionalEarningName, Employees.EmployeeName, Employees.EmployeeCode, Employees.CompanyId, Employees.DepartmentId, Employees.DOJ, Employees.CompanyId, Employees.CategoryId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdditionalEarning.EmployeeId, PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear, PRoll_ActualEmployeeAdditionalEarning.Amount, PRoll_AdditionalEarning.AdditionalEarningId, PRoll_AdditionalEarning.IsPaidInSalary, PRoll_AdditionalEarning.ModeOfPayment " +
                        "  FROM (((((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeAdditionalEarning ON Employees.EmployeeId = PRoll_ActualEmployeeAdditionalEarning.EmployeeId) INNER JOIN PRoll_AdditionalEarning ON PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdditionalEarning.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and  IsPaidInSalary=1 and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                }
                else
                {

                    // Filtered form, still limited to IsPaidInSalary=1.
                    Qry = "SELECT PRoll_ActualEmployeeAdditionalEarning.ActualEmployeeAdditionalEarningId, PRoll_AdditionalEarning.AdditionalEarningName, Employees.EmployeeName, Employees.EmployeeCode, Employees.CompanyId, Employees.DepartmentId, Employees.DOJ, Employees.CompanyId, Employees.CategoryId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdditionalEarning.EmployeeId, PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear, PRoll_ActualEmployeeAdditionalEarning.Amount, PRoll_AdditionalEarning.AdditionalEarningId, PRoll_AdditionalEarning.IsPaidInSalary, PRoll_AdditionalEarning.ModeOfPayment " +
                        "  FROM (((((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeAdditionalEarning ON Employees.EmployeeId = PRoll_ActualEmployeeAdditionalEarning.EmployeeId) INNER JOIN PRoll_AdditionalEarning ON PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdditionalEarning.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + FilterExpression + " and Employees.RecordStatus=1 and  IsPaidInSalary=1  order by NumericCode,StringCode ";
                }
                // Fills table 6, which has the same columns as in the SQL Server branch.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeAdditionalEarnings, "");

                //Actual Addtional Deduction

                if (string.IsNullOrWhiteSpace(FilterExpression))
                {


                    // Additional deductions of the month without a filter, restricted through the
                    // net earnings join and clause 1.
                    Qry = "SELECT PRoll_ActualEmployeeAdditionalDeduction.ActualEmployeeAdditionalDeductionId, PRoll_AdditionalDeductions.AdditionalDeductionName, Employees.EmployeeName, Employees.EmployeeCode, Employees.CompanyId, Employees.DepartmentId, Employees.DOJ, Employees.CompanyId, Employees.CategoryId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdditionalDeduction.EmployeeId, PRoll_ActualEmployeeAdditionalDeduction.SalaryMonthYear, PRoll_ActualEmployeeAdditionalDeduction.Amount, PRoll_AdditionalDeductions.AdditionalDeductionId " +
                        "  FROM (((((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeAdditionalDeduction ON Employees.EmployeeId = PRoll_ActualEmployeeAdditionalDeduction.EmployeeId) INNER JOIN PRoll_AdditionalDeductions ON PRoll_ActualEmployeeAdditionalDeduction.AdditionalDeductionId = PRoll_AdditionalDeductions.AdditionalDeductionId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdditionalDeduction.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdditionalDeduction.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                }
                else
                {

                    // Filtered form of the additional deduction query.
                    Qry = "SELECT PRoll_ActualEmployeeAdditionalDeduction.ActualEmployeeAdditionalDeductionId, PRoll_AdditionalDeductions.AdditionalDeductionName, Employees.EmployeeName, Employees.EmployeeCode, Employees.CompanyId, Employees.DepartmentId, Employees.DOJ, Employees.CompanyId, Employees.CategoryId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdditionalDeduction.EmployeeId, PRoll_ActualEmployeeAdditionalDeduction.SalaryMonthYear, PRoll_ActualEmployeeAdditionalDeduction.Amount, PRoll_AdditionalDeductions.AdditionalDeductionId " +
                        "  FROM (((((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeAdditionalDeduction ON Employees.EmployeeId = PRoll_ActualEmployeeAdditionalDeduction.EmployeeId) INNER JOIN PRoll_AdditionalDeductions ON PRoll_ActualEmployeeAdditionalDeduction.AdditionalDeductionId = PRoll_AdditionalDeductions.AdditionalDeductionId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdditionalDeduction.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdditionalDeduction.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + FilterExpression + " and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                }
                // Fills table 7.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeAdditionalDeductions, "");
                 

                //Actual Advance Deduction

                if (string.IsNullOrWhiteSpace(FilterExpression))
                {


                    // Advance recoveries whose RecoverMontYear is the month and whose
                    // IsRecoveredInFullSettlement is NULL, joined to net earnings of that same
                    // month.
                    Qry = "SELECT PRoll_ActualEmployeeAdvancePaymentDetails.ActualEmployeeAdvancePaymentId, Employees.EmployeeCode, Employees.EmployeeName, Employees.DOJ, Employees.CategoryId, Employees.CompanyId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId, PRoll_ActualEmployeeAdvancePaymentDetails.RecoverMontYear, PRoll_ActualEmployeeAdvancePaymentDetails.AmountRecovered, PRoll_Advance.AdvanceName, PRoll_Advance.AdvanceId " +
                        "  FROM (((((PRoll_ActualEmployeeAdvancePaymentDetails INNER JOIN Employees ON PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_Advance ON PRoll_ActualEmployeeAdvancePaymentDetails.AdvanceId = PRoll_Advance.AdvanceId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdvancePaymentDetails.RecoverMontYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and IsRecoveredInFullSettlement is null and RecoverMontYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                }
                else
                {

                    // Filtered form of the advance recovery query, with the same two conditions.
                    Qry = "SELECT PRoll_ActualEmployeeAdvancePaymentDetails.ActualEmployeeAdvancePaymentId, Employees.EmployeeCode, Employees.EmployeeName, Employees.DOJ, Employees.CategoryId, Employees.CompanyId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId, PRoll_ActualEmployeeAdvancePaymentDetails.RecoverMontYear, PRoll_ActualEmployeeAdvancePaymentDetails.AmountRecovered, PRoll_Advance.AdvanceName, PRoll_Advance.AdvanceId " +
                        "  FROM (((((PRoll_ActualEmployeeAdvancePaymentDetails INNER JOIN Employees ON PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_Advance ON PRoll_ActualEmployeeAdvancePaymentDetails.AdvanceId = PRoll_Advance.AdvanceId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_ActualEmployeeAdvancePaymentDetails.RecoverMontYear = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                        " where  "
                      + declareWhereClause1 + " and IsRecoveredInFullSettlement is null and  RecoverMontYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + FilterExpression + " and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                }
                // Fills table 8.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeAdvanceDeductions, "");

                //Actual Fixed Advance Deduction

                Qry = "SELECT PRoll_EmployeeAdvance.EmployeeAdvanceId, Employees.EmployeeCode, Employees.EmployeeName, Employees.DOJ, Employees.CategoryId, Employees.CompanyId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_EmployeeAdvance.EmployeeId, PRoll_EmployeeAdvance.IssueDate, PRoll_EmployeeAdvance.LumpSum, PRoll_Advance.AdvanceName, PRoll_Advance.AdvanceId " +
                    "  FROM (((((PRoll_EmployeeAdvance INNER JOIN Employees ON PRoll_EmployeeAdvance.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_Advance ON PRoll_EmployeeAdvance.AdvanceId = PRoll_Advance.AdvanceId) INNER JOIN PRoll_EmployeeNetEarnings ON (PRoll_EmployeeAdvance.IssueDate = PRoll_EmployeeNetEarnings.PayrollMonth) AND (PRoll_EmployeeAdvance.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                    " where  "
                  + declareWhereClause1 + " and IssueDate=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#" + (string.IsNullOrWhiteSpace(FilterExpression) ? "" : " and " + FilterExpression) + " and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                // Advances issued in the month, with an inline conditional filter as in the fixed
                // deduction query. The result is table 22.
                SmartOfficePayroll_FillDataTable(Qry, "", DtAdvanceDisbrusment, "");
                 

                //Actual Loan Advance Deduction

                if (string.IsNullOrWhiteSpace(FilterExpression))
                {


                    // Loan recoveries of the month without a filter. There is no net earnings join
                    // and clause 2 is used, as in the SQL Server branch.
                    Qry = "SELECT Employees.EmployeeCode, Employees.EmployeeName, Employees.DOJ, Employees.CategoryId, Employees.CompanyId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_Loan.LoanId, PRoll_Loan.LoanName, PRoll_ActualEmployeeLoanPaymentDetails.ActualEmployeeLoanPaymentId, PRoll_ActualEmployeeLoanPaymentDetails.EmployeeId, PRoll_ActualEmployeeLoanPaymentDetails.RecoverMontYear, PRoll_ActualEmployeeLoanPaymentDetails.AmountRecovered " +
                        "FROM ((((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeLoanPaymentDetails ON Employees.EmployeeId = PRoll_ActualEmployeeLoanPaymentDetails.EmployeeId) INNER JOIN PRoll_Loan ON PRoll_ActualEmployeeLoanPaymentDetails.LoanId = PRoll_Loan.LoanId" +
                        " where  "
                      + declareWhereClause2 + " and  RecoverMontYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and Employees.RecordStatus=1  order by NumericCode,StringCode ";
                }
                else
                {

                    // The filtered loan query has no ORDER BY, so the order of its rows is left to
                    // the database. The two methods below find rows by employee and name, not by
                    // position.
                    Qry = "SELECT Employees.EmployeeCode, Employees.EmployeeName, Employees.DOJ, Employees.CategoryId, Employees.CompanyId, Employees.DepartmentId, Companies.CompanySName, Departments.DepartmentSName, PRoll_Loan.LoanId, PRoll_Loan.LoanName, PRoll_ActualEmployeeLoanPaymentDetails.ActualEmployeeLoanPaymentId, PRoll_ActualEmployeeLoanPaymentDetails.EmployeeId, PRoll_ActualEmployeeLoanPaymentDetails.RecoverMontYear, PRoll_ActualEmployeeLoanPaymentDetails.AmountRecovered " +
                        "FROM ((((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeeLoanPaymentDetails ON Employees.EmployeeId = PRoll_ActualEmployeeLoanPaymentDetails.EmployeeId) INNER JOIN PRoll_Loan ON PRoll_ActualEmployeeLoanPaymentDetails.LoanId = PRoll_Loan.LoanId" +
                        " where  "
                      + declareWhereClause2 + " and  RecoverMontYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + FilterExpression + "  and Employees.RecordStatus=1";
                }
                // Fills table 9.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeLoanDeductions, "");
                 

                //Actual Employee PF,ESI,PT Deductions

                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Statutory figures without a filter. This form does not select
                    // LastPayrollProcessDate or SalaryMonthYear, so code reading those columns
                    // from table 10 must check that they exist.
                    Qry = "select PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId,PF_EmployeePFAmount,PF_EmployeeVolPFAmount,(PFEmployeerPensionFundAmount+PFEmployeerPFAmount) as PF_EmployeerPFAmount,EmployeeESIAmount, EmployerESIAmount,PTAmount,TotalTaxDeducted,OneTimeTax ,GratuityGross,GratuityDeducted, SupplementaryEmployeePFAmount,SupplementaryEmployerPFAmount,SupplementaryEmployerESIAmount,SupplementaryEmployeeESIAmount,SupplementaryEmployerPensionFundPFAmount,LWFEmployeeContri,SupplementaryVOLPF,PFEmployeerPensionFundAmount,PFEmployeerPFAmount ,EPF_EPS_DiffContri,  LWFEmployerContri,DepartmentSName"
                        + " FROM PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN (Employees INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId where  SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
                }
                else
                {
                    // Filtered form of the statutory query, which also returns
                    // LastPayrollProcessDate and SalaryMonthYear.
                    Qry = "select PRoll_ActualEmployeePF_ESI_PT_Deductions.LastPayrollProcessDate,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear,PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId,PF_EmployeePFAmount,PF_EmployeeVolPFAmount,(PFEmployeerPensionFundAmount+PFEmployeerPFAmount) as PF_EmployeerPFAmount,EmployeeESIAmount, EmployerESIAmount,PTAmount,TotalTaxDeducted,OneTimeTax ,GratuityGross,GratuityDeducted, SupplementaryEmployeePFAmount,SupplementaryEmployerPFAmount,SupplementaryEmployerESIAmount,SupplementaryEmployeeESIAmount,SupplementaryEmployerPensionFundPFAmount,LWFEmployeeContri,SupplementaryVOLPF,PFEmployeerPensionFundAmount,PFEmployeerPFAmount ,EPF_EPS_DiffContri,  LWFEmployerContri,DepartmentSName"
                        + " FROM PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN (Employees INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId where  SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + FilterExpression;
                }
                // Fills table 10. The two methods below read only columns present in both forms.
                SmartOfficePayroll_FillDataTable(Qry, "", dtEmpDeductions, "");
                 

                //Actual Employee Pesent Days
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {
                    // Present days for the month without a filter; the month is reformatted to
                    // yyyy-MM-dd like the other queries here.
                    Qry = "select *  from   PRoll_EmployeeActualPresentDays  where  SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
                }
                else
                {
                    // Filter with its prefix removed, because the present-days table is queried on
                    // its own.
                    Qry = "select *  from   PRoll_EmployeeActualPresentDays  where  SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + FilterExpression.Replace("Employees.", "");
                }

                // Fills table 11.
                SmartOfficePayroll_FillDataTable(Qry, "", dtActualPresentDays, "");
                 



                // Taxable FBP rows for the one month become table 13, in the same two forms as the
                // SQL Server branch.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {
                    // Unfiltered form over the month.
                    Qry = "select *  from   Proll_TaxableFBP  where  SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#";
                    // Fills table 13.
                    SmartOfficePayroll_FillDataTable(Qry, "", dtEmployeeTaxableFBP, "");

                }
                else
                {
                    // Filter with its prefix removed, because there is no join to Employees.
                    Qry = "select *  from   Proll_TaxableFBP  where  SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 13.
                    SmartOfficePayroll_FillDataTable(Qry, "", dtEmployeeTaxableFBP, "");

                }

                // Approved FBP proof rows paid in the month become table 14. As in the SQL Server
                // branch, the source table name is swapped when the query runs.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {
                    // Unfiltered form, written against the proof submission table name.
                    Qry = "SELECT PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId, PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId, PRoll_FBPEmployeeProfSubmissionDetails.SubmittedProffAmount, PRoll_FBPEmployeeProfSubmissionDetails.IsApproved, PRoll_FBPEmployeeProfSubmissionDetails.PaidInMonth, PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.IsFBP, PRoll_SalaryHeads.IsPayRemainingAmountTaxableAtEnd, Departments.DepartmentSName" +
                        " FROM ((PRoll_FBPEmployeeProfSubmissionDetails INNER JOIN PRoll_SalaryHeads ON PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN Employees ON (PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId = Employees.EmployeeId) AND (PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId = Employees.EmployeeId)) INNER JOIN Departments ON (Employees.DepartmentId = Departments.DepartmentId) AND (Employees.DepartmentId = Departments.DepartmentId) " +
                        " where PaidInMonth=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and IsApproved=1";
                    // Every occurrence of the submission table name is replaced, so the query
                    // actually reads the monthly paid proof table.
                    SmartOfficePayroll_FillDataTable(Qry.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", dtFBPHeads, "");

                }
                else
                {
                    // The filter keeps its "Employees." prefix, because Employees is joined in
                    // this query.
                    Qry = "SELECT PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId, PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId, PRoll_FBPEmployeeProfSubmissionDetails.SubmittedProffAmount, PRoll_FBPEmployeeProfSubmissionDetails.IsApproved, PRoll_FBPEmployeeProfSubmissionDetails.PaidInMonth, PRoll_SalaryHeads.IsAllowNegativeValue, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.SalaryHeadPrintName, PRoll_SalaryHeads.IsPayInReimbrusmentPayslip, PRoll_SalaryHeads.IsPayInSalaryPayslip, PRoll_SalaryHeads.DisplayOrderId, PRoll_SalaryHeads.IsPaidInSalary, PRoll_SalaryHeads.ModeOfPayment, PRoll_SalaryHeads.IsFBP, PRoll_SalaryHeads.IsPayRemainingAmountTaxableAtEnd, Departments.DepartmentSName" +
                                                    " FROM ((PRoll_FBPEmployeeProfSubmissionDetails INNER JOIN PRoll_SalaryHeads ON PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN Employees ON (PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId = Employees.EmployeeId) AND (PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId = Employees.EmployeeId)) INNER JOIN Departments ON (Employees.DepartmentId = Departments.DepartmentId) AND (Employees.DepartmentId = Departments.DepartmentId) " +
                                                    " where PaidInMonth=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and IsApproved=1 and " + FilterExpression;
                    // The same table-name swap as the unfiltered form.
                    SmartOfficePayroll_FillDataTable(Qry.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", dtFBPHeads, "");

                }





                // Approved bank-transfer expense claims of the month become table 15.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Unfiltered form of the expense claim query.
                    Qry = "select * from PRoll_EmployeeExpenseClaim where PayrollMonth= #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and IsApproved='true' and ModeOfPayment='BankTransfer'";
                    // Fills table 15.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtExpenseClaim_NonCompliment, "");
                }
                else
                {
                    // Filter with its prefix removed, because the claim table stands alone in the
                    // query.
                    Qry = "select * from PRoll_EmployeeExpenseClaim where PayrollMonth= #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and IsApproved='true' and ModeOfPayment='BankTransfer' and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 15.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtExpenseClaim_NonCompliment, "");
                }



                // Bank-transfer leave encashments with PayMonth equal to the month become table
                // 20.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Unfiltered form of the leave encashment query.
                    Qry = "select * from proll_EmployeeLeaveEncashment where PayMonth= #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#  and PaymentMode='BankTransfer' ";
                    // Fills table 20.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtLeaveEncashment, "");
                }
                else
                {
                    // Filter with its prefix removed, because the encashment table stands alone in
                    // the query.
                    Qry = "select * from proll_EmployeeLeaveEncashment where PayMonth= #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#  and PaymentMode='BankTransfer'  and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 20.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtLeaveEncashment, "");
                }






                // Bank-transfer gratuity disbursements with PayMonth equal to the month become
                // table 19.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Unfiltered form of the gratuity query.
                    Qry = "select * from PRoll_EmployeeGratuityDisbrusment where PayMonth= #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#  and PaymentMode='BankTransfer' ";
                    // Fills table 19.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtGratuityDisbrusment, "");
                }
                else
                {
                    // Filter with its prefix removed, because the gratuity table stands alone in
                    // the query.
                    Qry = "select * from PRoll_EmployeeGratuityDisbrusment where PayMonth= #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#  and PaymentMode='BankTransfer'  and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 19.
                    SmartOfficePayroll_FillDataTable(Qry, "", DtGratuityDisbrusment, "");
                }

                // Approved cash expense advances paid in the payroll become table 21.
                if (string.IsNullOrWhiteSpace(FilterExpression))
                {

                    // Unfiltered form of the expense advance query.
                    Qry = "select * from PRoll_EmployeeExpenseAdvance where PayrollMonth= #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and IsApproved='true' and ModeOfPayment='in the Payroll' and AdvanceType='Cash' ";
                    // Fills table 21.
                    SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeAvdanceDisbrusment, "");
                }
                else
                {
                    // Filter with its prefix removed, because the expense advance table stands
                    // alone in the query.
                    Qry = "select * from PRoll_EmployeeExpenseAdvance where PayrollMonth= #" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and IsApproved='true' and ModeOfPayment='in the Payroll' and AdvanceType='Cash'  and " + FilterExpression.Replace("Employees.", "");
                    // Fills the same table 21.
                    SmartOfficePayroll_FillDataTable(Qry, "", dtActualEmployeeAvdanceDisbrusment, "");
                }

            }
            // The order of these Add calls fixes the index every caller uses, so moving or
            // inserting one shifts all the later indexes. The PF, ESI, pension fund and PT tables
            // take positions 0 to 3.
            ds.Tables.Add(dtAcualEmployeePF);
            ds.Tables.Add(dtActualEmployeeESI);
            ds.Tables.Add(dtActualEmployeePensionFund);
            ds.Tables.Add(dtActualPt);
            // Index 4 holds the actual earning heads; both methods below read it, and it also
            // decides which employees get a record.
            ds.Tables.Add(dtActualEmployeeEarningSalaryHeads);
            // Index 5 holds the actual deduction heads.
            ds.Tables.Add(dtActualEmployeeDeductionSalaryHeads);
            // Index 6 holds the additional earnings.
            ds.Tables.Add(dtActualEmployeeAdditionalEarnings);
            // Index 7 holds the additional deductions.
            ds.Tables.Add(dtActualEmployeeAdditionalDeductions);
            // Index 8 holds the advance recoveries.
            ds.Tables.Add(dtActualEmployeeAdvanceDeductions);
            // Index 9 holds the loan recoveries.
            ds.Tables.Add(dtActualEmployeeLoanDeductions);
            // Index 10 holds the statutory PF, ESI, PT, LWF, gratuity and tax figures.
            ds.Tables.Add(dtEmpDeductions);
            // Index 11 holds the present and pay days.
            ds.Tables.Add(dtActualPresentDays);
            // Index 12 holds the LWF table, 13 the taxable FBP rows and 14 the FBP proof amounts.
            ds.Tables.Add(dtActualEmployeeLWF);
            ds.Tables.Add(dtEmployeeTaxableFBP);
            ds.Tables.Add(dtFBPHeads);
            // Index 15 holds the expense claims, 16 the open-component heads, and 17 and 18 the
            // theoretical fixed earnings and deductions.
            ds.Tables.Add(DtExpenseClaim_NonCompliment);
            ds.Tables.Add(dtActualOpenSalaryHeads);
            ds.Tables.Add(dtTheoriticalEarningSalaryHeads);
            ds.Tables.Add(dtTheoriticalDeductionSalaryHeads);
            // Index 19 holds gratuity, 20 leave encashment, 21 the expense advances and 22 the
            // advances issued.
            ds.Tables.Add(DtGratuityDisbrusment);
            ds.Tables.Add(DtLeaveEncashment);
            ds.Tables.Add(dtActualEmployeeAvdanceDisbrusment);
            ds.Tables.Add(DtAdvanceDisbrusment);
            // Every table is in the DataSet, even one whose query returned no rows, so indexing by
            // position does not go out of range.
            return ds;
        }

        /// <summary>
        /// The earned salary of each paid employee of the month, one record an employee: the actual
        /// amount of each head of the salary structure in force on StructureDate (earnings in slots 1
        /// to 15, deductions in slots 1 to 10, in structure order), of the first five additional
        /// earnings, additional deductions, advances and loans, the statutory deductions, the pay
        /// days and the totals. IsConsiderHoldSalary 0 leaves out held and stopped salaries.
        /// </summary>
        public System.Collections.Generic.List<Models.EmployeeActualFixedSalaryRateDetails> GetEmployeeActualSalaryRateDetails(int SalaryStructureId, DateTime SalaryMonthYear, DateTime StructureDate, string FilterExpression, int IsConsiderHoldSalary)
        {
            // One record per employee is added, in the order employees first appear in the earning
            // rows.
            var list = new System.Collections.Generic.List<Models.EmployeeActualFixedSalaryRateDetails>();
            // The month is passed as bare yyyy-MM-dd text, and the int flag becomes a bool: any
            // non-zero value keeps held and stopped salaries. IsShowOnlyPaidInSalary keeps its
            // default of true.
            DataSet ds = GetEmployeeActualFixedSalaryRateDetailsDataSet(SalaryStructureId, SalaryMonthYear.ToString("yyyy-MM-dd"), FilterExpression, IsConsiderHoldSalary != 0);
            // The structure's heads are read as of StructureDate, which may differ from the salary
            // month. Their order in the returned table sets the slot number of each head in every
            // record.
            DataTable dtHeads = new EmployeeManagement().GetSalaryStructureHeadsDataTable(SalaryStructureId, StructureDate.ToString("yyyy-MM-dd"), true);
            // Rows whose IsEarning is true fill the earning slots in the order returned.
            DataRow[] earningHeads = dtHeads.Select("IsEarning=true");
            // Rows whose IsEarning is false fill the deduction slots in the same way.
            DataRow[] deductionHeads = dtHeads.Select("IsEarning=false");
            // Slot names are taken across all employees, not per employee, so slot 2, for example,
            // names the same additional earning in every record. Only the first five distinct
            // names in row order get a slot.
            string[] additionalEarnings = ds.Tables[6].AsEnumerable().Select(r => Convert.ToString(r["AdditionalEarningName"])).Distinct().Take(5).ToArray();
            // Same rule for additional deductions: the first five distinct names, shared by all
            // records.
            string[] additionalDeductions = ds.Tables[7].AsEnumerable().Select(r => Convert.ToString(r["AdditionalDeductionName"])).Distinct().Take(5).ToArray();
            // Same rule for advances, named by AdvanceName.
            string[] advances = ds.Tables[8].AsEnumerable().Select(r => Convert.ToString(r["AdvanceName"])).Distinct().Take(5).ToArray();
            // Same rule for loans, named by LoanName.
            string[] loans = ds.Tables[9].AsEnumerable().Select(r => Convert.ToString(r["LoanName"])).Distinct().Take(5).ToArray();

            // Groups the earning rows by EmployeeId and keeps the first row of each group for the
            // employee's code, name, company and department. An employee with no earning head rows
            // for the month gets no record, even if deductions exist.
            foreach (DataRow drEmployee in ds.Tables[4].AsEnumerable().GroupBy(r => Convert.ToInt32(r["EmployeeId"])).Select(g => g.First()))
            {
                // The id is used in every SumOf call below as the employee condition of the
                // DataTable filter.
                int EmployeeId = Convert.ToInt32(drEmployee["EmployeeId"]);
                var obj = new Models.EmployeeActualFixedSalaryRateDetails
                {
                    EmployeeId = EmployeeId,
                    EmployeeCode = Convert.ToString(drEmployee["EmployeeCode"]),
                    EmployeeName = Convert.ToString(drEmployee["EmployeeName"]),
                    CompanySName = Convert.ToString(drEmployee["CompanySName"]),
                    DepartmentSName = Convert.ToString(drEmployee["DepartmentSName"])
                };
                // The numbered slot properties are set by name through reflection. The model must
                // have every name built below, up to 15 earnings, 10 deductions and 5 of each
                // other kind. Otherwise GetProperty returns null and SetValue throws.
                Type type = obj.GetType();
                // At most 15 earning heads get slots; any further heads of the structure are left
                // without one.
                for (int i = 0; i < earningHeads.Length && i < 15; i++)
                {
                    // Slot names come from the structure, so a head gets a slot even if this
                    // employee has no amount for it.
                    type.GetProperty("SalaryHeadEarningName" + (i + 1)).SetValue(obj, Convert.ToString(earningHeads[i]["SalaryHeadName"]), null);
                    // The amount is the sum of the employee's table 4 rows for that head; if there
                    // are none, SumOf gives 0. For example, two rows of 5000 and 2500 for one head
                    // give 7500.
                    type.GetProperty("SalaryHeadEarningId" + (i + 1) + "Amount").SetValue(obj, SumOf(ds.Tables[4], EmployeeId, "SalaryHeadId=" + earningHeads[i]["SalaryHeadId"], "SalaryHeadAmount"), null);
                }
                // At most 10 deduction heads get slots, taken from the structure in order.
                for (int i = 0; i < deductionHeads.Length && i < 10; i++)
                {
                    // Deduction slot names, set the same way as the earning names.
                    type.GetProperty("SalaryHeadDeductionName" + (i + 1)).SetValue(obj, Convert.ToString(deductionHeads[i]["SalaryHeadName"]), null);
                    // Deduction amounts are summed from table 5 by head id.
                    type.GetProperty("SalaryHeadDeductionId" + (i + 1) + "Amount").SetValue(obj, SumOf(ds.Tables[5], EmployeeId, "SalaryHeadId=" + deductionHeads[i]["SalaryHeadId"], "SalaryHeadAmount"), null);
                }
                // The arrays were already cut to five names, so this loop never runs past slot 5.
                for (int i = 0; i < additionalEarnings.Length; i++)
                {
                    // The shared slot name for this additional earning.
                    type.GetProperty("SalaryHeadAdditionalEarningName" + (i + 1)).SetValue(obj, additionalEarnings[i], null);
                    // Filters by name, not id, so rows with the same name but different ids are
                    // added together. Quotes are doubled for the DataTable filter syntax, so a
                    // name a'b becomes 'a''b'.
                    type.GetProperty("SalaryHeadAdditionalEarningId" + (i + 1) + "Amount").SetValue(obj, SumOf(ds.Tables[6], EmployeeId, "AdditionalEarningName='" + additionalEarnings[i].Replace("'", "''") + "'", "Amount"), null);
                }
                // Additional deduction slots, filled like the additional earnings.
                for (int i = 0; i < additionalDeductions.Length; i++)
                {
                    // The shared slot name for this additional deduction.
                    type.GetProperty("SalaryHeadAdditionalDeductionName" + (i + 1)).SetValue(obj, additionalDeductions[i], null);
                    // Sums the Amount column of table 7 for this employee and name.
                    type.GetProperty("SalaryHeadAdditionalDeductionId" + (i + 1) + "Amount").SetValue(obj, SumOf(ds.Tables[7], EmployeeId, "AdditionalDeductionName='" + additionalDeductions[i].Replace("'", "''") + "'", "Amount"), null);
                }
                // Advance slots; the amount comes from the AmountRecovered column.
                for (int i = 0; i < advances.Length; i++)
                {
                    // The shared slot name for this advance.
                    type.GetProperty("SalaryHeadAdvanceName" + (i + 1)).SetValue(obj, advances[i], null);
                    // Sums the recovered advance amounts of table 8 by AdvanceName.
                    type.GetProperty("SalaryHeadAdvanceId" + (i + 1) + "Amount").SetValue(obj, SumOf(ds.Tables[8], EmployeeId, "AdvanceName='" + advances[i].Replace("'", "''") + "'", "AmountRecovered"), null);
                }
                // Loan slots, filled the same way from table 9.
                for (int i = 0; i < loans.Length; i++)
                {
                    // The shared slot name for this loan.
                    type.GetProperty("SalaryHeadLoanName" + (i + 1)).SetValue(obj, loans[i], null);
                    // Sums the recovered loan amounts of table 9 by LoanName.
                    type.GetProperty("SalaryHeadLoanId" + (i + 1) + "Amount").SetValue(obj, SumOf(ds.Tables[9], EmployeeId, "LoanName='" + loans[i].Replace("'", "''") + "'", "AmountRecovered"), null);
                }

                // Each statutory figure is summed over all of the employee's table 10 rows. When
                // the month list names one month that is normally one row; a missing row gives 0.
                obj.PF_EmployeePFAmount = SumOf(ds.Tables[10], EmployeeId, "", "PF_EmployeePFAmount");
                obj.PF_EmployeeVolPFAmount = SumOf(ds.Tables[10], EmployeeId, "", "PF_EmployeeVolPFAmount");
                // The employer PF amount is the SQL sum of the employer pension fund and PF parts.
                // It is stored here but not counted in DeductionTotal below.
                obj.PF_EmployeerPFAmount = SumOf(ds.Tables[10], EmployeeId, "", "PF_EmployeerPFAmount");
                obj.PF_SuppEmployeePFAmount = SumOf(ds.Tables[10], EmployeeId, "", "SupplementaryEmployeePFAmount");
                obj.PF_SuppEmployerPFAmount = SumOf(ds.Tables[10], EmployeeId, "", "SupplementaryEmployerPFAmount");
                // The EPF/EPS difference and the employer ESI and LWF contributions are also
                // stored only and left out of DeductionTotal.
                obj.EPF_EPS_DiffContri = SumOf(ds.Tables[10], EmployeeId, "", "EPF_EPS_DiffContri");
                obj.EmployeeESIAmount = SumOf(ds.Tables[10], EmployeeId, "", "EmployeeESIAmount");
                obj.EmployerESIAmount = SumOf(ds.Tables[10], EmployeeId, "", "EmployerESIAmount");
                obj.ESI_SuppEmployeeESIAmount = SumOf(ds.Tables[10], EmployeeId, "", "SupplementaryEmployeeESIAmount");
                obj.ESI_SuppEmployerESIAmount = SumOf(ds.Tables[10], EmployeeId, "", "SupplementaryEmployerESIAmount");
                obj.PTAmount = SumOf(ds.Tables[10], EmployeeId, "", "PTAmount");
                obj.LWFEmployeeContri = SumOf(ds.Tables[10], EmployeeId, "", "LWFEmployeeContri");
                obj.LWFEmployerContri = SumOf(ds.Tables[10], EmployeeId, "", "LWFEmployerContri");
                obj.GratuityDeducted = SumOf(ds.Tables[10], EmployeeId, "", "GratuityDeducted");
                obj.TotalTaxDeducted = SumOf(ds.Tables[10], EmployeeId, "", "TotalTaxDeducted");
                obj.OneTimeTaxDeducted = SumOf(ds.Tables[10], EmployeeId, "", "OneTimeTax");

                // Takes the first present-days row for the employee. If there is none, the pay
                // days, present days and override flag keep their defaults.
                DataRow drDays = ds.Tables[11].Select("EmployeeId=" + EmployeeId).FirstOrDefault();
                if (drDays != null)
                {
                    // A NULL column counts as zero days.
                    obj.TotalPayDays = drDays["SalaryPayDays"] == DBNull.Value ? 0 : Convert.ToDecimal(drDays["SalaryPayDays"]);
                    obj.TotalPresentDays = drDays["PresentDays"] == DBNull.Value ? 0 : Convert.ToDecimal(drDays["PresentDays"]);
                    // IsOverrideValue is read only if table 11 has that column, because the
                    // present-days query selects * and may not return it. A NULL value reads as
                    // false.
                    obj.IsOverrideValue = ds.Tables[11].Columns.Contains("IsOverrideValue") && drDays["IsOverrideValue"] != DBNull.Value && Convert.ToBoolean(drDays["IsOverrideValue"]);
                }

                // Totals use every row of the employee, not just the slotted ones. For example,
                // with seven distinct additional earnings only five get slots, but all seven count
                // in EarningTotal.
                obj.EarningTotal = SumOf(ds.Tables[4], EmployeeId, "", "SalaryHeadAmount") + SumOf(ds.Tables[6], EmployeeId, "", "Amount");
                // Counts the deduction heads, additional deductions, advances, loans and the
                // employee-side statutory amounts. The employer contributions and
                // EPF_EPS_DiffContri are left out.
                obj.DeductionTotal = SumOf(ds.Tables[5], EmployeeId, "", "SalaryHeadAmount") + SumOf(ds.Tables[7], EmployeeId, "", "Amount")
                    + SumOf(ds.Tables[8], EmployeeId, "", "AmountRecovered") + SumOf(ds.Tables[9], EmployeeId, "", "AmountRecovered")
                    + obj.PF_EmployeePFAmount + obj.PF_EmployeeVolPFAmount + obj.PF_SuppEmployeePFAmount + obj.EmployeeESIAmount + obj.ESI_SuppEmployeeESIAmount
                    + obj.PTAmount + obj.LWFEmployeeContri + obj.GratuityDeducted + obj.TotalTaxDeducted + obj.OneTimeTaxDeducted;
                // For example, earnings of 20000 plus an additional 1000 give 21000. Deductions of
                // 500 plus PF 1800 plus PT 200 give 2500. The net is 18500.
                obj.NetAmount = obj.EarningTotal - obj.DeductionTotal;
                list.Add(obj);
            }
            // Empty when no employee has earning rows for the month.
            return list;
        }

        /// <summary>
        /// The actual earnings and deductions of the month, one entry a head and employee, for one
        /// employee (EmployeeId) or the employees listed in EmployeeIds, each with the journal
        /// voucher of its salary head and the employee's department; then the additional earnings,
        /// additional deductions, advances, loans and statutory deductions, which have no voucher.
        /// </summary>
        public Tuple<System.Collections.Generic.List<Models.Earning>, System.Collections.Generic.List<Models.Deduction>> GetEmployeeActualSalaryRateDetailsByEmployeeId(int SalaryStructureId, int EmployeeId, DateTime SalaryMonthYear, bool IsConsiderHoldSalary, string EmployeeIds)
        {
            // Builds the employee filter. A positive EmployeeId selects only that employee and
            // ignores EmployeeIds. Otherwise the comma list is split, blank entries dropped and
            // each id parsed as an int, so a non-numeric entry throws FormatException. For
            // example, "12, 15,," gives "Employees.EmployeeId in (12,15)". A null or blank list
            // gives "in (0)", which keeps the SQL valid.
            string FilterExpression = EmployeeId > 0 ? "Employees.EmployeeId in (" + EmployeeId + ")" : "Employees.EmployeeId in (" + string.Join(",", (EmployeeIds ?? "").Split(',').Where(id => id.Trim() != "").Select(id => Convert.ToInt32(id).ToString()).DefaultIfEmpty("0")) + ")";
            // Returns the same 23-table layout; this method reads tables 4 to 10 only.
            DataSet ds = GetEmployeeActualFixedSalaryRateDetailsDataSet(SalaryStructureId, SalaryMonthYear.ToString("yyyy-MM-dd"), FilterExpression, IsConsiderHoldSalary);
            // One JVManagement instance serves every lookup below.
            JVManagement objJVManagement = new JVManagement();
            var earnings = new System.Collections.Generic.List<Models.Earning>();
            var deductions = new System.Collections.Generic.List<Models.Deduction>();
            // One Earning per head row, so an employee with five heads adds five entries. There is
            // no grouping by employee.
            foreach (DataRow dr in ds.Tables[4].Rows)
            {
                // The journal voucher is looked up once per row, not cached, so the same head
                // repeated across employees is looked up again each time.
                Models.JV objJV = objJVManagement.GetJVDetailsBySalaryHeadId(Convert.ToInt32(dr["SalaryHeadId"]));
                // NULL amounts become 0, and NULL payslip flags become false.
                earnings.Add(new Models.Earning
                {
                    EarningId = Convert.ToInt32(dr["SalaryHeadId"]),
                    EarningName = Convert.ToString(dr["SalaryHeadName"]),
                    EarningAmount = dr["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["SalaryHeadAmount"]),
                    IsPayInSalaryPayslip = dr["IsPayInSalaryPayslip"] != DBNull.Value && Convert.ToBoolean(dr["IsPayInSalaryPayslip"]),
                    IsPayInReimbrusmentPayslip = dr["IsPayInReimbrusmentPayslip"] != DBNull.Value && Convert.ToBoolean(dr["IsPayInReimbrusmentPayslip"]),
                    DepartmentSName = Convert.ToString(dr["DepartmentSName"]),
                    JVName = objJV.JVName,
                    JVCode = objJV.JVCode,
                    IsShowInOtherExpense = objJV.IsShowInOtherExpense
                });
            }
            // One Deduction per actual deduction head row, again with a per-row voucher lookup.
            foreach (DataRow dr in ds.Tables[5].Rows)
            {
                // The voucher lookup for the deduction head, the same call as for earnings.
                Models.JV objJV = objJVManagement.GetJVDetailsBySalaryHeadId(Convert.ToInt32(dr["SalaryHeadId"]));
                // Deductions carry no payslip flags; only the voucher name and code are copied.
                deductions.Add(new Models.Deduction
                {
                    DeductionId = Convert.ToInt32(dr["SalaryHeadId"]),
                    DeductionName = Convert.ToString(dr["SalaryHeadName"]),
                    DeductionAmount = dr["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["SalaryHeadAmount"]),
                    DepartmentSName = Convert.ToString(dr["DepartmentSName"]),
                    JVName = objJV.JVName,
                    JVCode = objJV.JVCode
                });
            }
            // The rest of the net, as GetEmployeeActualSalaryRateDetails counts it: the additional
            // earnings (table 6), additional deductions, advances and loans (7 to 9) and the
            // statutory deductions (10).
            foreach (DataRow dr in ds.Tables[6].Rows)
            {
                // Additional earnings are always marked as paid in the salary payslip and get no
                // voucher details.
                earnings.Add(new Models.Earning { EarningId = Convert.ToInt32(dr["AdditionalEarningId"]), EarningName = Convert.ToString(dr["AdditionalEarningName"]), EarningAmount = dr["Amount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Amount"]), IsPayInSalaryPayslip = true, DepartmentSName = Convert.ToString(dr["DepartmentSName"]) });
            }
            // The three deduction sources that share one shape are listed as anonymous items. Each
            // gives its table index and the names of its id, name and amount columns, so one loop
            // handles all three.
            foreach (var Source in new[] { new { Table = 7, Id = "AdditionalDeductionId", Name = "AdditionalDeductionName", Amount = "Amount" }, new { Table = 8, Id = "AdvanceId", Name = "AdvanceName", Amount = "AmountRecovered" }, new { Table = 9, Id = "LoanId", Name = "LoanName", Amount = "AmountRecovered" } })
            {
                // Each row of the source table becomes one Deduction.
                foreach (DataRow dr in ds.Tables[Source.Table].Rows)
                {
                    // DeductionId comes from the source's own id column, so ids of additional
                    // deductions, advances and loans can overlap with each other and with salary
                    // head ids.
                    deductions.Add(new Models.Deduction { DeductionId = Convert.ToInt32(dr[Source.Id]), DeductionName = Convert.ToString(dr[Source.Name]), DeductionAmount = dr[Source.Amount] == DBNull.Value ? 0 : Convert.ToDecimal(dr[Source.Amount]), DepartmentSName = Convert.ToString(dr["DepartmentSName"]) });
                }
            }
            // Each statutory row expands into ten deductions, one per employee-side column listed,
            // including zero amounts.
            foreach (DataRow dr in ds.Tables[10].Rows)
            {
                // Employer contributions are not in this list, which matches DeductionTotal in
                // GetEmployeeActualSalaryRateDetails.
                foreach (string Column in new[] { "PF_EmployeePFAmount", "PF_EmployeeVolPFAmount", "SupplementaryEmployeePFAmount", "EmployeeESIAmount", "SupplementaryEmployeeESIAmount", "PTAmount", "LWFEmployeeContri", "GratuityDeducted", "TotalTaxDeducted", "OneTimeTax" })
                {
                    // DeductionName is the column name itself, and DeductionId keeps its default,
                    // because these figures have no head id.
                    deductions.Add(new Models.Deduction { DeductionName = Column, DeductionAmount = dr[Column] == DBNull.Value ? 0 : Convert.ToDecimal(dr[Column]), DepartmentSName = Convert.ToString(dr["DepartmentSName"]) });
                }
            }
            // The two lists are returned as they were built: salary heads first, then the
            // additional and statutory entries.
            return Tuple.Create(earnings, deductions);
        }

        /// <summary>
        /// Sums one column over an employee's rows, with an optional extra condition in DataTable
        /// filter syntax. An empty Filter adds no condition. It returns 0 when no row matches, and
        /// the table must have an EmployeeId column.
        /// </summary>
        private static decimal SumOf(DataTable dt, int EmployeeId, string Filter, string Column)
        {
            decimal total = 0;
            // For example, EmployeeId 7 with Filter "SalaryHeadId=4" selects rows matching
            // "EmployeeId=7 and SalaryHeadId=4".
            foreach (DataRow dr in dt.Select("EmployeeId=" + EmployeeId + (Filter == "" ? "" : " and " + Filter)))
            {
                // A NULL cell counts as 0. A column name the table lacks makes the indexer throw.
                total += dr[Column] == DBNull.Value ? 0 : Convert.ToDecimal(dr[Column]);
            }
            return total;
        }
    }
}
