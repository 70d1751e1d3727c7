/*
 * Computes two year-level tax figures for one employee and salary month: the taxable part of each
 * FBP salary head at year end, and the HRA exemption. Both methods read instance state that is set
 * outside this file, such as the financial-year bounds, salary month dates and cached DataTables
 * of actual, arrear and theoretical earnings. They query and update the payroll database through
 * the SmartOfficePayroll_ helpers. CalculateFBPAtEnd only ever adds to TaxableFBPAmountAtEnd,
 * TaxableFBPEntitlement, TaxableFBPProffSubmission and TotalannualIncomeas, so whatever those hold
 * beforehand carries into the result. CalculateHRA sets EligibleHRAExemption and replaces the
 * stored HRA computation rows.
 */
using System;
using System.Linq;
using System.Data;

using TorroTec.Common;

namespace TorroTec.DataAccessLayer
{
    public partial class TestManagement : DatabaseGlobal
    {
        #region Other Functions
        /// <summary>
        /// Calculate the FBP at end of the year
        /// </summary>
        private void CalculateFBPAtEnd(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // The whole calculation runs only when the salary month, in its varchar form, is one
            // of the FBPCheckMonth months, or when it falls in the same month and year as DOR; in
            // any other month nothing is computed or written.
            if (FBPCheckMonth.Contains(SalaryMonthVarchar) || (DOR.Month == SalaryMonthDateTime.Month && DOR.Year == SalaryMonthDateTime.Year))
            {


                // Every salary head flagged IsFBP is loaded and handled on its own; the
                // accumulators below are reset for each head, so no head's amounts leak into the
                // next.
                string strSQL = "Select *from Proll_SalaryHeads Where IsFBP = 1";
                SmartOfficePayroll_FillDataTable(strSQL, "", objtmpPRoll_SalaryHeads);
                foreach (DataRow dr in objtmpPRoll_SalaryHeads.Rows)
                {
                    decimal EntitledTotalFBPAmountAtEnd = new decimal();
                    decimal TotalFBPAmount = new decimal();
                    decimal RemainingAmount = new decimal();
                    bool IsProffSubRequired = false;
                    bool IsRemainingAmountTaxableAtEnd = false;
                    int SalaryHeadId = 0;

                    // Convert.ToInt16 throws OverflowException for an id above 32767, even though
                    // the value is then stored in an int.
                    SalaryHeadId = Convert.ToInt16(dr["SalaryHeadId"]);
                    string SalaryHeadName = Convert.ToString(dr["SalaryHeadName"]);
                    IsRemainingAmountTaxableAtEnd = Convert.ToBoolean(dr["IsPayRemainingAmountTaxableAtEnd"]);
                    IsProffSubRequired = Convert.ToBoolean(dr["IsProfSubmissionRequired"]);
                    decimal NonTaxableUpperLimit = 0;
                    // The head's cap comes from the employee's salary structure table; if the head
                    // is not in that table the limit stays 0, and the branch below treats 0 as no
                    // cap.
                    DataRow drw = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault();
                    if (drw != null)
                    {
                        NonTaxableUpperLimit = Convert.ToDecimal(drw["NonTaxableUpperLimit"]);
                    }
                    // Takes the head's most recent TDS exemption reference in the current
                    // SalaryStructureId, ordered by ValidFrom descending.
                    int TdsExemptionRefId = SmartOfficePayroll_ExecuteScalarInt("select top 1 TDSExemptionReferenceId from PRoll_SalaryStructureHeads where SalaryHeadId="
                        + SalaryHeadId + " and SalaryStructureId=" + SalaryStructureId + " order by ValidFrom desc", "");
                    decimal ActualFBPAmount = new decimal();
                    bool DeclarationOFFBP = false;
                    DeclarationOFFBP = SmartOfficePayroll_ExecuteScalarBool("select IsAcceptDeclaration from proll_Salaryheads where SalaryHeadId=" + SalaryHeadId, "");
                    // Heads whose latest reference is FBPWiithoutProf are skipped, and so are
                    // heads that need no proof submission, so only proof-based heads reach the tax
                    // totals.
                    if (TdsExemptionRefId != (int)TorroTec.Common.TDSReference.FBPWiithoutProf)
                    {
                        if (IsProffSubRequired)
                        {


                            // When the remaining amount is not taxable at year end, the
                            // entitlement comes from what was actually paid on this head;
                            // otherwise it comes from the FBP earned month-wise, less approved
                            // proofs.
                            if (!IsRemainingAmountTaxableAtEnd)
                            {

                                // Without a cap, the entitlement is simply all actual payments
                                // from the financial-year start up to the previous month, plus the
                                // current salary month.
                                if (NonTaxableUpperLimit == 0)
                                {

                                    // The previous-month upper bound keeps the current month out
                                    // of this sum, so it is not counted twice when the next query
                                    // adds it.
                                    TotalFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount)  from PRoll_EmployeeActualEarningSalaryHeads where SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonthDateTime.AddMonths(-1).ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                                    ActualFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount)    from PRoll_EmployeeActualEarningSalaryHeads where SalaryMonthYear =#" + SalaryMonth + "#  and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                                    TotalFBPAmount = TotalFBPAmount + ActualFBPAmount;
                                    EntitledTotalFBPAmountAtEnd = TotalFBPAmount;
                                }
                                else
                                {

                                    // With a cap, each month's paid amount is clipped to the limit
                                    // before it is summed. Example: limit 1000 and monthly
                                    // payments 1200 and 800 give 1000 + 800 = 1800.
                                    objPRoll_EmployeeActualEarningSalaryHeadsDataTable3 = new DataTable();
                                    string strSQl = "select * from PRoll_EmployeeActualEarningSalaryHeads where SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonthDateTime.AddMonths(-1).ToString("yyyy-MM-dd") + " # and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId;
                                    SmartOfficePayroll_FillDataTable(strSQl, "", objPRoll_EmployeeActualEarningSalaryHeadsDataTable3);
                                    foreach (DataRow dr3 in objPRoll_EmployeeActualEarningSalaryHeadsDataTable3.Rows)
                                    {
                                        decimal CurrentAmount = Convert.ToDecimal(dr3["SalaryHeadAmount"]);
                                        if (CurrentAmount > NonTaxableUpperLimit)
                                        {
                                            EntitledTotalFBPAmountAtEnd = EntitledTotalFBPAmountAtEnd + NonTaxableUpperLimit;
                                        }
                                        else
                                        {
                                            EntitledTotalFBPAmountAtEnd = EntitledTotalFBPAmountAtEnd + CurrentAmount;
                                        }
                                    }
                                    objPRoll_EmployeeActualEarningSalaryHeadsDataTable4 = new DataTable();
                                    // The current salary month is clipped to the same limit and
                                    // then added, so the entitlement covers the year to date,
                                    // current month included.
                                    string strSQ4 = "select * from PRoll_EmployeeActualEarningSalaryHeads where SalaryMonthYear =#" + SalaryMonth + "#  and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId;
                                    SmartOfficePayroll_FillDataTable(strSQ4, "", objPRoll_EmployeeActualEarningSalaryHeadsDataTable4);
                                    foreach (DataRow drow in objPRoll_EmployeeActualEarningSalaryHeadsDataTable4.Rows)
                                    {
                                        decimal CurrentAmount = Convert.ToDecimal(drow["SalaryHeadAmount"]);
                                        if (CurrentAmount > NonTaxableUpperLimit)
                                        {
                                            ActualFBPAmount = ActualFBPAmount + NonTaxableUpperLimit;
                                        }
                                        else
                                        {
                                            ActualFBPAmount = ActualFBPAmount + CurrentAmount;
                                        }
                                    }
                                    EntitledTotalFBPAmountAtEnd = EntitledTotalFBPAmountAtEnd + ActualFBPAmount;
                                }
                            }
                            else
                            {
                                // Approved proof submissions for this head, with invoice dates
                                // from the financial-year start to SalaryMonthEndDay.
                                decimal OneTimeProffSubmissionFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SubmittedProffAmount)  from PRoll_FBPEmployeeProfSubmissionDetails where InvoiceDate between #" + FinalcialYearBeginMonth + "#  and #" + SalaryMonthEndDay + "# and IsApproved=1 and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                                // In the first month of the financial year the range covers only
                                // that month; later months sum the earlier months and the current
                                // month in two queries.
                                if (Convert.ToDateTime(FinalcialYearBeginMonth).Month == SalaryMonthDateTime.Month && Convert.ToDateTime(FinalcialYearBeginMonth).Year == SalaryMonthDateTime.Year)
                                {
                                    TotalFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(FBPAmount) from PRoll_EmployeeEarnedFBPMonthWise where SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + FinalcialYearBeginMonth + "#  and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                                    EntitledTotalFBPAmountAtEnd = TotalFBPAmount;
                                }
                                else
                                {
                                    TotalFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(FBPAmount) from PRoll_EmployeeEarnedFBPMonthWise where SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonthDateTime.AddMonths(-1).ToString("yyyy-MM-dd") + "#  and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                                    ActualFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(FBPAmount) from PRoll_EmployeeEarnedFBPMonthWise where SalaryMonthYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                                    TotalFBPAmount = TotalFBPAmount + ActualFBPAmount;
                                    EntitledTotalFBPAmountAtEnd = TotalFBPAmount;
                                }
                                // Unlike the earned-FBP sums, this actual-paid sum runs through
                                // the current salary month in one query.
                                decimal ActualEarnedAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads where SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonthDateTime.ToString("yyyy-MM-dd") + "#  and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                                // What is still owed is earned FBP minus approved proofs minus
                                // what was already paid, floored at zero. Example: 12000 - 5000 -
                                // 4000 = 3000, while 12000 - 5000 - 9000 gives -2000, which
                                // becomes 0.
                                RemainingAmount = (TotalFBPAmount - OneTimeProffSubmissionFBPAmount - ActualEarnedAmount);
                                if (RemainingAmount < 0)
                                {
                                    RemainingAmount = 0;
                                }


                            }
                            // RemainingValue stays 0 unless the head accepts declarations, so
                            // otherwise the payout below falls back to RemainingAmount.
                            decimal RemainingValue = new decimal();
                            // For heads of FBPType 'Yearly', TotalFBPAmount is replaced by the
                            // stored yearly total for this employee and financial year;
                            // EntitledTotalFBPAmountAtEnd keeps the sum computed above.
                            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_SalaryHeads where SalaryHeadId=" + SalaryHeadId + " and IsFBP='true' and FBPType='Yearly'", "") == 1)
                            {
                                TotalFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select YearlyTotalAmount   from PRoll_EmployeeFBPYearly where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and FinancialYear=" + FinancialYear, "");
                            }
                            decimal ActualTotalFBPAmount = 0;
                            // For heads that accept declarations, the declared yearly amount
                            // lowers the total when it is smaller, and RemainingValue keeps the
                            // difference. Example: total 20000 and declared 15000 give
                            // RemainingValue 5000 and a total of 15000. A declared amount above
                            // the total leaves RemainingValue negative.
                            if (DeclarationOFFBP)
                            {
                                ActualTotalFBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select YearlyTotalAmount from PRoll_EmployeeFBPMonthly where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + " and SalaryHeadId=" + SalaryHeadId, "");
                                RemainingValue = TotalFBPAmount - ActualTotalFBPAmount;

                                if (ActualTotalFBPAmount < TotalFBPAmount)
                                {
                                    TotalFBPAmount = ActualTotalFBPAmount;
                                }
                            }
                            // The approved-proof sum is read again here because the query at the
                            // top of the taxable branch runs only in that branch.
                            decimal OneTimeProffSubmissionFBPAmount1 = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SubmittedProffAmount)  from PRoll_FBPEmployeeProfSubmissionDetails where InvoiceDate between #" + FinalcialYearBeginMonth + "#  and #" + SalaryMonthEndDay + "# and IsApproved=1 and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                            decimal ChargabalAmount1 = new decimal();
                            // The chargeable amount is the entitlement minus proofs.
                            // TotalFBPAmount is used only when the entitlement is zero or less,
                            // and the result is floored at zero. Example: entitlement 1800 and
                            // proofs 500 give 1300.
                            ChargabalAmount1 = TotalFBPAmount - OneTimeProffSubmissionFBPAmount1;
                            if (EntitledTotalFBPAmountAtEnd > 0)
                            {
                                ChargabalAmount1 = EntitledTotalFBPAmountAtEnd - OneTimeProffSubmissionFBPAmount1;
                            }
                            if (ChargabalAmount1 < 0)
                            {
                                ChargabalAmount1 = 0;
                            }
                            // Proofs are capped at the total only after the chargeable amount has
                            // been worked out, so the cap changes the recorded proof total but not
                            // the chargeable amount.
                            if (OneTimeProffSubmissionFBPAmount1 > TotalFBPAmount)
                            {
                                OneTimeProffSubmissionFBPAmount1 = TotalFBPAmount;
                            }
                            // Convert.ToInt32 rounds half to even before the amounts are added
                            // (1300.5 becomes 1300 and 1301.5 becomes 1302). Values outside the
                            // Int32 range throw OverflowException.
                            this.TaxableFBPAmountAtEnd = this.TaxableFBPAmountAtEnd + Convert.ToInt32(ChargabalAmount1);
                            this.TaxableFBPEntitlement = this.TaxableFBPEntitlement + Convert.ToInt32(TotalFBPAmount);
                            this.TaxableFBPProffSubmission = this.TaxableFBPProffSubmission + Convert.ToInt32(OneTimeProffSubmissionFBPAmount1);
                            // When the remainder is taxable at year end, it is paid out in this
                            // salary month as an extra actual-earning row. A positive declaration
                            // difference takes precedence over RemainingAmount.
                            if (IsRemainingAmountTaxableAtEnd)
                            {
                                string StrinQr = string.Empty;
                                if (RemainingValue > 0)
                                {
                                    // The database row is rounded with the @RoundLength parameter,
                                    // while the in-memory copy added to the without-FBP table is
                                    // rounded with RoundLength by Math.Round, which rounds half to
                                    // even by default.
                                    StrinQr = "insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) select " + EmployeeId + ",'" + SalaryMonth + "'," + SalaryHeadId + ",ROUND(" + RemainingValue + ",@RoundLength)";
                                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(new Object[] { EmployeeId, SalaryMonth, SalaryHeadId, Math.Round(RemainingValue, RoundLength), true, false });
                                }
                                else
                                {
                                    StrinQr = "insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) select " + EmployeeId + ",'" + SalaryMonth + "'," + SalaryHeadId + ",ROUND(" + RemainingAmount + ",@RoundLength)";
                                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(new Object[] { EmployeeId, SalaryMonth, SalaryHeadId, Math.Round(RemainingAmount, RoundLength), true, false });
                                }
                                SmartOfficePayroll_ExecuteNonQuery(StrinQr, "");
                                //FBP Disburse per emp
                                StrinQr = "insert into Proll_TaxableFBP(SalaryHeadId,EmployeeId,SalaryMonthYear) select " + SalaryHeadId + "," + EmployeeId + ",'" + SalaryMonth + "'";
                                SmartOfficePayroll_ExecuteNonQuery(StrinQr, "");
                            }
                            // The annual income gets the unrounded chargeable amount, while
                            // TaxableFBPAmountAtEnd received the Int32-rounded one, so the two can
                            // differ by fractions per head.
                            TotalannualIncomeas = TotalannualIncomeas + ChargabalAmount1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calculate the HRA Tax
        /// </summary>
        private void CalculateHRA(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {

            // IsCalculateHRAMonthly picks between a month-by-month calculation across the whole
            // financial year and a single yearly calculation that projects the remaining months.
            if (IsCalculateHRAMonthly)
            {
                // The loop walks from the first to the last month of the financial year; the end
                // date is included because the comparison uses <=.
                DateTime HRAMonthYear = Convert.ToDateTime(FinalcialYearBeginMonth);
                DateTime HRAMonthEndDate = Convert.ToDateTime(FinalcialYearEndMonth);
                decimal TotalEligibleHRAExemption = 0;
                bool ActualRentIsMetro = SmartOfficePayroll_ExecuteScalarBool("select IsMetro from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + HRAMonthYear.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                decimal TotalRentPaid = 0;
                decimal TotalBasicAmount = 0;
                decimal TotalBasic40PerAmount = 0;
                decimal TotalRentpaid10PerBasicAmount = 0;
                string strS;

                while (HRAMonthYear <= HRAMonthEndDate)
                {
                    // The metro flag is read from each month's rent row, so each month decides on
                    // its own whether the 40% or the 50% rule applies.
                    ActualRentIsMetro = SmartOfficePayroll_ExecuteScalarBool("select IsMetro from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + HRAMonthYear.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");

                    decimal ArrearHRAMonthlyAmountBeforeSalaryMonth = 0;
                    decimal TotalHRAMonthlyAmountBeforeSalaryMonth = 0;
                    decimal TotalHRAMonthlyAmountAfterSalaryMonth = 0;
                    // That month's stored row is deleted before it is recomputed and reinserted,
                    // so a rerun replaces the month instead of duplicating it.
                    strS = " delete from Proll_MonthlyHRACalculation where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + HRAMonthYear.ToString("yyyy-MM-dd") + "#";
                    SmartOfficePayroll_ExecuteNonQuery(strS, "");
                    // Months up to the salary month use recorded actual earnings, plus arrears
                    // when the company flag is set. Later months use the current theoretical
                    // salary, so each future month is projected with the same amount.
                    if (HRAMonthYear <= SalaryMonthDateTime)
                    {
                        // Sums that month's rows carrying the HRA exemption reference. Because the
                        // date is compared as a yyyy-MM-dd string, a row matches only when its
                        // month value has that form.
                        foreach (DataRow item in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA + " and SalaryMonthYear='" + HRAMonthYear.ToString("yyyy-MM-dd") + "'"))
                        {
                            TotalHRAMonthlyAmountBeforeSalaryMonth = TotalHRAMonthlyAmountBeforeSalaryMonth + Convert.ToDecimal(item["SalaryHeadAmount"]);
                        }
                        // The company-wide arrear flag is queried again in each of the three
                        // passes for every month.
                        if (SmartOfficePayroll_ExecuteScalarBool(" select top 1 IsConsiderArrearforHRACalc from PRoll_MasterCompany", ""))
                        {
                            foreach (DataRow item in objtmpPRoll_EmployeeArrearEarningSalaryAsOf.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA + " and ArrearEarnedMonth='" + HRAMonthYear.ToString("yyyy-MM-dd") + "'"))
                            {
                                ArrearHRAMonthlyAmountBeforeSalaryMonth = ArrearHRAMonthlyAmountBeforeSalaryMonth + Convert.ToDecimal(item["ArrearAmount"]);
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow item in objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA))
                        {
                            TotalHRAMonthlyAmountAfterSalaryMonth = TotalHRAMonthlyAmountAfterSalaryMonth + Convert.ToDecimal(item["SalaryHeadAmount"]);
                        }

                    }
                    // From here this variable holds the HRA received for the month, whether actual
                    // plus arrear or projected. TotalBasicAmount sums it over the year and is
                    // later stored as ActualHRAReceived.
                    TotalHRAMonthlyAmountBeforeSalaryMonth = TotalHRAMonthlyAmountBeforeSalaryMonth + TotalHRAMonthlyAmountAfterSalaryMonth + ArrearHRAMonthlyAmountBeforeSalaryMonth;
                    TotalBasicAmount = TotalBasicAmount + TotalHRAMonthlyAmountBeforeSalaryMonth;

                    decimal RentPaid = 0;
                    decimal ActualBaiscHRAMonth = 0;
                    decimal ArrearBaiscHRAMonth = 0;
                    decimal TheoriticalBaiscHRAMonth = 0;
                    decimal TotalActaulBasicHRAMonth = 0;
                    decimal Rentpaid10PerBasicHRAMonth = 0;
                    RentPaid = SmartOfficePayroll_ExecuteScalarDecimal("select RentPaidAmount from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + HRAMonthYear.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                    TotalRentPaid = TotalRentPaid + RentPaid;
                    // The month's base is the sum of rows with exemption references 2 and 12,
                    // selected the same way as the HRA amounts above.
                    if (HRAMonthYear <= SalaryMonthDateTime)
                    {
                        foreach (DataRow item in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and SalaryMonthYear='" + HRAMonthYear.ToString("yyyy-MM-dd") + "'"))
                        {
                            ActualBaiscHRAMonth = ActualBaiscHRAMonth + Convert.ToDecimal(item["SalaryHeadAmount"]);
                        }
                        if (SmartOfficePayroll_ExecuteScalarBool("select top 1 IsConsiderArrearforHRACalc from PRoll_MasterCompany", ""))
                        {
                            foreach (DataRow item in objtmpPRoll_EmployeeArrearEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and ArrearEarnedMonth='" + HRAMonthYear.ToString("yyyy-MM-dd") + "'"))
                            {
                                ArrearBaiscHRAMonth = ArrearBaiscHRAMonth + Convert.ToDecimal(item["ArrearAmount"]);
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow item in objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("TDSExemptionReferenceId in(2,12)"))
                        {
                            TheoriticalBaiscHRAMonth = TheoriticalBaiscHRAMonth + Convert.ToDecimal(item["SalaryHeadAmount"]);
                        }
                    }

                    TotalActaulBasicHRAMonth = ActualBaiscHRAMonth + TheoriticalBaiscHRAMonth + ArrearBaiscHRAMonth;

                    // Rent paid less 10% of the base. Example: rent 15000 and base 50000 give
                    // 15000 - 5000 = 10000. The result is negative when rent is under 10% of the
                    // base.
                    Rentpaid10PerBasicHRAMonth = RentPaid - (TotalActaulBasicHRAMonth * 10 / 100);
                    TotalRentpaid10PerBasicAmount = TotalRentpaid10PerBasicAmount + Rentpaid10PerBasicHRAMonth;

                    decimal Basic40PerHRAMonth = 0;
                    decimal ActualBasicMonthlyAmountBeforeSalaryMonth = 0;
                    decimal ActualBasicArrearMonthlyAmountBeforeSalaryMonth = 0;
                    decimal TotalBasicMonthlyAmountBeforeSalaryMonth = 0;
                    decimal ActualTheoticalSalaryAfterSalaryMonthClauseHRA = 0;
                    // The rent and the 2/12 base are read again with the same selections, and this
                    // second base feeds the percentage cap.
                    RentPaid = SmartOfficePayroll_ExecuteScalarDecimal("select RentPaidAmount from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + HRAMonthYear.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");

                    if (HRAMonthYear <= SalaryMonthDateTime)
                    {
                        foreach (DataRow item in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and SalaryMonthYear='" + HRAMonthYear.ToString("yyyy-MM-dd") + "'"))
                        {
                            ActualBasicMonthlyAmountBeforeSalaryMonth = ActualBasicMonthlyAmountBeforeSalaryMonth + Convert.ToDecimal(item["SalaryHeadAmount"]);
                        }
                        if (SmartOfficePayroll_ExecuteScalarBool("select top 1 IsConsiderArrearforHRACalc from PRoll_MasterCompany", ""))
                        {
                            foreach (DataRow item in objtmpPRoll_EmployeeArrearEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and ArrearEarnedMonth='" + HRAMonthYear.ToString("yyyy-MM-dd") + "'"))
                            {
                                ActualBasicArrearMonthlyAmountBeforeSalaryMonth = ActualBasicArrearMonthlyAmountBeforeSalaryMonth + Convert.ToDecimal(item["ArrearAmount"]);
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow item in objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("TDSExemptionReferenceId in(2,12)"))
                        {
                            ActualTheoticalSalaryAfterSalaryMonthClauseHRA = ActualTheoticalSalaryAfterSalaryMonthClauseHRA + Convert.ToDecimal(item["SalaryHeadAmount"]);
                        }
                    }

                    TotalBasicMonthlyAmountBeforeSalaryMonth = ActualBasicMonthlyAmountBeforeSalaryMonth + ActualTheoticalSalaryAfterSalaryMonthClauseHRA + ActualBasicArrearMonthlyAmountBeforeSalaryMonth;

                    // The cap is 40% of the base for non-metro months and 50% for metro months.
                    // Example: a base of 50000 gives 20000 or 25000.
                    if (!ActualRentIsMetro)
                    {
                        Basic40PerHRAMonth = (TotalBasicMonthlyAmountBeforeSalaryMonth * 40 / 100);
                    }
                    else
                    {
                        Basic40PerHRAMonth = (TotalBasicMonthlyAmountBeforeSalaryMonth * 50 / 100);
                    }
                    TotalBasic40PerAmount = TotalBasic40PerAmount + Basic40PerHRAMonth;

                    decimal TotalActaulHRAMonth = 0;
                    decimal TheoriticalHRAMonth = 0;
                    // The month's exemption is the smallest of HRA received, rent less 10% of the
                    // base, and the percentage cap. Example: 20000, 10000 and 20000 give 10000.
                    if (TotalHRAMonthlyAmountBeforeSalaryMonth > Rentpaid10PerBasicHRAMonth)
                    {
                        TotalActaulHRAMonth = Rentpaid10PerBasicHRAMonth;
                    }
                    else
                    {
                        TotalActaulHRAMonth = TotalHRAMonthlyAmountBeforeSalaryMonth;
                    }

                    if (TotalActaulHRAMonth > Basic40PerHRAMonth)
                    {
                        TheoriticalHRAMonth = Basic40PerHRAMonth;
                    }
                    else
                    {
                        TheoriticalHRAMonth = TotalActaulHRAMonth;

                    }
                    decimal returnvalue = new decimal();
                    returnvalue = TheoriticalHRAMonth;

                    // A negative result, which happens when rent is below 10% of the base, counts
                    // as no exemption rather than reducing other months.
                    if (returnvalue < 0)
                    {
                        returnvalue = 0;
                    }
                    // Each month's exemption is rounded half to even by Convert.ToInt64 before it
                    // is summed, and EligibleHRAExemption is updated on every pass, so after the
                    // loop it holds the yearly total.
                    TotalEligibleHRAExemption += Convert.ToInt64(returnvalue);
                    EligibleHRAExemption = TotalEligibleHRAExemption;
                    // The monthly row stores the unrounded exemption, so the stored monthly rows
                    // can add up to slightly more or less than the rounded yearly total.
                    strS = "insert into Proll_MonthlyHRACalculation(PayrollMonth, EmployeeId, ActualHRAReceived, RentPaidAmount, BasicAmount, RentPaidLess10Basic, Basic40Per,EligibleHRAExemption) " +
                    "select '" + HRAMonthYear.ToString("yyyy-MM-dd") + "'," + EmployeeId + "," + TotalHRAMonthlyAmountBeforeSalaryMonth.ToString() + "," + RentPaid.ToString() + "," + TotalBasicMonthlyAmountBeforeSalaryMonth.ToString() + "," + Rentpaid10PerBasicHRAMonth.ToString() + "," + Basic40PerHRAMonth.ToString() + "," + returnvalue.ToString();
                    SmartOfficePayroll_ExecuteNonQuery(strS, "");
                    // AddMonths clamps the day to the month's length. For example, a start on the
                    // 31st becomes the 28th or 29th in February and then stays on that day.
                    HRAMonthYear = HRAMonthYear.AddMonths(1);
                }
                // The yearly summary for this employee and financial year is replaced. Its
                // ActualHRAReceived column gets TotalBasicAmount, the year's summed HRA received.
                strS = "delete from  PRoll_EmployeeHRATaxComputation where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear;
                SmartOfficePayroll_ExecuteNonQuery(strS, "");


                strS = "insert into PRoll_EmployeeHRATaxComputation(EmployeeId,ReantPaid,ActualHRAReceived,Basic40Per,RentPaidLess10Basic,FinancialYear,HRAExemption)" +
                          "select " + EmployeeId + "," + TotalRentPaid.ToString() + "," + TotalBasicAmount.ToString() + "," + TotalBasic40PerAmount.ToString() + "," + TotalRentpaid10PerBasicAmount.ToString() +
                          "," + FinancialYear + " ," + EligibleHRAExemption;
                SmartOfficePayroll_ExecuteNonQuery(strS, "");

            }
            else
            {
                //Non Monthlywise calculatiopn

                DateTime HRAMonthYear = Convert.ToDateTime(FinalcialYearBeginMonth);
                DateTime HRAMonthEndDate = Convert.ToDateTime(FinalcialYearEndMonth);

                // In yearly mode, HRA received is every actual HRA row in the cached table, with
                // no date filter, plus the current theoretical HRA multiplied by RemainingMonth.
                // Example: 60000 actual plus 10000 × 6 gives 120000.
                decimal TotalBasicAmount = 0;
                decimal EmpBasicAmount = 0;
                decimal EmpTheoticalBasicAmount = 0;

                foreach (DataRow item in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA))
                {
                    EmpBasicAmount = EmpBasicAmount + Convert.ToDecimal(item["SalaryHeadAmount"]);
                }

                foreach (DataRow item in objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA))
                {
                    EmpTheoticalBasicAmount = EmpTheoticalBasicAmount + Convert.ToDecimal(item["SalaryHeadAmount"]);
                }
                EmpTheoticalBasicAmount = EmpTheoticalBasicAmount * RemainingMonth;
                TotalBasicAmount = EmpBasicAmount + EmpTheoticalBasicAmount;

                decimal RentPaid = 0;
                decimal ActualBaiscHRA = 0;
                decimal TheoriticalBaiscHRA = 0;
                decimal TotalActaulBasicHRA = 0;
                decimal Rentpaid10PerBasicHRA = 0;

                // Yearly rent is the ActualAmount of the employee's exemption row with
                // TDSExemptionId 1; with no such row the rent stays 0, and rent less 10% becomes
                // negative.
                DataRow drEHT = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=1").FirstOrDefault();
                if (drEHT != null)
                {
                    RentPaid = Convert.ToDecimal(drEHT["ActualAmount"]);
                }
                // The yearly base is the 2/12 actual rows within the financial-year window plus
                // the theoretical 2/12 amount multiplied by RemainingMonth.
                foreach (DataRow item in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and SalaryMonthYear >= '" + HRAMonthYear.ToString("yyyy-MM-dd") + "' and SalaryMonthYear<='" + HRAMonthEndDate.ToString("yyyy-MM-dd") + "'"))
                {
                    ActualBaiscHRA = ActualBaiscHRA + Convert.ToDecimal(item["SalaryHeadAmount"]);
                }
                foreach (DataRow drEHT2 in objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("TDSExemptionReferenceId in(2,12)"))
                {
                    TheoriticalBaiscHRA = TheoriticalBaiscHRA + Convert.ToDecimal(drEHT2["SalaryHeadAmount"]);
                }
                TheoriticalBaiscHRA = TheoriticalBaiscHRA * RemainingMonth;
                TotalActaulBasicHRA = ActualBaiscHRA + TheoriticalBaiscHRA;
                // Annual rent less 10% of the annual base, computed the same way as in the monthly
                // mode but once for the whole year.
                Rentpaid10PerBasicHRA = RentPaid - (TotalActaulBasicHRA * 10 / 100);


                decimal ActualBasicAmount = 0;
                decimal TotalBasicTheoiticalAmount = 0;
                decimal ActualTotalBasicTheoiticalAmount = 0;
                decimal Basic40Per = 0;
                // The rent and the base are read again in the same way for the percentage cap.
                DataRow drEHT1 = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=1").FirstOrDefault();
                if (drEHT1 != null)
                {
                    RentPaid = Convert.ToDecimal(drEHT1["ActualAmount"]);
                }
                foreach (DataRow item in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and SalaryMonthYear >= '" + HRAMonthYear.ToString("yyyy-MM-dd") + "' and SalaryMonthYear<='" + HRAMonthEndDate.ToString("yyyy-MM-dd") + "'"))
                {
                    ActualBasicAmount = ActualBasicAmount + Convert.ToDecimal(item["SalaryHeadAmount"]);
                }
                foreach (DataRow drEHT3 in objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("TDSExemptionReferenceId in(2,12)"))
                {
                    TotalBasicTheoiticalAmount = TotalBasicTheoiticalAmount + Convert.ToDecimal(drEHT3["SalaryHeadAmount"]);
                }
                TotalBasicTheoiticalAmount = TotalBasicTheoiticalAmount * RemainingMonth;
                ActualTotalBasicTheoiticalAmount = ActualBasicAmount + TotalBasicTheoiticalAmount;
                // IsMetro is an integer here: 0 means the 40% rule, and any other value means 50%.
                if (IsMetro == 0)
                {
                    Basic40Per = (ActualTotalBasicTheoiticalAmount * 40 / 100);
                }
                else
                {
                    Basic40Per = (ActualTotalBasicTheoiticalAmount * 50 / 100);
                }

                decimal TotalHRAMonthlyAmountBeforeSalaryMonth = 0;
                decimal TotalBasicHRAMonthlyAmountBeforeSalaryMonth = 0;
                // The same three-way minimum as the monthly mode, applied once to annual figures:
                // HRA received, rent less 10% of the base, and the percentage cap.
                if (TotalBasicAmount > Rentpaid10PerBasicHRA)
                {
                    TotalHRAMonthlyAmountBeforeSalaryMonth = Rentpaid10PerBasicHRA;
                }
                else
                {
                    TotalHRAMonthlyAmountBeforeSalaryMonth = TotalBasicAmount;
                }
                if (TotalHRAMonthlyAmountBeforeSalaryMonth > Basic40Per)
                {
                    TotalBasicHRAMonthlyAmountBeforeSalaryMonth = Basic40Per;
                }
                else
                {
                    TotalBasicHRAMonthlyAmountBeforeSalaryMonth = TotalHRAMonthlyAmountBeforeSalaryMonth;
                }

                // In this mode the exemption is floored at zero but not rounded, unlike the
                // monthly mode's Int64-rounded total.
                EligibleHRAExemption = TotalBasicHRAMonthlyAmountBeforeSalaryMonth;

                if (EligibleHRAExemption < 0)
                {
                    EligibleHRAExemption = 0;
                }

                // The yearly summary row is replaced with the annual figures; rent stored here is
                // the exemption-table ActualAmount rather than a sum of monthly rent rows.
                string strSQL = " delete from  PRoll_EmployeeHRATaxComputation where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear;
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");


                strSQL = "insert into PRoll_EmployeeHRATaxComputation(EmployeeId,ReantPaid,ActualHRAReceived,Basic40Per,RentPaidLess10Basic,FinancialYear,HRAExemption)" +
                         "select " + EmployeeId + "," + RentPaid.ToString() + "," + TotalBasicAmount.ToString() + "," + Basic40Per.ToString() + "," + Rentpaid10PerBasicHRA.ToString() +
                         "," + FinancialYear + "," + EligibleHRAExemption.ToString() + "";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");






            }
        }
        #endregion
    }
}
