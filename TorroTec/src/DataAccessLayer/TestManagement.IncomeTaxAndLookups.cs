/*
 * Computes an employee's taxable income and monthly income-tax deduction for one payroll month,
 * and also offers a few table lookups. CalculateOneTimeTaxbleAmount walks the salary structure
 * heads and adds each head's taxable part, counted from April 1 of FinancialYear up to
 * SalaryMonth, into the shared field TotalannualIncomeas; one-time amounts go into
 * OneTimeTaxableAmount instead. CalculateIncomeTax reads TotalannualIncomeas, so the head totals
 * must be built before it runs. It then subtracts exemptions capped by category, house-property
 * adjustments and 80G donations, applies the slabs, rebate, earlier-employment tax and cess, and
 * spreads the tax still owed over the months left. WriteLog replaces the stored computation text,
 * and the Get methods fill tables between OpenConnection and CloseConnection.
 */
using System;
using System.Collections.Generic;
using TorroTec.Models;
using System.Data;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public partial class TestManagement : DatabaseGlobal
    {
        /// <summary>
        /// Sets many instance fields for each head row, so after the loop those fields describe the
        /// last head processed. SalaryMonth is placed between # delimiters as a date literal, and
        /// EmployeeId is joined into the SQL text as a number.
        /// </summary>
        private void CalculateOneTimeTaxbleAmount(string SalaryMonth, string EmployeeId, DataTable tmpPRoll_SalaryStructureHeads2)
        {
            foreach (DataRow dr in tmpPRoll_SalaryStructureHeads2.Rows)
            {
                SalaryHeadIdForAnnualIncome = Convert.ToInt16(dr["SalaryHeadId"]);
                TDSExemptionReferenceId = Convert.ToInt16(dr["TDSExemptionReferenceId"]);
                String SalaryHeadName = dr["SalaryHeadName"].ToString();
                // Null flag columns read as false, so a head with no flag values counts as taxable
                // each month, not exempt, not one-time and not FBP.
                IsOnetimeTax = Convert.ToBoolean(dr["IsOnetimeTax"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsOnetimeTax"]));
                IsFullyExempted = Convert.ToBoolean((dr["IsFullyExempted"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsFullyExempted"])));
                SalaryStructureHeadsId = Convert.ToInt16(dr["SalaryStructureHeadsId"]);
                NonTaxableUpperLimit = Convert.ToDecimal(dr["NonTaxableUpperLimit"]);
                NonTaxableUpperLimitYearly = Convert.ToBoolean(dr["NonTaxableUpperLimitYearly"] == DBNull.Value ? false : Convert.ToBoolean(dr["NonTaxableUpperLimitYearly"]));
                Boolean isFBP = Convert.ToBoolean(dr["IsFBP"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsFBP"]));
                Boolean IsPayRemainingTaxableAtEnd = Convert.ToBoolean(dr["IsPayRemainingAmountTaxableAtEnd"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsPayRemainingAmountTaxableAtEnd"]));

                IsTaxable = SmartOfficePayroll_ExecuteScalarBool("select IsTaxable from PRoll_TDSRef where TDSRefId= " + TDSExemptionReferenceId.ToString(), "");
                Boolean isFBPSalaryHead = false;

                isFBPSalaryHead = SmartOfficePayroll_ExecuteScalarBool("select IsAcceptDeclaration from proll_Salaryheads where SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");
                // Gives 1 when a monthly FBP row exists for this employee, year and head. The
                // trailing literal test becomes "0=1" for heads that do not accept declarations,
                // so no row matches for them.
                var IsMonthlyFBP = SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeFBPMonthly where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + " and SalaryHeadId=" + SalaryHeadIdForAnnualIncome + " and " + (isFBPSalaryHead == true ? 1 : 0) + "=1", "");

                // Heads whose TDS reference id is 0 or 1 skip all of the income totals below, but
                // they can still reach the monthly FBP block further down.
                if (TDSExemptionReferenceId > 1 && TDSExemptionReferenceId != 0)
                {
                    // The literal "1=0" that one-time heads produce matches no rows, so only
                    // recurring heads add to GrossSalaryAandC.
                    GrossSalaryAandC = GrossSalaryAandC + SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYear.ToString() + "-04-01# and #" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + " and " + (IsOnetimeTax == true ? 1 : 0) + "=0", "");
                    if (IsTaxable == true)
                    {
                        Decimal TaxableAmount = new decimal();
                        // Year-to-date taxable earnings for this head. The literal tests exclude
                        // heads that are fully exempted or one-time.
                        TaxableAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYear.ToString() + "-04-01# and #" + SalaryMonth + "#   and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + " and " + (IsTaxable == true ? 1 : 0) + "=1 and " + (IsFullyExempted == true ? 1 : 0) + "=0 and " + (IsOnetimeTax == true ? 1 : 0) + "=0", "");
                        TotalannualIncomeas += TaxableAmount;
                        // One-time pay counts only for the current SalaryMonth and is kept apart
                        // from TotalannualIncomeas.
                        OneTimeTaxableAmount += SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear =#" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + "   and " + (IsOnetimeTax == true ? 1 : 0) + "=1 and " + (IsFullyExempted == true ? 1 : 0) + "=0", "");

                    }
                    else if (NonTaxableUpperLimit > 0 && IsFullyExempted == true && IsOnetimeTax == true && NonTaxableUpperLimitYearly == true)
                    {
                        // Yearly-limited, fully exempted one-time heads add taxable income only
                        // once their year-to-date total reaches NonTaxableUpperLimit.
                        if (SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads    where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYear.ToString() + "-04-01# and #" + SalaryMonth + "#  and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "") >= NonTaxableUpperLimit)
                        {
                            Decimal TicketAmount = new decimal();
                            TicketAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYear.ToString() + "-04-01# and #" + SalaryMonth + "#   and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");
                            decimal TaxableAmount = new decimal();
                            decimal ExemptedAmount = new decimal();
                            // The exempt amount grows with the month count that
                            // CommonFunction.DateDiff_int returns. With a limit of 1000 and a
                            // count of 5 it is 5000, so 7000 paid gives 2000 taxable and 4000 paid
                            // gives 0.
                            ExemptedAmount = (CommonFunction.DateDiff_int(DateInterval.Month, FinancialYear.ToString() + "-04-01", SalaryMonth) * NonTaxableUpperLimit);

                            if (TicketAmount > ExemptedAmount)
                            {
                                TaxableAmount = TicketAmount - ExemptedAmount;
                            }
                            TotalannualIncomeas += TaxableAmount;
                        }
                    }
                    else
                    {
                        // FBP heads with a monthly limit are skipped for months listed in
                        // FBPCheckMonth.
                        if (NonTaxableUpperLimit > 0 && IsFullyExempted == false && IsOnetimeTax == false && NonTaxableUpperLimitYearly == false && isFBP == true && !FBPCheckMonth.Contains(SalaryMonthVarchar))
                        {
                            // Skipped when the salary month has the same month and year as DOR.
                            if (DOR.Month != SalaryMonthDateTime.Month || DOR.Year != SalaryMonthDateTime.Year)
                            {
                                // A new table replaces the shared field each time, so rows from an
                                // earlier head are not counted twice.
                                objPRoll_EmployeeActualEarningSalaryHeads2 = new DataTable();
                                SmartOfficePayroll_FillDataTable("select * from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYear.ToString() + "-04-01# and #" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + "  and " + (IsFullyExempted == true ? 1 : 0) + "=0 and " + (IsOnetimeTax == true ? 1 : 0) + "=0", "", objPRoll_EmployeeActualEarningSalaryHeads2, "");
                                foreach (DataRow dr2 in objPRoll_EmployeeActualEarningSalaryHeads2.Rows)
                                {
                                    decimal TaxableAmount = new decimal();
                                    // Each month's excess over the monthly limit is taxable. For
                                    // example, 2500 paid against a limit of 1600 adds 900, and a
                                    // month at or below the limit adds nothing.
                                    if (Convert.ToDecimal(dr2["SalaryHeadAmount"]) > NonTaxableUpperLimit)
                                    {
                                        TaxableAmount = Convert.ToDecimal(dr2["SalaryHeadAmount"]) - NonTaxableUpperLimit;
                                    }

                                    // When a monthly FBP declaration exists, the excess is not
                                    // added here, because the FBP block below counts that head.
                                    if (IsMonthlyFBP != 1)
                                    {
                                        if (TaxableAmount > 0)
                                        {
                                            TotalannualIncomeas += TaxableAmount;
                                        }
                                    }
                                }
                            }
                        }
                        else if (NonTaxableUpperLimit > 0 && IsFullyExempted == false && IsOnetimeTax == false && NonTaxableUpperLimitYearly == false && isFBP == false)
                        {
                            objPRoll_EmployeeActualEarningSalaryHeads2 = new DataTable();
                            SmartOfficePayroll_FillDataTable("select * from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYear.ToString() + "-04-01# and #" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString() + "  and " + (IsFullyExempted == true ? 1 : 0) + "=0 and " + (IsOnetimeTax == true ? 1 : 0) + "=0", "", objPRoll_EmployeeActualEarningSalaryHeads2, "");
                            foreach (DataRow dr2 in objPRoll_EmployeeActualEarningSalaryHeads2.Rows)
                            {
                                decimal TaxableAmount = new decimal();
                                if (Convert.ToDecimal(dr2["SalaryHeadAmount"]) > NonTaxableUpperLimit)
                                {
                                    TaxableAmount = Convert.ToDecimal(dr2["SalaryHeadAmount"]) - NonTaxableUpperLimit;
                                }

                                if (IsMonthlyFBP != 1)
                                {
                                    if (TaxableAmount > 0)
                                    {
                                        TotalannualIncomeas += TaxableAmount;
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs for every head that has a monthly FBP declaration, whatever its TDS
                // reference id is.
                if (IsMonthlyFBP == 1 && !FBPCheckMonth.Contains(SalaryMonthVarchar))
                {
                    if (DOR.Month != SalaryMonthDateTime.Month || DOR.Year != SalaryMonthDateTime.Year)
                    {
                        decimal EarnedFBP = new decimal();
                        decimal TheoreticalFBP = new decimal();
                        decimal FBPAmount = new decimal();

                        // Starts from the FBP actually paid so far this year. Heads that pay the
                        // remaining amount at year end use the month-wise earned FBP table
                        // instead.
                        EarnedFBP = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount)  from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYear.ToString() + "-04-01#   and #" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");
                        if (IsPayRemainingTaxableAtEnd)
                        {
                            EarnedFBP = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(FBPAmount)  from PRoll_EmployeeEarnedFBPMonthWise  where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYear.ToString() + "-04-01#   and #" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");
                        }
                        // Adds a projection: the current month's theoretical rate times the
                        // RemainingMonth field. For example, 2000 × 4 gives 8000.
                        TheoreticalFBP = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount)  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "") * RemainingMonth;
                        FBPAmount = EarnedFBP + TheoreticalFBP;
                        decimal TaxableAmount = new decimal();
                        if (NonTaxableUpperLimit > 0)
                        {
                            FinalcialYearEndMonth = (FinancialYear + 1).ToString() + "-03-31";
                            // Counts the months from SalaryCalculateFrom to March 31 of the next
                            // year, capped at 12. A limit of 1500 over 9 months gives a
                            // non-taxable FBP of 13500.
                            int RemainingMonthOfFBP = CommonFunction.DateDiff_int(DateInterval.Month, SalaryCalculateFrom.ToString("yyyy-MM-dd"), FinalcialYearEndMonth);
                            if (RemainingMonthOfFBP > 12) { RemainingMonthOfFBP = 12; }
                            decimal NonTaxableFBP = NonTaxableUpperLimit * RemainingMonthOfFBP; ;
                            // The unused part of the allowance, NonTaxableFBP minus the declared
                            // YearlyTotalAmount, is floored at 0. ExemptedFBP is then added and
                            // may be negative. With 13500 against 12000 declared this gives 1500,
                            // and FBPAmount 15000 adds 1500, so 3000 is taxable.
                            TaxableAmount = SmartOfficePayroll_ExecuteScalarDecimal("select " + NonTaxableFBP.ToString() + "-YearlyTotalAmount from PRoll_EmployeeFBPMonthly  where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + " and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");
                            if (TaxableAmount < 0) { TaxableAmount = 0; }
                            decimal ExemptedFBP = FBPAmount - NonTaxableFBP;
                            TaxableAmount = TaxableAmount + ExemptedFBP;
                        }
                        else
                        {
                            // With no limit, taxable FBP is simply the earned plus projected FBP
                            // beyond the declared yearly total.
                            TaxableAmount = SmartOfficePayroll_ExecuteScalarDecimal("select " + FBPAmount.ToString() + "-YearlyTotalAmount from PRoll_EmployeeFBPMonthly  where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + " and SalaryHeadId=" + SalaryHeadIdForAnnualIncome.ToString(), "");
                        }
                        // Never adds a negative amount to the annual income.
                        if (TaxableAmount < 0) { TaxableAmount = 0; }

                        TotalannualIncomeas += TaxableAmount;
                    }
                }
            }
        }

        /// <summary>
        /// Works on shared fields. It reads TotalannualIncomeas, PreviousEmploymentRawTax and the
        /// employee exemption table objtmpEmployeeTDSExemptionDataTable, and sets TDS,
        /// TotalTaxableIncome, CurrentMonthTax and the rebate and cess fields.
        /// </summary>
        private void CalculateIncomeTax(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            //Tax Exemptions Calculation
            string str = "select * from PRoll_TDSExemption where EffectiveFinancialYear=" + FinancialYear + " and ExemptionName Not  like '%80G-%'";
            // 80G exemptions are left out here and handled separately below, because their limit
            // depends on taxable income.
            SmartOfficePayroll_FillDataTable(str, "", objPRoll_TDSExemptionDataTable, "");
            int TDSExemptionId = 0; decimal MaxExemptionOfGross = 0; decimal DeductionPercentage = 0; decimal SeprateExemptionLimit = 0;
            // Each pass takes the first remaining row, handles its whole category, and then
            // removes every row of that category. Row 0 always matches its own filter, so the
            // table shrinks on each pass and the loop ends once it is empty.
            for (int i = 0; i < objPRoll_TDSExemptionDataTable.Rows.Count; i = 0)
            {
                i = 0;
                DataRow dr1 = objPRoll_TDSExemptionDataTable.Rows[i];
                String ExemptionCategory = "";
                String MaxCategoryExemption = "";
                ExemptionCategory = Convert.ToString(dr1["ExemptionCategory"]);
                // Builds a DataTable.Select filter. A null category needs IS NULL, and quotes are
                // doubled so category names that contain apostrophes still parse.
                String CategoryFilter = dr1["ExemptionCategory"] == DBNull.Value ? "ExemptionCategory IS NULL" : "ExemptionCategory='" + ExemptionCategory.Replace("'", "''") + "'";
                MaxCategoryExemption = Convert.ToString(dr1["MaxExemptionLimit"]);
                Convert.ToInt16(dr1["TDSExemptionId"]);
                decimal TotalAmountCategorywise = 0;
                // Exemption id 1 is excluded from both the per-item limits and the category
                // totals.
                foreach (DataRow dr in objPRoll_TDSExemptionDataTable.Select("TDSExemptionId<>1 and " + CategoryFilter))
                {
                    TDSExemptionId = 0;
                    TDSExemptionId = Convert.ToInt16(dr["TDSExemptionId"]);
                    SeprateExemptionLimit = Convert.ToDecimal(dr["SeprateExemptionLimit"]);
                    Convert.ToString(dr["ExemptionName"]);
                    if (dr["MaxExemptionOfGross"] != DBNull.Value) { MaxExemptionOfGross = Convert.ToDecimal(dr["MaxExemptionOfGross"]); }
                    if (dr["DeductionPercentage"] != DBNull.Value) { DeductionPercentage = Convert.ToDecimal(dr["DeductionPercentage"]); }
                    decimal EmployeeDeclarationAmount = 0;
                    // A missing employee declaration counts as 0, and that 0 is still written back
                    // as the deductible amount.
                    DataRow dr2 = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=" + TDSExemptionId).FirstOrDefault();
                    if (dr2 != null)
                    {
                        EmployeeDeclarationAmount = Convert.ToDecimal(dr2["ActualAmount"]);

                    }
                    str = "update Proll_EmployeeTDSExemption set DeductibleAmount=" + EmployeeDeclarationAmount + " where TDSExemptionId=" + TDSExemptionId + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear;
                    SmartOfficePayroll_ExecuteNonQuery(str, "");
                    // A declaration above the item's own limit is capped both in the in-memory row
                    // and in the database, so the category sum below uses the capped value. For
                    // example, 200000 declared against a limit of 150000 becomes 150000.
                    if (EmployeeDeclarationAmount > SeprateExemptionLimit)
                    {
                        DataRow dr3 = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=" + TDSExemptionId).FirstOrDefault();
                        if (dr3 != null)
                        {
                            dr3["ActualAmount"] = SeprateExemptionLimit;
                        }
                        str = "update Proll_EmployeeTDSExemption set ActualAmount=" + SeprateExemptionLimit + ",DeductibleAmount=" + SeprateExemptionLimit + " where TDSExemptionId=" + TDSExemptionId + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear;
                        SmartOfficePayroll_ExecuteNonQuery(str, "");
                    }




                }
                TotalAmountCategorywise = 0;



                // Sums the possibly capped amounts in the category, then applies the category's
                // MaxExemptionLimit; a blank limit means no cap. For example, 150000 + 50000
                // against a cap of 150000 gives 150000.
                foreach (DataRow dr in objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId<>1 and " + CategoryFilter))
                {
                    TotalAmountCategorywise = TotalAmountCategorywise + Convert.ToDecimal(dr["ActualAmount"]);
                }
                if (MaxCategoryExemption != "" && TotalAmountCategorywise > Convert.ToDecimal(MaxCategoryExemption))
                {
                    TotalAmountCategorywise = Convert.ToDecimal(MaxCategoryExemption);
                }
                AllchapterITExemptionExceptHRA = AllchapterITExemptionExceptHRA + TotalAmountCategorywise;


                foreach (var row in objPRoll_TDSExemptionDataTable.Select(CategoryFilter))
                {
                    objPRoll_TDSExemptionDataTable.Rows.Remove(row);
                }


            }

            TotalExemptedAmount = AllchapterITExemptionExceptHRA;

            decimal Sec24aActual = 0, Sec2CActual = 0;
            // House-property figures are used only when the employee has no positive Section 24
            // declaration. The self-occupied deduction lowers IncomeAfterIPlusJ and the let-out
            // amount raises it, and the exemption total moves the opposite way.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeTDSExemption inner join PRoll_TDSExemption on PRoll_EmployeeTDSExemption.TDSExemptionId=PRoll_TDSExemption.TDSExemptionId where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + " and ExemptionCategory like '%Deduction Under Section 24%' and ActualAmount>0", "") == 0)
            {
                Sec2CActual = SmartOfficePayroll_ExecuteScalarDecimal("select ITDeductionAmount from PRoll_EmployeeLetOutHouseProperty where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + "", "");
                Sec24aActual = SmartOfficePayroll_ExecuteScalarDecimal("select TotalEligibleDeduction from PRoll_EmployeeSelfOccupiedHouseProperty where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear + "", "");
                IncomeAfterIPlusJ = IncomeAfterIPlusJ - Sec24aActual + Sec2CActual;
                AllchapterITExemptionExceptHRA = AllchapterITExemptionExceptHRA + Sec24aActual - Sec2CActual;
            }

            // Income left after the chapter exemptions. 80G limits are worked out as a percentage
            // of this figure.
            TotalTaxableIncome = TotalannualIncomeas - AllchapterITExemptionExceptHRA;
            DataTable objPRoll_TDSExemptionDataTable80G = new DataTable();

            str = "Select *from Proll_TDSExemption where EffectiveFinancialYear=" + FinancialYear + " and ExemptionName   like '%80G-%'";

            SmartOfficePayroll_FillDataTable(str, "", objPRoll_TDSExemptionDataTable80G, "");
            decimal Total80GExemptedAmount = 0;
            foreach (DataRow dr80G in objPRoll_TDSExemptionDataTable80G.Rows)
            {
                decimal MaxInvestmentLimit = new decimal();
                decimal DonationPercentage = new decimal();
                decimal MaxGrossAmount = new decimal();
                String ExemptionDescripton = "";
                int TDSExemptionId80G;
                // A missing overall limit defaults to 999999. A gross percentage replaces it when
                // one is set: 10% of 800000 taxable income gives 80000.
                MaxInvestmentLimit = dr80G["MaxExemptionLimit"] == System.DBNull.Value ? 999999 : Convert.ToDecimal(dr80G["MaxExemptionLimit"]);
                DonationPercentage = dr80G["DeductionPercentage"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr80G["DeductionPercentage"]);
                MaxGrossAmount = dr80G["MaxExemptionOfGross"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr80G["MaxExemptionOfGross"]);
                ExemptionDescripton = Convert.ToString(dr80G["ExemptionName"]);
                TDSExemptionId80G = Convert.ToInt16(dr80G["TDSExemptionId"]);
                if (MaxGrossAmount > 0)
                {
                    MaxInvestmentLimit = TotalTaxableIncome * MaxGrossAmount / 100;
                }
                DataRow dr2 = objtmpEmployeeTDSExemptionDataTable.Select("TDSExemptionId=" + TDSExemptionId80G).FirstOrDefault();
                if (dr2 != null)
                {
                    decimal ActualExemptionAmount = dr2["ActualAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr2["ActualAmount"]);
                    decimal DeclaredInvestment = dr2["DeclaredAmount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(dr2["DeclaredAmount"]);
                    decimal NonCashDonation = ActualExemptionAmount;
                    if (DonationPercentage > 0)
                    {
                        // The allowed share of the donation is capped. For example, 100000 at 50%
                        // gives 50000, which stays under an 80000 cap.
                        NonCashDonation = (NonCashDonation * DonationPercentage / 100);
                    }
                    if (NonCashDonation > MaxInvestmentLimit)
                    {
                        NonCashDonation = MaxInvestmentLimit;
                    }
                    str = "update Proll_EmployeeTDSExemption set DeductibleAmount=" + NonCashDonation + " where TDSExemptionId=" + TDSExemptionId80G + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear;
                    SmartOfficePayroll_ExecuteNonQuery(str, "");
                    Total80GExemptedAmount = Total80GExemptedAmount + NonCashDonation;
                }
            }
            TotalExemptedAmount = TotalExemptedAmount + Total80GExemptedAmount;
            TotalTaxableIncome = TotalTaxableIncome - Total80GExemptedAmount;
            // Negative taxable income is treated as 0, so no tax is computed.
            if (TotalTaxableIncome < 0) { TotalTaxableIncome = 0; }
            DataTable objPRoll_ITSlabDataTable;
            // Slabs are chosen by financial year, gender and the employee's age within MinAge to
            // MaxAge.
            string SQLMain = "select * from PRoll_ITSlab where " + FinancialYear.ToString() + "=EffectiveFromFinancialYear and Gender='" + Gender + "' and " + EmployeeAge.ToString() + " between MinAge and MaxAge ";
            SmartOfficePayroll_FillDataTable(SQLMain, "", objPRoll_ITSlab, "");
            TotalTaxableIncome = TotalTaxableIncome / 10 * 10;
            // Sorted by DeductionPercentage, so the slab tax is added from the lowest rate up.
            DataView view = new DataView(objPRoll_ITSlab, "", "DeductionPercentage", DataViewRowState.CurrentRows);
            objPRoll_ITSlabDataTable = view.ToTable();


            if (TotalTaxableIncome > 0)
            {
                Decimal MinAmount = 0;
                Decimal MaxAmount = 0;
                Decimal DPercentage = 0;
                // A null or blank PANNo marks PAN as missing, while a non-blank PANNo leaves
                // IsPanAvailable as set elsewhere. When CheckPANForITCalculation is false, PAN is
                // treated as present whatever PANNo holds.
                if (PANNo == null) { IsPanAvailable = false; }
                else if (PANNo.Trim() == "") { IsPanAvailable = false; };
                if (CheckPANForITCalculation == false)
                {
                    IsPanAvailable = true;
                }
                foreach (DataRow dr in objPRoll_ITSlabDataTable.Rows)
                {
                    int SlabNo = Convert.ToInt16(dr["ITSlabId"]);
                    MinAmount = Convert.ToDecimal(dr["Amount_Minium"]);
                    MaxAmount = Convert.ToDecimal(dr["Amount_Maxium"]);
                    DPercentage = Convert.ToDecimal(dr["DeductionPercentage"]);

                    // Whole slabs below the income add their full width times the rate, and the
                    // slab holding the income adds only the part above its minimum. For 700000
                    // with 250000–500000 at 5% and 500000–1000000 at 20%, this gives 12500 + 40000
                    // = 52500. A 10% rate becomes 20% without a PAN.
                    if (TotalTaxableIncome > MinAmount)
                    {

                        if (TotalTaxableIncome > MaxAmount)
                        {
                            if (DPercentage == 10 && IsPanAvailable == false) { DPercentage = 20; }
                            TDS = TDS + (((MaxAmount - MinAmount) * DPercentage) / 100);

                        }

                        if (TotalTaxableIncome > MinAmount && TotalTaxableIncome <= MaxAmount)
                        {
                            if (DPercentage == 10 && IsPanAvailable == false) { DPercentage = 20; }
                            decimal DifferenceAmount = TotalTaxableIncome - MinAmount;
                            TDS = TDS + (((DifferenceAmount) * DPercentage) / 100);

                        }


                    }
                }

                // Keeps the slab tax before the rebate, the earlier-employment adjustment and the
                // cess.
                CalculatedRawTax = TDS;
                str = "select  RebateAmount, RebateMinTaxableAmount, RebateMaxTaxableAmount,EducationCessPercentage  from PRoll_TaxRebate where FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(str, "", objPRoll_TaxRebate, "");
                // If several rebate rows exist for the year, the last row's values are used.
                foreach (DataRow dr in objPRoll_TaxRebate.Rows)
                {
                    RebateAmount = Convert.ToDecimal(dr["RebateAmount"]);
                    RebateMinTaxableAmount = Convert.ToDecimal(dr["RebateMinTaxableAmount"]);
                    RebateMaxTaxableAmount = Convert.ToDecimal(dr["RebateMaxTaxableAmount"]);
                    EducationCessPercentage = Convert.ToDecimal(dr["EducationCessPercentage"]);
                }
                // The rebate applies only inside the configured income range and with a PAN.
                // Otherwise RebateAmount is zeroed so the stored figure matches what was applied.
                if (TotalTaxableIncome >= RebateMinTaxableAmount && TotalTaxableIncome <= RebateMaxTaxableAmount && IsPanAvailable == true)
                {
                    TDS = TDS - RebateAmount;
                }
                else { RebateAmount = 0; }

                // Taxes Already Paid
                TaxToBePaidRawTax = TDS - PreviousEmploymentRawTax;
                TDS = TaxToBePaidRawTax;
                if (TDS > 0)
                {
                    // Cess is charged only on positive tax. For example, 50000 at 4% adds 2000,
                    // giving 52000.
                    EducationCessAmount = Convert.ToDecimal(TDS * EducationCessPercentage) / 100;

                    TDS = TDS + EducationCessAmount;
                }
                // Year-to-date totals of tax, raw tax and cess already deducted, from April 1
                // through SalaryMonth.
                TotalTaxDeductedAsof = SmartOfficePayroll_ExecuteScalarDecimal("select sum(TotalTaxDeducted) from PRoll_ActualEmployeePF_ESI_PT_Deductions   where SalaryMonthYear>= #" + FinancialYear.ToString() + "-04-01# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");
                TotalRawTaxDeductedAsof = SmartOfficePayroll_ExecuteScalarDecimal("select sum(CurentMonthRawTax) from PRoll_ActualEmployeePF_ESI_PT_Deductions  where SalaryMonthYear>= #" + FinancialYear.ToString() + "-04-01# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");

                TotalEducationCessDeductedAsof = SmartOfficePayroll_ExecuteScalarDecimal("select sum(CurentMonthEducationCess) from PRoll_ActualEmployeePF_ESI_PT_Deductions  where SalaryMonthYear>= #" + FinancialYear.ToString() + "-04-01# and  SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");
                // Keeps the deducted-only figure before the current month's RawTax, EducationCess
                // and SurCharge fields are added.
                TotalTaxDeductedAsofITComputation = TotalTaxDeductedAsof;
                TotalTaxDeductedAsof = TotalTaxDeductedAsof + RawTax + EducationCess + SurCharge;

                TaxToBeDeducted = TDS - TotalTaxDeductedAsof;
                {
                    // This local RemainingMonth hides the field of the same name that the FBP
                    // projection uses.
                    int RemainingMonth = 0;
                    if (TaxToBeDeducted < 0) { TaxToBeDeducted = 0; }
                    //Calculate Remaining month in Financial Year
                    if (ResignationSubmittedOn <= SalaryMonthDateTime && FinalSettlementSalaryHoldFrom <= SalaryMonthDateTime)
                    {
                        RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonthDateTime, DOR);
                    }
                    else
                    {
                        RemainingMonth = CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonth, (FinancialYear + 1).ToString() + "-03-30");
                    }
                    // A count of zero becomes 1 so the division cannot fail. For example, 60000
                    // owed over 6 months gives 10000 a month.
                    if (RemainingMonth == 0)
                        RemainingMonth = 1;
                    // CurrentMonthTax is set only when IsCalculateTax is on; otherwise it keeps
                    // its earlier value.
                    if (IsCalculateTax)
                    {
                        CurrentMonthTax = TaxToBeDeducted / RemainingMonth;
                    }
                }

            }
        }

        /// <summary>
        /// Deletes and then inserts, so at most one description row remains for each employee and
        /// payroll month. A null message is stored as empty text and quotes are doubled.
        /// </summary>
        private void WriteLog(string EmployeeId, string PayrollMonth, string strMessage)
        {
            String Sql = "Delete from PRoll_EmployeeITComputation where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + PayrollMonth + "#";
            SmartOfficePayroll_ExecuteNonQuery(Sql, "");
            Sql = "Insert into PRoll_EmployeeITComputation(EmployeeId,PayrollMonth,Description) values(" + EmployeeId + ",'" + PayrollMonth + "','" + (strMessage ?? "").Replace("'", "''") + "')";
            SmartOfficePayroll_ExecuteNonQuery(Sql, "");

        }

        private void CalSalaryInccrease(DateTime SalaryMont)
        { String qry = "Select  Top 1 from PRoll_SalaryInncDay where FromDate =  #" + SalaryMonthDateTime.ToString() + "#"; }

        /// <summary>
        /// Fills a DataSet between OpenConnection and CloseConnection and returns its first table.
        /// CloseConnection runs in the finally block even when the fill throws.
        /// </summary>
        public DataTable GetHoldEmployeesSalarysDataTable()
        {
            var VarDs = new DataSet();

            try
            {
                OpenConnection();

                var VarSqlQ = "SELECT *from checxkk";
                SmartOfficePayroll_FillDataset(VarSqlQ, "", VarDs, "");
            }
            finally
            {
                VarDs.Dispose();
                CloseConnection();
            }

            return VarDs.Tables[0]; ;
        }

        /// <summary>
        /// Returns the faq rows whose head matches exactly. A null head is searched as empty text,
        /// and apostrophes are doubled.
        /// </summary>
        public DataTable GetFaqDataTable(string head)
        {
            var VarDataTable = new DataTable();
            string VarUpdateOrInsert = string.Empty;

            try
            {
                OpenConnection();

                VarUpdateOrInsert = "Select * from faq where head='" + (head ?? "").Replace("'", "''") + "'";
                SmartOfficePayroll_FillDataTable(VarUpdateOrInsert, "", VarDataTable, "");
            }
            finally
            {
                VarDataTable.Dispose();
                CloseConnection();
            }

            return VarDataTable;
        }

        /// <summary>
        /// Returns every row of Proll_SearchOption, with the same connection handling as the other
        /// lookups.
        /// </summary>
        public DataTable GetFaq1DataTable()
        {
            var VarDataTable = new DataTable();
            string VarUpdateOrInsert = string.Empty;

            try
            {
                OpenConnection();

                VarUpdateOrInsert = "Select * from [Proll_SearchOption]";
                SmartOfficePayroll_FillDataTable(VarUpdateOrInsert, "", VarDataTable, "");
            }
            finally
            {
                VarDataTable.Dispose();
                CloseConnection();
            }

            return VarDataTable;
        }

    }
}
