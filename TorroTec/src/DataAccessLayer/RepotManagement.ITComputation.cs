/*
 * Gathers the data an income-tax computation report needs for one or more employees and returns it
 * as a single DataSet. EmployeeITcomputationReport first normalises the comma-separated id list
 * through ToNumericEmployeeIdList. It then opens the shared connection and runs a fixed sequence
 * of queries through SmartOfficePayroll_FillDataTable, most of them filtered by those ids and by
 * either the BeginMonth–EndMonth range or the FinancialYear. Rows from gratuity, leave-encashment,
 * let-out property and proof-detail sources are reshaped in SQL to another table's column names
 * and merged into it. Planned month-wise FBP amounts are overwritten with earned ones, the tables
 * are added to the DataSet in a set order, and the connection is closed in a finally block even
 * when a query throws.
 */
#region References

using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;

#endregion

namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {


        /// <summary>
        /// Builds the report DataSet; any exception other than the one swallowed around the
        /// proof-details query reaches the caller, and no DataSet is returned in that case.
        /// SalaryStructureId 0 widens the exemption queries to every structure, and
        /// IsFromITComputation limits the header table to one row.
        /// </summary>
        public DataSet EmployeeITcomputationReport(string EmployeeId, int SalaryStructureId, DateTime BeginMonth, DateTime EndMonth, int FinancialYear, bool IsFromITComputation = false)
        {
            // Runs before the id list is normalised and before the connection is opened.
            UpdateNullValues();
            // Rewrites the caller's list into plain integers before it is pasted into every IN
            // clause below, e.g. " 12, 007" becomes "12,7". A non-numeric or out-of-range id
            // throws here, outside the try, so no connection has been opened yet.
            EmployeeId = ToNumericEmployeeIdList(EmployeeId);
            DataSet dsMain = new DataSet();
            try
            {
                // Opened inside the try so the finally block closes it even if any later query or
                // conversion throws.
                OpenConnection();
                DataTable dtPRoll_EmployeeTaxComputation = new DataTable();
                DataTable dtPRoll_EmployeeOtherIncome = new DataTable();
                DataTable dtPRoll_EmployeeActualEarningSalaryHeads = new DataTable();
                DataTable dtPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails = new DataTable();
                DataTable dtPRollActualEmployeePF_ESI_PT_Deductions = new DataTable();
                DataTable dtPRoll_EmployeeActualPresentDays = new DataTable();
                DataTable dtPRoll_EmployeeTheoriticalFixedDeductionRates = new DataTable();
                DataTable dtPRoll_EmployeeHRATaxComputation = new DataTable();
                DataTable dtPRoll_EmployeeTDSExemption = new DataTable();
                DataTable dtSelfOccupiedHouseProperty = new DataTable();
                DataTable dtPRoll_EmployeeLetOutHouseProperty = new DataTable();
                DataTable ActualEmployeeHRAExemption = new DataTable();
                DataTable dtPRoll_SalaryHeads = new DataTable();
                DataTable dtPRoll_EmployeeFBPMonthWise = new DataTable();
                DataTable dtPRoll_FBPEmployeeProfSubmissionDetails = new DataTable();
                DataTable dtPRoll_EmployeeFBPMonthly = new DataTable();
                DataTable dtEmployeeAdditionalEarning = new DataTable();
                DataTable dtEmployeeArrear = new DataTable();
                DataTable dtPRoll_AdditionalEarning = new DataTable();
                DataTable MasterCompany = new DataTable();
                DataTable PRoll_EmployeeEarnedFBPMonthWise = new DataTable();
                DataTable dtPRoll_EmployeeOpenComponentSalaryHeads = new DataTable();
                DataTable dtPRoll_MonthlyHRACalculation = new DataTable();
                DataTable dtPRoll_EmployeeTDSCalculation = new DataTable();
                DataTable dtPRoll_EmployeeTDSCalculationSurcharge = new DataTable();
                string QSQL = "";
                if (IsFromITComputation)
                {

                    // Same query as the else branch except for Top 1, so with ORDER BY
                    // PayrollMonth DESC only the latest tax-computation row comes back. If several
                    // ids are passed, that is one row across all of them, not one per employee.
                    // Rows with a null PayrollMonth also pass the month filter, and DOR must be on
                    // or after BeginMonth.
                    QSQL = "Select Top 1 " +
                    " PreviousEmploymentIncomeTax,IsZeroITDeduction,EmployeeCode, EmployeeName, Employees.EmployeeId, Gender, DOB, DOJ,DOC, Designation, PANNo,Location,  " +
                    " TaxableIncome,TotalTaxRefundableAmount,TaxPaidTillDateSurCharge, CalculatedRawTax, RebateAmount,  " +
                    " TaxToBePaid, TaxToBePaidRawTax, TaxToBePaidSurcharge,  " +
                    " TaxToBePaidEduCess, TaxPaidTillDateRawTax,TaxPaidTillDateEduCess, TaxPaidTillDateRawTaxPreviousEmployment, TaxPaidTillDateEducationCessPreEmployment,  " +
                    " TaxPaidTillDateSurChargePreEmployment, BalancePayableRawTax,OtherIncomeTotal, IncomeAfterExemptionDLessEPlusF,GrossSalaryAandC, TotalEmploymentTaxDeductedAsOf,IncomeAfterGLessH,TotalPTDeduction,IncomeAfterIPlusJ,  " +
                    " TotalIncomePreviousEmployment,TotalPFPreviousEmployment,TotalPTPreviousEmployment,TotalExemptedAmount,PreviousEmploymentRawTax,PreviousEmploymentIncomeTax,PreviousEmploymentEducationCess,StanderedDeductionAmount,Section80DTotalDeducitibleAmount  " +
                    " FROM         PRoll_EmployeeTaxComputation INNER JOIN  " +
                    " Employees ON PRoll_EmployeeTaxComputation.EmployeeId = Employees.EmployeeId  " +
                    " where PRoll_EmployeeTaxComputation.EmployeeId in(" + EmployeeId + ") and DOR>=#" + BeginMonth.ToString("yyyy-MM-dd") + "# and (PayrollMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "# or PayrollMonth is null) order by PayrollMonth desc";
                }
                else
                {

                    // Returns every matching tax-computation row for every id, newest PayrollMonth
                    // first. The #...# date literals follow Access-style SQL, so dates are
                    // formatted yyyy-MM-dd.
                    QSQL = "Select     PreviousEmploymentIncomeTax,IsZeroITDeduction,EmployeeCode, EmployeeName, Employees.EmployeeId, Gender, DOB, DOJ,DOC, Designation, PANNo,Location,  " +
                    " TaxableIncome,TotalTaxRefundableAmount,TaxPaidTillDateSurCharge, CalculatedRawTax, RebateAmount,  " +
                    " TaxToBePaid, TaxToBePaidRawTax, TaxToBePaidSurcharge,  " +
                    " TaxToBePaidEduCess, TaxPaidTillDateRawTax,TaxPaidTillDateEduCess, TaxPaidTillDateRawTaxPreviousEmployment, TaxPaidTillDateEducationCessPreEmployment,  " +
                    " TaxPaidTillDateSurChargePreEmployment, BalancePayableRawTax,OtherIncomeTotal, IncomeAfterExemptionDLessEPlusF,GrossSalaryAandC, TotalEmploymentTaxDeductedAsOf,IncomeAfterGLessH,TotalPTDeduction,IncomeAfterIPlusJ,  " +
                    " TotalIncomePreviousEmployment,TotalPFPreviousEmployment,TotalPTPreviousEmployment,TotalExemptedAmount,PreviousEmploymentRawTax,PreviousEmploymentIncomeTax,PreviousEmploymentEducationCess,StanderedDeductionAmount,Section80DTotalDeducitibleAmount  " +
                    " FROM         PRoll_EmployeeTaxComputation INNER JOIN  " +
                    " Employees ON PRoll_EmployeeTaxComputation.EmployeeId = Employees.EmployeeId  " +
                    " where PRoll_EmployeeTaxComputation.EmployeeId in(" + EmployeeId + ") and DOR>=#" + BeginMonth.ToString("yyyy-MM-dd") + "# and (PayrollMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "# or PayrollMonth is null) order by PayrollMonth desc";
                }


                // The first table filled becomes index 0 of the returned DataSet, because tables
                // are added below in a fixed order.
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeTaxComputation, "");

                // Other income is keyed by financial year, not by the month range.
                QSQL = " select * from PRoll_EmployeeOtherIncome where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + FinancialYear.ToString();

                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeOtherIncome, "");

                // The join to PRoll_SalaryHeads keeps only rows whose head exists there, and rows
                // whose SalaryHeadAmount is -1 are left out.
                QSQL = "select PRoll_EmployeeActualEarningSalaryHeads.* from " +
             "PRoll_EmployeeActualEarningSalaryHeads inner join PRoll_SalaryHeads on  PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId " +
             " where EmployeeId in (" + EmployeeId + ") and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "# and SalaryHeadAmount<>-1   " +
             " order by SalaryMonthYear asc";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeActualEarningSalaryHeads, "");

                MasterCompanyManagement mcm = new MasterCompanyManagement();
                // The company-level gratuity head id is used both to tag gratuity payouts as
                // earnings and, further down, to look up the head's display name.
                int GratuitySalaryHeadId = mcm.GetMasterCompanyDetails().GratuitySalaryHeadId;

                DataTable Temp = new DataTable();
                // Shapes gratuity payouts into the column names of the actual-earnings table, with
                // ActualEarningSalaryHeadId fixed at 0 and SalaryHeadId set to the gratuity head.
                // Only payouts whose PaymentMode is 'Include in FFS' are taken.
                QSQL = "select 0 as ActualEarningSalaryHeadId,EmployeeId,PayMonth as SalaryMonthYear," + GratuitySalaryHeadId + " as SalaryHeadId,GratuityAmount as SalaryHeadAmount from PRoll_EmployeeGratuityDisbrusment " +
             " where EmployeeId in (" + EmployeeId + ") and PayMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "# and PaymentMode='Include in FFS' " +
             "order by PayMonth asc";
                SmartOfficePayroll_FillDataTable(QSQL, "", Temp, "");

                // Merge matches columns by name, so the reshaped rows line up with the earnings
                // columns. With no primary key on the target, they are appended rather than
                // replacing existing rows.
                dtPRoll_EmployeeActualEarningSalaryHeads.Merge(Temp);

                DataTable Temp1 = new DataTable();
                // Same reshaping for leave encashment, using the fixed head id 14 that the
                // exemption query further down labels 'Leave Encashment'.
                QSQL = "select 0 as ActualEarningSalaryHeadId,EmployeeId,PayMonth as SalaryMonthYear,14 as SalaryHeadId,EncashmentAmount as SalaryHeadAmount from proll_EmployeeLeaveEncashment " +
             " where EmployeeId in (" + EmployeeId + ") and PayMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "# and PaymentMode='Include in FFS' " +
             "order by PayMonth asc";
                SmartOfficePayroll_FillDataTable(QSQL, "", Temp1, "");
                dtPRoll_EmployeeActualEarningSalaryHeads.Merge(Temp1);

                // Theoretical fixed earnings over the month range, leaving out heads 2, 14, 15 and
                // 22 and rows whose amount is -1.
                QSQL = "select PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.* from " +
             "PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails inner join PRoll_SalaryHeads on   " +
             " PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId " +
             " where EmployeeId in (" + EmployeeId + ") and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "# and SalaryHeadAmount<>-1 and PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId Not in(2,14,15,22) " +
             " order by SalaryMonthYear asc ";

                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails, "");

                // Each computed column adds the regular and supplementary amounts, e.g.
                // EmployeePFAmount = PF_EmployeePFAmount + SupplementaryEmployeePFAmount.
                // TotTaxDeducted is raw tax plus education cess plus surcharge for that month.
                QSQL = "select SalaryMonthYear,EmployeeId,(PF_EmployeePFAmount+SupplementaryEmployeePFAmount) as EmployeePFAmount,(PF_EmployeeVolPFAmount+SupplementaryVOLPF) as EmployeeVolPFAmount," +
             " (EmployeeESIAmount+SupplementaryEmployeeESIAmount) as EmpESIAmount,PTAmount,(CurentMonthRawTax+CurentMonthEducationCess+CurrentMonthSurcharge) as TotTaxDeducted " +
             " from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
             " where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#" +
             " order by SalaryMonthYear asc";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRollActualEmployeePF_ESI_PT_Deductions, "");

                // ORDER BY AbsentDays ascending with TOP 1 picks the month in range with the
                // fewest absent days. With several ids, the pick is made across all of them
                // together.
                QSQL = "select top 1 SalaryMonthYear from PRoll_EmployeeActualPresentDays where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "# order by AbsentDays";

                // If the scalar comes back null, Convert.ToDateTime yields DateTime.MinValue,
                // which the next check catches.
                DateTime GetMaxPaydate = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(QSQL, ""));

                // When no present-days row exists in the range, the first month of the range is
                // used instead.
                if (GetMaxPaydate == DateTime.MinValue)
                {

                    GetMaxPaydate = BeginMonth;

                }

                // The table named for present days is filled with the PF/ESI/PT/tax deduction
                // columns of the single month chosen above, not with attendance figures.
                QSQL = " select SalaryMonthYear,EmployeeId,(PF_EmployeePFAmount+SupplementaryEmployeePFAmount) as EmployeePFAmount,(PF_EmployeeVolPFAmount+SupplementaryVOLPF) as EmployeeVolPFAmount," +
             " (EmployeeESIAmount+SupplementaryEmployeeESIAmount) as EmpESIAmount,PTAmount,(CurentMonthRawTax+CurentMonthEducationCess+CurrentMonthSurcharge) as TotTaxDeducted " +
             " from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
             " where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear=#" + GetMaxPaydate.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeActualPresentDays, "");


                // All theoretical fixed deduction rates in the month range, ascending by month.
                QSQL = "Select * from PRoll_EmployeeTheoriticalFixedDeductionRates " +
             " where EmployeeId in (" + EmployeeId + ") and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#  " +
             " order by SalaryMonthYear asc ";

                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeTheoriticalFixedDeductionRates, "");

                // HRA tax computation rows are taken by financial year only.
                QSQL = "select * from PRoll_EmployeeHRATaxComputation where EmployeeId in (" + EmployeeId + ") and FinancialYear=" + FinancialYear.ToString() + " ";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeHRATaxComputation, "");

                // Declared exemptions joined to their master for name, category and limits. Only
                // rows with TDSExemptionId above 1 and a positive DeclaredAmount are kept.
                QSQL = "SELECT     EmployeeId,ExemptionName, ExemptionCategory,SeprateExemptionLimit,MaxExemptionLimit, DeclaredAmount,ActualAmount,DeductibleAmount " +
             " FROM         PRoll_EmployeeTDSExemption INNER JOIN " +
             " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
             "where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + FinancialYear.ToString() + " and PRoll_EmployeeTDSExemption.TDSExemptionId>1 " +
             " and DeclaredAmount>0 ";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeTDSExemption, "");

                // Housing-loan interest for a self-occupied property, given fixed name and
                // category texts so it has the same columns as the TDS exemption table. Rows whose
                // TotalEligibleDeduction is 0 are dropped.
                QSQL = "SELECT     EmployeeId,'Interest on Housing Loan Self Occupied Property' as ExemptionName, 'B. Deduction Under Section 24' as ExemptionCategory, InterestPaidDuringYear as DeclaredAmount," +
             "TotalEligibleDeduction as ActualAmount,TotalEligibleDeduction as DeductibleAmount " +
             " FROM         PRoll_EmployeeSelfOccupiedHouseProperty " +
             " where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + FinancialYear.ToString() + "   " +
             " and TotalEligibleDeduction<>0 ";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtSelfOccupiedHouseProperty, "");

                // Let-out property rows use the same layout, but each amount column is the negated
                // ITDeductionAmount. A stored -50000 therefore appears as 50000, and a stored
                // 20000 as -20000.
                QSQL = "SELECT     EmployeeId,'Interest on Housing Loan Let Out Property' as ExemptionName, 'B. Deduction Under Section 24' as ExemptionCategory, -ITDeductionAmount as DeclaredAmount," +
             "-ITDeductionAmount as ActualAmount,-ITDeductionAmount as DeductibleAmount " +
             " FROM         PRoll_EmployeeLetOutHouseProperty " +
             " where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + FinancialYear.ToString() + "   " +
             " and ITDeductionAmount<>0";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeLetOutHouseProperty, "");

                // After this merge the self-occupied table holds both kinds of section 24 rows.
                // The let-out table itself is not added to the DataSet.
                dtSelfOccupiedHouseProperty.Merge(dtPRoll_EmployeeLetOutHouseProperty);

                // Non-taxable earnings flagged for Form section 10 display, through their
                // structure head's TDS reference (TDSRefId above 1). The structure head must be
                // valid on EndMonth.
                QSQL = "SELECT EmployeeId,PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName, PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadAmount, " +
             " PRoll_EmployeeActualEarningSalaryHeads.SalaryMonthYear, PRoll_TDSRef.TDSRefId " +
             " FROM ((PRoll_EmployeeActualEarningSalaryHeads INNER JOIN " +
             "PRoll_SalaryStructureHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) INNER JOIN PRoll_TDSRef ON " +
             " PRoll_SalaryStructureHeads.TDSExemptionReferenceId = PRoll_TDSRef.TDSRefId) INNER JOIN PRoll_SalaryHeads ON " +
             " PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
             "  where TDSRefId>1 and IsTaxable='false' and IsDisplayInFormSec10Exemption='true' and PRoll_EmployeeActualEarningSalaryHeads.EmployeeId in(" + EmployeeId + ") and #" + EndMonth.ToString("yyyy-MM-dd") + "# between ValidFrom and ValidTo and PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId.ToString() +
             " order by ValidFrom desc";

                // The Replace only works while the query text contains exactly "and
                // PRoll_SalaryStructureHeads.SalaryStructureId=0". Changing spacing or casing in
                // that clause would leave the filter in place, so the 0 case would match no
                // structure.
                if (SalaryStructureId == 0)
                {
                    QSQL = QSQL.Replace("and PRoll_SalaryStructureHeads.SalaryStructureId=0", "");
                }

                SmartOfficePayroll_FillDataTable(QSQL, "", ActualEmployeeHRAExemption, "");

                // Any exception from this block is caught and ignored. The exemption table is then
                // returned without these proof rows, and no error is raised.
                try
                {
                    DataTable dtPRoll_FBPEmployeeProfSubmissionDetails1 = new DataTable();
                    // Requires IsApproved=1 and applies no month or year filter.
                    // SubmittedProffAmount and PaidInMonth are renamed so the rows merge into the
                    // exemption table.
                    QSQL = "SELECT EmployeeId,PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName, PRoll_FBPEmployeeProfSubmissionDetails.SubmittedProffAmount as SalaryHeadAmount, " +
                " PRoll_FBPEmployeeProfSubmissionDetails.PaidInMonth as SalaryMonthYear, PRoll_TDSRef.TDSRefId " +
                " FROM ((PRoll_FBPEmployeeProfSubmissionDetails INNER JOIN " +
               "PRoll_SalaryStructureHeads ON PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) INNER JOIN PRoll_TDSRef ON " +
                " PRoll_SalaryStructureHeads.TDSExemptionReferenceId = PRoll_TDSRef.TDSRefId) INNER JOIN PRoll_SalaryHeads ON " +
                " PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                "  where TDSRefId>1 and IsTaxable='false' and IsDisplayInFormSec10Exemption='true' and PRoll_FBPEmployeeProfSubmissionDetails.EmployeeId in(" + EmployeeId + ") and IsApproved=1  and PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId.ToString();
                    if (SalaryStructureId == 0)
                    {
                        // Same exact-text removal of the structure filter as above, and it must
                        // run before the table-name swap on the next line.
                        QSQL = QSQL.Replace("and PRoll_SalaryStructureHeads.SalaryStructureId=0", "");
                    }
                    // Replace renames every occurrence of the table name, including the column
                    // qualifiers, so the query actually reads PRoll_FBPMonthlyPaidProofDetails.
                    SmartOfficePayroll_FillDataTable(QSQL.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", dtPRoll_FBPEmployeeProfSubmissionDetails1, "");
                    ActualEmployeeHRAExemption.Merge(dtPRoll_FBPEmployeeProfSubmissionDetails1);
                }
                catch (Exception) { }

                DataTable dtPRoll_EmployeeLeaveEncashment = new DataTable();
                // Exempted part of leave encashment, added as an exemption row with head 14 and
                // TDSRefId 11 and dated by PayMonth.
                QSQL = "SELECT EmployeeId,14 as SalaryHeadId, 'Leave Encashment' as SalaryHeadName, ExemptedAmount as SalaryHeadAmount, " +
                " PayMonth as SalaryMonthYear, 11 as TDSRefId from PRoll_EmployeeLeaveEncashment " +
               "  where  EmployeeId in(" + EmployeeId + ") and PayMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#";
                // Unlike the earnings query above, this one does not filter on PaymentMode.
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeLeaveEncashment, "");

                ActualEmployeeHRAExemption.Merge(dtPRoll_EmployeeLeaveEncashment);

                DataTable dtPRoll_EmployeeGratuityDisbrusment = new DataTable();
                SalaryHeadManagement SalaryHeadManagementObj = new SalaryHeadManagement();
                // The name is embedded as a SQL string literal below, so a null becomes empty and
                // single quotes are doubled, e.g. O'Neil becomes O''Neil.
                string SalaryHeadName = SalaryHeadManagementObj.GetSalaryHeadNameBySalaryHeadId(GratuitySalaryHeadId);
                // Exempted gratuity amount, added as an exemption row under the company's gratuity
                // head id and TDSRefId 11.
                QSQL = "SELECT EmployeeId," + GratuitySalaryHeadId + " as SalaryHeadId, '" + (SalaryHeadName ?? "").Replace("'", "''") + "' as SalaryHeadName, ExemptedAmount as SalaryHeadAmount, " +
                " PayMonth as SalaryMonthYear, 11 as TDSRefId from PRoll_EmployeeGratuityDisbrusment " +
               "  where  EmployeeId in(" + EmployeeId + ") and PayMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeGratuityDisbrusment, "");

                ActualEmployeeHRAExemption.Merge(dtPRoll_EmployeeGratuityDisbrusment);

                // Full salary-head master, unfiltered, so consumers can resolve any head id.
                QSQL = "  select * from PRoll_SalaryHeads";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_SalaryHeads, "");

                // This query compares SalaryMonthYear with quoted text dates instead of the #...#
                // literals used elsewhere.
                QSQL = "  SELECT     EmployeeFBPMonthWiseId, EmployeeId, LTABlockId, PRoll_EmployeeFBPMonthWise.SalaryHeadId, SalaryMonthYear, FBPAmount," +
               "SalaryHeadName FROM         PRoll_EmployeeFBPMonthWise INNER JOIN " +
               "  PRoll_SalaryHeads ON PRoll_EmployeeFBPMonthWise.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
               " where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear >= '" + BeginMonth.ToString("yyyy-MM-dd") + "' and  SalaryMonthYear<='" + EndMonth.ToString("yyyy-MM-dd") + "'";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeFBPMonthWise, "");

                // After the Replace on the next line this reads PRoll_FBPMonthlyPaidProofDetails,
                // returning every proof for the ids regardless of year or approval.
                QSQL = "  SELECT     EmployeeId,PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId, SubmittedProffAmount,InvoiceDate,IsApproved, SalaryHeadName,PaidInMonth FROM         PRoll_FBPEmployeeProfSubmissionDetails INNER JOIN   " +
               " PRoll_SalaryHeads ON PRoll_FBPEmployeeProfSubmissionDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where EmployeeId in(" + EmployeeId + ")";
                SmartOfficePayroll_FillDataTable(QSQL.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", dtPRoll_FBPEmployeeProfSubmissionDetails, "");

                // One row per FBP-flagged head (IsFBP=1) with the financial year's total.
                // SalaryMonthYear is a fixed text value here rather than a month.
                QSQL = "  select PRoll_EmployeeFBPMonthly.EmployeeId,PRoll_EmployeeFBPMonthly.SalaryHeadId,SalaryHeadName,YearlyTotalAmount as SalaryHeadAmount," +
               "'1900-0-01' as SalaryMonthYear from PRoll_EmployeeFBPMonthly " +
               "inner join PRoll_SalaryHeads on  PRoll_EmployeeFBPMonthly.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId " +
               " where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + FinancialYear.ToString() + " and IsFBP=1";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeFBPMonthly, "");

                // Additional earnings paid in the month range; the unfiltered
                // PRoll_AdditionalEarning master follows so their ids can be resolved.
                QSQL = "  select * from PRoll_ActualEmployeeAdditionalEarning where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtEmployeeAdditionalEarning, "");

                // Arrears are selected by the month they were earned in, ArrearEarnedMonth.
                QSQL = "  select * from PRoll_EmployeeArrearAmount where EmployeeId in(" + EmployeeId + ") and ArrearEarnedMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtEmployeeArrear, "");

                QSQL = " select * from PRoll_AdditionalEarning";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_AdditionalEarning, "");

                // Whole company master table, not filtered by employee.
                QSQL = "   select * from PRoll_MasterCompany";
                SmartOfficePayroll_FillDataTable(QSQL, "", MasterCompany, "");

                // Earned FBP per month and head, with FBPAmount renamed SalaryHeadAmount. The loop
                // below reads amounts from this table.
                QSQL = " select EmployeeId,FBPAmount as SalaryHeadAmount,PRoll_EmployeeEarnedFBPMonthWise.SalaryHeadId,SalaryMonthYear,SalaryHeadName from   " +
               "PRoll_EmployeeEarnedFBPMonthWise inner join Proll_SalaryHeads on PRoll_EmployeeEarnedFBPMonthWise.SalaryHeadId=Proll_SalaryHeads.SalaryHeadId   " +
               " where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#  " +
               "order by SalaryMonthYear asc";
                SmartOfficePayroll_FillDataTable(QSQL, "", PRoll_EmployeeEarnedFBPMonthWise, "");

                // Open-component heads limited to those with IsPrerequisiteHead=1, in the month
                // range.
                QSQL = "Select SalaryHeadName,SalaryHeadAmount,PayrollMonth,Proll_SalaryHeads.SalaryHeadId  from " +
               "proll_EmployeeOpenComponentSalaryHeads inner join Proll_SalaryHeads on " +
               "proll_EmployeeOpenComponentSalaryHeads.SalaryHeadId=Proll_SalaryHeads.SalaryHeadId " +
               "  where IsPrerequisiteHead=1 and EmployeeId in(" + EmployeeId + ") and PayrollMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#  " +
               "order by PayrollMonth asc";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeOpenComponentSalaryHeads, "");

                // Month-by-month HRA figures already stored per employee, oldest first.
                QSQL = "Select EmployeeId,PayrollMonth,ActualHRAReceived,RentPaidAmount,BasicAmount,RentPaidLess10Basic,Basic40Per,EligibleHRAExemption from Proll_MonthlyHRACalculation where EmployeeId in(" + EmployeeId + ") and PayrollMonth between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#  " +
               "order by PayrollMonth asc";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_MonthlyHRACalculation, "");

                // Ordered by DeductionPercentage so consumers read the TDS rows in ascending rate
                // order.
                QSQL = "Select * from Proll_EmployeeTDSCalculation where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + FinancialYear.ToString() + " order by DeductionPercentage";
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeTDSCalculation, "");

                QSQL = "Select * from Proll_EmployeeTDSCalculationSurcharge where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(QSQL, "", dtPRoll_EmployeeTDSCalculationSurcharge, "");

                QSQL = " select EmployeeId,FBPAmount as SalaryHeadAmount,PRoll_EmployeeEarnedFBPMonthWise.SalaryHeadId,SalaryMonthYear,SalaryHeadName from   " +
               "PRoll_EmployeeEarnedFBPMonthWise inner join Proll_SalaryHeads on PRoll_EmployeeEarnedFBPMonthWise.SalaryHeadId=Proll_SalaryHeads.SalaryHeadId   " +
               " where EmployeeId in(" + EmployeeId + ") and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#  " +
               "order by SalaryMonthYear asc";
                SmartOfficePayroll_FillDataTable(QSQL, "", PRoll_EmployeeEarnedFBPMonthWise, "");

                // Replaces each planned month-wise FBP amount with the earned amount for the same
                // month, employee and head. For example, a planned 1000 whose earned row holds 800
                // becomes 800, and an earned DBNull becomes 0. Planned rows with no earned match
                // keep their planned amount.
                foreach (DataRow dr2 in dtPRoll_EmployeeFBPMonthWise.Rows)
                {
                    // The month is turned into yyyy-MM-dd text because the filter string passed to
                    // DataTable.Select needs a literal.
                    string SalaryMonthYear = Convert.ToDateTime(dr2["SalaryMonthYear"]).ToString("yyyy-MM-dd");
                    string SalaryHeadId = dr2["SalaryHeadId"].ToString();
                    string EmpId = dr2["EmployeeId"].ToString();
                    // If more than one earned row matches, FirstOrDefault takes the first one in
                    // the table's order.
                    DataRow drFBP = PRoll_EmployeeEarnedFBPMonthWise.Select("SalaryMonthYear='" + SalaryMonthYear + "' and EmployeeId=" + EmpId + " and SalaryHeadId=" + SalaryHeadId).FirstOrDefault();
                    if (drFBP != null)
                    {
                        dr2["FBPAmount"] = drFBP["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drFBP["SalaryHeadAmount"]);
                    }
                }

                // The order of these Add calls fixes each table's index in dsMain.Tables, starting
                // with the tax-computation rows at index 0. The arrear table goes in after the
                // earned FBP table, not in query order. Inserting or moving a line shifts every
                // later index a consumer reads.
                dsMain.Tables.Add(dtPRoll_EmployeeTaxComputation);
                dsMain.Tables.Add(dtPRoll_EmployeeOtherIncome);
                dsMain.Tables.Add(dtPRoll_EmployeeActualEarningSalaryHeads);
                dsMain.Tables.Add(dtPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails);
                dsMain.Tables.Add(dtPRollActualEmployeePF_ESI_PT_Deductions);
                dsMain.Tables.Add(dtPRoll_EmployeeActualPresentDays);
                dsMain.Tables.Add(dtPRoll_EmployeeTheoriticalFixedDeductionRates);
                dsMain.Tables.Add(dtPRoll_EmployeeHRATaxComputation);
                dsMain.Tables.Add(dtPRoll_EmployeeTDSExemption);
                dsMain.Tables.Add(dtSelfOccupiedHouseProperty);
                dsMain.Tables.Add(ActualEmployeeHRAExemption);
                dsMain.Tables.Add(dtPRoll_SalaryHeads);
                dsMain.Tables.Add(dtPRoll_EmployeeFBPMonthWise);
                dsMain.Tables.Add(dtPRoll_FBPEmployeeProfSubmissionDetails);
                dsMain.Tables.Add(dtPRoll_EmployeeFBPMonthly);
                dsMain.Tables.Add(dtEmployeeAdditionalEarning);
                dsMain.Tables.Add(dtPRoll_AdditionalEarning);
                dsMain.Tables.Add(MasterCompany);
                dsMain.Tables.Add(PRoll_EmployeeEarnedFBPMonthWise);
                dsMain.Tables.Add(dtEmployeeArrear);

                dsMain.Tables.Add(dtPRoll_EmployeeOpenComponentSalaryHeads);
                dsMain.Tables.Add(dtPRoll_MonthlyHRACalculation);
                dsMain.Tables.Add(dtPRoll_EmployeeTDSCalculation);
                dsMain.Tables.Add(dtPRoll_EmployeeTDSCalculationSurcharge);
            }
            finally
            {
                // Runs after success or failure, so the connection opened above is always
                // released.
                CloseConnection();
            }

            // Stays empty only if the method throws; otherwise it holds all the tables added
            // above, even those with no rows.
            return dsMain;
        }

        /// <summary>
        /// Turns a comma-separated id text into canonical integer text for use inside SQL IN
        /// clauses. A null, empty or whitespace-only input is returned unchanged.
        /// </summary>
        private static string ToNumericEmployeeIdList(string employeeIds)
        {
            if (string.IsNullOrWhiteSpace(employeeIds))
            {
                return employeeIds;
            }
            // Each piece is trimmed and parsed as a long with invariant culture, then re-printed,
            // so "5, 012,-3" becomes "5,12,-3". An empty piece such as in "5,,6" throws
            // FormatException, and a value beyond the long range throws OverflowException.
            return string.Join(",", employeeIds.Split(',')
                .Select(id => long.Parse(id.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture)
                    .ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
