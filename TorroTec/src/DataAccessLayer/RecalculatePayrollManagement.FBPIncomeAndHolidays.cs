/*
 * Computes an employee's flexible benefit (FBP) amounts for one salary month, adds their taxable
 * share to running annual-income totals, and counts holidays for pay-day work.
 * CheckAndCalculateFBP records each FBP head's earned amount in PRoll_EmployeeEarnedFBPMonthWise
 * and either pays it at once as an earning row or pays out approved proofs.
 * CalculateEarnedAmountTotalAnnualIncome later sums that same table. The current month's earned
 * figure therefore only counts if the FBP step ran first for that month. Both methods read and
 * write shared instance fields, and the income totals are only ever added to, so each call builds
 * on earlier values. Dates are written between # marks in the query text, so the queries use that
 * date-literal syntax.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;




namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        private void CheckAndCalculateFBP(string EmployeeId, string SalaryMonth)
        {
            #region FBP CALCULATION
            // The theoretical salary table for this month is read below by salary head id to find
            // each FBP head's scheduled amount.
            objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable;

            // Keeps only the non-FBP earning rows as the starting table; the FBP amounts paid
            // directly are appended to it further down.
            DataRow[] foundRows = tmpPRoll_EmployeeActualEarningSalaryHeadsWithAllComponent.Select("IsFBP=0");
            // CopyToDataTable throws when given no rows, so an empty result gets a blank table
            // with no columns instead; its schema is built later if an FBP row has to be added.
            if (foundRows.Length > 0)
            {
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP = foundRows.CopyToDataTable();
            }
            else
            {
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP = new DataTable();
            }
            // Drops the IsFBP column only when the table was copied from real rows; the blank
            // table has no such column to remove.
            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Count > 0)
            {
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Remove("IsFBP");
            }
            foreach (DataRow drsmall in objtmpPRoll_SalaryStructureHeadsForFBP.Rows)
            {
                Convert.ToInt16(drsmall["SalaryStructureHeadsId"]);
                int SalaryHeadIdCurrentMonth = Convert.ToInt16(drsmall["SalaryHeadId"]);
                string SalaryHeadName = Convert.ToString(drsmall["SalaryHeadName"]);
                string CalcBasis = Convert.ToString(drsmall["CalcBasis"]);
                Convert.ToString(drsmall["ValidFrom"]);
                Convert.ToString(drsmall["ValidTo"]);
                Convert.ToInt16(drsmall["TDSExemptionReferenceId"]);
                Convert.ToBoolean(drsmall["IsConsiderFutureTaxProjection"]);
                decimal NTR = Convert.ToInt32(drsmall["NonTaxableUpperLimit"]);

                Convert.ToBoolean(drsmall["IsFullyExempted"]);

                //Note :-for ctc discription (PF Employer and Esi Employer) and (Provident Fund & ESIC) in table proll_salaryheads the iscalonpayrollprocess flag is true but for them we need to calculate theoritical salary
                //So to check that we added this condition of is calcuonpayroll process it is not true
                bool IsCalOnPayrollThePayroll = (drsmall["IsCalOnPayrollProcess"] == DBNull.Value) ? false : Convert.ToBoolean(drsmall["IsCalOnPayrollProcess"]);
                // Only heads whose PRoll_SalaryHeads row has IsFBP true go on; any other head in
                // the structure is skipped when this lookup returns zero.
                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_SalaryHeads where SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString() + " and IsFBP='true'", "") != 0)
                {
                    if (IsZeroSection10Exemption == false && IsCalOnPayrollThePayroll == false)
                    {
                        decimal FBPAmount = 0;
                        bool IsProfSubmissionRequired = false;

                        // Both flags default to false when the head row is missing or holds NULL,
                        // which sends the head down the pay-without-proof branch.
                        objFBPSalaryHeadDataTable = new System.Data.DataTable();
                        string Query = "select IsProfSubmissionRequired,IsAcceptDeclaration  from PRoll_SalaryHeads where SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString();

                        SmartOfficePayroll_FillDataTable(Query, "", objFBPSalaryHeadDataTable, "");
                        if (objFBPSalaryHeadDataTable.Rows.Count > 0)
                        {
                            IsProfSubmissionRequired = (objFBPSalaryHeadDataTable.Rows[0]["IsProfSubmissionRequired"] == DBNull.Value) ? false : Convert.ToBoolean(objFBPSalaryHeadDataTable.Rows[0]["IsProfSubmissionRequired"]);
                            bool IsAcceptDeclaration = (objFBPSalaryHeadDataTable.Rows[0]["IsAcceptDeclaration"] == DBNull.Value) ? false : Convert.ToBoolean(objFBPSalaryHeadDataTable.Rows[0]["IsAcceptDeclaration"]);
                        }

                        // The theoretical salary amount for this head, when present, replaces the
                        // month-wise FBP figure just read. For example, a month-wise value of 2000
                        // with a theoretical row of 2500 gives 2500.
                        System.Data.DataRow drFBPEarned = (System.Data.DataRow)System.Linq.Enumerable.FirstOrDefault(objtmpTheoriticalSalaryCurrentMonthWithAllSalaryHeadsIncludingFBP.Select("SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString()));
                        FBPAmount = SmartOfficePayroll_ExecuteScalarDecimal("select FBPAmount from PRoll_EmployeeFBPMonthWise where SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString() + " and EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "");
                        if (drFBPEarned != null)
                        {
                            FBPAmount = Convert.ToDecimal(drFBPEarned["SalaryHeadAmount"]);
                        }

                        // Prorates by days paid, dividing first. For example, 3000 over 30
                        // calendar days with 24 pay days gives 3000 / 30 * 24 = 2400. A zero
                        // SalaryCalendayDays makes the decimal division throw
                        // DivideByZeroException.
                        if (CalcBasis == "PayDays")
                        {
                            FBPAmount = (FBPAmount / SalaryCalendayDays) * PayDays;
                        }

                        // The earned amount is stored as a whole number through Convert.ToInt64,
                        // which rounds halves to even: 2400.5 is stored as 2400 and 2401.5 as
                        // 2402. It is inserted before the branch below, so the year-to-date earned
                        // sum in the proof branch already includes this month.
                        Query = "Insert into PRoll_EmployeeEarnedFBPMonthWise(EmployeeId,SalaryHeadId,SalaryMonthYear,FBPAmount) select " + EmployeeId + "," + SalaryHeadIdCurrentMonth.ToString() + ",'" + SalaryMonth + "'," + Convert.ToInt64(FBPAmount).ToString();
                        SmartOfficePayroll_ExecuteNonQuery(Query, "");

                        // Without proof requirements the FBP amount is paid straight through as an
                        // earning for the month.
                        if (IsProfSubmissionRequired == false)
                        {
                            #region IsProfSubmissionRequired==false
                            // A blank table from the empty-copy case gets its schema here, so the
                            // row added next has columns to fill.
                            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Count == 0)
                            {
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("EmployeeId", typeof(int));
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("SalaryMonthYear", typeof(DateTime));
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("SalaryHeadId", typeof(int));
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("ActualEarningAmount", typeof(decimal));
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsPayInSalaryPayslip", typeof(bool));
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsShowInNetEarningOnly", typeof(bool));
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsFBP", typeof(bool));

                            }
                            // Math.Round to 2 places followed by Convert.ToInt64 gives a whole
                            // number: 2400.456 becomes 2400.46 and then 2400. When rounding is
                            // off, the exact decimal is kept.
                            if (IsRoundFigureAmount_Earned == true)
                            {
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(
                                new object[] {
                                    EmployeeId, SalaryMonth, SalaryHeadIdCurrentMonth, Convert.ToInt64(Math.Round(FBPAmount, 2)), true, false
                                });
                            }
                            else
                            {
                                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(
                                new object[] {
                                    EmployeeId, SalaryMonth, SalaryHeadIdCurrentMonth, Convert.ToDecimal(FBPAmount), true, false
                                });
                            }
                            // Each approved proof for this head with PaidInMonth equal to the
                            // salary month is copied into the monthly paid-proof table, one insert
                            // per proof row.
                            DataTable dtfbpdeclaredefaultamouint = SmartOfficePayroll_ReturnDataTable("select  *  from PRoll_FBPEmployeeProfSubmissionDetails where PaidInMonth = #" + SalaryMonth + "# and IsApproved=1 and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString(), "");
                            if (dtfbpdeclaredefaultamouint.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dtfbpdeclaredefaultamouint.Rows)
                                {
                                    // Text values have their single quotes doubled before being
                                    // placed in quoted literals. A NULL date becomes 1900-01-01
                                    // and a NULL amount becomes 0, so the insert always gets a
                                    // value.
                                    string InvoiceNumber = dr["InvoiceNumber"] == DBNull.Value ? "" : dr["InvoiceNumber"].ToString().Replace("'", "''");
                                    string InvoiceDate = dr["InvoiceDate"] != DBNull.Value ? Convert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd") : "1900-01-01";
                                    string SubmittedProffAmount = dr["SubmittedProffAmount"] == DBNull.Value ? "0" : dr["SubmittedProffAmount"].ToString();
                                    string LastModifiedDate = dr["InvoiceDate"] != DBNull.Value ? Convert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd") : "1900-01-01";
                                    string LastModifiedBy = dr["LastModifiedBy"] == DBNull.Value ? "" : dr["LastModifiedBy"].ToString().Replace("'", "''");
                                    string Remarks = dr["Remarks"] == DBNull.Value ? "" : dr["Remarks"].ToString().Replace("'", "''");
                                    Query = "Insert into PRoll_FBPMonthlyPaidProofDetails(EmployeeId,SalaryHeadId,PaidInMonth,SubmittedProffAmount,IsApproved,LastModifiedDate,LastModifiedBy,Remarks,InvoiceNumber,InvoiceDate) select " + EmployeeId + "," + SalaryHeadIdCurrentMonth.ToString() + ",'" + SalaryMonth + "'," + SubmittedProffAmount + ",1,#" + LastModifiedDate + "#,'" + LastModifiedBy + "','" + Remarks + "','" + InvoiceNumber + "','" + InvoiceDate + "'";
                                    SmartOfficePayroll_ExecuteNonQuery(Query, "");
                                }
                            }
                            #endregion IsProfSubmissionRequired==false
                        }
                        else
                        {
                            #region IsProfSubmissionRequired==Yes

                            // All three sums cover the financial year from FinalcialYearBeginMonth
                            // through the salary month, inclusive.
                            decimal TotalFBPEarnedTillNow = SmartOfficePayroll_ExecuteScalarDecimal("select sum(FBPAmount) from PRoll_EmployeeEarnedFBPMonthWise where SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString() + " and EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonth + "#", "");
                            decimal TotalProofSubmitedTillNow = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SubmittedProffAmount)  from PRoll_FBPEmployeeProfSubmissionDetails where PaidInMonth between #" + FinalcialYearBeginMonth + "#  and #" + SalaryMonth + "# and IsApproved=1 and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString(), "");
                            decimal TotalFBPPaidTillNow = SmartOfficePayroll_ExecuteScalarDecimal("select sum(SubmittedProffAmount) from PRoll_FBPMonthlyPaidProofDetails where SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString() + " and EmployeeId=" + EmployeeId + " and PaidInMonth between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonth + "# and SubmittedProffAmount>0", "");
                            // BalanceFBPAmount is approved proof not yet paid, and
                            // TotalBalanceFBPToBePaid is earned FBP not yet paid. The payout below
                            // is the smaller of the two.
                            decimal BalanceFBPAmount = TotalProofSubmitedTillNow - TotalFBPPaidTillNow;
                            decimal TotalBalanceFBPToBePaid = TotalFBPEarnedTillNow - TotalFBPPaidTillNow;
                            writelog("FBPSalaryHeadName-->" + SalaryHeadName + " and TotalFBPEarnedTillNow--->" + TotalFBPEarnedTillNow.ToString() + " and TotalProofSubmitedTillNow--->" + TotalProofSubmitedTillNow.ToString() + " and TotalFBPPaidTillNow-->" + TotalFBPPaidTillNow.ToString() + " and BalanceFBPAmount-->" + BalanceFBPAmount.ToString() + " and TotalBalanceFBPToBePaid-->" + TotalBalanceFBPToBePaid.ToString());
                            // Nothing is paid unless some proof exists and part of it is still
                            // unpaid.
                            if (TotalProofSubmitedTillNow > 0 && BalanceFBPAmount > 0)
                            {

                                System.Data.DataTable dtfbp = SmartOfficePayroll_ReturnDataTable("select top 1 InvoiceNumber,InvoiceDate  from PRoll_FBPEmployeeProfSubmissionDetails where PaidInMonth between #" + FinalcialYearBeginMonth + "#  and #" + SalaryMonth + "# and IsApproved=1 and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadIdCurrentMonth.ToString() + " order by PaidInMonth desc", "");
                                string LastModifiedBy = "PayrollAutoAssign";
                                string PaidInMonth = SalaryMonth;
                                // Worked example: earned 12000, proofs 15000, paid 5000 gives a
                                // proof balance of 10000 and an earned balance of 7000. Since
                                // 10000 > 7000, 7000 is paid, and only if it is positive. With
                                // proofs of 9000 the proof balance is 4000, which is not larger,
                                // so 4000 is paid.
                                if (BalanceFBPAmount > TotalBalanceFBPToBePaid)
                                {
                                    if (TotalBalanceFBPToBePaid > 0)
                                    {
                                        // Both inserts store the payout rounded to a whole number
                                        // and stamp it with the current local time.
                                        Query = "Insert into PRoll_FBPMonthlyPaidProofDetails(EmployeeId,SalaryHeadId,PaidInMonth,SubmittedProffAmount,IsApproved,LastModifiedDate,LastModifiedBy,Remarks,InvoiceNumber,InvoiceDate) select " + EmployeeId + "," + SalaryHeadIdCurrentMonth.ToString() + ",'" + SalaryMonth + "'," + Convert.ToInt64(TotalBalanceFBPToBePaid).ToString() + ",1,#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,'Admin','AutoAllotPayrollCalculate','" + LastModifiedBy + "','" + PaidInMonth + "'";
                                        SmartOfficePayroll_ExecuteNonQuery(Query, "");
                                    }
                                }
                                else
                                {
                                    Query = "Insert into PRoll_FBPMonthlyPaidProofDetails(EmployeeId,SalaryHeadId,PaidInMonth,SubmittedProffAmount,IsApproved,LastModifiedDate,LastModifiedBy,Remarks,InvoiceNumber,InvoiceDate) select " + EmployeeId + "," + SalaryHeadIdCurrentMonth.ToString() + ",'" + SalaryMonth + "'," + Convert.ToInt64(BalanceFBPAmount).ToString() + ",1,#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,'Admin','AutoAllotPayrollCalculate','" + LastModifiedBy + "','" + PaidInMonth + "'";
                                    SmartOfficePayroll_ExecuteNonQuery(Query, "");
                                }

                            }
                            #endregion IsProfSubmissionRequired==Yes
                        }

                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// For each salary structure head, adds the head's taxable income for the financial year to
        /// TotalannualIncomeas. It also adds to GrossSalaryAandC and
        /// OneTimeTaxableAmountCurrentMonth. None of these totals is reset here, so they keep
        /// growing across heads and across calls.
        /// </summary>
        private void CalculateEarnedAmountTotalAnnualIncome(string SalaryMonth, string EmployeeId, DataTable tmpPRoll_SalaryStructureHeads2)
        {
            foreach (DataRow drsmall in tmpPRoll_SalaryStructureHeads2.Rows)
            {
                #region Income from FBP component Calculation Starts
                // These per-head values are stored in instance fields rather than locals, so they
                // are overwritten on every iteration.
                SalaryHeadIdForAnnualIncome = Convert.ToInt16(drsmall["SalaryHeadId"]);
                TDSExemptionReferenceId = Convert.ToInt16(drsmall["TDSExemptionReferenceId"]);

                //FIRST FIND IF IT IS TAXABLE THEN DIRECTLY ADD TO STATUTORY FINDING THE DECLARED ANNUAL AMOUNT AND THE PAID AMOUNT TILL NOW SO THAT REMAINING CAN BE TAXED
                string SalaryHeadName = drsmall["SalaryHeadName"].ToString();
                IsOnetimeTax = (drsmall["IsOnetimeTax"] == DBNull.Value ? false : Convert.ToBoolean(drsmall["IsOnetimeTax"]));
                IsFullyExempted = (drsmall["IsFullyExempted"] == DBNull.Value ? false : Convert.ToBoolean(drsmall["IsFullyExempted"]));
                SalaryStructureHeadsId = Convert.ToInt16(drsmall["SalaryStructureHeadsId"]);
                NonTaxableUpperLimit = Convert.ToDecimal(drsmall["NonTaxableUpperLimit"]);

                //for decaring if is FBP
                bool IsFBP = (drsmall["IsFBP"] == DBNull.Value ? false : Convert.ToBoolean(drsmall["IsFBP"]));
                IsTaxable = SmartOfficePayroll_ExecuteScalarBool("select IsTaxable from PRoll_TDSRef where TDSRefId= " + TDSExemptionReferenceId.ToString(), "");
                bool IsAcceptDeclaration = SmartOfficePayroll_ExecuteScalarBool("select IsAcceptDeclaration from proll_Salaryheads where SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");
                bool IsProfSubmissionRequired = SmartOfficePayroll_ExecuteScalarBool("select IsProfSubmissionRequired from proll_Salaryheads where SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");
                int AmountDeclarationForSalaryHead = 0;
                // The declaration flag is written into the SQL as a constant test, 0=1 or 1=1.
                // When the head does not accept declarations the query can match no row, so the
                // declared path below is only taken for heads that accept declarations and have a
                // PRoll_EmployeeFBPMonthly row for this financial year.
                AmountDeclarationForSalaryHead = SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeFBPMonthly where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString() + " and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + " and " + Convert.ToInt32(IsAcceptDeclaration).ToString() + "=1", "");
                // Under the new tax regime every head is treated as fully taxable. There is no FBP
                // handling, no declaration and no tax-free cap, so all heads go through the
                // taxable branch.
                if (IsNewTaxRegime)
                {
                    IsFBP = false;
                    IsProfSubmissionRequired = false;
                    IsAcceptDeclaration = false;
                    AmountDeclarationForSalaryHead = 0;
                    NonTaxableUpperLimit = 0;
                    IsTaxable = true;
                }

                // Exactly one of the two top-level branches runs per head: this one when there is
                // no declaration, the later one when the declaration value is 1.
                if (AmountDeclarationForSalaryHead != 1)
                {
                    if (TDSExemptionReferenceId > 1 && TDSExemptionReferenceId != 0 && SalaryHeadIdForAnnualIncome != 15) // 15 -->  for gratuity select from proll_tdsref
                    {
                        // The constant test on IsOnetimeTax means one-time-tax heads match no rows
                        // here, so only recurring earnings feed the gross total.
                        GrossSalaryAandC = GrossSalaryAandC + SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearBeginMonthCheck + "# and #" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + " and " + Convert.ToInt32(IsOnetimeTax).ToString() + "=0", "");

                        if (IsTaxable)
                        {
                            decimal amountdeclare = 0;
                            decimal amountdeclare2 = 0;
                            decimal prymanual = 0;
                            int totalmonthcount = 0;
                            // The same constant-test pattern appears in each of these queries.
                            // Only heads that are taxable, not fully exempted and not one-time
                            // contribute actual earnings, arrears or prerequisite open-component
                            // amounts.
                            amountdeclare = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearBeginMonthCheck + "# and #" + SalaryMonth + "#   and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + " and " + Convert.ToInt32(IsTaxable).ToString() + "=1 and " + Convert.ToInt32(IsFullyExempted).ToString() + "=0 and " + Convert.ToInt32(IsOnetimeTax).ToString() + "=0", "");
                            try
                            {
                                // The distinct-month count multiplies the monthly cap below. If
                                // this query throws, the count stays 0 and no cap is deducted.
                                totalmonthcount = SmartOfficePayroll_ExecuteScalarInt("select COUNT(distinct SalaryMonthYear) from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearBeginMonthCheck + "# and #" + SalaryMonth + "#   and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + " and " + Convert.ToInt32(IsTaxable).ToString() + "=1 and " + Convert.ToInt32(IsFullyExempted).ToString() + "=0 and " + Convert.ToInt32(IsOnetimeTax).ToString() + "=0", "");
                            }
                            catch (Exception ex) { }

                            amountdeclare2 = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(ArrearAmount) from PRoll_EmployeeArrearAmount  where EmployeeId=" + EmployeeId + " and ArrearEarnedMonth between #" + FinancialYearBeginMonthCheck + "# and #" + SalaryMonth + "#   and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + " and " + Convert.ToInt32(IsTaxable).ToString() + "=1 and " + Convert.ToInt32(IsFullyExempted).ToString() + "=0 and " + Convert.ToInt32(IsOnetimeTax).ToString() + "=0", "");

                            prymanual = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from proll_EmployeeOpenComponentSalaryHeads   where IsPrerequisiteHead=1 and EmployeeId=" + EmployeeId + " and PayrollMonth between #" + FinancialYearBeginMonthCheck + "# and #" + SalaryMonth + "#   and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + " and " + Convert.ToInt32(IsTaxable).ToString() + "=1 and " + Convert.ToInt32(IsFullyExempted).ToString() + "=0 and " + Convert.ToInt32(IsOnetimeTax).ToString() + "=0", "");
                            decimal NTR = 0;

                            #region Check allowances given Tax-free as per statutory cap under different sections of the Income Tax Act

                            // Worked example: earnings 30000, arrears 2000 and prerequisite 0 give
                            // 32000. A monthly limit of 1600 over 6 months gives a cap of 9600,
                            // leaving 22400 taxable. The result is floored at 0, and FBP heads get
                            // no cap here.
                            decimal TotalAnualIncome = amountdeclare + amountdeclare2 + prymanual;
                            if (NonTaxableUpperLimit > 0 && IsFBP == false)
                            {
                                if (TotalAnualIncome > 0)
                                {
                                    NTR = NonTaxableUpperLimit;
                                    NTR = NTR * Convert.ToDecimal(totalmonthcount);

                                    TotalAnualIncome = Math.Max(TotalAnualIncome - NTR, 0);
                                }
                            }
                            #endregion

                            TotalannualIncomeas = TotalannualIncomeas + TotalAnualIncome;
                            // One-time-tax heads are counted only for the current month, kept
                            // apart from the annual total.
                            OneTimeTaxableAmountCurrentMonth = OneTimeTaxableAmountCurrentMonth + SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear =#" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + "   and " + Convert.ToInt32(IsOnetimeTax).ToString() + "=1 and " + Convert.ToInt32(IsFullyExempted).ToString() + "=0", "");
                            writelog("EarnedAmount from earned for Salary Head " + SalaryHeadName + " Amount is " + amountdeclare + " and Arrear Amount is " + amountdeclare2 + " and Total Amount is -" + TotalAnualIncome + " and PrerequisiteAmount is -" + prymanual);

                        }
                        // Check is exempted but FBP head if so check whether 80HHC declaration exceeds 2L amount, in this case as well add to statutory and pay as per salary slip, actual reimbursment  by adding an EP or arrear proof
                        else if (((NonTaxableUpperLimit > 0 && IsFullyExempted == false) && IsFBP == true && FBPCheckMonth.Contains(SalaryMonthVarchar) == false && (DOR.Month != SalaryMonthDateTime.Month || DOR.Year != SalaryMonthDateTime.Year)) || (IsAcceptDeclaration == false && IsProfSubmissionRequired == false))
                        {
                            objPRoll_EmployeeActualEarningSalaryHeads2 = new DataTable();
                            // Reads every earned FBP month in the financial year for this head.
                            // The IsFullyExempted constant test returns nothing for fully exempted
                            // heads.
                            string Query = "select * from PRoll_EmployeeEarnedFBPMonthWise  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearBeginMonthCheck + "# and #" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + "  and " + Convert.ToInt32(IsFullyExempted).ToString() + "=0";

                            SmartOfficePayroll_FillDataTable(Query, "", objPRoll_EmployeeActualEarningSalaryHeads2, "");
                            foreach (DataRow dr2 in objPRoll_EmployeeActualEarningSalaryHeads2.Rows)
                            {


                                decimal AmountToBeTaxableArrear = 0;
                                // The cap applies to each month on its own, after adding that
                                // month's arrear from the preloaded arrear table. For example, FBP
                                // 2000 plus arrear 500 against a limit of 1600 makes 900 taxable.
                                // With a limit of 0, the whole amount is taxable.
                                decimal TaxableAmount = Convert.ToDecimal(dr2["FBPAmount"]);
                                decimal TaxableAmountBeforeArrear = TaxableAmount;
                                //Earned 
                                //Arrear
                                DataRow[] dr = objtmpPRoll_EmployeeArrearEarningSalaryAsOf.Select("ArrearEarnedMonth = '" + Convert.ToDateTime(dr2["SalaryMonthYear"]).ToString("yyyy-MM-dd") + "' and SalaryHeadId=" + Convert.ToString(dr2["SalaryHeadId"]));
                                DataRow drarrear = (DataRow)System.Linq.Enumerable.FirstOrDefault(dr);
                                decimal ArrearAmount = 0;
                                if (drarrear != null)
                                {
                                    ArrearAmount = Convert.ToDecimal(drarrear["ArrearAmount"]);
                                    TaxableAmount = TaxableAmount + ArrearAmount;
                                }
                                if (TaxableAmount > NonTaxableUpperLimit)
                                {
                                    AmountToBeTaxableArrear = TaxableAmount - NonTaxableUpperLimit;
                                }
                                writelog("SalaryHead - " + SalaryHeadName + " Earned Amount is " + TaxableAmountBeforeArrear + " and Arrear Amount is - " + ArrearAmount.ToString() + " and Totalamount Amount is - " + TaxableAmount.ToString() + " and NonTaxable Upper Limit is " + NonTaxableUpperLimit.ToString() + " and Taxable Earned Amount is " + AmountToBeTaxableArrear.ToString());


                                if (AmountToBeTaxableArrear > 0)
                                {
                                    TotalannualIncomeas = TotalannualIncomeas + AmountToBeTaxableArrear;
                                }
                            }
                        }
                    }
                }
                //Annual
                if (AmountDeclarationForSalaryHead == 1)
                {
                    // Declared heads are skipped for months listed in FBPCheckMonth and for the
                    // month of DOR, so they add no income in those months.
                    if (FBPCheckMonth.Contains(SalaryMonthVarchar) == false)
                    {
                        if (DOR.Month != SalaryMonthDateTime.Month || DOR.Year != SalaryMonthDateTime.Year)
                        {
                            decimal AmountSalaryEarnedTillCurrentMonth = 0;
                            decimal CurrentMonthSalary = 0;
                            decimal FutureMonthsSalary = 0;
                            decimal ArrearAmount = 0;
                            decimal TotalAmountDeclared = 0;

                            //Allowance calculation on annual basis
                            AmountSalaryEarnedTillCurrentMonth = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(FBPAmount)  from PRoll_EmployeeEarnedFBPMonthWise  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearBeginMonthCheck + "#   and #" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");

                            CurrentMonthSalary = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount)  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");

                            ArrearAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(ArrearAmount) from PRoll_EmployeeArrearAmount  where EmployeeId=" + EmployeeId + " and ArrearEarnedMonth between #" + FinancialYearBeginMonthCheck + "# and #" + SalaryMonth + "#   and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");

                            // The annual projection is earned FBP to date plus arrears plus this
                            // month's theoretical amount times RemainingMonth. For example, 10000
                            // + 1000 + 2000 * 5 = 21000.
                            TotalAmountDeclared = AmountSalaryEarnedTillCurrentMonth + ArrearAmount + (CurrentMonthSalary * RemainingMonth);

                            decimal FBPProfSubmission = SmartOfficePayroll_ExecuteScalarDecimal("select FBPDeclaredAmount from PRoll_EmployeeFBPMonthly  where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString() + " and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");

                            // Only the projection above the declared amount is taxable. A
                            // declaration of 15000 against 21000 adds 6000, and a declaration of
                            // 25000 gives -4000, which is floored to 0.
                            decimal RemainingAmountDeclared = TotalAmountDeclared - FBPProfSubmission;


                            if (RemainingAmountDeclared < 0)
                            {
                                RemainingAmountDeclared = 0;

                            }
                            TotalannualIncomeas = TotalannualIncomeas + RemainingAmountDeclared;
                            writelog("SalaryHeadName - " + SalaryHeadName + " FBP Declaration Amount is " + FBPProfSubmission + " and FBP Total Annual(Earned+Theoritical amount is) " + TotalAmountDeclared + " Taxable FBP Amount is " + RemainingAmountDeclared);
                        }
                    }
                }
                #endregion Income from FBP component Calculation Ends
            }
        }


        /// <summary>
        /// Counts active holidays in the date range that apply to the employee. These are holidays
        /// with CompanyId 0 or in the employee's holiday group, up to the end of the DOR day,
        /// excluding dates rostered as ShiftId 1 in the given rotation.
        /// </summary>
        public int GetAssignedHolidaysBetweenDate(string EmployeeId, string FromDate, string ToDate, int ShiftRotationMasterId)
        {
            string Query = "select HolidayGroup from Employees  where EmployeeId=" + EmployeeId;
            int HolidayGroup = SmartOfficePayroll_ExecuteScalarInt(Query, "");
            int TotalHolidays = 0;
            // When the employee has no holiday group (a value of 0 or less), the count is 0 and
            // the holidays query is not run.
            if (HolidayGroup > 0)
            {
                // Comparing against 23:59 on the DOR date keeps a holiday that falls on that day
                // itself.
                Query = "select Count(*) from holidays where (CompanyId=0 or HolidayGroupId=" + HolidayGroup.ToString() + ") and HolidayDate Between #" + FromDate + "# and #" + ToDate + "# and HolidayDate<=#" +DOR.ToString("yyyy-MM-dd") + " 23:59# and holidays.RecordStatus=1 " + " and HolidayDate not in (select ShiftDate from ShiftRosterShifts "+
                  "  where ShiftId=1 and ShiftDate between #" + FromDate + "# and #" + ToDate + "# and ShiftRotationMasterId=" + ShiftRotationMasterId.ToString() + ")";
                TotalHolidays = SmartOfficePayroll_ExecuteScalarInt(Query, "");
            }
            return TotalHolidays;
        }


        /// <summary>
        /// Same count as GetAssignedHolidaysBetweenDate but without the DOR cutoff, so holidays
        /// after that date in the range are also counted.
        /// </summary>
        public int GetSalaryCalendayDaysAssignedHolidaysBetweenDate(string EmployeeId, string FromDate, string ToDate, int ShiftRotationMasterId)
        {
            string Query = "select HolidayGroup from Employees  where EmployeeId=" + EmployeeId;
            int HolidayGroup = SmartOfficePayroll_ExecuteScalarInt(Query, "");
            int TotalHolidays = 0;
            if (HolidayGroup > 0)
            {
                Query = "select Count(*) from holidays where (CompanyId=0 or HolidayGroupId=" + HolidayGroup.ToString() + ") and HolidayDate Between #" + FromDate + "# and #" + ToDate + "# " +   " and holidays.RecordStatus=1 " + 
                    " and HolidayDate not in (select ShiftDate from ShiftRosterShifts   where ShiftId=1 and ShiftDate between #" + FromDate + "# and #" + ToDate + "# and ShiftRotationMasterId=" + ShiftRotationMasterId.ToString() + ")";
                TotalHolidays = SmartOfficePayroll_ExecuteScalarInt(Query, "");
            }
            return TotalHolidays;
        }
    }
}
