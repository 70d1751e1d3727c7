/*
 * Builds payroll report data for a chosen set of employees by running SQL with #-delimited date
 * literals through the inherited SmartOfficePayroll_FillDataTable helper, and returns the results
 * as DataSets. DeductionReport runs twelve queries. Each one projects one kind of deduction into a
 * common row shape: SalaryHeadAmount, SalaryHeadName, SalaryHeadId, employee details and
 * SalaryMonthYear. It then merges them into a single table. BankFormat gathers one month's payable
 * net earnings, adds released held salaries, and returns four supporting tables alongside them.
 * Both methods first reduce the employee id list with ToSafeIdList and wrap their queries between
 * OpenConnection and a CloseConnection in finally; DeductionReport also checks its sort clause
 * with ToOrderByClause. UpdateNullValues rewrites NULL amount columns of the PF/ESI/PT deduction
 * table to zero, and DeductionReport adds several of those columns together in SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Text.RegularExpressions;
using MoreLinq;

namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns a DataSet with one table holding a row per deduction head, per employee, per
        /// salary month between FromDate and ToDate inclusive (BETWEEN). FromDate and ToDate are
        /// strings parsed by Convert.ToDateTime under the current culture, so an unreadable value
        /// throws FormatException. SortBy is appended to each of the twelve queries, so the columns
        /// it names must resolve in every one of them. Sorting therefore applies within each query
        /// only, and after merging all PF rows still come before all Employer PF rows, and so on.
        /// </summary>
        public DataSet DeductionReport(string EmployeeIds, string FromDate, string ToDate, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet myDS = new DataSet();
            // Reduces the ids to comma-joined integers before they are spliced into every IN (...)
            // clause. This call and the sort check run before the try, so an ArgumentException
            // from the sort check is raised before any connection is opened.
            EmployeeIds = ToSafeIdList(EmployeeIds);
            SortBy = ToOrderByClause(SortBy);

            // The finally runs CloseConnection even when a date fails to parse or a query throws;
            // the exception still reaches the caller and no partial DataSet is returned.
            try
            {
                OpenConnection();

                // There is one table per deduction source. PFSC also serves as the accumulator
                // that all the others are merged into at the end.
                DataTable PFSC = new DataTable();  
                DataTable EPFSC = new DataTable();
                DataTable VPFSC = new DataTable();

                DataTable ESISC = new DataTable();
                DataTable EESISC = new DataTable();
                DataTable PTSC = new DataTable();

                DataTable ITSC = new DataTable();

                DataTable OSC = new DataTable();
                DataTable ADSC = new DataTable();
                DataTable AdvanceSC = new DataTable();

                DataTable LWF_SC = new DataTable();
                DataTable LWFEMPLOYER_SC = new DataTable(); 

                string sqlStatement = "";


                // Employee PF plus supplementary employee PF, tagged with the literal name 'PF'
                // and id 4. In SQL a NULL operand makes the whole sum NULL, which is why these
                // columns are among those UpdateNullValues zeroes. The INNER JOINs drop any
                // employee whose CompanyId or DepartmentId has no matching row.
                sqlStatement = "SELECT (PF_EmployeePFAmount+SupplementaryEmployeePFAmount) as SalaryHeadAmount,'PF' as SalaryHeadName, 4 as SalaryHeadId" +
                   ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", PFSC , "");


                // The employer share is the sum of four columns: pension fund, employer PF and
                // their two supplementary counterparts. It is tagged 'Employer PF' with id 9, and
                // none of these four columns is zeroed by UpdateNullValues.
                sqlStatement = "SELECT (PFEmployeerPensionFundAmount+PFEmployeerPFAmount+SupplementaryEmployerPFAmount+SupplementaryEmployerPensionFundPFAmount) as SalaryHeadAmount ,'Employer PF' " +
                   "as SalaryHeadName, 9 as SalaryHeadId" +
                   ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# " +
                 " and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", EPFSC , "");

                // PF_EmployeeVolPFAmount plus SupplementaryVOLPF, tagged 'Vol PF' with id 7; both
                // operands are zeroed by UpdateNullValues.
                sqlStatement = "SELECT (PF_EmployeeVolPFAmount+SupplementaryVOLPF) as SalaryHeadAmount,'Vol PF' as SalaryHeadName, 7 as SalaryHeadId" +
                   ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", VPFSC , "");

                // Employee ESI plus supplementary employee ESI, tagged 'ESI' with id 6, drawn from
                // the same deduction rows as the PF queries.
                sqlStatement = "SELECT (EmployeeESIAmount+SupplementaryEmployeeESIAmount) as SalaryHeadAmount ,'ESI' as SalaryHeadName, 6 as SalaryHeadId" +
                   ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", ESISC , "");

                // Employer ESI plus its supplementary amount, tagged 'Employer ESI' with id 10;
                // neither column is touched by UpdateNullValues.
                sqlStatement = "SELECT (EmployerESIAmount+SupplementaryEmployerESIAmount) as SalaryHeadAmount,'Employer ESI' as SalaryHeadName, 10 as SalaryHeadId" +
                   ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", EESISC , "");

                // PTAmount is taken as stored, with no sum, and tagged 'PT' with id 5.
                sqlStatement = "SELECT PTAmount as SalaryHeadAmount ,'PT' as SalaryHeadName, 5 as SalaryHeadId" +
                   ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", PTSC , "");

                // TotalTaxDeducted is reported under the literal name 'TDS' with id 8.
                sqlStatement = "SELECT TotalTaxDeducted as SalaryHeadAmount ,'TDS' as SalaryHeadName, 8 as SalaryHeadId" +
                   ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between#" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", ITSC , "");

                // Unlike the fixed-tag queries above, this one takes name and id from
                // PRoll_SalaryHeads, so it yields one row per recorded deduction head. The extra
                // inner join drops deduction rows whose SalaryHeadId has no match there. Its
                // select list is ordered differently, which Merge tolerates because it lines
                // columns up by name.
                sqlStatement = "SELECT PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadAmount as SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName as SalaryHeadName, PRoll_SalaryHeads.SalaryHeadId as SalaryHeadId" +
                    ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team,PRoll_EmployeeActualDeductionSalaryHeads.SalaryMonthYear  " +
                    ",Employees.Designation,Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location  " +
                    "FROM (((PRoll_EmployeeActualDeductionSalaryHeads INNER JOIN Employees ON PRoll_EmployeeActualDeductionSalaryHeads.EmployeeId = Employees.EmployeeId) " +
                    "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) " +
                    "INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where " +
                 "SalaryMonthYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", OSC , "");

                // Advance recoveries are reshaped into the common row form: AmountRecovered
                // becomes SalaryHeadAmount, RecoverMontYear becomes SalaryMonthYear, AdvanceId
                // becomes SalaryHeadId and AdvanceName becomes SalaryHeadName. The date range here
                // filters on RecoverMontYear.
                sqlStatement = "SELECT Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team" +
                ", Employees.Designation,Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType, Employees.Location" +
                   ", PRoll_ActualEmployeeAdvancePaymentDetails.AmountRecovered as SalaryHeadAmount" +
                   ", PRoll_ActualEmployeeAdvancePaymentDetails.RecoverMontYear as SalaryMonthYear" +
                   ", PRoll_ActualEmployeeAdvancePaymentDetails.AdvanceId as SalaryHeadId" +
                   ", PRoll_Advance.AdvanceName as SalaryHeadName " +
                   "FROM (((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                        "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) " +
                        "INNER JOIN PRoll_ActualEmployeeAdvancePaymentDetails ON Employees.EmployeeId = PRoll_ActualEmployeeAdvancePaymentDetails.EmployeeId) " +
                        "INNER JOIN PRoll_Advance ON PRoll_ActualEmployeeAdvancePaymentDetails.AdvanceId = PRoll_Advance.AdvanceId " +
                        " where PRoll_ActualEmployeeAdvancePaymentDetails.RecoverMontYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;
 
                SmartOfficePayroll_FillDataTable(sqlStatement, "", AdvanceSC, "");

                // Additional deductions follow the same reshaping. AdditionalDeductionId fills
                // SalaryHeadId, Amount fills SalaryHeadAmount, and the name comes from
                // PRoll_AdditionalDeductions, so rows without a matching definition are dropped.
                sqlStatement = "SELECT Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team" +
                   ", Employees.Designation,Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType, Employees.Location" +
                   ", PRoll_ActualEmployeeAdditionalDeduction.AdditionalDeductionId as SalaryHeadId" +
                   ", PRoll_ActualEmployeeAdditionalDeduction.SalaryMonthYear as SalaryMonthYear" +
                   ", PRoll_ActualEmployeeAdditionalDeduction.Amount as SalaryHeadAmount" +
                   ", PRoll_AdditionalDeductions.AdditionalDeductionName as SalaryHeadName " +
                   "FROM (((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                        "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) " +
                        "INNER JOIN PRoll_ActualEmployeeAdditionalDeduction ON Employees.EmployeeId = PRoll_ActualEmployeeAdditionalDeduction.EmployeeId) " +
                        "INNER JOIN PRoll_AdditionalDeductions ON PRoll_ActualEmployeeAdditionalDeduction.AdditionalDeductionId = PRoll_AdditionalDeductions.AdditionalDeductionId " +
                        " where SalaryMonthYear between #" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;
                        
                SmartOfficePayroll_FillDataTable(sqlStatement, "", ADSC, "");

                // LWFEmployeeContri is tagged with that same literal name and id 16.
                sqlStatement = "SELECT LWFEmployeeContri as  SalaryHeadAmount ,'LWFEmployeeContri' as SalaryHeadName, 16 as SalaryHeadId " +
                  ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between#" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", LWF_SC , "");


                // LWFEmployerContri is tagged with that same literal name and id 17.
                sqlStatement = "SELECT LWFEmployerContri as  SalaryHeadAmount ,'LWFEmployerContri' as SalaryHeadName, 17 as SalaryHeadId " +
                  ",Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentSName, Employees.Grade, Employees.Team, Employees.Designation" +
                    ",Employees.Gender,Employees.DOJ,Employees.PFNO,Employees.ESINO,Employees.FatherName, " +
                   "Employees.EmployementType,  Employees.Location, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear  " +
                  "FROM ((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN Employees ON PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) " +
                   "INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                    "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " +
                 "SalaryMonthYear between#" + System.Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #" + System.Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in(" + EmployeeIds + ") " + SortBy;

                SmartOfficePayroll_FillDataTable(sqlStatement, "", LWFEMPLOYER_SC, "");


                // None of these tables has a primary key, so Merge appends rows instead of
                // matching them, aligns columns by name, and adds any column PFSC lacks. The
                // result is the twelve result sets stacked in the order of these calls.
                PFSC.Merge(EPFSC);
                PFSC.Merge(VPFSC);
                PFSC.Merge(ESISC);
                PFSC.Merge(EESISC);
                PFSC.Merge(PTSC);
                PFSC.Merge(ITSC);

                PFSC.Merge(OSC);

                PFSC.Merge(AdvanceSC);
                PFSC.Merge(ADSC);

                PFSC.Merge(LWF_SC);
                PFSC.Merge(LWFEMPLOYER_SC);

                // The DataSet holds only this one table; the other eleven tables are left behind
                // once their rows have been merged in.
                myDS.Tables.Add(PFSC);
            }
            finally
            {
                CloseConnection();
            }

            return myDS;
        }

        /// <summary>
        /// Returns five tables for PayrollMonth, added in this order: payable employees with bank
        /// details, independent earnings, approved monthly paid proofs, approved expense claims,
        /// and approved cash expense advances. Reordering or inserting a Tables.Add call shifts the
        /// index at which every later table is found.
        /// </summary>
        public DataSet BankFormat(DateTime PayrollMonth, string EmployeeIds, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet myDs = new DataSet();
            // This is the same id reduction as in DeductionReport. PayrollMonth is already a
            // DateTime, so the date formatting below cannot throw a parse error.
            EmployeeIds = ToSafeIdList(EmployeeIds);
            DataTable myDataTable = new DataTable();
            DataTable holdpaymentsDT = new DataTable();
            DataTable EmployeeIndependentEarningsDataTable = new DataTable();
            DataTable MonthlyPaidProofDataTable = new DataTable();
            DataTable ExpenseClaimDataTable = new DataTable();
            DataTable ExpenseAdvanceDataTable = new DataTable();

            try
            {
                OpenConnection();
                // Selects employees with IsPayOut=1 and a positive NetEarning for the month,
                // excluding anyone whose stop or hold flag is set; a NULL flag counts as not set.
                // The INNER JOIN to PRoll_FinancialInstitution leaves out anyone whose
                // FinancialInstitutionId has no matching institution row.
                string strsqlstatement = "SELECT PRoll_EmployeeNetEarnings.NetEarning, Employees.EmployeeId, Employees.FinancialInstitutionId, Employees.EmployeeCode, Employees.EmployeeName" +
                    ", Employees.ModeOfPayment, Employees.BankAccountNumber, Employees.FinancialInstitutionId, Employees.Location, Employees.ContactNo" +
                    ", Employees.AccountHolder, Employees.IFSCCode, Employees.Email, PRoll_FinancialInstitution.FinancialInstitutionName " +
                    "FROM (Employees INNER JOIN PRoll_EmployeeNetEarnings ON Employees.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId) " +
                    "INNER JOIN PRoll_FinancialInstitution ON Employees.FinancialInstitutionId = PRoll_FinancialInstitution.FinancialInstitutionId " +
                    " where Employees.EmployeeId in (" + EmployeeIds + ") and PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "# " +
                    "and IsPayOut=1 and NetEarning>0  and (IsSalaryOnStop=0 or IsSalaryOnStop is null)   and (IsHoldSalary=0 or IsHoldSalary is null)";
                SmartOfficePayroll_FillDataTable(strsqlstatement, "", myDataTable, "");

                // Picks up held salaries being released in PayrollMonth by bank transfer, for
                // employees with RecordStatus=1. PayrollMonth=HoldPayrollMonth selects the net
                // earnings row of the month that was held, not the row of the release month.
                strsqlstatement = "SELECT PRoll_EmployeeNetEarnings.NetEarning,Employees.EmployeeId,Employees.AccountHolder,Employees.IFSCCode" +
                    ", Employees.EmployeeCode, Employees.EmployeeName,Employees.ModeOfPayment, Employees.BankAccountNumber, Employees.FinancialInstitutionId "+
                    "FROM PRoll_EmployeeNetEarnings INNER JOIN (Employees " +
                    "INNER JOIN PRoll_HoldEmployeesSalary ON (PRoll_HoldEmployeesSalary.EmployeeId = Employees.EmployeeId) " +
                    "AND (Employees.EmployeeId = PRoll_HoldEmployeesSalary.EmployeeId)) " +
                    "ON PRoll_EmployeeNetEarnings.EmployeeId = PRoll_HoldEmployeesSalary.EmployeeId " +
                    "where Employees.RecordStatus=1 and ReleasePayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "# " +
                    "and Employees.EmployeeId in (" + EmployeeIds + ") and ReleaseMode='BankTransfer'  and PayrollMonth=HoldPayrollMonth";

                SmartOfficePayroll_FillDataTable(strsqlstatement, "", holdpaymentsDT, "");
                // Merge appends the released rows to the main table. Columns this query does not
                // select, such as FinancialInstitutionName, Location, ContactNo and Email, stay
                // DBNull on those rows. holdpaymentsDT is never added to the DataSet itself, so
                // its rows reach the caller only through this merge.
                myDataTable.Merge(holdpaymentsDT);

                // Returns every column of the independent earnings rows, filtered only by employee
                // and month.
                strsqlstatement = "select * from Proll_EmployeeIndependentEarnings where EmployeeId in (" + EmployeeIds + ") and PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "#";

                SmartOfficePayroll_FillDataTable(strsqlstatement, "", EmployeeIndependentEarningsDataTable, "");


                strsqlstatement = "select * from PRoll_FBPEmployeeProfSubmissionDetails where EmployeeId in (" + EmployeeIds + ") and PaidInMonth= #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and IsApproved='true'";
                // The statement names PRoll_FBPEmployeeProfSubmissionDetails, but Replace swaps
                // every occurrence of that name. The query that actually runs therefore reads
                // PRoll_FBPMonthlyPaidProofDetails, keeping the PaidInMonth and IsApproved
                // filters.
                SmartOfficePayroll_FillDataTable(strsqlstatement.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", MonthlyPaidProofDataTable, "");

                // Returns approved claims for the month, each row carrying its subcategory's
                // IsPaidInSalary flag. No filter on that flag is applied here, and the inner join
                // drops claims whose subcategory row is missing.
                strsqlstatement = "select PRoll_EmployeeExpenseClaim.*,PRoll_ExpenseSubCategory.IsPaidInSalary from PRoll_EmployeeExpenseClaim inner join PRoll_ExpenseSubCategory on PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId=PRoll_ExpenseSubCategory.ExpenseSubCategoryId  where  EmployeeId in (" + EmployeeIds + ") and PayrollMonth= #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and IsApproved='true'";
                SmartOfficePayroll_FillDataTable(strsqlstatement, "", ExpenseClaimDataTable, "");

                // Keeps only approved advances whose AdvanceType is 'Cash' and whose ModeOfPayment
                // equals the literal 'in the Payroll'.
                strsqlstatement = "select * from PRoll_EmployeeExpenseAdvance where ModeOfPayment='in the Payroll' and AdvanceType='Cash' and  EmployeeId in (" + EmployeeIds + ") and PayrollMonth= #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and IsApproved='true'";
                SmartOfficePayroll_FillDataTable(strsqlstatement, "", ExpenseAdvanceDataTable, "");

                myDs.Tables.Add(myDataTable);

                myDs.Tables.Add(EmployeeIndependentEarningsDataTable);

                myDs.Tables.Add(MonthlyPaidProofDataTable);

                myDs.Tables.Add(ExpenseClaimDataTable);

                myDs.Tables.Add(ExpenseAdvanceDataTable);
            }
            finally
            {
                // Runs whether or not any of the six queries threw, so the connection opened above
                // is always closed.
                CloseConnection();

            }

            return myDs;
        }

        /// <summary>
        /// Sets NULL to 0 in nine amount columns of PRoll_ActualEmployeePF_ESI_PT_Deductions, one
        /// UPDATE per column. Each statement touches only rows where its column is NULL, so running
        /// the method again changes nothing. Six of these columns feed sums in DeductionReport,
        /// where one NULL operand would make the whole SalaryHeadAmount NULL. The method makes no
        /// OpenConnection or CloseConnection call itself. If a statement fails, the updates before
        /// it are not undone here.
        /// </summary>
        public void UpdateNullValues()
        {
            string strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set PF_EmployeePFAmount=0 where PF_EmployeePFAmount is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
            strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set SupplementaryEmployeePFAmount=0 where SupplementaryEmployeePFAmount is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
            strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set PF_EmployeeVolPFAmount=0 where PF_EmployeeVolPFAmount is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
            strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set SupplementaryVOLPF=0 where SupplementaryVOLPF is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
            strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set EmployeeESIAmount=0 where EmployeeESIAmount is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
            strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set SupplementaryEmployeeESIAmount=0 where SupplementaryEmployeeESIAmount is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
            strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set CurentMonthRawTax=0 where CurentMonthRawTax is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
            strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set CurentMonthEducationCess=0 where CurentMonthEducationCess is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
            strsqlstatement = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set OneTimeTax=0 where OneTimeTax is null";
            SmartOfficePayroll_ExecuteNonQuery(strsqlstatement, "");
        }

        /// <summary>
        /// Accepts an ORDER BY clause only if the whole trimmed text is 'order by' followed by one
        /// or more comma-separated column references, each optionally followed by asc or desc,
        /// matched case-insensitively. Null or whitespace input yields an empty string, which
        /// leaves every query unsorted.
        /// </summary>
        private static string ToOrderByClause(string sortBy)
        {
            if (string.IsNullOrWhiteSpace(sortBy))
                return "";

            // A column reference may contain only letters, digits, underscores, square brackets
            // and dots. So Employees.EmployeeName or [Code] pass, but quotes, parentheses,
            // semicolons and spaces inside a name do not.
            const string column = @"[\w\[\]\.]+(\s+(asc|desc))?";
            // For example, " order by stringCode,NumericCode" matches once trimmed, and "order by
            // Name desc, Code" matches. "order by len(Name)" fails at the parenthesis and throws
            // ArgumentException.
            if (!Regex.IsMatch(sortBy.Trim(), @"^order\s+by\s+" + column + @"(\s*,\s*" + column + @")*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid sort order.", "sortBy");

            // The original text is returned, not the trimmed one; its surrounding spaces are
            // harmless because it is appended after a space.
            return sortBy;
        }

        /// <summary>
        /// Splits on commas, trims whitespace and then single quotes from each part, and keeps only
        /// the parts that parse as a long, re-rendered with ToString. For example, " 12,'34', abc,5
        /// " becomes "12,34,5".
        /// </summary>
        private static string ToSafeIdList(string ids)
        {
            // Null or empty input returns an empty string, and so does input in which no part
            // parses. Callers splice the result into IN (...) unchanged.
            if (string.IsNullOrEmpty(ids))
                return "";

            List<string> safeIds = new List<string>();
            foreach (string part in ids.Split(','))
            {
                long id;
                // Parts that do not parse are dropped silently rather than rejected, and
                // duplicates are kept, so "7,7" stays "7,7".
                if (long.TryParse(part.Trim().Trim('\''), out id))
                    safeIds.Add(id.ToString());
            }
            return string.Join(",", safeIds);
        }
    }

}
