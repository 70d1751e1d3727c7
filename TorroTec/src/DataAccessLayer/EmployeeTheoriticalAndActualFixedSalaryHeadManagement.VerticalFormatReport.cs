/*
 * Collects every payroll amount for one month and a set of employees into one DataTable, one row
 * per amount. It does this with a single UNION ALL query over the earning, deduction, additional
 * pay, gratuity, encashment, expense, advance, statutory and total tables. The public method works
 * out the day text and the month's range, cleans the id list with SanitizeEmployeeIds and splices
 * both into each branch. It then strips the employee filter when the list is blank and hands the
 * text to SmartOfficePayroll_ReturnDataTable. Cleaning must come before building, because the
 * strip step searches for the exact text that was spliced in.
 */
using System.Data;

namespace TorroTec.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    public partial class EmployeeTheoriticalAndActualFixedSalaryHeadManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns amounts as rows, not as columns per head. Each branch tags its rows with Type, a
        /// broad group such as Earning, Deduction, Advance or a total, and with SalaryType, which
        /// names the source table or component, so callers can group or pivot on them. An employee
        /// with no row in a source table adds no row for that branch, so a missing component shows
        /// as an absent row, not a zero. The statutory table is read once per component, and each
        /// read is paired in its join with one fixed salary head id. If that head row is missing,
        /// the component drops out entirely.
        /// </summary>
        public DataTable GetEmployeeEarnedFixedSalaryRateDetailsDataTable_CustomizeReport_VerticalFormat(DateTime SalaryMonthYearDateTime, string EmployeeIds, string APIAccountName = "")
        {
            // Only the date part goes into the query, with a four-digit year, two-digit month and
            // two-digit day. Most branches compare their month column to this text with equality, so
            // such a branch only returns rows whose stored date is exactly this day. The columns
            // compared this way are SalaryMonthYear, PayMonth, PayrollMonth and RecoverMontYear.
            // IssueDate and InvoiceDate are matched to the whole calendar month of this date.
            string SalaryMonthYear = SalaryMonthYearDateTime.ToString("yyyy-MM-dd");
            // Only Year and Month of the input are read, so the day and time passed in do not
            // matter. Any moment in a month gives the first day of that same month, which is the
            // lower bound for the two branches that filter on a date range rather than a single
            // day.
            DateTime MonthStartDateTime = new DateTime(SalaryMonthYearDateTime.Year, SalaryMonthYearDateTime.Month, 1);
            // Formatted with the same pattern as SalaryMonthYear, so every date in the SQL text
            // has one shape. It is used with >= and is therefore inclusive: a row dated at
            // midnight on the first of the month is counted.
            string MonthStart = MonthStartDateTime.ToString("yyyy-MM-dd");
            // Exclusive upper bound, used with <, so together with MonthStart it forms a half-open
            // range. That range covers every day and time of the month without knowing its length,
            // whether 28, 29, 30 or 31 days. For a December input, AddMonths rolls into January of
            // the following year, so the bound never falls back to the start of the same year.
            string NextMonthStart = MonthStartDateTime.AddMonths(1).ToString("yyyy-MM-dd");
            // Must run before the query text is built, because the cleaned value is spliced into
            // every IN list and is also what the later Replace searches for. Trace: " 12,'34', x
            // ,56" becomes "12,34,56". "x,y" becomes "NULL", which produces "in (NULL)" and
            // matches no employee. A null or blank input passes through unchanged and later
            // removes the employee filter altogether.
            EmployeeIds = SanitizeEmployeeIds(EmployeeIds);

            // Branches are joined with UNION ALL, so repeated rows are kept rather than merged.
            // Result column names come from the first SELECT, so later aliases such as
            // AdditionalDeductionId or AdditionalEarningName name nothing in the result. Every
            // branch must keep the same number and order of columns with compatible types, so
            // adding a column means adding it to all of them. INNER JOINs to Categories,
            // Companies, Departments and Locations drop any employee whose reference has no match.
            // Team, Grade, Designations and the journal voucher are LEFT joins, so those columns
            // come back null instead.
            string sqlCommand =
                        " SELECT 'Deduction' as Type,'ActualDeduction' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement, " +
                        " PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear, PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.SalaryHeadPrintName, " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeActualDeductionSalaryHeads INNER JOIN " +
                        " PRoll_SalaryHeads ON PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId INNER JOIN " +
                        " Employees ON PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT  'Earning' as Type,'ActualEarning' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear, PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId , PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.SalaryHeadPrintName, " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeActualEarningSalaryHeads INNER JOIN " +
                        " PRoll_SalaryHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId INNER JOIN " +
                        " Employees ON PRoll_EmployeeActualEarningSalaryHeads.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT  'Earning' as Type,'ActualAdditionalEarning' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeeAdditionalEarning.SalaryMonthYear, PRoll_ActualEmployeeAdditionalEarning.Amount as SalaryHeadAmount, " +
                        " PRoll_AdditionalEarning.AdditionalEarningId, PRoll_AdditionalEarning.AdditionalEarningName as SalaryHeadName, PRoll_AdditionalEarning.AdditionalEarningName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeeAdditionalEarning INNER JOIN " +
                        " PRoll_AdditionalEarning ON PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId INNER JOIN " +
                        " Employees ON PRoll_ActualEmployeeAdditionalEarning.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_AdditionalEarning.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT  'Deduction' as Type,'ActualAdditionalDeduction' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeeAdditionalDeduction.SalaryMonthYear, PRoll_ActualEmployeeAdditionalDeduction.Amount as SalaryHeadAmount, " +
                        " PRoll_AdditionalDeductions.AdditionalDeductionId, PRoll_AdditionalDeductions.AdditionalDeductionName as SalaryHeadName , PRoll_AdditionalDeductions.AdditionalDeductionName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeeAdditionalDeduction INNER JOIN " +
                        " PRoll_AdditionalDeductions ON PRoll_ActualEmployeeAdditionalDeduction.AdditionalDeductionId = PRoll_AdditionalDeductions.AdditionalDeductionId INNER JOIN " +
                        " Employees ON PRoll_ActualEmployeeAdditionalDeduction.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_AdditionalDeductions.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all " +
                        "" +
                        " SELECT 'Earning' as Type,'Gratuity' as SalaryType,IIf(PaymentMode = 'Include in FFS',1,0) as IsPaidInSettlement, " +
                        " PRoll_EmployeeGratuityDisbrusment.PayMonth as SalaryMonthYear, PRoll_EmployeeGratuityDisbrusment.GratuityAmount as SalaryHeadAmount, 1037 as AdditionalDeductionId, " +
                        " 'Gratuity' as SalaryHeadName , 'Gratuity' as AdditionalDeductionName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeGratuityDisbrusment INNER JOIN " +
                        " Employees ON PRoll_EmployeeGratuityDisbrusment.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_EmployeeGratuityDisbrusment.JVID = Proll_journalvoucher.JVID " +
                        " where PayMonth='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " " +
                        " SELECT   'Earning' as Type,'LeaveEncashment' as SalaryType,IIf(PaymentMode = 'Include in FFS',1,0) as IsPaidInSettlement, " +
                        " PRoll_EmployeeLeaveEncashment.PayMonth as SalaryMonthYear, PRoll_EmployeeLeaveEncashment.EncashmentAmount as SalaryHeadAmount, 14 as AdditionalDeductionId, " +
                        " 'Leave Encashment' as SalaryHeadName , 'Leave Encashment' as AdditionalDeductionName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeLeaveEncashment INNER JOIN " +
                        " Employees ON PRoll_EmployeeLeaveEncashment.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_EmployeeLeaveEncashment.JVID = Proll_journalvoucher.JVID " +
                        " where PayMonth='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'ExpenseClaim' as Type,'ExpenseClaim' as SalaryType,0 as IsPaidInSettlement,PRoll_EmployeeExpenseClaim.PayrollMonth as SalaryMonthYear, PRoll_EmployeeExpenseClaim.Amount as SalaryHeadAmount, " +
                        " PRoll_ExpenseSubCategory.ExpenseSubCategoryId, PRoll_ExpenseSubCategory.ExpenseSubCategory as SalaryHeadName , PRoll_ExpenseSubCategory.ExpenseSubCategory , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeExpenseClaim INNER JOIN " +
                        " PRoll_ExpenseSubCategory ON PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId = PRoll_ExpenseSubCategory.ExpenseSubCategoryId INNER JOIN " +
                        " Employees ON PRoll_EmployeeExpenseClaim.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN  " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId LEFT OUTER JOIN  " +
                        " Proll_journalvoucher ON   PRoll_ExpenseSubCategory.JVID = Proll_journalvoucher.JVID " +
                        " where PayrollMonth='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " " +
                        " SELECT 'Advance' as Type,'Advance' as SalaryType,0 as IsPaidInSettlement,PRoll_EmployeeAdvance.IssueDate as SalaryMonthYear, PRoll_EmployeeAdvance.PrincipalAmount as SalaryHeadAmount, " +
                        " PRoll_Advance.AdvanceId, PRoll_Advance.AdvanceCode as SalaryHeadName , PRoll_Advance.AdvanceCode , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeAdvance INNER JOIN " +
                        " PRoll_Advance ON PRoll_EmployeeAdvance.AdvanceId = PRoll_Advance.AdvanceId INNER JOIN  " +
                        " Employees ON PRoll_EmployeeAdvance.EmployeeId = Employees.EmployeeId INNER JOIN  " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN  " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId LEFT OUTER JOIN  " +
                        " Proll_journalvoucher ON   PRoll_Advance.JVID = Proll_journalvoucher.JVID " +
                        " where IssueDate>='" + MonthStart + "' and IssueDate<'" + NextMonthStart + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Advance Against Salary' as Type,'Advance Against Salary' as SalaryType,0 as IsPaidInSettlement,RecoverMontYear as SalaryMonthYear, AmountRecovered as SalaryHeadAmount, " +
                        " PRoll_Advance.AdvanceId, PRoll_Advance.AdvanceCode as SalaryHeadName , PRoll_Advance.AdvanceCode , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeeAdvancePaymentDetails INNER JOIN" +
                        " PRoll_Advance ON PRoll_ActualEmployeeAdvancePaymentDetails.AdvanceId = PRoll_Advance.AdvanceId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId = Employees.EmployeeId INNER JOIN  " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN  " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId LEFT OUTER JOIN  " +
                        " Proll_journalvoucher ON   PRoll_Advance.JVID = Proll_journalvoucher.JVID " +
                        " where RecoverMontYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +

                        " union all" +
                        " " +
                        " SELECT 'ExpenseAdvance' as Type,'ExpenseAdvance' as SalaryType,0 as IsPaidInSettlement,PayrollMonth as SalaryMonthYear, " +
                        " Amount as SalaryHeadAmount, " +
                        " 0, 'ExpenseAdvance' as SalaryHeadName , 'ExpenseAdvance' , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeExpenseAdvance  INNER JOIN " +
                        " Employees ON PRoll_EmployeeExpenseAdvance.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_EmployeeExpenseAdvance.JVID = Proll_journalvoucher.JVID where IsApproved=1 and PayrollMonth='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Advance Against Expense' as Type,'Advance Against Expense' as SalaryType,0 as IsPaidInSettlement,InvoiceDate as SalaryMonthYear,  PRoll_EmployeeExpenseAdvanceReceipt.Amount as SalaryHeadAmount, " +
                        " 0, 'ExpenseAdvanceReceipt' as SalaryHeadName , " +
                        " 'ExpenseAdvanceReceipt' ," +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeExpenseAdvanceReceipt INNER JOIN" +
                        " PRoll_EmployeeExpenseAdvance ON PRoll_EmployeeExpenseAdvanceReceipt.EmployeeExpenseAdvanceId = PRoll_EmployeeExpenseAdvance.EmployeeExpenseAdvanceId INNER JOIN  " +
                        " Employees ON PRoll_EmployeeExpenseAdvance.EmployeeId = Employees.EmployeeId INNER JOIN  " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_EmployeeExpenseAdvance.JVID = Proll_journalvoucher.JVID " +
                        " where PRoll_EmployeeExpenseAdvanceReceipt.IsApproved=1 and InvoiceDate>='" + MonthStart + "' and InvoiceDate<'" + NextMonthStart + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +

                        " union all" +
                        " " +
                        " SELECT 'Deduction' as Type,'EmployeePF' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, " +
                        " PRoll_ActualEmployeePF_ESI_PT_Deductions.PF_EmployeePFAmount as SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                        " PRoll_SalaryHeads ON 4 = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Deduction' as Type,'EmployerPF' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, " +
                        " (PRoll_ActualEmployeePF_ESI_PT_Deductions.PFEmployeerPFAmount+PRoll_ActualEmployeePF_ESI_PT_Deductions.PFEmployeerPensionFundAmount) as SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                        " PRoll_SalaryHeads ON 9 = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Deduction' as Type,'EmployeeESI' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, " +
                        " PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeESIAmount as SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                        " PRoll_SalaryHeads ON 6 = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Deduction' as Type,'EmployerESI' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, " +
                        " PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployerESIAmount as SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                        " PRoll_SalaryHeads ON 10 = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Deduction' as Type,'LWFEmployee' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, " +
                        " PRoll_ActualEmployeePF_ESI_PT_Deductions.LWFEmployeeContri as SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                        " PRoll_SalaryHeads ON 16 = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Deduction' as Type,'LWFEmployer' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, " +
                        " PRoll_ActualEmployeePF_ESI_PT_Deductions.LWFEmployerContri as SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                        " PRoll_SalaryHeads ON 17 = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Deduction' as Type,'PT' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, " +
                        " PRoll_ActualEmployeePF_ESI_PT_Deductions.PTAmount as SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                        " PRoll_SalaryHeads ON 5 = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
                        " union all" +
                        " SELECT 'Deduction' as Type,'TDS' as SalaryType,IsNull(IsPaidInSettlement,0) as IsPaidInSettlement,PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, " +
                        " PRoll_ActualEmployeePF_ESI_PT_Deductions.TotalTaxDeducted as SalaryHeadAmount, " +
                        " PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName , PRoll_SalaryHeads.SalaryHeadPrintName , " +
                        " Proll_journalvoucher.JVID,Proll_journalvoucher.JVCode, Proll_journalvoucher.JVName, Proll_journalvoucher.IsJVCredit, Proll_journalvoucher.IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN " +
                        " PRoll_SalaryHeads ON 8 = PRoll_SalaryHeads.SalaryHeadId INNER JOIN  " +
                        " Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " LEFT OUTER JOIN   Proll_journalvoucher ON   PRoll_SalaryHeads.JVID = Proll_journalvoucher.JVID where SalaryMonthYear='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +

                        " union all" +
                        " SELECT 'NetEarning' as Type,'NetEarning' as SalaryType,0 as IsPaidInSettlement,PRoll_EmployeeNetEarnings.PayrollMonth as SalaryMonthYear, " +
                        " PRoll_EmployeeNetEarnings.NetEarning as SalaryHeadAmount, " +
                        " 0 as SalaryHeadId, 'NetEarning' as SalaryHeadName , 'NetEarning' as SalaryHeadPrintName , " +
                        " (select JVID from Proll_journalvoucher where IsNetEarning=1) as JVID, (select JVCode from Proll_journalvoucher where IsNetEarning=1) as JVCode, (select JVName from Proll_journalvoucher where IsNetEarning=1) as JVName, (select IsJVCredit from Proll_journalvoucher where IsNetEarning=1) as IsJVCredit,  (select IsNetEarning from Proll_journalvoucher where IsNetEarning=1) as IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeNetEarnings INNER JOIN " +
                        " Employees ON PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " where PRoll_EmployeeNetEarnings.PayrollMonth='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +

                        " union all" +
                        " SELECT 'GrossTotal' as Type,'GrossTotal' as SalaryType,0 as IsPaidInSettlement,PRoll_EmployeeNetEarnings.PayrollMonth as SalaryMonthYear, " +
                        " PRoll_EmployeeNetEarnings.GrossTotal as SalaryHeadAmount, " +
                        " 0 as SalaryHeadId, 'GrossTotal' as SalaryHeadName , 'GrossTotal' as SalaryHeadPrintName , " +
                        " (select JVID from Proll_journalvoucher where IsGrossTotal=1) as JVID, (select JVCode from Proll_journalvoucher where IsGrossTotal=1) as JVCode, (select JVName from Proll_journalvoucher where IsGrossTotal=1) as JVName, (select IsJVCredit from Proll_journalvoucher where IsGrossTotal=1) as IsJVCredit,  (select IsGrossTotal from Proll_journalvoucher where IsGrossTotal=1) as IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeNetEarnings INNER JOIN " +
                        " Employees ON PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " where PRoll_EmployeeNetEarnings.PayrollMonth='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +

                        " union all" +
                        " SELECT 'TotalDeduction' as Type,'TotalDeduction' as SalaryType,0 as IsPaidInSettlement,PRoll_EmployeeNetEarnings.PayrollMonth as SalaryMonthYear, " +
                        " PRoll_EmployeeNetEarnings.TotalDeduction as SalaryHeadAmount, " +
                        " 0 as SalaryHeadId, 'TotalDeduction' as SalaryHeadName , 'TotalDeduction' as SalaryHeadPrintName , " +
                        " (select JVID from Proll_journalvoucher where IsTotalDeduction=1) as JVID, (select JVCode from Proll_journalvoucher where IsTotalDeduction=1) as JVCode, (select JVName from Proll_journalvoucher where IsTotalDeduction=1) as JVName, (select IsJVCredit from Proll_journalvoucher where IsTotalDeduction=1) as IsJVCredit,  (select IsGrossTotal from Proll_journalvoucher where IsTotalDeduction=1) as IsNetEarning, " +
                        " Employees.EmployeeId, Employees.EmployeeName,Employees.EmployeeCode, Designations.DesignationsName, Grade.GradeName,  " +
                        " Team.TeamName,CompanySName,LocationCode,LocationName,DepartmentSName,DepartmentFName" +
                        " FROM     PRoll_EmployeeNetEarnings INNER JOIN " +
                        " Employees ON PRoll_EmployeeNetEarnings.EmployeeId = Employees.EmployeeId INNER JOIN " +
                        " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN  " +
                        " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  " +
                        " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN  " +
                        " Locations ON Employees.Location = Locations.LocationId LEFT OUTER JOIN " +
                        " Team ON Employees.Team = Team.TeamId LEFT OUTER JOIN  " +
                        " Grade ON Employees.Grade = Grade.GradeId LEFT OUTER JOIN " +
                        " Designations ON Employees.Designation = Designations.DesignationId  " +
                        " where PRoll_EmployeeNetEarnings.PayrollMonth='" + SalaryMonthYear + "' and Employees.EmployeeId in (" + EmployeeIds + ")" +
"";
            // A blank list means no employee restriction, while the date conditions in each branch
            // stay, so the result still covers only one month. Null reaches here too: C#
            // concatenation turns null into empty text, so every branch ends in " and
            // Employees.EmployeeId in ()". The check is whitespace-aware, so a list of only spaces
            // is treated the same way as an empty one.
            if (string.IsNullOrWhiteSpace(EmployeeIds))
            {
                // Replace removes every occurrence in one pass, and its pattern is built from the
                // same EmployeeIds value that was concatenated in, so it matches exactly,
                // including any spaces. This relies on every branch writing its filter with
                // exactly this text and spacing. A branch phrased differently would keep its "in
                // ()" filter and not be widened.
                sqlCommand = sqlCommand.Replace(" and Employees.EmployeeId in (" + EmployeeIds + ")", "");
            }
            // The finished text and APIAccountName, which defaults to empty, go to
            // SmartOfficePayroll_ReturnDataTable, and its DataTable is returned unchanged. The
            // three total branches fill their voucher columns with scalar subqueries chosen by a
            // flag column. The query can therefore run only while each flag marks at most one
            // voucher row; with none marked, those columns are null.
            return SmartOfficePayroll_ReturnDataTable(sqlCommand, APIAccountName);
        }

        /// <summary>
        /// Turns a comma-separated id list into text fit for a SQL IN list. It keeps only the parts
        /// that parse as a long integer, and it keeps them as trimmed text rather than as
        /// reformatted numbers. Order and duplicates are kept: "5,5,7" stays "5,5,7". The result
        /// has three possible shapes: the input unchanged, a comma-joined list of kept parts, or
        /// the literal NULL.
        /// </summary>
        private static string SanitizeEmployeeIds(string employeeIds)
        {
            // Null or blank input is returned as is so that the caller's own blank check still
            // fires and removes the filter. Returning "NULL" here instead would turn "all
            // employees" into "no employees".
            if (string.IsNullOrWhiteSpace(employeeIds))
            {
                // The value goes back unchanged, spaces included. The caller builds its Replace
                // pattern from this same value, so the pattern still matches the text spliced into
                // each branch.
                return employeeIds;
            }
            // Receives each TryParse result only to satisfy the out parameter. Its value is never
            // read, because the kept item is the trimmed string, not the parsed number.
            long id;
            // Each part is trimmed of spaces, then of single quotes, then of spaces again, so "
            // '42' " and "' 42 '" both become "42". Empty parts from ",," or a trailing comma fail
            // TryParse and drop out. The default integer style allows a leading sign, so "-5" and
            // "+5" survive as written. "1.5", "1e3" and values outside the long range are dropped.
            List<string> ids = employeeIds.Split(',')
                .Select(part => part.Trim().Trim('\'').Trim())
                .Where(part => long.TryParse(part, out id))
                .ToList();
            // Kept parts are rejoined with commas and no spaces. When none survive, as with
            // "abc,,x", the literal NULL is returned, so each branch gets "in (NULL)". That is
            // valid SQL, and since no EmployeeId equals NULL, the table comes back empty. A
            // non-blank list with no valid id therefore yields nothing, whereas a blank list
            // yields every employee.
            return ids.Count > 0 ? string.Join(",", ids) : "NULL";
        }
    }
}
