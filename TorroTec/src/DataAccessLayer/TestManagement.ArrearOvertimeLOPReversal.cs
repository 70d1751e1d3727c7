/*
 * Computes the arrear, overtime and LOP reversal amounts for one employee and salary month. Each
 * method writes its rounded result into the shared in-memory table
 * objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP under a fixed salary head id (15, 2 or
 * 12), first removing any earlier row for that employee, month and head. The arrear method walks
 * every month of an arrear range and inserts per-head difference amounts into
 * PRoll_EmployeeArrearAmount. It then caps and adds PF, voluntary PF, ESI and PT figures into
 * class fields such as SupplementaryEmployeePF and PTGross. The arrear method reads LOP reversal
 * days and amounts keyed by reference month, and the overtime method evaluates a stored NCalc
 * formula after filling in head amounts and attendance totals. All three rely on per-employee
 * class state set before they run: applicability flags, cut-offs, percentages and reusable
 * DataTables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;


namespace TorroTec.DataAccessLayer
{
    public partial class TestManagement : DatabaseGlobal
    {

        /// <summary>
        /// Works out the arrear for every month from ArrearFromDate to ArrearToDate as the gap
        /// between the reference month's rate and that month's rate, per salary head. It stores
        /// each head's amount in the database, updates the class-level PF, ESI and PT totals, and
        /// finally puts the summed arrear into head 15 of the in-memory earnings table.
        /// </summary>
        private void CalculateEmployeeArrear(string SalaryMonth, string EmployeeId, System.Data.DataTable objSalaryStructureHeadsDataTable)
        {
          
            // These totals are summed across arrear months below, so they are reset once per call.
            // PTGross is not reset here and keeps any value the caller gave it.
            SupplementaryEmployeePF = 0;
            SupplementaryEmployerPF = 0;
            SupplementaryEmployerPensionFundPFAmount = 0;
            SupplementaryVOLPF = 0;
            SupplementaryEmployeeESI = 0;
            SupplementaryEmployerESI = 0;

            TotalArrearAmount = 0;
            TotalArrearPFGrossAmountForAllmonth = 0;
            TotalArrearESIGrossAmountForAllmonth = 0;

            // Removes rows whose reference month equals the salary month, before the arrear check,
            // so they are gone even when no arrear applies this time.
            string StrSQL = "delete from PRoll_EmployeeArrearAmount where ArrearRefMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;
            SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");
            // The applicability flag is written into the query as a literal "1=1" or "0=1", so a
            // row comes back only when IsArrearApplicable is true and an arrear is assigned to the
            // employee for this payroll month.
            if(SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeArrear where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "# and " + (IsArrearApplicable ? 1 : 0).ToString() + "=1",
                "") > 0)
            {
                // The 1900-01-01 sentinels stay in place when no arrear row is found. From and to
                // are then equal, so the month loop below runs exactly once for that sentinel
                // month.
                DateTime ArrearFromDate = Convert.ToDateTime("1900-01-01");
                DateTime ArrearToDate = Convert.ToDateTime("1900-01-01");
                int ArrearId = 0;
                DateTime ArrearReferMonthYear = Convert.ToDateTime("1900-01-01");
                string SalaryHeadIds = "";
                string SalaryHeadIds1 = "";
                bool IsOnDays = false;
                decimal ParyDays = 0;

                // The join brings in the arrear definition (range, reference month, head list,
                // on-days mode). Only the first returned row is used.
                StrSQL = "select ArrearFromDate,ArrearToDate,ArrearRefMonth,SalaryHeadIds,PRoll_Arrear.ArrearId,IsOnDays, ArrearPayDays " +
                    " from PRoll_EmployeeArrear inner join PRoll_Arrear on PRoll_EmployeeArrear.ArrearId=PRoll_Arrear.ArrearId " +
                    "  where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + SalaryMonth + "#";
                SmartOfficePayroll_FillDataTable(StrSQL, "", objPRoll_EmployeeArrearDataTable, "");
                if(objPRoll_EmployeeArrearDataTable.Rows.Count > 0)
                {
                    ArrearFromDate = Convert.ToDateTime(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearFromDate"]);
                    ArrearToDate = Convert.ToDateTime(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearToDate"]);
                    ArrearReferMonthYear = Convert.ToDateTime(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearRefMonth"]);
                    SalaryHeadIds = objPRoll_EmployeeArrearDataTable.Rows[0]["SalaryHeadIds"].ToString();
                    // Convert.ToInt16 throws an OverflowException for an ArrearId above 32767.
                    ArrearId = Convert.ToInt16(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearId"]);
                    IsOnDays = Convert.ToBoolean(objPRoll_EmployeeArrearDataTable.Rows[0]["IsOnDays"]);
                    ParyDays = Convert.ToDecimal(objPRoll_EmployeeArrearDataTable.Rows[0]["ArrearPayDays"]);
                }
                // Clearing the rows keyed by the arrear's own reference month lets a rerun insert
                // fresh rows at the insert below without duplicating them.
                StrSQL = "delete from PRoll_EmployeeArrearAmount where ArrearRefMonth=#" + ArrearReferMonthYear.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId;
                SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");


                // Keeps an unchanged copy of the comma-separated head list so each month's pass
                // starts from the same list.
                SalaryHeadIds1 = SalaryHeadIds;



                // Advances one month at a time and includes the end month. A range whose end lies
                // two months after its start gives three passes. Each pass uses the current
                // ArrearFromDate as the arrear (earned) month.
                for (; ArrearFromDate <= ArrearToDate; ArrearFromDate = ArrearFromDate.AddMonths(1))
                {
                   

                    // Month-level gross figures, gathered over the heads and then used for the PF,
                    // voluntary PF and ESI steps after the head loop.
                    decimal EmployeePFGrossAmountVariable = 0;
                    decimal VolPFGrossVariable = 0;
                    decimal ESIGrossAmountVariable = 0;

                    SalaryHeadIds = SalaryHeadIds1;


                    // Empty pieces, such as the one a trailing comma makes, are skipped by the
                    // check that follows.
                    foreach (String str in SalaryHeadIds.Split(','))
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            decimal ArrearMonthEarnedAmount = 0;
                            decimal ArrearMonthPayDays = 0;
                            decimal EmployeeLOPReversal1Days = 0;
                            decimal EmployeeLOPReversal2Days = 0;
                            decimal LOPReversalAmount = 0;
                            decimal SalaryHeadAmount = 0;

                            decimal SalaryHeadAmount1 = 0;
                            decimal ArrearAmount = 0;
                            decimal SalaryCalendarDays = 0;




                            // Pay days and calendar days of the arrear month. If no row exists
                            // both stay 0, and calendar days then fall back to the rule further
                            // down.
                            StrSQL = "  select SalaryPayDays,SalaryCalendarDays " +
                                "   from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#";
                            SmartOfficePayroll_FillDataTable(StrSQL, "", objPRoll_EmployeeActualPresentDaysDataTable, "");
                            if (objPRoll_EmployeeActualPresentDaysDataTable.Rows.Count > 0)
                            {
                                ArrearMonthPayDays = Convert.ToDecimal(objPRoll_EmployeeActualPresentDaysDataTable.Rows[0]["SalaryPayDays"]);
                                SalaryCalendarDays = Convert.ToDecimal(objPRoll_EmployeeActualPresentDaysDataTable.Rows[0]["SalaryCalendarDays"]);
                            }
                            EmployeeLOPReversal1Days = SmartOfficePayroll_ExecuteScalarDecimal("select LOPReversal1Days " +
                                " from PRoll_EmployeeOTAndLOPReversalDetails where EmployeeId=" + EmployeeId + " and LOPReversalRefer1Month=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#", "");
                            EmployeeLOPReversal2Days = SmartOfficePayroll_ExecuteScalarDecimal("select LOPReversal2Days " +
                                " from PRoll_EmployeeOTAndLOPReversalDetails where EmployeeId=" + EmployeeId + " and LOPReversalRefer2Month=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#", "");

                            // Pay days are raised by any LOP reversal days that used this arrear
                            // month as reference month 1 or 2. For example, 24 pay days plus 2
                            // reversal days gives 26.
                            ArrearMonthPayDays = ArrearMonthPayDays + EmployeeLOPReversal1Days + EmployeeLOPReversal2Days;


                            ArrearMonthEarnedAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryHeadAmount from PRoll_EmployeeActualEarningSalaryHeads " +
                                " where SalaryHeadId=" + str + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                             LOPReversalAmount = SmartOfficePayroll_ExecuteScalarDecimal("select LOPReversalAmount from PRoll_EmployeeLOPReversalAmount " +
                                " where SalaryHeadId=" + str + " and LOPReversalRefMonth=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                            // The earned figure includes any LOP reversal amount paid for this
                            // head and month. It is only stored, and the arrear calculation does
                            // not use it.
                            ArrearMonthEarnedAmount = ArrearMonthEarnedAmount + LOPReversalAmount;

                            // SalaryHeadAmount is the head's theoretical rate in the arrear's
                            // reference month. SalaryHeadAmount1, read next, is the rate in the
                            // arrear month being walked. Their difference drives the arrear.
                            SalaryHeadAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where  " +
                                " SalaryHeadId=" + str + " and SalaryMonthYear=#" + ArrearReferMonthYear.ToString("yyyy-MM-dd") + "#" +
                                " and EmployeeId=" + EmployeeId, "");
                            SalaryHeadAmount1 = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where  " +
                               " SalaryHeadId=" + str + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#" +
                               " and EmployeeId=" + EmployeeId, "");
                            // Fallback divisor when the month has no stored calendar days. The
                            // actual-days flag and the final else both give the real month length,
                            // so a fixed 30 is used only when IsFixed30DaysInMonth is set and
                            // IsActualDaysPerMonth is not.
                            if (SalaryCalendarDays == 0)
                            {
                                if (IsActualDaysPerMonth == true)
                                {
                                    SalaryCalendarDays = DateTime.DaysInMonth(ArrearFromDate.Year, ArrearFromDate.Month);
                                }
                                else if (IsFixed30DaysInMonth == true)
                                {
                                    SalaryCalendarDays = 30;
                                }
                                else
                                {
                                    SalaryCalendarDays = DateTime.DaysInMonth(ArrearFromDate.Year, ArrearFromDate.Month);
                                }
                            }
                            // With IsOnDays false, heads marked CalcBasis='PayDays' in the
                            // structure are prorated and other heads take the full rate
                            // difference. With IsOnDays true, the reference-month rate is prorated
                            // over the arrear's own ArrearPayDays.
                            if (IsOnDays == false)
                            {
                                if (objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + str + " and CalcBasis='PayDays'").FirstOrDefault() != null)
                                {
                                    // Example: a reference rate of 12000, a month rate of 10000,
                                    // 30 calendar days and 26 pay days give (2000/30)*26 ≈
                                    // 1733.33.
                                    ArrearAmount = ((SalaryHeadAmount - SalaryHeadAmount1) / SalaryCalendarDays) * ArrearMonthPayDays;
                                }
                                else
                                {
                                    ArrearAmount = SalaryHeadAmount - SalaryHeadAmount1;
                                }
                            }
                            else
                            {
                                // Example: a rate of 12000 over 30 calendar days with
                                // ArrearPayDays 10 gives 400*10 = 4000. The old month rate is not
                                // subtracted in this mode.
                                ArrearAmount = (SalaryHeadAmount / SalaryCalendarDays) * ParyDays;
                            }

                            // ArrearAmount is written both as ArrearAmount and as
                            // ReferMonthActualAmount. The PF columns of this row are filled in
                            // later by the month-level updates.
                            StrSQL = "insert into PRoll_EmployeeArrearAmount(EmployeeId,SalaryHeadId,ArrearAmount,ArrearRefMonth,ArrearEarnedMonth,ArrearMonthEarnedAmount," +
                                "ReferMonthTheoActualAmount,ArrearMonthPayDays,ReferMonthActualAmount)values(" + EmployeeId + "," + str + "," + ArrearAmount.ToString() + "," +
                                "'" + ArrearReferMonthYear.ToString("yyyy-MM-dd") + "','" + ArrearFromDate.ToString("yyyy-MM-dd") + "','" + ArrearMonthEarnedAmount.ToString() + "'," + SalaryHeadAmount.ToString() + "," +
                                ArrearMonthPayDays.ToString() + "," + ArrearAmount.ToString() + ")";
                            SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");




                            // A head's arrear counts toward PF gross only when the salary
                            // structure marks the head IsPFDependOn and the arrear definition also
                            // has IsPFDependOn set. The voluntary PF and ESI checks below follow
                            // the same two-part rule.
                            if (objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + str + " and IsPFDependOn=1").FirstOrDefault() != null)
                            {
                                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_Arrear where ArrearId=" + ArrearId.ToString() + " and IsPFDependOn='true'",
                                    "") == 1)
                                {
                                    EmployeePFGrossAmountVariable = EmployeePFGrossAmountVariable + ArrearAmount;
                                }
                            }
                            if (objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + str + " and IsVolPFDependOn=1").FirstOrDefault() != null)
                            {
                                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_Arrear where ArrearId=" + ArrearId.ToString() + " and IsVolPFDependOn='true'",
                                    "") == 1)
                                {
                                    VolPFGrossVariable = VolPFGrossVariable + ArrearAmount;
                                }
                            }
                            if (objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + str + " and IsESICDependOn=1").FirstOrDefault() != null)
                            {
                                if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_Arrear where ArrearId=" + ArrearId.ToString() + " and IsESICDependOn='true'",
                                    "") == 1)
                                {
                                    ESIGrossAmountVariable = ESIGrossAmountVariable + ArrearAmount;
                                }
                            }




                            // PT eligibility is checked only against the arrear definition, not
                            // the head's structure flags. The amount is added to the class field
                            // PTGross, which the slab lookup after the month loop reads.
                            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_Arrear where ArrearId=" + ArrearId.ToString() + " and IsPTDependOn='true'",
                                "") == 1)
                            {
                                PTGross = PTGross + ArrearAmount;
                            }
                            TotalArrearAmount = TotalArrearAmount + ArrearAmount;

                        }



                    }

                    // Keeps the uncapped PF gross for the employer side, because the
                    // employee-share cap below may overwrite EmployeePFGrossAmountVariable.
                    decimal PF_EmployeeCutOffObj = 0;
                    PF_EmployeeCutOffObj = EmployeePFGrossAmountVariable;
                    decimal EmployeePFAmountVariable = 0;
                    if (EmployeePFGrossAmountVariable > 0)
                    {

                        // Cap on the employee PF gross. If the salary month's stored PF gross
                        // already meets PF_EmployeeCutOff, nothing is added. If adding the arrear
                        // would pass the cut-off, only the remaining room is added. Example: a
                        // cut-off of 15000, 12000 already stored and a 5000 arrear give 17000 >
                        // 15000, so the gross becomes 3000.
                        if(IsRestrictEmployeeShare == true)
                        {
                            decimal EmployeedPFGross = 0;
                            decimal EmployeedCutOffDiff = 0;

                            EmployeedPFGross =  SmartOfficePayroll_ExecuteScalarDecimal("select PFGrossAmount " +
                                " from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "");
                            EmployeedCutOffDiff = EmployeePFGrossAmountVariable + EmployeedPFGross;
                            if(EmployeedPFGross >= PF_EmployeeCutOff)
                            {
                                EmployeePFGrossAmountVariable = 0;
                            }
                            else if(EmployeedCutOffDiff > PF_EmployeeCutOff)
                            {
                                EmployeePFGrossAmountVariable = PF_EmployeeCutOff - EmployeedPFGross;
                            }
                        }
                         
                            EmployeePFAmountVariable = 0;
                            // PF_EmployeePercentage is a percent. A gross of 3000 at 12 gives 360.
                            EmployeePFAmountVariable = EmployeePFGrossAmountVariable * (PF_EmployeePercentage / 100);
                            SupplementaryEmployeePF = SupplementaryEmployeePF + EmployeePFAmountVariable;
                        
                        
                    }
                    // Every head row of this employee and earned month gets the same month-level
                    // PF gross and PF amount. When the gross is 0, both are written as 0.
                    StrSQL = "update PRoll_EmployeeArrearAmount  " +
                        " set EmployeePFGrossAmount=" + EmployeePFGrossAmountVariable.ToString() + ",EmployeePFAmount=" + EmployeePFAmountVariable.ToString() + "" +
                        "  where EmployeeId=" + EmployeeId + " and ArrearEarnedMonth=#" + ArrearFromDate.ToString("yyyy-MM-dd")+"#";
                    SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");


                    bool CheckVolPF = false;
                    decimal PFVolPercent = 0;

                    // Takes the latest active voluntary PF setting effective on or before the
                    // arrear month. The uncapped voluntary PF gross is used, and nothing is added
                    // unless the setting is percent-based with a positive percent.
                    StrSQL = "select top 1 IsPFVolPercent,PFVolPercent from PRoll_EmployeesVolPF " +
                    "   where EmployeeId=" + EmployeeId + " and #" + ArrearFromDate.ToString("yyyy-MM-dd") + "#>= EffectiveFrom and RecordStatus=1 order by EffectiveFrom desc";
                    SmartOfficePayroll_FillDataTable(StrSQL, "", PRoll_EmployeesVolPFDataTable, "");
                    if (PRoll_EmployeesVolPFDataTable.Rows.Count > 0)
                    {
                        CheckVolPF = Convert.ToBoolean(PRoll_EmployeesVolPFDataTable.Rows[0]["IsPFVolPercent"]);
                        PFVolPercent = Convert.ToDecimal(PRoll_EmployeesVolPFDataTable.Rows[0]["PFVolPercent"]);
                    }
                    if (CheckVolPF == true)
                    {
                        if (PFVolPercent > 0)
                        {
                            SupplementaryVOLPF = SupplementaryVOLPF + (VolPFGrossVariable * (PFVolPercent / 100));
                        }
                    }



                    // Employer PF gross starts from the uncapped employee gross. When
                    // IsRestrictEmployeerShare is set, it is capped against the stored
                    // EmployerPFGross of the salary month, using the same PF_EmployeeCutOff and
                    // the same rules as the employee cap.
                    decimal EmployerPFGrossVariable = 0;

                    EmployerPFGrossVariable = PF_EmployeeCutOffObj;
                    if (IsRestrictEmployeerShare == true)
                    {
                        decimal EmployeedPFGross = 0;
                        decimal EmployeedCutOffDiff = 0;

                        EmployeedPFGross = SmartOfficePayroll_ExecuteScalarDecimal("select  EmployerPFGross from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                        " where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "");
                        EmployeedCutOffDiff = EmployerPFGrossVariable + EmployeedPFGross;

                        if (EmployeedPFGross >= PF_EmployeeCutOff)
                        {
                            EmployerPFGrossVariable = 0;
                        }
                        else if (EmployeedCutOffDiff > PF_EmployeeCutOff)
                        {
                            EmployerPFGrossVariable = PF_EmployeeCutOff - EmployeedPFGross;
                        }

                        
                        
                    }

                    decimal EmployerPFAmountVariable = 0;
                    decimal EmployerPensionFundAmountVariable = 0;
                    // The employer's contribution is split into a pension-fund part and a
                    // remaining part, each a percent of the same gross.
                    EmployerPensionFundAmountVariable = EmployerPFGrossVariable * (PF_Employeer_PensionfundPercentage /100);
                    EmployerPFAmountVariable = EmployerPFGrossVariable * (PF_Employeer_RemainingPercentage / 100);

                    StrSQL = " update PRoll_EmployeeArrearAmount  " +
                    " set EmployerPFGrossAmount= " + EmployerPFGrossVariable.ToString() + ",EmployerPFAmount=" + EmployerPFAmountVariable.ToString() + ",EmployerPensionFundAmount=" + EmployerPensionFundAmountVariable.ToString() + "" +
                    "  where EmployeeId=" + EmployeeId + " and ArrearEarnedMonth=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#";
                    SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");


                    // The pension-fund part is first added in full. The block below moves any
                    // amount above MaxEPSContri for that month from the pension-fund total to the
                    // employer PF total.
                    SupplementaryEmployerPensionFundPFAmount = SupplementaryEmployerPensionFundPFAmount + EmployerPensionFundAmountVariable;
                    SupplementaryEmployerPF = SupplementaryEmployerPF + EmployerPFAmountVariable;

                    decimal EmployerEPSPFCurrentValue = 0;
                    decimal EmployerEPSPFDiffValue = 0;

                    EmployerEPSPFCurrentValue = SmartOfficePayroll_ExecuteScalarDecimal("select  PFEmployeerPensionFundAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                   "  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + ArrearFromDate.ToString("yyyy-MM-dd") + "#", "");
                    EmployerEPSPFDiffValue = EmployerEPSPFCurrentValue + EmployerPensionFundAmountVariable;

                    // When the month's stored pension-fund amount has already reached
                    // MaxEPSContri, the whole new pension-fund part moves to employer PF.
                    // Otherwise, if the new part crosses the limit, only the excess moves.
                    // Example: a limit of 1250, 1000 stored and 400 new give 1400 ≥ 1250, so room
                    // is 250 and 150 moves.
                    if (EmployerEPSPFCurrentValue >= MaxEPSContri)
                    {
                        SupplementaryEmployerPF = SupplementaryEmployerPF + EmployerPensionFundAmountVariable;
                        SupplementaryEmployerPensionFundPFAmount = SupplementaryEmployerPensionFundPFAmount - EmployerPensionFundAmountVariable;
                    }
                    else if (EmployerEPSPFDiffValue >= MaxEPSContri)
                    {
                        decimal EmployerEPSPFDiffValue1 = 0;
                        decimal EmployerEPSPFDiffValue2 = 0;

                        EmployerEPSPFDiffValue1 = MaxEPSContri - EmployerEPSPFCurrentValue;
                        EmployerEPSPFDiffValue2 = EmployerPensionFundAmountVariable - EmployerEPSPFDiffValue1;

                        SupplementaryEmployerPF = SupplementaryEmployerPF + EmployerEPSPFDiffValue2;
                        SupplementaryEmployerPensionFundPFAmount = SupplementaryEmployerPensionFundPFAmount - EmployerEPSPFDiffValue2;
                    }


                   

                    // ESI uses the same cap pattern as PF, measured against the salary month's
                    // stored ESIGrossAmount and ESIC_CutOff. Example: a cut-off of 21000, 20000
                    // stored and a 3000 arrear give a gross of 1000. Only the employee ESI share
                    // is added here.
                    if (ESIGrossAmountVariable > 0)
                    {
                        decimal EmployeedESIGross = 0;
                        decimal EmployeedCutOffDiff = 0;

                        EmployeedESIGross = SmartOfficePayroll_ExecuteScalarDecimal("select  ESIGrossAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                      "  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#", "");
                        EmployeedCutOffDiff = ESIGrossAmountVariable + EmployeedESIGross;

                        if (EmployeedESIGross >= ESIC_CutOff)
                        {
                            ESIGrossAmountVariable = 0;
                        }
                        else if (EmployeedCutOffDiff > ESIC_CutOff)
                        {
                            ESIGrossAmountVariable = ESIC_CutOff - EmployeedESIGross;
                        }

                        
                        

                        SupplementaryEmployeeESI = SupplementaryEmployeeESI + (ESIGrossAmountVariable * (ESIC_EmployeePercentage / 100));
                    }

                  

                    // The all-month totals use the capped employee PF gross and the capped ESI
                    // gross.
                    TotalArrearPFGrossAmountForAllmonth = TotalArrearPFGrossAmountForAllmonth + EmployeePFGrossAmountVariable;
                    TotalArrearESIGrossAmountForAllmonth = TotalArrearESIGrossAmountForAllmonth + ESIGrossAmountVariable;
                }

                // Once every arrear month is processed, the PT rate is taken from the company's
                // first PT group. The slab is the one whose inclusive BETWEEN range holds the
                // accumulated PTGross, and among those the latest effective on or before the
                // salary month is used. PTAmount stays at whatever the scalar call returns when no
                // slab matches.
                PTGroupId = SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupId from PRoll_CompanyPTGroup where CompanyId=" + EmployeeCompanyId.ToString(), "");
                PTAmount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() +
                    " and #" + SalaryMonth + "#>=EffectiveFrom and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab order by EffectiveFrom desc", "");

                // Any existing head 15 row for this employee and month is removed before the new
                // one is added, so a rerun keeps only one arrear row. The total is rounded to
                // RoundLength decimals.
                var objRow = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + SalaryMonth + "' and SalaryHeadId=15").FirstOrDefault();
                if (objRow != null)
                {
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Remove(objRow);
                }
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth, 15, System.Math.Round(TotalArrearAmount, RoundLength), true, false);

            }
            
        }


        /// <summary>
        /// Evaluates the overtime formula of salary head 2 for the current month and stores the
        /// result as that head's amount in the in-memory earnings table. It runs only when
        /// IsOTApplicable is set.
        /// </summary>
        private void CalculateOverTime(string SalaryMonth, string EmployeeId, System.Data.DataTable objSalaryStructureHeadsDataTable)
        {

            if (IsOTApplicable == true)
            {
                TotalOTRate = 0;
                TotalOTHours = 0;
                FormulaId = 0;
                Expression = "";


                // Indexing [0] requires the salary structure to contain head 2. Without it the
                // lookup throws. Convert.ToInt16 limits FormulaId to 32767.
                FormulaId = Convert.ToInt16(objSalaryStructureHeadsDataTable.Select("SalaryHeadId=2")[0]["FormulaId"]);
                Expression = SmartOfficePayroll_ExecuteScalarString("select Expression from PRoll_Formula where FormulaId=" + FormulaId.ToString(), "");

                // Each structure head's "Component{name}" placeholder in the formula is replaced
                // by that head's current-month theoretical amount. Heads with no theoretical row
                // are replaced by 0.
                foreach (System.Data.DataRow objRow in objSalaryStructureHeadsDataTable.Rows)
                {
                    int SalaryHeadId = 0;
                    string SalaryHeadName = "";

                    SalaryHeadId = Convert.ToInt16(objRow["SalaryHeadId"]);
                    decimal SalaryHeadAmount = 0;

                    var objRow2 = objtmpTheoriticalSalaryCurrentMonthWithoutFBP.Select("SalaryHeadId=" + SalaryHeadId.ToString()).FirstOrDefault();
                    if (objRow2 != null)
                    {
                        SalaryHeadAmount = Convert.ToDecimal(objRow2["SalaryHeadAmount"]);
                    }

                    SalaryHeadName = SmartOfficePayroll_ExecuteScalarString("select SalaryHeadName from PRoll_SalaryHeads where SalaryHeadId=" + SalaryHeadId.ToString(), "");
                    SalaryHeadName = "Component{" + SalaryHeadName + "}";

                    Expression = Expression.Replace(SalaryHeadName, SalaryHeadAmount.ToString());
                }

                decimal GrossSalary = 0;
                decimal CTC = 0;
                // Gross salary and CTC come from the latest record effective on or before the
                // salary month. Both stay 0 when none exists.
                string strSQL = "select top 1 GrossSalary,CTC from EmployeesGrossCTC where #" + SalaryMonth + "#>=EffectiveFrom and EmployeeId= " + EmployeeId + " order by EffectiveFrom desc";

                SmartOfficePayroll_FillDataTable(strSQL, "", objEmployeesGrossCTCDataTable, "");
                if (objEmployeesGrossCTCDataTable.Rows.Count > 0)
                {

                    GrossSalary = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["GrossSalary"]);
                    CTC = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["CTC"]);

                }

                // Fills the remaining named placeholders. Any placeholder left unreplaced reaches
                // NCalc as written.
                Expression = Expression.Replace("{Salary Calendar Days}", SalaryCalendayDays.ToString());
                Expression = Expression.Replace("{Gross Salary}", GrossSalary.ToString());
                Expression = Expression.Replace("{Salary Calendar Days}", SalaryCalendayDays.ToString());
                Expression = Expression.Replace("{CTC}", CTC.ToString());



                // With no attendance rows, TotalAbsentCount and the overtime count fields keep
                // whatever values they already held.
                if (Local_AttendanceLogsDetails.Rows.Count > 0)
                {

                    TotalAbsentCount = Convert.ToDecimal(Local_AttendanceLogsDetails.Compute("sum(absent)", ""));

                    TotalOT1Count = Convert.ToInt16(Local_AttendanceLogsDetails.Compute("sum(OverTime1)", ""));

                    TotalOT2Count = Convert.ToInt16(Local_AttendanceLogsDetails.Compute("sum(OverTime2)", ""));
                }

                // The combined overtime count is divided by 60 and the text of the result
                // multiplies the whole formula. Example: "20800/26/8" with a count of 600 becomes
                // "(20800/26/8) *10", which evaluates to 1000.
                TotalOTCount = TotalOT1Count + TotalOT2Count;
                string Hours = "";
                Hours = (TotalOTCount / 60).ToString();
                Expression = "(" + Expression + ") *" + Hours;
                var expressionvariable = new NCalc.Expression(Expression).Evaluate();
                TotalOTRate = Convert.ToDecimal(expressionvariable);
                // Any existing head 2 row for this employee and month is removed first, so reruns
                // leave a single overtime row.
                var objRow1 = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("EmployeeId=" + EmployeeId + " and SalaryHeadId=2 and SalaryMonthYear='" + SalaryMonth + "'").FirstOrDefault();
                if (objRow1 != null)
                {
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Remove(objRow1);
                }


                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth, 2, System.Math.Round(TotalOTRate, RoundLength), "true", "false");
            }

        }


        /// <summary>
        /// Pays back loss-of-pay days for up to two earlier reference months. Each reference
        /// month's total theoretical earnings are prorated over its calendar days and multiplied by
        /// that month's reversal days, and the sum is stored as head 12 for the pay month.
        /// </summary>
        private void CalculateLOPReversal(string SalaryMonth, string EmployeeId, System.Data.DataTable objSalaryStructureHeadsDataTable)
        {
            // Runs only when the scalar returns exactly 1, which means a reversal record exists
            // for this employee and pay month.
            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeOTAndLOPReversalDetails where  EmployeeId = " + EmployeeId + " and PayMonth=#" + SalaryMonth + "#",
                "") == 1)
            {
                decimal LOPReversal1Days = 0;
                decimal LOPReversal2Days = 0;
                DateTime LOPReversalRefer1Month = Convert.ToDateTime("1900-01-01");
                DateTime LOPReversalRefer2Month = Convert.ToDateTime("1900-01-01");
                decimal PresentDays = 0;
                decimal PresentDays2 = 0;


                // Only the first record is used. If it is missing, both reference months stay at
                // the 1900 sentinel and the day counts stay 0.
                string strSQL = "select  LOPReversal1Days, LOPReversal2Days ,LOPReversalRefer1Month,LOPReversalRefer2Month "+
                    " from PRoll_EmployeeOTAndLOPReversalDetails where EmployeeId=" + EmployeeId + " and PayMonth=#" + SalaryMonth+"#";
                SmartOfficePayroll_FillDataTable(strSQL, "", objPRoll_EmployeeOTAndLOPReversalDetailsDataTable, "");
                if(objPRoll_EmployeeOTAndLOPReversalDetailsDataTable.Rows.Count > 0)
                {
                    LOPReversal1Days = Convert.ToDecimal(objPRoll_EmployeeOTAndLOPReversalDetailsDataTable.Rows[0]["LOPReversal1Days"]);
                    LOPReversal2Days = Convert.ToDecimal(objPRoll_EmployeeOTAndLOPReversalDetailsDataTable.Rows[0]["LOPReversal2Days"]);
                    LOPReversalRefer1Month = Convert.ToDateTime(objPRoll_EmployeeOTAndLOPReversalDetailsDataTable.Rows[0]["LOPReversalRefer1Month"]);
                    LOPReversalRefer2Month = Convert.ToDateTime(objPRoll_EmployeeOTAndLOPReversalDetailsDataTable.Rows[0]["LOPReversalRefer2Month"]);
                }
                  


    
             // Despite the variable names, both lookups read SalaryCalendarDays of the reference
             // months, and those values are the per-day divisors.
             PresentDays = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryCalendarDays "+
                      "  from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + LOPReversalRefer1Month.ToString("yyyy-MM-dd") + "#", "");
          PresentDays2 = SmartOfficePayroll_ExecuteScalarDecimal("select SalaryCalendarDays "+
                         "  from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + LOPReversalRefer2Month.ToString("yyyy-MM-dd") + "#", "");
                decimal LOPReversalAmount = 0;
                decimal LOPReversalAmount2 = 0;

                LOPReversalAmount =  SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + LOPReversalRefer1Month.ToString("yyyy-MM-dd") + "#",
                         "");
                LOPReversalAmount2 =  SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + LOPReversalRefer2Month.ToString("yyyy-MM-dd") + "#",
                         "");

                decimal LOPReversalAmount3 = 0;
                // Each reference month adds to the total only when its divisor is positive, which
                // avoids dividing by zero. Example: earnings of 30000 over 30 days with 2 reversal
                // days give 2000.
                if (PresentDays > 0)
                {
                    LOPReversalAmount3 = (LOPReversalAmount / PresentDays) * LOPReversal1Days;
                }
                if (PresentDays2 > 0)
                {
                    decimal LOPReversalAmount4 = 0;
                    LOPReversalAmount4 = (LOPReversalAmount2 / PresentDays2) * LOPReversal2Days;
                    LOPReversalAmount3 = LOPReversalAmount3 + LOPReversalAmount4;
                }

                // When IsLOPReversal1Applicable is set, the stored reversal amounts for reference
                // month 1 are deleted, though only reference month 1, not month 2. The head 12 row
                // for the pay month is then replaced with the rounded total.
                if (IsLOPReversal1Applicable == true)
                {
                    strSQL = "delete from PRoll_EmployeeLOPReversalAmount where EmployeeId=" + EmployeeId + " and LOPReversalRefMonth=#" + LOPReversalRefer1Month.ToString("yyyy-MM-dd") + "#";
                    SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                    var objRow2 = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("EmployeeId=" + EmployeeId + " and SalaryHeadId=12 and SalaryMonthYear='" + SalaryMonth + "'").FirstOrDefault();
                    if (objRow2 != null)
                    {
                        objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Remove(objRow2);
                    }
                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth, 12, System.Math.Round(LOPReversalAmount3, RoundLength), "true", "false");

                    // Assigns the same DataTable object rather than a copy, so later changes
                    // through either field affect both.
                    objtmpPRoll_SalaryStructureHeadsLOP = objSalaryStructureHeadsDataTable;
                }



            }
        }

    }
}
