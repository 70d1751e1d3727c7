/*
 * Works out two parts of an employee's monthly payroll recalculation: the labour welfare fund
 * (LWF) contribution, and the arrear amounts with the extra PF, voluntary PF, ESI and professional
 * tax they cause. Both methods take the salary month and employee id as strings. They check them
 * with the two validators, then join them straight into SQL text. Results go into class fields
 * rather than return values: contribution amounts, the supplementary totals, PTGross, PTAmount and
 * LWFGross. They also change the in-memory table
 * objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP. The arrear method also rewrites the
 * PRoll_EmployeeArrearAmount rows for that month. It reads class fields such as StateId,
 * SalaryMonthDateTime, the cut-offs and the PF/ESI group flags, so these must hold this employee's
 * values before either method is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;

namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        /// <summary>
        /// Throws FormatException unless the text parses as a 64-bit integer under the invariant
        /// culture. On success it returns the original string, not the parsed number.
        /// NumberStyles.Integer allows surrounding white space and a leading sign, so " -5 " passes
        /// and is returned with its spaces. Null or empty input fails the parse and throws.
        /// </summary>
        private static string RequireNumericId(string value)
        {
            long number;
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new FormatException("Expected a numeric identifier.");
            }
            return value;
        }

        /// <summary>
        /// Throws FormatException unless DateTime.TryParse accepts the text under the current
        /// culture. The string is then returned unchanged, so callers keep the caller's own format
        /// and not a normalised one.
        /// </summary>
        private static string RequireDate(string value)
        {
            DateTime date;
            if (!DateTime.TryParse(value, out date))
            {
                throw new FormatException("Expected a date value.");
            }
            return value;
        }

        /// <summary>
        /// Sets EmployeeContribution and EmployerContribution for the salary month. It uses the
        /// newest LWF rule row for the state that is effective on or before the month. Fixed
        /// amounts apply only in a contribution month; a formula id, if present, replaces the fixed
        /// amount for either side.
        /// </summary>
        private void calculateLabourWelFareDetails(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // The early return comes before the two contributions are reset, so with IsZeroLWF
            // they keep whatever values they held before this call.
            if (IsZeroLWF) { return; }
            SalaryMonth = RequireDate(SalaryMonth);
            EmployeeId = RequireNumericId(EmployeeId);
            EmployeeContribution = 0;
            EmployerContribution = 0;

            // The 1900 year marks "no contribution period". The checks below combine it with the
            // month test, so an empty period never matches a salary month.
            ContributionPeroid1 = Convert.ToDateTime("1900-01-01");
            ContributionPeroid2 = Convert.ToDateTime("1900-01-01");
            ContributionPeroid3 = Convert.ToDateTime("1900-01-01");

            // Each scalar query takes the newest PRoll_LaborWelfareDetails row for StateId with
            // EffectiveFrom on or before SalaryMonth. All five queries therefore read the same
            // rule row, one column at a time.
            ContributionPeroid1 = SmartOfficePayroll_ExecuteScalarDateTime("select top 1 ContributionPeroid1 from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
            ContributionPeroid2 = SmartOfficePayroll_ExecuteScalarDateTime("select top 1 ContributionPeroid2 from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
            ContributionPeroid3 = SmartOfficePayroll_ExecuteScalarDateTime("select top 1 ContributionPeroid3 from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
            EmployeeContriFormula = SmartOfficePayroll_ExecuteScalarInt("select top 1 EmployeeContriFormula from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
            EmployerContriFormula = SmartOfficePayroll_ExecuteScalarInt("select top 1 EmployerContriFormula from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");

            // Only the month of each period is compared, not the year. A period stored in June
            // matches a June salary month in any year. The three branches read the same two
            // columns, so which period matched does not change the amounts. A match only decides
            // whether the fixed amounts load at all; with no match both stay 0.
            if (ContributionPeroid1.Month == SalaryMonthDateTime.Month && ContributionPeroid1.Year != 1900)
            {
                EmployeeContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployeeContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
                EmployerContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployerContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
            }
            else if (ContributionPeroid2.Month == SalaryMonthDateTime.Month && ContributionPeroid2.Year != 1900)
            {
                EmployeeContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployeeContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
                EmployerContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployerContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
            }
            else if (ContributionPeroid3.Month == SalaryMonthDateTime.Month && ContributionPeroid3.Year != 1900)
            {
                EmployeeContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployeeContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
                EmployerContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployerContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId + " order by EffectiveFrom desc", "");
            }

            // LWFGross is reset and rebuilt only when the earnings table has rows. With an empty
            // table it keeps its previous value.
            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Count > 0)
            {
                LWFGross = 0;
                // Adds up the actual earning of every structure head flagged IsLWFDependOn=1. A
                // flagged head with no row in the earnings table adds nothing. Example: flagged
                // heads earning 12000 and 3000 give LWFGross 15000.
                foreach (DataRow dr in objSalaryStructureHeadsDataTable.Select("IsLWFDependOn=1"))
                {
                    DataRow objSalaryDeatilsDataRow = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + dr["SalaryHeadId"]).FirstOrDefault();
                    if (objSalaryDeatilsDataRow != null) { LWFGross = LWFGross + Convert.ToDecimal(objSalaryDeatilsDataRow["ActualEarningAmount"]); }

                }
            }

            // A formula id above zero replaces whatever fixed or zero amount was set above. The id
            // is passed as text to CalculateFormulaValue together with the month and employee.
            if (EmployeeContriFormula > 0) { EmployeeContribution = CalculateFormulaValue(EmployeeContriFormula.ToString(), SalaryMonth, EmployeeId); }
            if (EmployerContriFormula > 0) { EmployerContribution = CalculateFormulaValue(EmployerContriFormula.ToString(), SalaryMonth, EmployeeId); }
        }

        /// <summary>
        /// Recomputes the arrear for one employee and payroll month. For each month in the arrear
        /// range and each listed salary head, it works out the arrear, stores one row per head, and
        /// accumulates PF, voluntary PF, ESI and PT effects into the Supplementary fields. At the
        /// end it records the total as salary head 15 in the in-memory earnings table.
        /// </summary>
        private void CalculateEmployeeArrear(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            SalaryMonth = RequireDate(SalaryMonth);
            EmployeeId = RequireNumericId(EmployeeId);

            // All running totals start at zero. They are added to across every month of the loop
            // below, and they stay zero when no arrear applies.
            SupplementaryEmployeePF = 0;
            SupplementaryEmployerPF = 0;
            SupplementaryEmployerPensionFundPFAmount = 0;
            SupplementaryVOLPF = 0;
            SupplementaryEmployeeESI = 0;
            SupplementaryEmployerESI = 0;
            TotalArrearAmount = 0;

            TotalArrearPFGrossAmountForAllmonth = 0;
            TotalArrearESIGrossAmountForAllmonth = 0;
            bool LimitESIGross = SmartOfficePayroll_ExecuteScalarBool("select top 1 LimitESIGross from PRoll_ESIGroup where ESIGroupId=" + ESIGroupId, "");
            // Existing arrear rows for this employee and payroll month are deleted first. The loop
            // inserts one row per head per month, so a rerun would otherwise add a second copy of
            // each row.
            string strActualEmployeePFESIDeductions = "delete from PRoll_EmployeeArrearAmount where PayrollMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(strActualEmployeePFESIDeductions, "");

            //To Check Current Month Salary Is Arrear Or Not
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeArrear where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "# and " + Convert.ToInt16(IsArrearApplicable) + "=1","") == 1)
            {
                // This runs only when a PRoll_EmployeeArrear row exists for the employee and month
                // and IsArrearApplicable is true. The flag goes into the SQL as 1 or 0, so a false
                // flag gives the condition 0=1 and no row.
                writelog("Calculating arrear");
                // Defaults used when the arrear query returns no row. With both range dates equal,
                // the month loop still runs once, for the 1900 month, with an empty head list.
                DateTime ArrearFromDate = Convert.ToDateTime("1900-01-01");
                DateTime ArrearToDate = Convert.ToDateTime("1900-01-01");
                DateTime ArrearPartialMonth = Convert.ToDateTime("1900-01-01");
                int ArrearId = 0;
                DateTime ArrearRefMonth = Convert.ToDateTime("1900-01-01");
                string SalaryHeadIds = "";
                bool IsOnDays = false;
                decimal ArrearPayDays = 0;
                decimal ArrearPartialDays = 0;
                strActualEmployeePFESIDeductions = "select ArrearFromDate,ArrearToDate,ArrearRefMonth,SalaryHeadIds,PRoll_Arrear.ArrearId,IsOnDays, ArrearPayDays,ArrearPartialMonth,ArrearPartialDays  from PRoll_EmployeeArrear inner join PRoll_Arrear on PRoll_EmployeeArrear.ArrearId=PRoll_Arrear.ArrearId   where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
                SmartOfficePayroll_FillDataTable(strActualEmployeePFESIDeductions, "", objPRoll_EmployeeArrearDataTable, "");
                // Only the first arrear row is read. Convert.ToInt16 throws OverflowException for
                // an ArrearId above 32767.
                if (objPRoll_EmployeeArrearDataTable.Rows.Count > 0)
                {
                    ArrearFromDate = Convert.ToDateTime(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearFromDate"]);
                    ArrearToDate = Convert.ToDateTime(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearToDate"]);
                    ArrearRefMonth = Convert.ToDateTime(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearRefMonth"]);
                    SalaryHeadIds = objPRoll_EmployeeArrearDataTable.Rows[0]["SalaryHeadIds"].ToString();
                    ArrearId = Convert.ToInt16(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearId"]);
                    IsOnDays = Convert.ToBoolean(objPRoll_EmployeeArrearDataTable.Rows[0]["IsOnDays"]);
                    ArrearPayDays = Convert.ToDecimal(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearPayDays"]);
                    // A null ArrearPartialMonth or ArrearPartialDays falls back to the 1900
                    // sentinel or to 0. Either one turns off the partial-month handling below.
                    ArrearPartialMonth = ((objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearPartialMonth"] == DBNull.Value) ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearPartialMonth"]));
                    ArrearPartialDays = ((objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearPartialDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearPartialDays"]));

                }
                // Moves the loop start back to an earlier partial month so that month is processed
                // too. Example: range March to May with partial month February and 10 partial days
                // makes the loop run February to May.
                if (ArrearPartialDays > 0 && ArrearPartialMonth.Year != 1900 && ArrearPartialMonth<ArrearFromDate)
                {
                    ArrearFromDate = ArrearPartialMonth;
                }

                // Walks the range one month at a time, both ends included. A range of March to May
                // gives three passes. The per-month totals declared below are reset at the start
                // of each pass.
                while (ArrearFromDate <= ArrearToDate)
                {
                    decimal TempPFGrossAmount = 0;
                    decimal TempVolPFGrossAmount = 0;
                    decimal TempESIGrossAmount = 0;
                    decimal ArrearMonthPayDays = 0;
                    decimal ArrearMonthSalaryCalenderDays = 0;
                    decimal ArrearMonthEarnedAmount = 0;
                    decimal ArrearAmount = 0;
                    decimal ReferMonthTheoActualAmount = 0;
                    decimal ReferMonthActualAmount = 0;
                    // A fresh table each month means Rows[0] can only come from this month's
                    // present-days query. Without a row, pay days and calendar days stay 0.
                    objPRoll_EmployeeActualPresentDaysDataTable = new DataTable();
                    strActualEmployeePFESIDeductions = "  select SalaryPayDays,SalaryCalendarDays    from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#";
                    SmartOfficePayroll_FillDataTable(strActualEmployeePFESIDeductions, "", objPRoll_EmployeeActualPresentDaysDataTable, "");
                    if (objPRoll_EmployeeActualPresentDaysDataTable.Rows.Count > 0)
                    {
                        ArrearMonthPayDays = Convert.ToDecimal(objPRoll_EmployeeActualPresentDaysDataTable.Rows[0]["SalaryPayDays"]);
                        ArrearMonthSalaryCalenderDays = Convert.ToDecimal(objPRoll_EmployeeActualPresentDaysDataTable.Rows[0]["SalaryCalendarDays"]);
                    }
                    // When the month being processed equals SalaryCalculateFrom and the structure
                    // has no calendar formula, calendar days come from PRoll_Month instead of the
                    // present-days row.
                    if (SalaryCalculateFrom.Date == ArrearFromDate.Date && SalaryStructure_SalaryCalendarFormulaId==0)
                    {
                        strActualEmployeePFESIDeductions = "select SalaryCalendayDays from PRoll_Month where PayrollMonth=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#";
                        ArrearMonthSalaryCalenderDays  = SmartOfficePayroll_ExecuteScalarDecimal(strActualEmployeePFESIDeductions, "");
                    }


                    writelog("Calculating arrear ArrearMonthPayDays - " + ArrearMonthPayDays.ToString() + " and ArrearMonthSalaryCalenderDays - " + ArrearMonthSalaryCalenderDays.ToString() + " and Month -  and ArrearFromDate - " + ArrearFromDate.ToString("yyyy-MM-dd"));
                    decimal TempAmount = 0;
                    // A zero day count is replaced here, so the prorating divisions below never
                    // divide by zero. Only IsFixed30DaysInMonth gives 30. Both the
                    // IsActualDaysPerMonth branch and the default use the real length of the
                    // month, for example 28 or 29 for February.
                    if (ArrearMonthSalaryCalenderDays == 0)
                    {
                        if (IsActualDaysPerMonth)
                        {
                            ArrearMonthSalaryCalenderDays = DateTime.DaysInMonth(ArrearFromDate.Year, ArrearFromDate.Month);
                        }
                        else if (IsFixed30DaysInMonth)
                        {
                            ArrearMonthSalaryCalenderDays = 30;
                        }
                        else
                        {
                            ArrearMonthSalaryCalenderDays = DateTime.DaysInMonth(ArrearFromDate.Year, ArrearFromDate.Month);
                        }
                    }
                    decimal NewArrearFixedEarningAmount;
                    // SalaryHeadIds is a comma list, and blank pieces are skipped: "3,,7,"
                    // processes heads 3 and 7. A non-numeric piece throws part-way through, after
                    // rows for earlier heads and months have already been inserted.
                    foreach (string SalaryHead in SalaryHeadIds.Split(','))
                    {
                        if (!string.IsNullOrWhiteSpace(SalaryHead))
                        {
                            RequireNumericId(SalaryHead);
                            decimal ArrearMonthTheoEarnedAmount = 0;
                            ReferMonthTheoActualAmount = 0;
                            // The earned amount for the month is the paid head amount plus any LOP
                            // reversal paid later for that month. Both scalars are keyed on the
                            // arrear month.
                            ArrearMonthEarnedAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryHeadAmount from PRoll_EmployeeActualEarningSalaryHeads  where SalaryHeadId=" + SalaryHead + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                            ReferMonthActualAmount =SmartOfficePayroll_ExecuteScalarDecimal("select LOPReversalAmount from PRoll_EmployeeLOPReversalAmount  where SalaryHeadId=" + SalaryHead+ " and LOPReversalRefMonth=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                            ArrearMonthEarnedAmount = ArrearMonthEarnedAmount +ReferMonthActualAmount ;
                            // The theoretical amount comes from ArrearRefMonth, the reference
                            // month of the arrear, and not from the month being processed. Every
                            // month in the range is therefore measured against the same rate.
                            ReferMonthTheoActualAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where SalaryHeadId=" + SalaryHead + " and SalaryMonthYear=#" + ArrearRefMonth.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                            // This is the partial-month case for arrears that are not day-based.
                            // The arrear is the reference amount prorated over the partial days,
                            // and nothing earned is subtracted. Example: 30000 over 30 calendar
                            // days times 10 partial days gives 10000. ArrearMonthTheoEarnedAmount
                            // stays 0 here.
                            if (IsOnDays == false && ArrearPartialDays>0 && ArrearFromDate == ArrearPartialMonth)
                            {
                                DataRow dripc = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + SalaryHead + " and CalcBasis='PayDays'").FirstOrDefault();//Chekck Arrear Salary Head Is Pay Days Base
                                ReferMonthTheoActualAmount = (ReferMonthTheoActualAmount / ArrearMonthSalaryCalenderDays) * ArrearPartialDays;
                                TempAmount = ReferMonthTheoActualAmount;
                            }
                            else if (IsOnDays == false)
                            {
                                // This is the usual case: the arrear is theoretical minus earned,
                                // and it can be negative. For a PayDays head, 33000 over 30 days
                                // times 28 pay days is 30800; less 28000 earned, that gives 2800.
                                // Any other head uses the full 33000 less the amount earned.
                                DataRow drips;
                                drips = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + SalaryHead + " and CalcBasis='PayDays'").FirstOrDefault();//Chekck Arrear Salary Head Is Pay Days Base
                                if (drips != null)
                                {
                                    ArrearMonthTheoEarnedAmount = (ReferMonthTheoActualAmount / ArrearMonthSalaryCalenderDays) * ArrearMonthPayDays;
                                }
                                else
                                {
                                    ArrearMonthTheoEarnedAmount = ReferMonthTheoActualAmount;
                                }
                                TempAmount = ArrearMonthTheoEarnedAmount - ArrearMonthEarnedAmount;
                            }
                            else
                            {
                                // For day-based arrears, the amount is the reference rate per
                                // calendar day times the arrear's own ArrearPayDays, with no
                                // earned amount subtracted. Example: 30000 / 30 × 5 = 5000.
                                ArrearMonthTheoEarnedAmount = (ReferMonthTheoActualAmount / ArrearMonthSalaryCalenderDays) * (ArrearPayDays) ;
                                NewArrearFixedEarningAmount = (ReferMonthTheoActualAmount / ArrearMonthSalaryCalenderDays) * (ArrearPayDays) ;
                                TempAmount = NewArrearFixedEarningAmount;
                            }

                            // Amounts are stored as whole numbers. Convert.ToInt64 rounds halves
                            // to even, so 2800.5 is stored as 2800, while the totals below keep
                            // the unrounded decimal. The ReferMonthActualAmount column receives
                            // ArrearMonthTheoEarnedAmount, in the position that the column list
                            // gives.
                            strActualEmployeePFESIDeductions = "insert into PRoll_EmployeeArrearAmount(EmployeeId,SalaryHeadId,ArrearAmount,PayrollMonth,ArrearRefMonth,ArrearEarnedMonth,ArrearMonthEarnedAmount,ReferMonthTheoActualAmount,ArrearMonthPayDays,ReferMonthActualAmount)values(" + EmployeeId + "," + SalaryHead + "," + Convert.ToInt64(TempAmount) + ",'" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "','" + ArrearRefMonth.ToString("yyyy-MM-dd") + "','" + ArrearFromDate.ToString("yyyy-MM-dd") + "','" + Convert.ToInt64(ArrearMonthEarnedAmount).ToString() + "'," + Convert.ToInt64(ReferMonthTheoActualAmount).ToString() + "," + ArrearMonthPayDays.ToString() + "," + Convert.ToInt64(ArrearMonthTheoEarnedAmount).ToString() + ")";
                            SmartOfficePayroll_ExecuteNonQuery(strActualEmployeePFESIDeductions, "");


                            SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                            // A head adds to the month's PF gross only when it is PF-applicable
                            // for that month and the arrear itself is flagged IsPFDependOn. Each
                            // flag is queried again for every head.
                            if ((objSalaryHeadManagement.IsPFApplicable_ForArrearCalculation(EmployeeId, ArrearFromDate.ToString("yyyy-MM-dd"), SalaryHead)) && SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_Arrear where ArrearId=" + ArrearId + " and IsPFDependOn='true'", "") == 1)
                            {
                                TempPFGrossAmount = TempPFGrossAmount + TempAmount;
                            }
                            // Voluntary PF eligibility comes from the head's IsVolPFDependOn flag
                            // in the structure table, not from the helper class.
                            if ((objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + SalaryHead + " and IsVolPFDependOn=1").FirstOrDefault() != null) && SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_Arrear where ArrearId=" + ArrearId + " and IsVolPFDependOn='true'", "") == 1)
                            {
                                TempVolPFGrossAmount = TempVolPFGrossAmount + TempAmount;
                            }
                            if ((objSalaryHeadManagement.IsESIApplicable_ForArrearCalculation(EmployeeId, ArrearFromDate.ToString("yyyy-MM-dd"), SalaryHead)) && SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_Arrear where ArrearId=" + ArrearId + " and IsESICDependOn='true'", "") == 1)
                            {
                                TempESIGrossAmount = TempESIGrossAmount + TempAmount;
                            }
                            // PT depends only on the arrear flag, with no per-head check. PTGross
                            // is not reset in this method, so the arrear is added on top of the
                            // value it already holds.
                            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_Arrear where ArrearId=" + ArrearId + " and IsPTDependOn='true'", "") == 1)
                            {
                                PTGross = PTGross + TempAmount;
                            }
                            TotalArrearAmount = TotalArrearAmount + TempAmount;
                        }
                    }

                    // ArrearAmount keeps the unrestricted PF gross. The employee cap below may
                    // shrink TempPFGrossAmount, and the employer side applies its own cap to this
                    // untouched copy.
                    ArrearAmount = 0;
                    ArrearAmount = TempPFGrossAmount;

                    // PF is computed only for a positive PF gross, so a month whose arrears net to
                    // zero or less adds no PF.
                    if (TempPFGrossAmount > 0)
                    {
                        // Caps the employee PF base so that the month's PF gross already paid plus
                        // the arrear does not exceed PF_EmployeeCutOff. Example: cut-off 15000 and
                        // 14000 already paid, with an arrear of 3000, leaves a base of 1000. With
                        // 15000 already paid the base is 0.
                        if (IsRestrictEmployeeShare == true)
                        {
                            decimal TempPFGrossAmount_OnlyPreviousMonth = 0;
                            decimal TotalPFGrossAmount = 0;
                            TempPFGrossAmount_OnlyPreviousMonth = SmartOfficePayroll_ExecuteScalarDecimal("select PFGrossAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#", "");
                            TotalPFGrossAmount = TempPFGrossAmount + TempPFGrossAmount_OnlyPreviousMonth;
                            if (TempPFGrossAmount_OnlyPreviousMonth >= PF_EmployeeCutOff)
                            {
                                TempPFGrossAmount = 0;
                            }
                            else if ((TotalPFGrossAmount > PF_EmployeeCutOff))
                            {
                                TempPFGrossAmount = PF_EmployeeCutOff - TempPFGrossAmount_OnlyPreviousMonth;
                            }
                        }

                        decimal PF_EmployeePercentage = 0;
                        decimal PF_Employeer_PensionfundPercentage = 0;
                        decimal PF_Employeer_RemainingPercentage = 0;
                        DataTable objdt = new DataTable();
                        // Uses the newest rates effective for the arrear month. Company-specific
                        // rates replace the general query whenever the company has any rate rows
                        // at all. If none of those rows is effective yet, no row is found and all
                        // three percentages stay 0.
                        strActualEmployeePFESIDeductions = "select top 1 *  from PRoll_PF_ESICRates where #" +ArrearFromDate.ToString("yyyy-MM-dd")+ "#>=EffectiveFrom order by EffectiveFrom desc";
                        EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                        int CompanyId = objEmployeeManagement.GetCompanyIdByEmployeeId(EmployeeId);
                        string CompanyRatesStrp = "select count(*)  from PRoll_PF_ESICRates where  CompanyId=" + CompanyId;
                        if (SmartOfficePayroll_ExecuteScalarInt(CompanyRatesStrp, "") > 0)
                        {
                            strActualEmployeePFESIDeductions = "select top 1 *  from PRoll_PF_ESICRates where #" +ArrearFromDate.ToString("yyyy-MM-dd")+ "#>=EffectiveFrom and CompanyId=" + CompanyId + " order by EffectiveFrom desc";
                        }
                        SmartOfficePayroll_FillDataTable(strActualEmployeePFESIDeductions, "", objdt, "");
                        if (objdt.Rows.Count > 0)
                        {
                            PF_EmployeePercentage = Convert.ToDecimal(objdt.Rows[0]["PF_EmployeePercentage"]);
                            PF_Employeer_PensionfundPercentage = Convert.ToDecimal(objdt.Rows[0]["PF_Employeer_PensionfundPercentage"]);
                            PF_Employeer_RemainingPercentage = Convert.ToDecimal(objdt.Rows[0]["PF_Employeer_RemainingPercentage"]);
                        }

                        decimal TempSupplementaryEmployeePF = 0;
                            // Employee PF is the capped base times the employee percentage; 1000
                            // at 12% adds 120.
                            TempSupplementaryEmployeePF = TempPFGrossAmount * (PF_EmployeePercentage / 100);
                            SupplementaryEmployeePF = SupplementaryEmployeePF + TempSupplementaryEmployeePF;
                            // The update has no SalaryHeadId filter, so every head row of that
                            // earned month gets the same month-level PF figures.
                            if (IsPFNo && PFGroupId > 0)
                            {
                                strActualEmployeePFESIDeductions = "update PRoll_EmployeeArrearAmount   set EmployeePFGrossAmount=" + TempPFGrossAmount + ",EmployeePFAmount=" + TempSupplementaryEmployeePF + "  where EmployeeId=" + EmployeeId + " and ArrearEarnedMonth=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#";
                                SmartOfficePayroll_ExecuteNonQuery(strActualEmployeePFESIDeductions, "");
                            }
                            else
                            {
                                // Without a PF number and group, this clears the whole running
                                // total, including amounts added in earlier months of the loop.
                                SupplementaryEmployeePF = 0;
                            }

                        Boolean IsVolPFPercent = false;
                        decimal VolPFPercent = 0;
                        strActualEmployeePFESIDeductions = "select top 1 IsPFVolPercent,PFVolPercent from PRoll_EmployeesVolPF    where EmployeeId=" + EmployeeId + " and #" + ArrearFromDate.ToString("yyyy-MM-dd") + "#>= EffectiveFrom and RecordStatus=1 order by EffectiveFrom desc";
                        SmartOfficePayroll_FillDataTable(strActualEmployeePFESIDeductions, "", PRoll_EmployeesVolPFDataTable, "");
                        if (PRoll_EmployeesVolPFDataTable.Rows.Count > 0)
                        {
                            IsVolPFPercent = Convert.ToBoolean(PRoll_EmployeesVolPFDataTable.Rows[0]["IsPFVolPercent"]);
                            VolPFPercent = Convert.ToDecimal(PRoll_EmployeesVolPFDataTable.Rows[0]["PFVolPercent"]);

                        }

                        // Voluntary PF is added only in percentage mode. It is computed only
                        // inside this block, so it needs a positive PF gross for the month, and it
                        // uses the uncapped voluntary PF base.
                        if (IsVolPFPercent == true && VolPFPercent > 0)
                        {
                            decimal TempSupplementaryVOLPF = 0;
                            TempSupplementaryVOLPF = TempVolPFGrossAmount * (VolPFPercent / 100);
                            SupplementaryVOLPF = SupplementaryVOLPF + TempSupplementaryVOLPF;
                        }

                        decimal TempSupplementaryEmployerPF = 0;
                        // This repeats the employee cap for the employer side, using
                        // EmployerPFGross already paid and the same PF_EmployeeCutOff. It works on
                        // ArrearAmount, so the employer base is capped on its own terms. Example:
                        // 13000 paid plus 3000 arrear against 15000 leaves 2000.
                        if (IsRestrictEmployeerShare == true)
                        {
                            decimal TempPFGrossAmount_OnlyPreviousMonth = 0;
                            decimal TotalPFGrossAmount = 0;
                            TempPFGrossAmount_OnlyPreviousMonth = SmartOfficePayroll_ExecuteScalarDecimal("select  EmployerPFGross from PRoll_ActualEmployeePF_ESI_PT_Deductions  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#", "");
                            TotalPFGrossAmount = ArrearAmount + TempPFGrossAmount_OnlyPreviousMonth;
                            if (TempPFGrossAmount_OnlyPreviousMonth >= PF_EmployeeCutOff)
                            {
                                ArrearAmount = 0;
                            }
                            else if ((TotalPFGrossAmount > PF_EmployeeCutOff))
                            {
                                ArrearAmount = PF_EmployeeCutOff - TempPFGrossAmount_OnlyPreviousMonth;
                            }
                        }
                        // The employer base is split into the remaining employer PF share and the
                        // pension fund share by their separate percentages.
                        decimal TempEmployerPF = ArrearAmount * (PF_Employeer_RemainingPercentage / 100);
                        decimal TempemployeerPensionfundAmount = ArrearAmount * (PF_Employeer_PensionfundPercentage / 100);
                        // With zero pension, the pension share is added to the employer PF and
                        // then cleared.
                        if (IsZeroPension == true)
                        {
                            TempEmployerPF = TempEmployerPF + TempemployeerPensionfundAmount;

                            TempemployeerPensionfundAmount = 0;
                        }

                        decimal TempEmployeerPensionFundPFAmount;
                        decimal PensionAmountMaximumSlab = 0;
                        TempEmployeerPensionFundPFAmount = SmartOfficePayroll_ExecuteScalarDecimal("select  PFEmployeerPensionFundAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#", "");
                        PensionAmountMaximumSlab = TempEmployeerPensionFundPFAmount + TempemployeerPensionfundAmount;
                        // Caps the pension share at MaxEPSContri for the month, counting what was
                        // already paid; the excess moves to employer PF. Example: cap 1250, paid
                        // 1000, arrear share 400 gives pension 250 and 150 extra employer PF. If
                        // 1250 or more was already paid, the whole share moves. Workers with
                        // IsInternationalWorker set are not capped.
                        if (TempEmployeerPensionFundPFAmount >= MaxEPSContri && IsInternationalWorker == false)
                        {
                            TempEmployerPF = TempEmployerPF + TempemployeerPensionfundAmount;
                            TempemployeerPensionfundAmount = 0;
                        }
                        else if (PensionAmountMaximumSlab >= MaxEPSContri && IsInternationalWorker == false)
                        {
                            decimal TempPFEmployeerPensionFundPFAmount;
                            decimal ArrearPensionEmployerPFAmount;
                            TempPFEmployeerPensionFundPFAmount = 0;
                            TempPFEmployeerPensionFundPFAmount = MaxEPSContri - TempEmployeerPensionFundPFAmount;
                            ArrearPensionEmployerPFAmount = TempemployeerPensionfundAmount - TempPFEmployeerPensionFundPFAmount;
                            TempEmployerPF = TempEmployerPF + ArrearPensionEmployerPFAmount;
                            TempemployeerPensionfundAmount = 0;
                            TempemployeerPensionfundAmount = TempPFEmployeerPensionFundPFAmount;
                        }

                        SupplementaryEmployerPensionFundPFAmount = SupplementaryEmployerPensionFundPFAmount + TempemployeerPensionfundAmount;
                        TempSupplementaryEmployerPF = TempSupplementaryEmployerPF + TempEmployerPF;
                        SupplementaryEmployerPF = SupplementaryEmployerPF + TempSupplementaryEmployerPF;
                        // As with the employee side, missing PF registration clears both employer
                        // running totals, including amounts from earlier months. The month's
                        // figures are then not written.
                        if (IsPFNo && PFGroupId > 0)
                        {
                            strActualEmployeePFESIDeductions = " update PRoll_EmployeeArrearAmount   set EmployerPFGrossAmount= " + ArrearAmount + ",EmployerPFAmount=" + TempSupplementaryEmployerPF + ",EmployerPensionFundAmount=" + TempemployeerPensionfundAmount + "  where EmployeeId=" + EmployeeId + " and ArrearEarnedMonth=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#";
                            SmartOfficePayroll_ExecuteNonQuery(strActualEmployeePFESIDeductions, "");
                        }
                        else
                        {
                            SupplementaryEmployerPensionFundPFAmount = 0;
                            SupplementaryEmployerPF = 0;
                        }
                    }
                    decimal TempESIC_EmployeePercentage;
                    decimal TempESIC_EmployeerPercentage;
                    // ESI is computed only for a positive ESI gross. The cap below applies only
                    // when the employee's ESI group has LimitESIGross set.
                    if (TempESIGrossAmount > 0)
                    {

                        decimal TempContributionPaidGross = 0;
                        decimal TempTotalESIGross = 0;

                        TempContributionPaidGross = SmartOfficePayroll_ExecuteScalarDecimal("select  ESIGrossAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#", "");
                        TempTotalESIGross = TempESIGrossAmount + TempContributionPaidGross;
                        if (LimitESIGross)
                        {
                            // Example: cut-off 21000 and 20000 ESI gross already paid, with a 3000
                            // arrear, leaves an ESI base of 1000. At 21000 or more paid, the base
                            // is 0.
                            if (TempContributionPaidGross >= ESIC_CutOff)
                            {
                                TempESIGrossAmount = 0;
                            }
                            else if ((TempTotalESIGross > ESIC_CutOff))
                            {
                                TempESIGrossAmount = ESIC_CutOff - TempContributionPaidGross;
                            }
                        }
                        TempESIC_EmployeePercentage = TempESIGrossAmount * (ESIC_EmployeePercentage / 100);
                        TempESIC_EmployeerPercentage = TempESIGrossAmount * (ESIC_EmployeerPercentage / 100);

                        // Unlike PF, the ESI totals below are added even when the employee has no
                        // ESI number or group; only the row update is skipped.
                        if (IsESINo && ESIGroupId > 0)
                        {

                            strActualEmployeePFESIDeductions = " update PRoll_EmployeeArrearAmount   set ESIGrossAmount= " + TempESIGrossAmount + ",SuppEmployeeESIAmount=" + TempESIC_EmployeePercentage + ",SuppEmployerESIAmount=" + TempESIC_EmployeerPercentage + "  where EmployeeId=" + EmployeeId + " and ArrearEarnedMonth=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#";
                            SmartOfficePayroll_ExecuteNonQuery(strActualEmployeePFESIDeductions, "");
                        }

                        SupplementaryEmployeeESI = SupplementaryEmployeeESI + TempESIC_EmployeePercentage;
                        SupplementaryEmployerESI = SupplementaryEmployerESI + TempESIC_EmployeerPercentage;
                    }

                    // These all-month totals use the capped employee PF base and the capped ESI
                    // base, not the raw arrear gross.
                    TotalArrearPFGrossAmountForAllmonth = TotalArrearPFGrossAmountForAllmonth + TempPFGrossAmount;
                    TotalArrearESIGrossAmountForAllmonth = TotalArrearESIGrossAmountForAllmonth + TempESIGrossAmount;

                    // AddMonths keeps the day of the month and clamps it when needed. A start on
                    // the 31st becomes the last day of February and keeps that day afterwards, and
                    // the exact-date lookups use that day.
                    ArrearFromDate = ArrearFromDate.AddMonths(1);
                }
                // Professional tax is looked up once after all months. The company's PT group is
                // used, and the slab containing the updated PTGross is taken from the newest rate
                // effective on or before SalaryMonth.
                PTGroupId = SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupId from PRoll_CompanyPTGroup where CompanyId=" + EmployeeCompanyId,"");
                PTAmount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId + " and #" + SalaryMonth + "#>=EffectiveFrom and " + PTGross + " between MiniumSlab and MaxiumSlab order by EffectiveFrom desc","");

                // Any existing salary head 15 row for this employee and month is removed first, so
                // the table ends up with a single such row. The month is compared as text, so it
                // must match the stored format exactly.
                DataRow dr = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + SalaryMonth + "' and SalaryHeadId=15").FirstOrDefault();
                if (dr != null)
                {
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Remove(dr);


                }
                // Values are added in column order, so the table's columns must match this
                // sequence. Math.Round with RoundLength decimals rounds halves to even by default.
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth, 15, Math.Round(TotalArrearAmount, RoundLength), true, false);

            }

        }
    }
}
