/*
 * Computes an employee's annual income tax for one payroll month and works out how much of it to
 * deduct in that month. It loads the tax slabs that match the employee's gender and age for the
 * old or new regime, adds one-time-taxable salary heads to TotalTaxableIncome, and applies the
 * slabs progressively, storing one row per slab. It then applies the rebate, a surcharge with
 * marginal relief, and education cess. Tax already deducted this financial year and tax from a
 * previous employment are subtracted, and the balance is spread over the months left, with
 * override and surcharge set-off handled before the monthly deductions row is updated. The method
 * reads and writes many class fields, so TDS, TotalTaxableIncome, the regime flags and the
 * financial-year bounds must be set before the call, and the CurrentMonth* results are read from
 * fields afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using ClosedXML.Excel;
using pelteLin_Library;

namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        /// <summary>
        /// SalaryMonth and EmployeeId are put straight into SQL text, so EmployeeId must be a
        /// numeric string and SalaryMonth a date that fits between # delimiters. TDS is added to
        /// rather than reset, so the slab tax builds on whatever TDS holds on entry.
        /// </summary>
        private void CalculateIncomeTax(string SalaryMonth,
       string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            string Sql = "select IsCarryForwardLastYearSettings from PRoll_MasterCompany";
            SmartOfficePayroll_ExecuteScalarBool(Sql, "");
            int _FinancialYear = FinancialYear;
            writelog("TotalannualwithAfterAllchapterITExemptionExceptHRA-" + TotalTaxableIncome.ToString());
            // Finds which slab year the old regime uses for this financial year. The new-regime
            // branch reads slabs for FinancialYear itself.
            Sql = "select OlRegimeFinancialYear from proll_taxrebate where FinancialYear=" + _FinancialYear.ToString();
            int OldRegimeFinancialYear = SmartOfficePayroll_ExecuteScalarInt(Sql, "");
            if (IsNewTaxRegime == false)
            {
                // Slabs are filtered by effective year, gender and age band. Single quotes in
                // Gender are doubled so the value stays a valid SQL literal, and the rows fill the
                // class-level objPRoll_ITSlab.
                Sql = "select * from PRoll_ITSlab where " + OldRegimeFinancialYear.ToString() + "=EffectiveFromFinancialYear and Gender='" + (Gender ?? "").Replace("'", "''") + "'" +
                                  " and " + dbl_EmployeeAge.ToString() + " between MinAge and MaxAge order by Amount_Minium";
                SmartOfficePayroll_FillDataTable(Sql, "", objPRoll_ITSlab);
            }
            else
            {
                Sql = "select * from PRoll_ITSlab where " + _FinancialYear.ToString() + "=EffectiveFromFinancialYear and Gender='" + (Gender ?? "").Replace("'", "''") + "'" +
                                  " and " + dbl_EmployeeAge.ToString() + " between MinAge and MaxAge  order by Amount_Minium";
                SmartOfficePayroll_FillDataTable(Sql, "", objPRoll_ITSlab);
            }

            // Each structure head flagged as one-time tax and not fully exempted has its actual
            // earnings summed across the financial-year month range, and that sum is added to
            // taxable income.
            foreach (DataRow dr in tmpPRoll_SalaryStructureHeads2.Rows)
            {
                // Convert.ToInt16 throws OverflowException for ids above 32767.
                int SalaryHeadId = Convert.ToInt16(dr["SalaryHeadId"]);
                IsOnetimeTax = dr["IsOnetimeTax"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsOnetimeTax"]);
                IsFullyExempted = dr["IsFullyExempted"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsFullyExempted"]);
                if (IsOnetimeTax == true && IsFullyExempted == false)
                {
                    Sql = string.Format(@"select SUM(SalaryHeadAmount) from PRoll_EmployeeActualEarningSalaryHeads  where SalaryHeadId={0} and EmployeeId={1} and
                                                   SalaryMonthYear between #{2}# and #{3}# ", SalaryHeadId, EmployeeId, FinancialYearBeginMonthCheck, FinancialYearEndMonthCheck);
                    decimal SalaryHeadAmount = SmartOfficePayroll_ExecuteScalarDecimal(Sql, "");
                    TotalTaxableIncome += SalaryHeadAmount;
                }
            }
            // Rounds income to a multiple of 10. Convert.ToInt64 on a decimal rounds half to even,
            // so 123456 becomes 12345.6, then 12346, then 123460, and 123465 becomes 12346.5, then
            // 12346, then 123460.
            TotalTaxableIncome = Convert.ToInt64(TotalTaxableIncome / 10) * 10;
            // The slab loop runs in ascending DeductionPercentage order, not the Amount_Minium
            // order of the query. Each slab is evaluated on its own, so the order only decides
            // which rate is left in DeductionPercentageForOneTimeTax.
            DataView dv = new DataView(objPRoll_ITSlab, "", "DeductionPercentage", DataViewRowState.CurrentRows);
            DataTable tmpsortedITSlab = dv.ToTable();
            // When income is zero or less, no slab, rebate, surcharge or cess work is done. The
            // CurrentMonth* fields then keep their earlier values unless the override below
            // replaces them.
            if (TotalTaxableIncome > (decimal)0)
            {
                decimal Amount_Minium = 0, Amount_Maxium = 0, DeductionPercentage = 0, DeductionPercentageForOneTimeTax = 0;
                // A non-blank PAN leaves IsPanAvailable at whatever value it had on entry; only a
                // null or blank PAN clears it here.
                if (PANNo == null)
                {
                    IsPanAvailable = false;
                }
                else
                {
                    if (PANNo.Trim() == "")
                        IsPanAvailable = false;
                }

                // When the company does not check PAN, the employee is treated as having one. This
                // skips the 10-to-20 percent bump and satisfies the PAN condition on the rebate.
                if (CheckPANForITCalculation == false)
                {
                    IsPanAvailable = true;
                }
                // Earlier slab and surcharge rows for this employee and year are deleted first, so
                // a rerun replaces them instead of adding duplicates.
                Sql = "Delete from Proll_EmployeeTDSCalculation where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_ExecuteNonQuery(Sql, "");
                Sql = "Delete from Proll_EmployeeTDSCalculationSurcharge where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_ExecuteNonQuery(Sql, "");
                // Later holds the one-time tax on this month's one-time taxable amount, which is
                // kept apart from the tax spread over the remaining months.
                var TotalTDSInLong = (long)0;
                foreach (DataRow itDr in tmpsortedITSlab.Rows)
                {
                    int ITSlabId = Convert.ToInt16(itDr["ITSlabId"]);
                    Amount_Minium = Convert.ToDecimal(itDr["Amount_Minium"]);
                    Amount_Maxium = Convert.ToDecimal(itDr["Amount_Maxium"]);
                    DeductionPercentage = Convert.ToDecimal(itDr["DeductionPercentage"]);
                    decimal AmountOnTaxCalculated = Convert.ToDecimal(0);
                    decimal TotalTDSCalculated = Convert.ToDecimal(0);

                    string SlabRemarksCheck = itDr["SlabRemarks"] == DBNull.Value ? "" : Convert.ToString(itDr["SlabRemarks"]);
                    // A slab counts only when income exceeds its lower bound. A slab fully below
                    // the income is taxed on its whole width; the slab that contains the income is
                    // taxed only on the part above its minimum.
                    if (TotalTaxableIncome > Amount_Minium)
                    {
                        if (TotalTaxableIncome >= Amount_Maxium)
                        {
                            // Without a PAN, a 10 percent slab is charged at 20 percent; other
                            // rates are left unchanged.
                            if (DeductionPercentage == 10 && IsPanAvailable == false)
                            {
                                DeductionPercentage = 20;
                            }
                            DeductionPercentageForOneTimeTax = DeductionPercentage;

                            // Slabs that start above zero get +1 because their bounds are
                            // inclusive. For a 5 percent slab from 250001 to 500000 and an income
                            // of 600000, the width is 500000-250001+1 = 250000 and the tax is
                            // 12500.
                            if (Amount_Minium == decimal.Zero)
                            {
                                AmountOnTaxCalculated = Amount_Maxium - Amount_Minium;
                            }
                            else
                            {
                                AmountOnTaxCalculated = Amount_Maxium - Amount_Minium + decimal.One;
                            }
                            TotalTDSCalculated = (AmountOnTaxCalculated * DeductionPercentage) / 100;
                            writelog(string.Format(@"Slab Amount_Minium {0} and Amount_Maxium {1} and DeductionPercentage {2} and AmountOnTaxCalculated {3} and TotalTDSCalculated {4}",
                                    Amount_Minium, Amount_Maxium, DeductionPercentage, AmountOnTaxCalculated, TotalTDSCalculated));
                            TDS = TDS + TotalTDSCalculated;

                        }
                        else if (TotalTaxableIncome > Amount_Minium && TotalTaxableIncome < Amount_Maxium)
                        {
                            if (DeductionPercentage == 10 && IsPanAvailable == false)
                            {
                                DeductionPercentage = 20;
                            }
                            DeductionPercentageForOneTimeTax = DeductionPercentage;
                            decimal TmpAmountOnTaxCalculated = 0;
                            if (Amount_Minium == decimal.Zero)
                            {
                                // Partial slab: an income of 400000 in the 250001 to 500000 slab
                                // at 5 percent gives 400000-250001+1 = 150000, which is taxed
                                // 7500.
                                TmpAmountOnTaxCalculated = TotalTaxableIncome - Amount_Minium;
                            }
                            else
                            {
                                TmpAmountOnTaxCalculated = TotalTaxableIncome - Amount_Minium + decimal.One;
                            }
                            AmountOnTaxCalculated = TmpAmountOnTaxCalculated;
                            TotalTDSCalculated = (TmpAmountOnTaxCalculated * DeductionPercentage) / 100;
                            writelog(string.Format(@"Slab Amount_Minium {0} and Amount_Maxium {1} and DeductionPercentage {2} and AmountOnTaxCalculated {3} and TotalTDSCalculated {4}",
                                    Amount_Minium, Amount_Maxium, DeductionPercentage, AmountOnTaxCalculated, TotalTDSCalculated));
                            TDS = TDS + TotalTDSCalculated;
                        }
                        // Writes one row for every slab the income reaches, using the rate after
                        // any PAN adjustment.
                        Sql = "Insert into Proll_EmployeeTDSCalculation(EmployeeId, FinancialYear, Amount_Minium,Amount_Maxium,DeductionPercentage,AmountOnTaxCalculated,TotalTDSCalculated,SlabRemarks)"
                              + " values( " + EmployeeId + "," + FinancialYear.ToString()
                              + "," + Amount_Minium.ToString() + "," + Amount_Maxium.ToString()
                              + "," + DeductionPercentage.ToString()
                              + "," + AmountOnTaxCalculated.ToString()
                              + "," + TotalTDSCalculated.ToString()
                              + ",'" + SlabRemarksCheck.Replace("'", "''") + "')";
                        SmartOfficePayroll_ExecuteNonQuery(Sql, "");
                    }
                }
                // The slab total is rounded to a whole amount, half to even. CalculatedRawTax
                // keeps this pre-rebate value for the new-regime relief below.
                TDS = Convert.ToInt64(TDS);
                CalculatedRawTax = TDS;
                writelog(string.Format("TotalTaxableIncome-{0} and TDS - {1} and OneTimeTaxableDeductionPer - {2} and OneTimeTaxableAmountCurrentMonth - {3}",
                    TotalTaxableIncome, TDS, DeductionPercentageForOneTimeTax, OneTimeTaxableAmountCurrentMonth));

                // Rebate and cess settings come from the table for the employee's regime. If there
                // are several rows the last one wins, and if there are none the fields keep their
                // earlier values.
                Sql = "select  RebateAmount, RebateMinTaxableAmount, RebateMaxTaxableAmount,EducationCessPercentage"
                        + " from PRoll_TaxRebate where FinancialYear=" + _FinancialYear;
                if (IsNewTaxRegime == true)
                {
                    Sql = "select  RebateAmount, RebateMinTaxableAmount, RebateMaxTaxableAmount,EducationCessPercentage"
                        + " from PRoll_TaxRebate_NewRegime where FinancialYear=" + _FinancialYear;
                }
                SmartOfficePayroll_FillDataTable(Sql, "", objPRoll_TaxRebate);

                foreach (DataRow rebateDtr in objPRoll_TaxRebate.Rows)
                {
                    RebateAmount = Convert.ToDecimal(rebateDtr["RebateAmount"]);
                    RebateMinTaxableAmount = Convert.ToDecimal(rebateDtr["RebateMinTaxableAmount"]);
                    RebateMaxTaxableAmount = Convert.ToDecimal(rebateDtr["RebateMaxTaxableAmount"]);
                    EducationCessPercentage = Convert.ToDecimal(rebateDtr["EducationCessPercentage"]);
                }

                // One-time tax is this month's one-time taxable amount times the rate of the last
                // slab that applied. For example, 50000 at 20 percent gives 10000, and 4 percent
                // cess on that gives 400.
                TotalTDSInLong = (long)(Convert.ToInt64(((OneTimeTaxableAmountCurrentMonth * DeductionPercentageForOneTimeTax) / 100)));
                var tmpOneTimeTaxEducessCess = (long)(Convert.ToInt64(((TotalTDSInLong * EducationCessPercentage) / 100)));
                decimal TmpTaxRebateIncome = TotalTaxableIncome;
                // Income at or below the rebate ceiling carries no one-time tax.
                if (TmpTaxRebateIncome <= RebateMaxTaxableAmount)
                {
                    TotalTDSInLong = (long)0;
                    tmpOneTimeTaxEducessCess = (long)0;
                }
                decimal TaxableAmountForRebateCalculation = TmpTaxRebateIncome - RebateMaxTaxableAmount;

                // The rebate is capped at the computed tax so the subtraction below cannot go
                // negative. With tax 8000 and a rebate of 12500, the rebate becomes 8000 and TDS
                // becomes 0.
                if (TDS <= RebateAmount)
                {
                    RebateAmount = TDS;
                }
                // The full rebate applies only inside the band, and only when a PAN is available.
                if (TotalTaxableIncome >= RebateMinTaxableAmount && TotalTaxableIncome <= RebateMaxTaxableAmount && IsPanAvailable == true)
                {
                    TDS = TDS - RebateAmount;
                }
                else if (IsNewTaxRegime == true && TaxableAmountForRebateCalculation > decimal.Zero && CalculatedRawTax > TaxableAmountForRebateCalculation)
                {
                    // New-regime relief limits the tax to the income above the ceiling. With
                    // ceiling 700000, income 710000 and raw tax 26000, the excess is 10000, the
                    // rebate becomes 16000 and TDS becomes 10000.
                    RebateAmount = CalculatedRawTax - TaxableAmountForRebateCalculation;
                    TDS = CalculatedRawTax - RebateAmount;
                }
                else
                {
                    // Outside both cases the rebate is zero, so the RebateAmount stored later
                    // reflects only what was actually applied.
                    RebateAmount = 0;
                }
                writelog("TDSAfterRebate-" + TDS.ToString());

                // Raw tax still owed after the raw tax paid through a previous employment.
                TaxToBePaidRawTax = TDS - PreviousEmploymentRawTax;
                decimal tmpTotalIncomeTaxCess = 0;
                TotalSurchargeDeductedAsOf = 0;
                decimal TotalTaxPayableCurrentExcludingCess = decimal.Zero, TotalSurhargeAmount = decimal.Zero;
                // Keeps the post-rebate tax before surcharge and cess. It is the base for the
                // surcharge and for the raw-tax balance further down.
                tmpTotalIncomeTaxCess = TDS;
                decimal TotalIncome = TotalTaxableIncome;
                IsSurChargeApplicable = false;
                // Surcharge and cess are computed only when tax remains after the rebate.
                // Otherwise EducationCessAmount keeps its earlier value and the surcharge stays
                // zero.
                if (TDS > decimal.Zero)
                {
                    //Income tax =3214330, applicable on total income of Rs 7.05 Crore:
                    //Threshold of SURCHARGE is10%
                    //Tax =3214330* 10% =321433
                    //Health Education Cess as applicable =(3214330+321433) * 4% =141745
                    //Total tax liability =3214330+321433+141745 = 3677508
                    string ExtSqlForSurCharge = "Select top 1 * from SurchargeRates where FinancialYear=" + _FinancialYear.ToString() + " and " + TotalIncome.ToString() + " between  MinAmount and MaxAmount order by EffectiveFrom desc";
                    // The rate row is the regime-specific band containing total income; if bands
                    // overlap, the newest EffectiveFrom wins.
                    if (IsNewTaxRegime == true)
                    {
                        ExtSqlForSurCharge = "Select top 1 * from SurchargeRates_NewRegime where FinancialYear=" + _FinancialYear.ToString() + " and " + TotalIncome.ToString() + " between  MinAmount and MaxAmount order by EffectiveFrom desc";
                    }
                    DataTable tmpSurChargeDT = SmartOfficePayroll_FillDataTable(ExtSqlForSurCharge, "");
                    if (tmpSurChargeDT.Rows.Count > 0)
                    {
                        decimal SurChargeRates = Convert.ToDecimal(tmpSurChargeDT.Rows[0]["SurchargeRate"]);
                        decimal MinAmount = Convert.ToDecimal(tmpSurChargeDT.Rows[0]["MinAmount"]);
                        string SlabRemarksCheck = tmpSurChargeDT.Rows[0]["SlabRemarks"] == DBNull.Value ? "" : Convert.ToString(tmpSurChargeDT.Rows[0]["SlabRemarks"]);
                        decimal MinAmountTaxPayable = tmpSurChargeDT.Rows[0]["MinAmountTaxPayable"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(tmpSurChargeDT.Rows[0]["MinAmountTaxPayable"]);
                        //Current Calculation of Surcharge
                        if (SurChargeRates > decimal.Zero)
                        {
                            IsSurChargeApplicable = true;
                            // Surcharge is charged on the post-rebate tax. For example, tax
                            // 1300000 at 10 percent gives 130000, for a total of 1430000 before
                            // cess.
                            TotalSurhargeAmount = (tmpTotalIncomeTaxCess * SurChargeRates) / 100;
                            TotalTaxPayableCurrentExcludingCess = tmpTotalIncomeTaxCess + TotalSurhargeAmount;

                            //Check Marginal Relief
                            decimal IncomeDifference = TotalIncome - MinAmount;
                            decimal TaxDifference = TotalTaxPayableCurrentExcludingCess - MinAmountTaxPayable;
                            // The extra tax over MinAmountTaxPayable should not exceed the income
                            // over MinAmount. With income 5010000, MinAmount 5000000, total
                            // 1430000 and MinAmountTaxPayable 1300000, the income difference is
                            // 10000 and the tax difference is 130000, so the relief is 120000 and
                            // the surcharge drops to 10000.
                            decimal MarginalRelif = TaxDifference - IncomeDifference;
                            writelog(string.Format("TotalTaxPayableCurrentExcludingCess - {0} ", TotalTaxPayableCurrentExcludingCess) + string.Format("and Previous Slab Max Amount TaxPayable -{0} and TaxDifference - {1} ", MinAmountTaxPayable, TaxDifference) +
                                string.Format("and TotalTaxableIncome - {0} and MinSlab - {1} IncomeDifference - {2} and MarginalRelif - {3}", TotalIncome, MinAmount, IncomeDifference, MarginalRelif));
                            if (MarginalRelif > decimal.Zero)
                            {
                                // Relief is subtracted only when it is smaller than the surcharge;
                                // otherwise the surcharge stays in full.
                                if (TotalSurhargeAmount > MarginalRelif)
                                {
                                    TotalSurhargeAmount = TotalSurhargeAmount - MarginalRelif;
                                }
                            }
                            writelog("TotalSurhargeAmount - " + TotalSurhargeAmount.ToString());
                            TaxToBePaidSurcharge = TotalSurhargeAmount;
                            // Records the band bounds and rate from the chosen row together with
                            // the surcharge after relief.
                            Sql = "Insert into Proll_EmployeeTDSCalculationSurcharge(EmployeeId, FinancialYear, Amount_Minium,Amount_Maxium,SurchargeRate,TotalRawTaxAmount,TotalSurhargeAmount,SlabRemarks)"
                                  + " values( " + EmployeeId + "," + FinancialYear.ToString()
                                  + "," + tmpSurChargeDT.Rows[0]["MinAmount"].ToString() + "," + tmpSurChargeDT.Rows[0]["MaxAmount"].ToString()
                                  + "," + tmpSurChargeDT.Rows[0]["SurchargeRate"].ToString()
                                  + "," + tmpTotalIncomeTaxCess.ToString()
                                  + "," + TotalSurhargeAmount.ToString()
                                  + ",'" + SlabRemarksCheck.Replace("'", "''") + "')";
                            SmartOfficePayroll_ExecuteNonQuery(Sql, "");
                        }
                    }
                    // Cess is charged on tax plus surcharge and rounded to a whole amount, and TDS
                    // then holds tax, surcharge and cess together.
                    decimal TaxPayableAmount = TDS + TotalSurhargeAmount;
                    EducationCessAmount = Convert.ToInt64((TaxPayableAmount * EducationCessPercentage) / 100);
                    TDS = TDS + EducationCessAmount + TotalSurhargeAmount;
                }
                writelog("TDSAfterEducationCess-" + TDS.ToString());
                // With override on, the override amounts take the place of RawTax, EducationCess
                // and SurCharge in the deducted-so-far total below.
                if (IsOverrideTDS == true)
                {
                    RawTax = OverrideCurentMonthRawTax;
                    EducationCess = OverrideCurentMonthEducationCess;
                    SurCharge = OverrideCurrentMonthSurcharge;
                }
                // Each of these sums covers the monthly deduction rows from the start of the
                // financial year up to and including SalaryMonth.
                TotalTaxDeductedAsof = SmartOfficePayroll_ExecuteScalarDecimal("select sum(TotalTaxDeducted) from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                                " where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and " +
                                " SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + ""
                                , "");
                TotalRawTaxDeductedAsof = SmartOfficePayroll_ExecuteScalarDecimal("select sum(CurentMonthRawTax) from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                                " where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and " +
                                " SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");
                TotalEducationCessDeductedAsof = SmartOfficePayroll_ExecuteScalarDecimal("select sum(CurentMonthEducationCess) from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                                " where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and " +
                                " SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");
                TotalSurchargeDeductedAsOf = SmartOfficePayroll_ExecuteScalarDecimal("select sum(CurrentMonthSurcharge) from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                                " where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and " +
                                " SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");
                // Negative sums are clamped to zero so they cannot raise the balance still to
                // deduct.
                if (TotalTaxDeductedAsof < decimal.Zero)
                {
                    TotalTaxDeductedAsof = decimal.Zero;
                }
                if (TotalRawTaxDeductedAsof < decimal.Zero)
                {
                    TotalRawTaxDeductedAsof = decimal.Zero;
                }
                if (TotalEducationCessDeductedAsof < decimal.Zero)
                {
                    TotalEducationCessDeductedAsof = decimal.Zero;
                }
                // Keeps the total from the database before the adjustments on the next line are
                // added.
                TotalTaxDeductedAsofITComputation = TotalTaxDeductedAsof;
                // Adds this run's RawTax, EducationCess and SurCharge fields and the previous
                // employment's raw tax and cess.
                TotalTaxDeductedAsof = TotalTaxDeductedAsof + RawTax + EducationCess + SurCharge + (PreviousEmploymentRawTax + PreviousEmploymentEducationCess);
                writelog("TotalTaxDeductedAsof-" + TotalTaxDeductedAsof.ToString());

                // Each component's balance is its annual liability minus what has already been
                // deducted; negative balances are clamped to zero below.
                TaxToBeDeducted = TDS - TotalTaxDeductedAsof;
                RawTaxToBeDeducted = tmpTotalIncomeTaxCess - (TotalRawTaxDeductedAsof + PreviousEmploymentRawTax);
                EducationCessTaxToBeDeducted = EducationCessAmount - (TotalEducationCessDeductedAsof + PreviousEmploymentEducationCess);
                SurChargeToBeDeducted = TotalSurhargeAmount - (TotalSurchargeDeductedAsOf + PreviousEmploymentSurCharge);
                int MonthsRemaining = 0;
                if (TaxToBeDeducted < decimal.Zero)
                {
                    TaxToBeDeducted = decimal.Zero;
                }
                if (RawTaxToBeDeducted < decimal.Zero)
                {
                    RawTaxToBeDeducted = decimal.Zero;
                }
                if (EducationCessTaxToBeDeducted < decimal.Zero)
                {
                    EducationCessTaxToBeDeducted = decimal.Zero;
                }
                if (SurChargeToBeDeducted < decimal.Zero)
                {
                    SurChargeToBeDeducted = decimal.Zero;
                }
                // When no raw tax remains, cess and surcharge are not deducted either.
                if (RawTaxToBeDeducted == decimal.Zero)
                {
                    EducationCessTaxToBeDeducted = decimal.Zero;
                    SurChargeToBeDeducted = decimal.Zero;
                }
                if (TotalTDSInLong > 0)
                {
                    // One-time tax is taken out of the balance so that it is not spread across
                    // months, and it is added back in full further down. A balance of 60000 with a
                    // one-time tax of 10000 over 6 months gives 50000/6 = 8333.33 plus 10000.
                    RawTaxToBeDeducted = RawTaxToBeDeducted - TotalTDSInLong;
                }
                SmartOfficePayroll_ExecuteScalarDecimal("select sum(PTAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions where SalaryMonthYear>= #" + FinancialYearBeginMonthCheck + "# and " +
                               " SalaryMonthYear<=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId + "", "");

                // When both the resignation and the salary hold fall on or before the salary
                // month, months are counted up to DOR. Otherwise they are counted up to
                // (FinancialYear+1)-03-30.
                if (ResignationSubmittedOn <= SalaryMonthDateTime && FinalSettlementSalaryHoldFrom <= SalaryMonthDateTime)
                {
                    MonthsRemaining = CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonthDateTime, DOR);
                }
                else if ((DOR.Year == SalaryMonthDateTime.Year) && DOR.Month == SalaryMonthDateTime.Month && Status == "Resigned")
                {
                    RemainingMonth = 0;
                }
                else
                {
                    MonthsRemaining = CommonFunction.DateDiff_int(DateInterval.Month, SalaryMonth, (FinancialYear + 1).ToString() + "-03-30");
                }
                // A zero count becomes 1 so the decimal divisions below cannot throw
                // DivideByZeroException.
                if (MonthsRemaining == 0)
                    MonthsRemaining = 1;
                writelog(string.Format("TaxToBeDeducted- {0} and MonthsRemaining-{1} and CurrentMonthRawTax - {2} and OneTimeTaxAmountCurrentMonth-{3}", TaxToBeDeducted, MonthsRemaining, RawTaxToBeDeducted / MonthsRemaining, TotalTDSInLong));
                decimal TmpCurentMonthRawTaxOnlyForOnTimeTaxCalculation = decimal.Zero;
                decimal CurrentMonthEducationCessOnlyForOneTimeTax = decimal.Zero;
                // When IsCalculateTax is false, the CurrentMonth* fields keep their earlier
                // values.
                if (IsCalculateTax == true)
                {
                    CurrentMonthRawTax = RawTaxToBeDeducted / MonthsRemaining;
                    TmpCurentMonthRawTaxOnlyForOnTimeTaxCalculation = CurrentMonthRawTax = CurrentMonthRawTax + TotalTDSInLong;
                    // Cess is charged on this month's raw tax, one-time tax included, and rounded.
                    // For example, 18333.33 at 4 percent gives 733.
                    CurrentMonthEducationCessOnlyForOneTimeTax = CurrentMonthEducationCess = Convert.ToInt64((CurrentMonthRawTax * EducationCessPercentage) / 100);
                    CurrentMonthSurcharge = SurChargeToBeDeducted / MonthsRemaining;
                    // Each part is rounded before the three are added together.
                    CurrentMonthTax = Convert.ToInt64(CurrentMonthRawTax) + Convert.ToInt64(CurrentMonthEducationCess) + Convert.ToInt64(CurrentMonthSurcharge);


                }
                // Surcharge deducted earlier in the year that no longer applies is set off against
                // this month's tax.
                if (IsSurChargeApplicable == false && TotalSurchargeDeductedAsOf > decimal.Zero)
                {
                    writelog(string.Format(@"Surcharge has been set off against the RawTax Set Off Surcharge Amount  - {0} against the RawTax  - {1}", TotalSurchargeDeductedAsOf, RawTaxToBeDeducted));
                    // The remaining tax is divided by 1.04M to split it into raw tax and cess. For
                    // example, a tax of 10400 against a set-off of 2080 leaves 8320, which splits
                    // into 8000 raw tax and 320 cess.
                    if (CurrentMonthTax > TotalSurchargeDeductedAsOf)
                    {
                        CurrentMonthTax = CurrentMonthTax - TotalSurchargeDeductedAsOf;
                        SetOffSurchargeAmountAgainstTotalTax = TotalSurchargeDeductedAsOf;
                        TotalSurchargeDeductedAsOf = 0;
                        CurrentMonthRawTax = Convert.ToInt64(CurrentMonthTax / 1.04M);
                        CurrentMonthEducationCess = CurrentMonthTax - CurrentMonthRawTax;
                        SetOffSurchargeAmountAgainstRawTax = TmpCurentMonthRawTaxOnlyForOnTimeTaxCalculation - CurrentMonthRawTax;
                        SetOffSurchargeAmountAgainstEducationCess = CurrentMonthEducationCessOnlyForOneTimeTax - CurrentMonthEducationCess;
                    }
                    else
                    {
                        // When the set-off covers the whole month, this month's tax becomes zero
                        // and the unused set-off stays in TotalSurchargeDeductedAsOf.
                        TotalSurchargeDeductedAsOf = TotalSurchargeDeductedAsOf - CurrentMonthTax;
                        SetOffSurchargeAmountAgainstTotalTax = CurrentMonthTax;
                        CurrentMonthTax = CurrentMonthRawTax = CurrentMonthSurcharge = CurrentMonthEducationCess = decimal.Zero;

                    }
                }
            }
            // The override replaces this month's amounts whatever the income or IsCalculateTax,
            // including the zero-income path.
            if (IsOverrideTDS == true)
            {
                CurrentMonthRawTax = OverrideCurentMonthRawTax;
                CurrentMonthEducationCess = OverrideCurentMonthEducationCess;
                CurrentMonthSurcharge = OverrideCurrentMonthSurcharge;
                CurrentMonthTax = Convert.ToInt64(CurrentMonthRawTax) + Convert.ToInt64(CurrentMonthEducationCess)
                                + Convert.ToInt64(CurrentMonthSurcharge);
                writelog("TDS is overrided and OverrideCurentMonthRawTax->" + OverrideCurentMonthRawTax.ToString() +
                    " and OverrideCurentMonthEducationCess->" + OverrideCurentMonthEducationCess.ToString() + " and OverrideTotalTaxDeducted->" + OverrideTotalTaxDeducted.ToString());
            }
            writelog("CurrentMonthTax-" + CurrentMonthTax.ToString());
            // The stored computation text for this month is deleted and inserted again. Single
            // quotes are removed from the builder text so they cannot end the SQL literal.
            Sql = "delete from PRoll_EmployeeITComputation where  EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
            SmartOfficePayroll_ExecuteNonQuery(Sql, "");

            Sql = "insert into PRoll_EmployeeITComputation(EmployeeId,PayrollMonth,Description) select " + EmployeeId + ",'" + SalaryMonth + "','" +
                ITCalculationStringBuilder.ToString().Replace("'", "") + "'";
            SmartOfficePayroll_ExecuteNonQuery(Sql, "");
            if (IsCalculateTax == true)
            {
                // Writes rounded values into the existing deductions row for this month; if no row
                // exists, the UPDATE changes nothing.
                Sql = "update PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                    "set TotalTaxDeducted=" + CurrentMonthTax.ToString() +
                    ",TaxableAmount=" + Convert.ToInt64(TotalTaxableIncome).ToString() + ",RebateAmount=" + Convert.ToInt64(RebateAmount).ToString() +
                    ",EducationCessAmount=" + Convert.ToInt64(EducationCessAmount).ToString() + ",OneTimeTaxableAmount=" + Convert.ToInt64(OneTimeTaxableAmountCurrentMonth).ToString() + ",OneTimeTax=" + Convert.ToInt64(OneTimeTax).ToString() + ",CurentMonthRawTax=" +
                    Convert.ToInt64(CurrentMonthRawTax).ToString() + ",CurentMonthEducationCess=" +
                    Convert.ToInt64(CurrentMonthEducationCess).ToString() + "" +
                    ",CurrentMonthSurcharge=" + Convert.ToInt64(CurrentMonthSurcharge).ToString() +
                    ",IsOverrideTDS=" + Convert.ToInt64(IsOverrideTDS).ToString() + " where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
                SmartOfficePayroll_ExecuteNonQuery(Sql, "");
            }

            // Sets a refund when more has been deducted than the year's liability, with a negative
            // TDS treated as zero.
            if (TotalTaxDeductedAsof > TDS)
            {
                if (TDS < decimal.Zero)
                {
                    TDS = decimal.Zero;
                }
                TotalTaxRefundableAmount = TotalTaxDeductedAsof - TDS;

            }

        }

    }
}
