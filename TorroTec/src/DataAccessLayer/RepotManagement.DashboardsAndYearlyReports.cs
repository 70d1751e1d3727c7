/*
 * Builds the row sets behind payroll dashboards and statutory reports: expense claims, salary, PT,
 * PF, LWF and ESI, held salaries, final settlements and loans. Every method follows one pattern.
 * It opens the connection inherited from DatabaseGlobal and builds SQL text, with dates written
 * between # marks and the caller's employee id list and sort clause pasted in. It then fills one
 * or more tables through the base class fill helpers and closes the connection in a finally block,
 * so the connection is released even when date parsing or the query throws. Methods that return a
 * DataSet add their tables in a fixed order, and callers read them by index, so that order must
 * not change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TorroTec.Models;
using System.Web.Mvc;
using System.Data.OleDb;
using MoreLinq;
using ClosedXML.Excel;
using pelteLin_Library;

namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns approved claims (IsApproved=1) whose PayrollMonth falls between the two dates,
        /// for active employees, companies and departments only. The inner joins drop any claim
        /// whose employee has no matching company, department, designation or location row, and any
        /// claim with no matching subcategory. FilterExpression is appended after a trailing "and",
        /// so it must be a non-empty boolean condition such as a CompanyId or LocationId
        /// comparison.
        /// </summary>
        public DataTable ExpenseClaimDashBoard(string FromDate, string ToDate, string FilterExpression)
        {
            DataTable dtExpenseClaim = new DataTable();

            try
            {
                // The connection must be open before the fill helper runs. The finally block
                // closes it after the return value has been taken, so the caller still gets the
                // filled table.
                OpenConnection();
                // Convert.ToDateTime throws on text it cannot parse under the current culture. The
                // value is reformatted to yyyy-MM-dd so the query gets the same date text whatever
                // format the caller used.
                string Qry = "SELECT PRoll_EmployeeExpenseClaim.PayrollMonth, PRoll_EmployeeExpenseClaim.Amount, PRoll_EmployeeExpenseClaim.IsApproved, Locations.LocationName, Companies.CompanySName,Departments.DepartmentSName, Companies.CompanyId, Departments.DepartmentId, Designations.DesignationId, Designations.DesignationsName, Locations.LocationId,PRoll_ExpenseSubCategory.ExpenseSubCategory FROM PRoll_EmployeeExpenseClaim INNER JOIN Employees ON PRoll_EmployeeExpenseClaim.EmployeeId = Employees.EmployeeId INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN Designations ON Employees.Designation = Designations.DesignationId INNER JOIN Locations ON Employees.Location = Locations.LocationId INNER JOIN PRoll_ExpenseSubCategory ON PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId = PRoll_ExpenseSubCategory.ExpenseSubCategoryId where  PayrollMonth between   #" + Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and IsApproved=1 and Employees.RecordStatus=1 and Companies.RecordStatus=1 and Departments.RecordStatus=1 and " + FilterExpression;
                // The helper fills dtExpenseClaim in place, so the table created above is the
                // result that is returned.
                SmartOfficePayroll_FillDataTable(Qry, "", dtExpenseClaim, "");
              
                return dtExpenseClaim;
               
            }
            finally
            {
                CloseConnection();
            }

        }
        /// <summary>
        /// ApplicableOn is compared case-sensitively with "NetEarning". That value reads actual
        /// paid-out net earnings. Any other value, null included, reads theoretical fixed-earning
        /// rate details. Both queries alias their amount to NetEarning and their month to
        /// SalaryMonthYear, so consumers see the same column names from either branch. EmployeeIds
        /// goes inside IN (...) as-is and must be a non-empty comma-separated id list. A custom
        /// SortBy must carry its own leading space and "order by".
        /// </summary>
        public DataSet SalaryDashBoard(string EmployeeIds, string FromDate, string ToDate, string ApplicableOn, string SortBy = " order by stringCode,NumericCode")
        {
            try
            {
                OpenConnection();
                DataSet dsDashBoard = new DataSet();
                if (ApplicableOn == "NetEarning")
                {
                    // Only rows with a positive NetEarning and IsPayOut='true' are kept, so months
                    // that were computed but not paid out are absent.
                    string Qry = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.FatherName, Employees.DOB, Employees.Grade, Employees.Team, Employees.Location, Employees.Designation, Departments.DepartmentSName, Categories.CategorySName, Companies.CompanySName, Employees.CompanyId, Employees.DepartmentId, Employees.CategoryId, PRoll_EmployeeNetEarnings.NetEarning, PRoll_EmployeeNetEarnings.PayrollMonth as SalaryMonthYear FROM (((Employees INNER JOIN PRoll_EmployeeNetEarnings ON Employees.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  where Employees.EmployeeId in (" + EmployeeIds + ") and PayrollMonth between   #" + Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and NetEarning>0 and IsPayOut='true' " + SortBy;
                    SmartOfficePayroll_FillDataset(Qry, "", dsDashBoard, "");
                }
                else
                {


                    // Each detail row with a positive SalaryHeadAmount becomes its own row. An
                    // employee can appear more than once per month if several detail rows match.
                    string Qry = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.FatherName, Employees.DOB, Employees.Grade, Employees.Team, Employees.Location, Employees.Designation, Departments.DepartmentSName, Categories.CategorySName, Companies.CompanySName, Employees.CompanyId, Employees.DepartmentId, Employees.CategoryId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount as NetEarning, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear FROM (((Employees INNER JOIN PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails ON Employees.EmployeeId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  where Employees.EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear between   #" + Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and SalaryHeadAmount>0 " + SortBy;
                    SmartOfficePayroll_FillDataset(Qry, "", dsDashBoard, "");
                }
                return dsDashBoard;
            }
            finally
            {
                CloseConnection();
            }

        }
        /// <summary>
        /// The financial year string goes to the CommonFunction helpers unconverted, unlike the PF
        /// and LWF reports, which parse it to a number first. Table 0 holds PT gross and PT amounts
        /// per employee and month. Table 1 holds every company row, which the caller joins on
        /// CompanyId.
        /// </summary>
        public DataSet PTYearlyReport(string EmployeeIds, string FinancialYear, string SortBy = " order by stringCode,NumericCode")
        {
            try
            {
                OpenConnection();
                // The begin and end values are placed between # marks without reformatting, so the
                // helpers must return text the database reads as a date.
                string FromDate = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
                string ToDate = CommonFunction.GetFinancialYearEndDateByYear(FinancialYear);

                string Qry1 = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.FatherName, Employees.DOB, Employees.Grade, Employees.Team, Employees.Location, Employees.Designation, Departments.DepartmentSName, Categories.CategorySName, Companies.CompanySName, Employees.CompanyId, Employees.DepartmentId, Employees.CategoryId, PRoll_ActualEmployeePF_ESI_PT_Deductions.PTGrossAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.PTAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear FROM (((Employees INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId where Employees.EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "# " + SortBy;
                DataTable dtPT = new DataTable();
                SmartOfficePayroll_FillDataTable(Qry1, "", dtPT, "");

                string Qry2 = " select * from companies";
                DataTable dtCompanyDetail =  new DataTable();
                SmartOfficePayroll_FillDataTable(Qry2, "", dtCompanyDetail, "");

                // The collection initializer adds dtPT first and dtCompanyDetail second, and
                // consumers rely on those indexes 0 and 1.
                return new DataSet { Tables = { dtPT, dtCompanyDetail } };
    }
            finally
    {
        CloseConnection();
    }
}
        /// <summary>
        /// Yearly PF rows are restricted to employees whose ISPFNo flag is 'true'. The end of the
        /// range comes from GetFinancialYearEndYearDateByYear, a different helper from the one the
        /// PT report uses. The output has the same two-table shape as the PT report: PF rows first,
        /// all companies second.
        /// </summary>
        public DataSet PFYearlyReport(string EmployeeIds, string FinancialYear, string SortBy = " order by stringCode,NumericCode")
        {
            try
            {
                OpenConnection();
                // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
                // above 32767. Because OpenConnection has already run, the finally block still
                // closes the connection.
                int FinancialYearVal = Convert.ToInt16(FinancialYear);

                string FromDate = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYearVal);
                string ToDate = CommonFunction.GetFinancialYearEndYearDateByYear(FinancialYearVal); ;
                string Qry1 = "SELECT Employees.EmployeeId,Employees.CompanyId, Employees.EmployeeCode, Employees.EmployeeName, Employees.PFNo, Employees.FatherName, Employees.Grade, Employees.Team, Employees.Location, Employees.EmployementType, Employees.Designation, Departments.DepartmentSName, Categories.CategorySName, PRoll_ActualEmployeePF_ESI_PT_Deductions.PF_EmployeePFAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.PFGrossAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployerPFGross, PRoll_ActualEmployeePF_ESI_PT_Deductions.PF_EmployeePFAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.PFEmployeerPensionFundAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.PFEmployeerPFAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.VolPFPercentage, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear FROM (((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId where Employees.EmployeeId in (" + EmployeeIds + ") and ISPFNo='true' and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "#  " + SortBy;
                DataTable dtPFYearly = new DataTable();
                SmartOfficePayroll_FillDataTable(Qry1, "", dtPFYearly, "");

                string Qry2 = " select * from companies";
                DataTable dtCompanyDetail =  new DataTable();
                SmartOfficePayroll_FillDataTable(Qry2, "", dtCompanyDetail, "");

                return new DataSet { Tables = { dtPFYearly, dtCompanyDetail } };
    }
            finally
    {
        CloseConnection();
    }

}

        /// <summary>
        /// Same shape and date-range logic as the PF report, but with no PF or ESI flag filter.
        /// Every listed employee with deduction rows in the range appears, carrying both employee
        /// and employer LWF contributions.
        /// </summary>
        public DataSet LWFYearlyReport(string EmployeeIds, string FinancialYear, string SortBy = " order by stringCode,NumericCode")
        {
            try
            {
                OpenConnection();
                int FinancialYearVal = Convert.ToInt16(FinancialYear);

                string FromDate = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYearVal);
                string ToDate = CommonFunction.GetFinancialYearEndYearDateByYear(FinancialYearVal); ;

                // The inner join to PRoll_ActualEmployeePF_ESI_PT_Deductions limits results to
                // months where deduction rows exist. Employees without such rows in the year are
                // omitted rather than shown with zeros.
                string Qry1 = "SELECT Employees.EmployeeId,Employees.CompanyId, Employees.EmployeeCode, Employees.EmployeeName, Employees.PFNo, Employees.FatherName, Employees.Grade, Employees.Team, Employees.Location, Employees.EmployementType, Employees.Designation, Departments.DepartmentSName, Categories.CategorySName, PRoll_ActualEmployeePF_ESI_PT_Deductions.LWFEmployeeContri, PRoll_ActualEmployeePF_ESI_PT_Deductions.LWFEmployerContri, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear FROM (((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId where Employees.EmployeeId in (" + EmployeeIds + ")  and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "#  " + SortBy;
                DataTable dtLWFYearly = new DataTable();
                SmartOfficePayroll_FillDataTable(Qry1, "", dtLWFYearly, "");

                string Qry2 = " select * from companies";
                DataTable dtCompanyDetail =  new DataTable();
                SmartOfficePayroll_FillDataTable(Qry2, "", dtCompanyDetail, "");
                return new DataSet { Tables = { dtLWFYearly, dtCompanyDetail } };

    }
            finally
    {
        CloseConnection();
    }

}
        /// <summary>
        /// Returns every employee whose net earnings row for the given month has IsHoldSalary = 1,
        /// with no employee-id filter. The same month is required on both the present-days row and
        /// the net-earnings row, so an employee missing either row for that month is excluded.
        /// </summary>
        public DataSet HoldEmployeeSalary(string PayrollMonth)
        {
            try
            {
                OpenConnection();

                // The two month conditions reuse one formatted value. The joins link by EmployeeId
                // only, so the date conditions are what keep rows from different months from being
                // combined.
                string strTempTableQry = "SELECT PRoll_EmployeeNetEarnings.EmployeeNetEarningId, PRoll_EmployeeNetEarnings.EmployeeId, PRoll_EmployeeNetEarnings.PayrollMonth, PRoll_EmployeeNetEarnings.NetEarning, PRoll_EmployeeNetEarnings.GrossTotal, PRoll_EmployeeNetEarnings.IsPayOut, PRoll_EmployeeNetEarnings.IsPaidByCash, PRoll_EmployeeNetEarnings.IsPaidByBankTransfer, PRoll_EmployeeNetEarnings.IsPaidByCheque, PRoll_EmployeeNetEarnings.ChequeNumber, PRoll_EmployeeNetEarnings.IsSalaryOnStop, Employees.EmployeeName, Employees.EmployeeCode, Employees.BankAccountNumber, PRoll_EmployeeActualPresentDays.SalaryPayDays, PRoll_EmployeeActualPresentDays.PresentDays FROM (Employees INNER JOIN PRoll_EmployeeActualPresentDays ON Employees.EmployeeId = PRoll_EmployeeActualPresentDays.EmployeeId) INNER JOIN PRoll_EmployeeNetEarnings ON Employees.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId " +
                   "WHERE  PRoll_EmployeeActualPresentDays.SalaryMonthYear = #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# " +
                   "AND   PRoll_EmployeeNetEarnings.PayrollMonth = #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# " +
                   "AND PRoll_EmployeeNetEarnings.IsHoldSalary = 1 " +
                   "   ";

                DataSet dsTempSalarySheet = new DataSet();
                SmartOfficePayroll_FillDataset(strTempTableQry, "", dsTempSalarySheet, "");

                return dsTempSalarySheet;

            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Lists final settlements whose SettlementDoneOn falls anywhere in the calendar month that
        /// contains PayrollMonth. The rows of the first filled table are turned into
        /// EmployeeFinalSettlementDetails objects by CommonFunction.ConvertDataTable. If anything
        /// throws, the exception propagates after the finally block runs, so the empty list created
        /// here is only a starting value.
        /// </summary>
        public List<EmployeeFinalSettlementDetails> GetEmployeeSettlementPayoutStatement(string PayrollMonth)
        {
            List<EmployeeFinalSettlementDetails> lstEmployeeFinalSettlementFilteredList = new List<EmployeeFinalSettlementDetails>();
            DataSet dtSource = new DataSet();
            try
            {
                OpenConnection();

                DateTime PayrollMonthDate = Convert.ToDateTime(PayrollMonth);

                // The day part of PayrollMonth is dropped, so any date inside the month gives the
                // same first day, "-01".
                string PayrollMonthFirstDay = Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM") + "-01";
                // DateTime.DaysInMonth gives the last day. For February in a non-leap year it
                // returns 28, and in a leap year 29. Days are always 28 to 31, so the unpadded
                // number is already two digits.
                string PayrollMonthLastDay = Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(PayrollMonthDate.Year, PayrollMonthDate.Month);

                // Employees.* brings every employee column into the row for the object mapping.
                // The left outer join keeps employees with no financial institution, and isnull
                // turns their missing name into an empty string instead of null. Only leave types
                // 1 to 3 get the extra ...EncashLeavedAmount aliases, which copy the EncashLeaved
                // values.
                string Qry = @" SELECT     PRoll_EmployeeFinalSettlementDetails.EmployeeFinalSettlementDetailsId,PRoll_EmployeeFinalSettlementDetails.ExpenseClaimAmount, PRoll_EmployeeFinalSettlementDetails.SettlementDoneOn,PRoll_EmployeeFinalSettlementDetails.ResginationSubmittedOn, PRoll_EmployeeFinalSettlementDetails.DateOfLeaving,
                        PRoll_EmployeeFinalSettlementDetails.TotalNoticePeriodDays, PRoll_EmployeeFinalSettlementDetails.NoticePeriodDaysServed,
                        PRoll_EmployeeFinalSettlementDetails.ShortFallNotice, PRoll_EmployeeFinalSettlementDetails.PayrollMonth1,
                        PRoll_EmployeeFinalSettlementDetails.PayrollMonth1DaysWorked, PRoll_EmployeeFinalSettlementDetails.PayrollMonth2,
                        PRoll_EmployeeFinalSettlementDetails.PayrollMonth2DaysWorked, PRoll_EmployeeFinalSettlementDetails.PayrollMonth3,
                        PRoll_EmployeeFinalSettlementDetails.PayrollMonth3DaysWorked, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeId1,
                        PRoll_EmployeeFinalSettlementDetails.LeaveType1EncashLeaved, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeId2,
                        PRoll_EmployeeFinalSettlementDetails.LeaveType2EncashLeaved, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeId3,
                        PRoll_EmployeeFinalSettlementDetails.LeaveType3EncashLeaved, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeId4,
                        PRoll_EmployeeFinalSettlementDetails.LeaveType4EncashLeaved, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeId5,
                        PRoll_EmployeeFinalSettlementDetails.LeaveType5EncashLeaved, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeId6,
                        PRoll_EmployeeFinalSettlementDetails.LeaveType6EncashLeaved, PRoll_EmployeeFinalSettlementDetails.PendingLoan1Id,
                        PRoll_EmployeeFinalSettlementDetails.PendingLoan1Amount, PRoll_EmployeeFinalSettlementDetails.PendingLoan2Id,
                        PRoll_EmployeeFinalSettlementDetails.PendingLoan2Amount, PRoll_EmployeeFinalSettlementDetails.PendingLoan3Id,
                        PRoll_EmployeeFinalSettlementDetails.PendingLoan3Amount, PRoll_EmployeeFinalSettlementDetails.PendingAdvance1Id,
                        PRoll_EmployeeFinalSettlementDetails.PendingAdvance1Amount, PRoll_EmployeeFinalSettlementDetails.PendingAdvance2Id,
                        PRoll_EmployeeFinalSettlementDetails.PendingAdvance2Amount, PRoll_EmployeeFinalSettlementDetails.PendingAdvance3Id,
                        PRoll_EmployeeFinalSettlementDetails.PendingAdvance3Amount, PRoll_EmployeeFinalSettlementDetails.PayrollMonth1Amount,
                        PRoll_EmployeeFinalSettlementDetails.PayrollMonth2Amount, PRoll_EmployeeFinalSettlementDetails.PayrollMonth3Amount,
                        PRoll_EmployeeFinalSettlementDetails.NoOfYears, PRoll_EmployeeFinalSettlementDetails.GratuityAmount, PRoll_EmployeeFinalSettlementDetails.PaymentMode,
                        PRoll_EmployeeFinalSettlementDetails.PendingLoanName1, PRoll_EmployeeFinalSettlementDetails.PendingLoanName2,
                        PRoll_EmployeeFinalSettlementDetails.PendingLoanName3, PRoll_EmployeeFinalSettlementDetails.PendingAdvanceName1,
                        PRoll_EmployeeFinalSettlementDetails.PendingAdvanceName2, PRoll_EmployeeFinalSettlementDetails.PendingAdvanceName3,
                        PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeName1, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeName2,
                        PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeName3, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeName4,
                        PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeName5, PRoll_EmployeeFinalSettlementDetails.EncachLeaveTypeName6, PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction1Id, PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction1Name,
                        PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction1Amount, PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction2Id,PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction2Name, PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction2Amount,
                        PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction3Id, PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction3Name,
                        PRoll_EmployeeFinalSettlementDetails.AdditionalDeduction3Amount,LeaveType1EncashLeaved as LeaveType1EncashLeavedAmount,LeaveType2EncashLeaved as LeaveType2EncashLeavedAmount,LeaveType3EncashLeaved as LeaveType3EncashLeavedAmount,CompanySName,DepartmentSName, Employees.*, isnull(PRoll_FinancialInstitution.FinancialInstitutionName,'') as FinancialInstitutionName FROM            PRoll_EmployeeFinalSettlementDetails INNER JOIN Employees ON PRoll_EmployeeFinalSettlementDetails.EmployeeId = Employees.EmployeeId INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId LEFT OUTER JOIN PRoll_FinancialInstitution ON Employees.FinancialInstitutionId = PRoll_FinancialInstitution.FinancialInstitutionId " +
                " where SettlementDoneOn between #" + PayrollMonthFirstDay + "#  and #" + PayrollMonthLastDay + "#  ";

                SmartOfficePayroll_FillDataset(Qry, "", dtSource, "");

                lstEmployeeFinalSettlementFilteredList = CommonFunction.ConvertDataTable<EmployeeFinalSettlementDetails>(dtSource.Tables[0]);


            }
            finally
            {
                CloseConnection();
                // The DataSet is disposed only after its first table has been converted, so the
                // returned list does not depend on it.
                dtSource.Dispose();
            }
            return lstEmployeeFinalSettlementFilteredList;
        }
        /// <summary>
        /// The date range is built directly from the year text. For a year N it is N-04-01 to
        /// (N+1)-03-30, taken literally from the string literals here, and no CommonFunction helper
        /// is used. Only employees whose IsESINo flag is 'true' are included. Table 0 holds ESI
        /// gross, employee and employer amounts, and table 1 holds all companies.
        /// </summary>
        public DataSet ESIYearlyReport(string EmployeeIds, string FinancialYear, string SortBy = " order by stringCode,NumericCode")
        {
            try
            {
                OpenConnection();
                string FromDate = FinancialYear + "-04-01";
                // The parsed Int16 is promoted to int before adding 1, so the next year is
                // computed without overflow for any parsable year.
                string ToDate = (Convert.ToInt16(FinancialYear) + 1).ToString() + "-03-30";

                string Qry1 = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.ESINo, Employees.FatherName, Employees.Grade, Employees.Team, Employees.Location, Employees.EmployementType, Employees.Designation, Departments.DepartmentSName, Categories.CategorySName, PRoll_ActualEmployeePF_ESI_PT_Deductions.ESIGrossAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeESIAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployerESIAmount, " +
                   " PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear FROM (((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId where Employees.EmployeeId in (" + EmployeeIds + ") and IsESINo='true' and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "# " + SortBy;
                DataTable dtESI = new DataTable();
                SmartOfficePayroll_FillDataTable(Qry1, "", dtESI, "");

                string Qry2 = " select * from companies";
                DataTable dtCompanyDetail =  new DataTable();
                SmartOfficePayroll_FillDataTable(Qry2, "", dtCompanyDetail, "");
                return new DataSet { Tables = { dtESI, dtCompanyDetail } };

    }
            finally
    {
        CloseConnection();
    }
}

        /// <summary>
        /// Builds a five-table DataSet for one salary month, in this order: master company header,
        /// per-employee PF deductions, the PF/ESI rate row in force, companies with their PF group
        /// number, and the present-days rows. Consumers read the tables by index, so the Add calls
        /// below fix that contract. The DataSet is created outside the try block so it can be
        /// returned after the finally block closes the connection.
        /// </summary>
        public DataSet PFMonthlyReport(string EmployeeIds, string SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet dsPFReport = new DataSet();
            try
            {
                OpenConnection();
                DataTable dtMasterCompany = new DataTable();
                DataTable dtPFDetail = new DataTable();
                DataTable dtPF_ESIRate = new DataTable();
                DataTable dtCompanyDetail =  new DataTable();

                DataTable dtEmployeeActualPresentDays =   new DataTable();

                string Qry = "select ResponsiblePerosnName,MasterCompanyAddress,MasterCompanyName,MasterCompanyCode,MasterCompanyGroupCode,MasterCompanyPFNo from PRoll_MasterCompany";
                SmartOfficePayroll_FillDataTable(Qry, "", dtMasterCompany, "");
                // Present-days rows and deduction rows are joined on both employee and
                // SalaryMonthYear. An employee appears only if both exist for the month and
                // IsPFNo=1. AbsentDays rides along from the present-days table.
                Qry = "SELECT Employees.EmployeeId as EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.PFNo,Employees.UANNo, PRoll_ActualEmployeePF_ESI_PT_Deductions.*, Employees.CompanyId, Companies.CompanySName, PRoll_EmployeeActualPresentDays.AbsentDays FROM ((PRoll_EmployeeActualPresentDays INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON (PRoll_EmployeeActualPresentDays.SalaryMonthYear = PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear) AND (PRoll_EmployeeActualPresentDays.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId)) INNER JOIN Employees ON (PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) AND (PRoll_EmployeeActualPresentDays.EmployeeId = Employees.EmployeeId)) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId where PRoll_EmployeeActualPresentDays.EmployeeId in(" + EmployeeIds + ") and PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# and IsPFNo=1 " + SortBy;
                SmartOfficePayroll_FillDataTable(Qry, "", dtPFDetail, "");

                // The rate lookup keeps only rows whose EffectiveFrom is on or before the salary
                // month, sorts them newest first and takes the top one. With rates effective from
                // months A < B < C and a salary month between B and C, B's row is returned. If no
                // rate is effective yet, the table is empty.
                Qry = "select top 1   AccNo2MinCharges,AccNo21MinCharges,AccNo22MinCharges from  PRoll_PF_ESICRates where #" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#>=EffectiveFrom order by EffectiveFrom desc";
                SmartOfficePayroll_FillDataTable(Qry, "", dtPF_ESIRate, "");

                // A left join keeps companies that have no PF group. Their PFNumber comes back as
                // an empty string rather than null.
                Qry = "SELECT Companies.*, isnull(PRoll_PFGroup.PFNumber,'') as PFNumber  FROM Companies LEFT JOIN PRoll_PFGroup ON Companies.PFGroupId = PRoll_PFGroup.PFGroupId";
                SmartOfficePayroll_FillDataTable(Qry, "", dtCompanyDetail, "");

                // This table is not restricted by IsPFNo, so it can include listed employees who
                // are missing from the PF detail table. It adds SalaryPayDays, PresentDays and
                // SalaryCalendarDays for the same month.
                Qry = "select EmployeeId,SalaryMonthYear,SalaryPayDays,PresentDays,SalaryCalendarDays,AbsentDays  from PRoll_EmployeeActualPresentDays where EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(Qry, "", dtEmployeeActualPresentDays, "");

                dsPFReport.Tables.Add(dtMasterCompany);
                dsPFReport.Tables.Add(dtPFDetail);
                dsPFReport.Tables.Add(dtPF_ESIRate);
                dsPFReport.Tables.Add(dtCompanyDetail);
                dsPFReport.Tables.Add(dtEmployeeActualPresentDays);
    }
            finally
    {
        CloseConnection();
    }
            return dsPFReport;
}
        /// <summary>
        /// Table 0 lists loans whose RecoverFrom date falls in the range, joined to the employee's
        /// category, company and department. Table 1 holds recovery payments for the same employees
        /// with no date or loan filter. Consumers must match the two on EmployeeId and LoanId to
        /// work out amounts recovered per loan.
        /// </summary>
        public DataSet LoanSummaryReport(string EmployeeIds, string FromDate, string ToDate, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet dsLoanReport = new DataSet();
            try
            {
                OpenConnection();
                DataTable dtLoanDetails = new DataTable();
                DataTable dtLaodRecoveryDetails = new DataTable();


                string Qry = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.FatherName, Employees.Grade, Employees.Team, Employees.Location, Employees.EmployementType, Employees.Designation, Categories.CategorySName, Companies.CompanySName, Departments.DepartmentSName, PRoll_Loan.LoanId, PRoll_Loan.LoanName, PRoll_EmployeeLoan.LoanAccountNo, PRoll_EmployeeLoan.LoanIssueDate, PRoll_EmployeeLoan.LoanAmount, PRoll_EmployeeLoan.InterestRate, PRoll_EmployeeLoan.RecoverFrom, PRoll_EmployeeLoan.IsRecoverable, PRoll_EmployeeLoan.LumpSumAmount, PRoll_EmployeeLoan.NoOfInstallement, PRoll_EmployeeLoan.Remarks " +
                    " FROM ((((Employees INNER JOIN PRoll_EmployeeLoan ON Employees.EmployeeId = PRoll_EmployeeLoan.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_Loan ON PRoll_EmployeeLoan.LoanId = PRoll_Loan.LoanId where Employees.EmployeeId in(" + EmployeeIds + ") and RecoverFrom between #" + Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# " + SortBy;
                SmartOfficePayroll_FillDataTable(Qry, "", dtLoanDetails, "");

                // No SortBy is applied here. Recovery rows come back in whatever order the
                // database returns them, so any ordering is left to the consumer.
                Qry = "SELECT EmployeeId, LoanId,RecoverMontYear,AmountRecovered FROM  PRoll_ActualEmployeeLoanPaymentDetails where EmployeeId in (" + EmployeeIds + ")";
                SmartOfficePayroll_FillDataTable(Qry, "", dtLaodRecoveryDetails, "");
                dsLoanReport.Tables.Add(dtLoanDetails);
                dsLoanReport.Tables.Add(dtLaodRecoveryDetails);
    }
            finally
    {
        CloseConnection();
    }
            return dsLoanReport;
}
    }
}
