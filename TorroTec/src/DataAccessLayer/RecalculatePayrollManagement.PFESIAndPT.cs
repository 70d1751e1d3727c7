/*
 * Works out one employee's monthly statutory deductions for a salary month and stores every result
 * in class fields, not return values. CalculatePFAndVolPF picks the PF/ESI rate row in effect for
 * the month and builds the PF gross from flagged salary heads, additional earnings and incentives.
 * From that gross it sets the employee PF, voluntary PF, employer pension and remaining shares,
 * and EDLI. CalculateESI builds an ESI gross and applies ESIC_CutOff and the ESI percentages; in
 * this file those are assigned only by CalculatePFAndVolPF. CalculatePT looks up a PT slab rate
 * for the gross, and the slab can switch to a last-month amount or formula. Each method does
 * nothing when the actual-earnings table is empty.
 */
using System;
using System.Data;
using System.Linq;
using MoreLinq;
namespace TorroTec.DataAccessLayer

{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        /// <summary>
        /// Reads the actual earnings in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP and
        /// flags held in fields (IsPFNo, PFGroupId, IsOverridePFSetting, IsZeroPension,
        /// dbl_EmployeeAge and others). It writes the gross figures, rate fields and PF amounts
        /// back to fields. The log line at the end runs on every call, even when no calculation was
        /// done.
        /// </summary>
        private void CalculatePFAndVolPF(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // With no actual earning rows, every PF field keeps its value from the previous call
            // and only the log line runs.
            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Count > 0)
            {
                // By default takes the latest rate row whose EffectiveFrom is on or before the
                // salary month, from any company. The # signs wrap the month as a date literal.
                string strTemp = "select top 1 *  from PRoll_PF_ESICRates where #" + SalaryMonth + "#>=EffectiveFrom order by EffectiveFrom desc";
                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                int intCompanyId = objEmployeeManagement.GetCompanyIdByEmployeeId(EmployeeId);
                // If the employee's company has any rate rows at all, the query is limited to that
                // company. A company whose rows all start after the salary month then gets no row,
                // and the whole calculation below is skipped.
                string companyQuery = "select count(*)  from PRoll_PF_ESICRates where  CompanyId=" + intCompanyId;
                if(SmartOfficePayroll_ExecuteScalarInt(companyQuery, "")>0)

                {
                    strTemp = "select top 1 *  from PRoll_PF_ESICRates where #" + SalaryMonth + "#>=EffectiveFrom and CompanyId="+ intCompanyId + " order by EffectiveFrom desc";
                }
                SmartOfficePayroll_FillDataTable(strTemp, "", objPRoll_PF_ESICRatesDataTable, "");
                // Only the first row is read. If no rate row is in effect, none of the rate,
                // cutoff or amount fields are changed.
                if (objPRoll_PF_ESICRatesDataTable.Rows.Count > 0)
                {
                    PFPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_EmployeePercentage"]);
                    // Both accumulators are fields, so they must be reset here or the previous
                    // employee's totals would carry over.
                    GrossSalaryChallan = 0;
                    PFGross = 0;

                    // GrossSalaryChallan adds up the positive actual earnings of every structure
                    // head that is not an open component. In rounded mode each amount is rounded
                    // to 2 decimals, and Convert.ToInt64 then rounds it to a whole number with
                    // ties to even, so 1234.50 gives 1234 and 1235.50 gives 1236.
                    foreach (DataRow dr in objSalaryStructureHeadsDataTable.Rows)
                    {
                        //GrossComponent
                        //Salary Gross / PF-Gross	ESIC Gross /Professional Tax Gross / L.W.F Gross	 Other
                        var dr_PF_Challan = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + dr["SalaryHeadId"]).FirstOrDefault();
                        if (dr_PF_Challan != null)
                        {
                            decimal dec_PF_SalaryHeadAmount = Convert.ToDecimal(dr_PF_Challan["ActualEarningAmount"]);
                            // A null IsOpenComponent is treated as false, so the head counts
                            // toward the challan gross.
                            bool IsOpenComponent = (dr["IsOpenComponent"] != DBNull.Value && Convert.ToBoolean(dr["IsOpenComponent"]));
                            if (dec_PF_SalaryHeadAmount > 0 && !IsOpenComponent)
                            {
                                if (IsRoundFigureAmount_Earned)
                                {
                                    GrossSalaryChallan += (long)(Convert.ToInt64(Math.Round(dec_PF_SalaryHeadAmount, 2)));
                                }
                                else
                                {
                                    GrossSalaryChallan += dec_PF_SalaryHeadAmount;
                                }
                            }
                        }
                    }


                    // PF gross adds each head's actual amount weighted by that head's own
                    // PFPercentage; 20000 at 50 gives 10000. In rounded mode each weighted amount
                    // is rounded to a whole number before it is added. Zero and negative head
                    // amounts are skipped.
                    foreach (DataRow dr in objSalaryStructureHeadsDataTable.Select("IsPFDependOn=1"))
                    {
                        var dr2 = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + dr["SalaryHeadId"]).FirstOrDefault();
                        if (dr2 != null)
                        {
                            decimal decSalaryHeadAmount = Convert.ToDecimal(dr2["ActualEarningAmount"]);
                            if (decSalaryHeadAmount > 0)
                            {
                                if (IsRoundFigureAmount_Earned)
                                {
                                    PFGross += (long)(Convert.ToInt64(Convert.ToDecimal(dr["PFPercentage"]) / 100 * decSalaryHeadAmount));
                                }
                                else
                                {
                                    PFGross += Convert.ToDecimal(dr["PFPercentage"]) / 100 * decSalaryHeadAmount;
                                }

                            }
                        }
                    }
                    //PF Gross

                    decimal TA = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount*(PFPercentage/100)) from PRoll_ActualEmployeeAdditionalEarning inner join PRoll_AdditionalEarning on " +
                    " PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId " +
                    "  where EmployeeId=" + EmployeeId + " and IsPFDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
                    // Additional earnings flagged IsPFDependOn for the month are weighted in SQL
                    // the same way, Amount × PFPercentage / 100.
                    PFGross += TA;
                    // Incentives flagged IsPFDependOn are weighted the same way and added after
                    // the additional earnings.
                    decimal amt4 = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount*(PFPercentage/100)) from PRoll_ActualEmployeeIncentive " +
                                                           " inner join PRoll_Incentive on " +
                                                           " PRoll_ActualEmployeeIncentive.IncentiveId=PRoll_Incentive.IncentiveId " +
                                                           " where EmployeeId=" + EmployeeId + " and IsPFDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");

                    PFGross += amt4;
                    // Negative additional earnings or incentives can pull the sum below zero, so
                    // it is floored at 0.
                    if (PFGross < 0)
                    {
                        PFGross = 0;
                    }

                    // The PF gross becomes a whole number, rounded to nearest with ties to even;
                    // 1800.6 gives 1801.
                    PFGross = (long)(Convert.ToInt64(PFGross));

                    //PF-Setup
                    EmployeePFGross = PFGross;
                    // The employee base, employer base and challan copy all start from the same PF
                    // gross. The employee and employer bases are capped separately further down.
                    EmployerPFGross = PFGross;
                    EmployerAcc1PFGrossAmount = PFGross;

                    // Set back to true only inside the IsPFNo/PFGroupId branch below.
                    IsPFApplicable = false;
                    // This one cutoff caps both the employee base and the employer base.
                    PF_EmployeeCutOff = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_EmployeeCutOff"]);
                    // Convert.ToBoolean on the raw column throws when the value is stored as text
                    // such as "1". The catch reparses it through Int16, so "1" gives true and "0"
                    // gives false. In both paths a null value counts as restricted.
                    try
                    {
                        IsRestrictEmployeeShare = (objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeeShare"] == DBNull.Value || Convert.ToBoolean(objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeeShare"]));
                        IsRestrictEmployeerShare = (objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeerShare"] == DBNull.Value || Convert.ToBoolean(objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeerShare"]));
                    }
                    catch (Exception)
                    {
                        IsRestrictEmployeeShare = (objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeeShare"] == DBNull.Value || Convert.ToBoolean(Convert.ToInt16(objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeeShare"].ToString().Trim())));
                        IsRestrictEmployeerShare = (objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeerShare"] == DBNull.Value || Convert.ToBoolean(Convert.ToInt16(objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeerShare"].ToString().Trim())));
                    }
                    PF_EmployeePercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_EmployeePercentage"]);
                    PF_Employeer_PensionfundPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_Employeer_PensionfundPercentage"]);
                    PF_Employeer_RemainingPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_Employeer_RemainingPercentage"]);
                    // The EDLI percentage comes from the AccNo21Percentage column.
                    EDLIPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["AccNo21Percentage"]);

                    // The ESI cutoff and percentages are only loaded here and then read by
                    // CalculateESI.
                    ESIC_CutOff = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["ESIC_CutOff"]);
                    ESIC_EmployeePercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["ESIC_EmployeePercentage"]);
                    ESIC_EmployeerPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["ESIC_EmployeerPercentage"]);

                    // A null gratuity cutoff or percentage is stored as 0.
                    Gratuity_CutOff = objPRoll_PF_ESICRatesDataTable.Rows[0]["Gratuity_CutOff"] == DBNull.Value ? 0 : Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["Gratuity_CutOff"]);
                    GratuityPercentage = objPRoll_PF_ESICRatesDataTable.Rows[0]["GratuityPercentage"] == DBNull.Value ? 0 : Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["GratuityPercentage"]);


                    //Restrict PF
                    VolPFPercentage = 0;

                    // When the override is on, the employee-window flag alone decides the cap and
                    // the rate row's restrict flag is ignored. With override on and the window
                    // flag off, no cap applies. Example: gross 20000 with cutoff 15000 gives an
                    // employee base of 15000.
                    if (IsOverridePFSetting)
                    {
                        if (IsRestrictEmployeePFContri_EmployeeWindow)
                        {
                            IsRestrictEmployeeShare = true;
                            if (EmployeePFGross > PF_EmployeeCutOff)
                            {
                                EmployeePFGross = PF_EmployeeCutOff;
                            }
                        }
                    }
                    else
                    {
                        if (IsRestrictEmployeeShare)
                        {
                            IsRestrictEmployeeShare = true;
                            if (EmployeePFGross > PF_EmployeeCutOff)
                            {
                                EmployeePFGross = PF_EmployeeCutOff;
                            }
                        }
                    }
                    // PF amounts are recomputed only for employees with a PF number and a positive
                    // PF group. Otherwise the amount fields keep their earlier values, and the
                    // rounding block after this branch still runs on them.
                    if (IsPFNo && PFGroupId > 0)
                    {
                        IsPFApplicable = true;

                        PF_EmployeePFAmount = 0;
                        PF_EmployeeVolPFAmount = 0;
                        // The employee PF is the capped base times the employee percentage; 15000
                        // at 12 gives 1800. It is not rounded here.
                        PF_EmployeePFAmount = EmployeePFGross * (PF_EmployeePercentage / 100);



                        //VPF
                        #region "Volunteryy PF...."

                        strTemp = "select top 1 * from PRoll_EmployeesVolPF " +
                  "  where EmployeeId=" + EmployeeId + " and #" + SalaryMonth + "# between EffectiveFrom and EffectiveTo and RecordStatus=1 order by EffectiveFrom desc";
                        // Loads the latest active voluntary PF row (RecordStatus=1) whose
                        // EffectiveFrom to EffectiveTo range contains the salary month.
                        SmartOfficePayroll_FillDataTable(strTemp, "", objtmpPRoll_EmployeesVolPF, "");
                        if (objtmpPRoll_EmployeesVolPF.Select("EmployeeId=" + EmployeeId).Length > 0)
                        {
                            VolPFGross = 0;
                            // In percent mode the voluntary gross has its own basis: heads flagged
                            // IsVolPFDependOn, weighted by PFPercentage. Zero and negative amounts
                            // are included and nothing is rounded.
                            if (objtmpPRoll_EmployeesVolPF.Select("IsPFVolPercent=1").Length > 0)
                            {
                                VolPFPercentage = Convert.ToDecimal(objtmpPRoll_EmployeesVolPF.Rows[0]["PFVolPercent"]);
                                // Joins structure heads to actual earnings on SalaryHeadId. A head
                                // that appears twice in either table yields one pair for each
                                // match.
                                var CNew = from table1 in objSalaryStructureHeadsDataTable.AsEnumerable()
                                           join table2 in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.AsEnumerable()
                                           on table1["SalaryHeadId"] equals table2["SalaryHeadId"]
                                           select new { SalaryHeadAmount = Convert.ToDecimal(table2["ActualEarningAmount"]), PFPercentage = Convert.ToDecimal(table1["PFPercentage"]), IsVolPFDependOn = (table1["IsVolPFDependOn"] != DBNull.Value && Convert.ToBoolean(table1["IsVolPFDependOn"])) };
                                if (CNew != null)
                                {
                                    // The MoreLinq ToDataTable call builds a table whose columns
                                    // are named after the anonymous type's properties, and the
                                    // loop below reads those names.
                                    objVolPFGrossDataTable = CNew.ToDataTable();
                                    foreach (DataRow dr in objVolPFGrossDataTable.Rows)
                                    {
                                        if (Convert.ToBoolean(dr["IsVolPFDependOn"]))
                                        {
                                            decimal salaryheadamount = Convert.ToDecimal(dr["SalaryHeadAmount"]);
                                            decimal pfpercentage = Convert.ToDecimal(dr["PFPercentage"]);
                                            VolPFGross += salaryheadamount * (pfpercentage / 100);
                                        }
                                    }
                                }


                                // Only additional earnings flagged IsVolPFDependOn are added to
                                // the voluntary gross; incentives are not.
                                TA = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount*(PFPercentage/100)) from PRoll_ActualEmployeeAdditionalEarning  inner join PRoll_AdditionalEarning on " +
                                    " PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId " +
                                    "  where EmployeeId=" + EmployeeId + " and IsVolPFDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
                                VolPFGross += TA;

                                // The voluntary amount is not capped by any cutoff. Example: a
                                // voluntary gross of 10000 at PFVolPercent 5 gives 500.
                                PF_EmployeeVolPFAmount = VolPFGross * (Convert.ToDecimal(objtmpPRoll_EmployeesVolPF.Rows[0]["PFVolPercent"]) / 100);
                            }
                            else if (objtmpPRoll_EmployeesVolPF.Select("IsPFVolPercent=0 and PFVolAmount>0").Length > 0)
                            {
                                // In fixed mode a positive PFVolAmount is used as it is. A fixed
                                // row with a zero amount leaves the voluntary amount at 0.
                                PF_EmployeeVolPFAmount = Convert.ToDecimal(objtmpPRoll_EmployeesVolPF.Rows[0]["PFVolAmount"]);
                            }

                        }

                        #endregion


                        #region "Employer Side"
                        // Resets the employer figures because they are fields shared between
                        // calls.
                        PFEmployeerPensionFundAmount = 0;
                        PFEmployeerPFAmount = 0;
                        AccNo2Amount = 0;
                        AccNo21EDLIAmount = 0;
                        // Under override, the employer restriction flag is copied from the
                        // employee window. The employer base is capped with PF_EmployeeCutOff, the
                        // same cutoff used for the employee base.
                        if (IsOverridePFSetting)
                        {
                            IsRestrictEmployeerShare = IsRestrictEmployerPFContri_EmployeeWindow;
                            if (IsRestrictEmployerPFContri_EmployeeWindow)
                            {
                                if (EmployerPFGross > PF_EmployeeCutOff)
                                {
                                    EmployerPFGross = PF_EmployeeCutOff;
                                }
                            }
                        }
                        else
                        {
                            if (IsRestrictEmployeerShare)
                            {
                                if (EmployerPFGross > PF_EmployeeCutOff)
                                {
                                    EmployerPFGross = PF_EmployeeCutOff;
                                }
                            }
                        }

                        // First pension figure. IsZeroPension and the age checks below decide how
                        // much of it stays as pension.
                        PFEmployeerPensionFundAmount = EmployerPFGross * (PF_Employeer_PensionfundPercentage / 100);

                        {
                            // Contributiondifference is the part of the pension share that moves
                            // into the employer PF share.
                            decimal Contributiondifference = 0;
                            EPSWage = EmployerPFGross;
                            // When IsZeroPension is set, the whole pension share moves to PF and
                            // the EPS wage becomes 0.
                            if (IsZeroPension)
                            {
                                Contributiondifference = PFEmployeerPensionFundAmount;
                                PFEmployeerPensionFundAmount = 0;
                                EPSWage = 0;
                            }
                            //Calculate with Age
                            else if (dbl_EmployeeAge < SmartOfficePayroll_ExecuteScalarInt("select top 1 ZeroPensionAge from PRoll_PFZeroPensionSetting where #" + SalaryMonth + "#>=EffectiveFrom order by EffectiveFrom desc", ""))
                            {
                                // Below the zero-pension age in force for the month, pension is
                                // capped at MaxEPSContri unless the employee is an international
                                // worker. Example: base 20000 at 10 gives 2000; with a cap of 1500
                                // the pension is 1500, 500 moves to PF, and the EPS wage becomes
                                // MaxEPSContriWage.
                                PFEmployeerPensionFundAmount = EmployerPFGross * (PF_Employeer_PensionfundPercentage / 100);
                                if (PFEmployeerPensionFundAmount > MaxEPSContri && IsInternationalWorker == false)
                                {
                                    Contributiondifference = PFEmployeerPensionFundAmount - MaxEPSContri;
                                    PFEmployeerPensionFundAmount = MaxEPSContri;
                                    EPSWage = MaxEPSContriWage;
                                }
                            }

                            //Calculate with Age
                            else if (dbl_EmployeeAge >= SmartOfficePayroll_ExecuteScalarInt("select top 1 ZeroPensionAge from PRoll_PFZeroPensionSetting where #" + SalaryMonth + "#>=EffectiveFrom order by EffectiveFrom desc", ""))
                            {
                                // At or above that age, the whole pension share moves to PF and
                                // the EPS wage is 0.
                                Contributiondifference = PFEmployeerPensionFundAmount;
                                PFEmployeerPensionFundAmount = 0;
                                EPSWage = 0;
                            }

                            // The difference is never negative after this.
                            if (Contributiondifference < 0)
                            { Contributiondifference = 0; }

                            {
                                decimal PF_Employeer_Pre2013 = 0;
                                PF_Employeer_Pre2013 = PF_Employeer_RemainingPercentage;
                                // The employer PF share is the capped employer base times the
                                // remaining percentage.
                                PFEmployeerPFAmount = EmployerPFGross * (PF_Employeer_Pre2013 / 100);
                                // An exact result of 550.5 is set to 550 before any other step.
                                if (PFEmployeerPFAmount == Convert.ToDecimal(550.5))
                                {
                                    PFEmployeerPFAmount = 550;
                                }
                                // Stores the PF share before the pension difference is added. Both
                                // this value and EPF_EPS_DiffContri are overwritten after the
                                // final rounding.
                                EmprPFContri = PFEmployeerPFAmount;
                                EPF_EPS_DiffContri = Contributiondifference;
                                PFEmployeerPFAmount += Contributiondifference;
                                // EDLI uses the capped employer base and is limited to
                                // MaxEDLIContri.
                                AccNo21EDLIAmount = EmployerPFGross * EDLIPercentage / 100;
                                if (AccNo21EDLIAmount > MaxEDLIContri)
                                {
                                    AccNo21EDLIAmount = MaxEDLIContri;
                                }
                            }
                        }
                        #endregion "Employer Side"
                    }
                    //Rounding Off
                    if (PFEmployeerPensionFundAmount.ToString().Contains(".") && (PFEmployeerPensionFundAmount.ToString().Split('.').Length > 1) && ((PFEmployeerPensionFundAmount.ToString().Split('.'))[1].Length >= 2))
                    {
                        var temp = PFEmployeerPensionFundAmount.ToString().Split('.');
                        PFEmployeerPensionFundAmount = Convert.ToDecimal(temp[0] + "." + temp[1].Substring(0, 2));
                    }
                    // The total is rounded first, then the pension is rounded, and PF takes the
                    // remainder so the two always add up to the rounded total. Example: 416.40 +
                    // 1249.99 = 1666.39, which gives 1666. The pension becomes 1250 and PF becomes
                    // 416.
                    var TotalPF = Convert.ToInt64(PFEmployeerPFAmount + PFEmployeerPensionFundAmount);
                    PFEmployeerPensionFundAmount = (long)Convert.ToInt64(PFEmployeerPensionFundAmount);
                    PFEmployeerPFAmount = TotalPF - PFEmployeerPensionFundAmount;
                    EmprPFContri = PFEmployeerPFAmount;
                    // After rounding, the difference is already inside EmprPFContri, so the
                    // separate figure is cleared on every path.
                    EPF_EPS_DiffContri = 0;
                    if (IsZeroPension)
                    {
                        EPF_EPS_DiffContri = 0;
                    }
                }
            }
            // Runs on every call, so the log also shows amounts left over from earlier calls when
            // the calculation was skipped.
            writelog("PFEmployeerPensionFundAmount-" + PFEmployeerPensionFundAmount.ToString() + " and EmprPFContri-" + EmprPFContri.ToString() + " and EPF_EPS_DiffContri-" + EPF_EPS_DiffContri.ToString());
        }
        /// <summary>
        /// Computes the ESI amounts only for employees with an ESI number and a positive ESI group.
        /// Two sums are built. The theoretical fixed rates of heads flagged IsESICDependOn are
        /// compared with the cutoff, and the actual earnings plus flagged additional earnings and
        /// incentives form the ESI gross. ESIC_CutOff and the percentages are the values
        /// CalculatePFAndVolPF last stored.
        /// </summary>
        private void CalculateESI(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Count > 0)
            {
                if (IsESINo && ESIGroupId > 0)
                {
                    // IsAlwaysCalculateESI is set to true, so the comparison with the cutoff
                    // further down gives the same amounts on both branches.
                    bool LimitESIGross = false;
                    bool IsAlwaysCalculateESI = true;

                    ESIGross = 0;
                    // Whether the ESI gross is capped at ESIC_CutOff is read from the employee's
                    // ESI group.
                    LimitESIGross = SmartOfficePayroll_ExecuteScalarBool("select top 1 LimitESIGross from PRoll_ESIGroup where ESIGroupId=" + ESIGroupId.ToString(), "");
                    decimal decESIDependedEarningSalaryAmount;
                    string strTemp;

                    decESIDependedEarningSalaryAmount = 0;
                    // Theoretical fixed rates for this month, leaving out the head in
                    // FullPresentBonusSalaryHeadId.
                    strTemp = "select *  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId +
                    " and SalaryMonthYear=#" + SalaryMonth + "# " +
                    " and PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId Not in (" + FullPresentBonusSalaryHeadId.ToString() + ")";
                    SmartOfficePayroll_FillDataTable(strTemp, "", objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable, "");
                    var DRs = objSalaryStructureHeadsDataTable.Select("IsESICDependOn=1");
                    // CopyToDataTable throws on an empty sequence, hence the check. When no head
                    // is flagged, cte_ESIDependedSalaryHeads1DataTable keeps whatever it held from
                    // an earlier call.
                    if ((DRs != null) && (DRs.Length > 0))
                    {
                        cte_ESIDependedSalaryHeads1DataTable = DRs.CopyToDataTable();
                    }

                    foreach (DataRow dr in cte_ESIDependedSalaryHeads1DataTable.Rows)
                    {
                        var dr2 = objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable.Select("SalaryHeadId=" + dr["SalaryHeadId"]).FirstOrDefault();
                        if (dr2 != null)
                        {
                            // Each flagged head's theoretical amount is weighted by its
                            // ESICPercentage; 20000 at 100 gives 20000.
                            decESIDependedEarningSalaryAmount += Convert.ToDecimal(dr2["SalaryHeadAmount"]) * (Convert.ToDecimal(dr["ESICPercentage"]) / 100);
                        }
                    }

                    // These fields now refer to the same table objects as the sources, not copies.
                    objtmpPRoll_SalaryStructureHeadsDataTable = objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable;
                    cte_ESIDependedSalaryHeadsDataTable = cte_ESIDependedSalaryHeads1DataTable;
                    foreach (DataRow dr in cte_ESIDependedSalaryHeadsDataTable.Rows)
                    {
                        var dr2 = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + dr["SalaryHeadId"]).FirstOrDefault();
                        if (dr2 != null)
                        {
                            decimal decSalaryHeadAmount = dr2["ActualEarningAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr2["ActualEarningAmount"]);
                            // Heads whose actual amount is exactly -1 are left out of the ESI
                            // gross. A null amount is checked as 0 here.
                            if (decSalaryHeadAmount != -1)
                            {
                                ESIGross += Convert.ToDecimal(dr2["ActualEarningAmount"]) * (Convert.ToDecimal(dr["ESICPercentage"]) / 100);
                            }
                        }
                    }




                    //HouseRentAllowance, OperationalAllowanceConsolidatedAllowance, Adjustment                                      
                    ESIGross += SmartOfficePayroll_ExecuteScalarDecimal(" select SUM(Amount*(ESICPercentage/100))  from" +
                                                                                           " PRoll_ActualEmployeeAdditionalEarning  inner join PRoll_AdditionalEarning on " +
                                                                                           " PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId " +
                                                                                           "  where EmployeeId=" + EmployeeId + " and IsESICDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");


                    // Incentives flagged IsESICDependOn are weighted in SQL like the additional
                    // earnings just above.
                    ESIGross += SmartOfficePayroll_ExecuteScalarDecimal(" select SUM(Amount*(ESICPercentage/100))  from" +
                                                                                           " PRoll_ActualEmployeeIncentive " +
                                                                                           " inner join PRoll_Incentive on " +
                                                                                           " PRoll_ActualEmployeeIncentive.IncentiveId=PRoll_Incentive.IncentiveId " +
                                                                                           "  where EmployeeId=" + EmployeeId + " and IsESICDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");

                    // A negative total is floored at 0 before the cap and the percentages apply.
                    if (ESIGross < 0)
                    {
                        ESIGross = 0;
                    }

                    // Example: with the group limit on, a gross of 25000 and a cutoff of 21000,
                    // the ESI base becomes 21000.
                    if (LimitESIGross)
                    {
                        if (ESIGross > ESIC_CutOff)
                        {
                            ESIGross = ESIC_CutOff;
                        }
                    }
                    // The eligibility test uses the theoretical fixed-rate sum, not the actual
                    // gross.
                    if (decESIDependedEarningSalaryAmount <= ESIC_CutOff)
                    {
                        EmployeeESIAmount = ESIGross * (ESIC_EmployeePercentage / 100);
                        EmployerESIAmount = ESIGross * (ESIC_EmployeerPercentage / 100);
                    }
                    else
                        if (IsAlwaysCalculateESI)
                    {
                        EmployeeESIAmount = ESIGross * (ESIC_EmployeePercentage / 100);
                        EmployerESIAmount = ESIGross * (ESIC_EmployeerPercentage / 100);
                    }

                    // Each rounding flag applies only to its own side, through
                    // CommonFunction.ConvertToLong.
                    if (IsCalculateESIRoundOff)
                    {
                        EmployeeESIAmount = (long)CommonFunction.ConvertToLong(EmployeeESIAmount);
                    }
                    if (IsCalculateEmployerESIRoundOff)
                    {
                        EmployerESIAmount = (long)CommonFunction.ConvertToLong(EmployerESIAmount);
                    }

                    // A positive employee amount with a fraction is raised to the next whole
                    // number when its first two decimal digits are above zero, so 112.50 gives
                    // 113. When those digits are 00 the fraction is dropped, so 112.004 gives 112.
                    // The employer amount does not go through this step.
                    if (EmployeeESIAmount > 0)
                    {
                        if (EmployeeESIAmount.ToString().Contains("."))
                        {
                            string symbol = EmployeeESIAmount.ToString().Split('.')[0].ToString();
                            if (Convert.ToInt16(EmployeeESIAmount.ToString().Split('.')[1].ToString().Substring(0, 2)) > 0)
                            {
                                EmployeeESIAmount = Convert.ToDecimal(Convert.ToDecimal(symbol) + 1);
                            }
                            else
                            {
                                EmployeeESIAmount = Convert.ToDecimal(symbol);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets PTAmount and PTGroupRateId from the PT slab table. The gross is the actual amounts
        /// of heads flagged IsPTDependOn, plus flagged additional earnings and incentives, plus an
        /// optional bonus. TheoriticalPTAmount comes from the same slab lookup on the projected
        /// theoretical gross. In a slab's configured last month, the amount can instead come from a
        /// formula or a fixed last-month amount.
        /// </summary>
        private void CalculatePT(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Count > 0)
            {
                // PTAmount and PTGross are reset on every call. TheoriticalPTAmount is set only
                // when a PT group is present.
                PTAmount = 0;
                PTGross = 0;
                TheoriticalPTGross = 0;
                if (IsZeroPT)
                {
                    PTAmount = 0;
                    PTGross = 0;
                    return;
                }
                // Without a positive PT group, PTAmount stays 0.
                if ((!IsZeroPT) && (PTGroupId > 0))
                {
                    decimal decTA, decAdjustmentAmount;
                    int intLastMonth;

                    foreach (DataRow dr in objSalaryStructureHeadsDataTable.Select("IsPTDependOn=1"))
                    {
                        var dr2 = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + dr["SalaryHeadId"]).FirstOrDefault();
                        if (dr2 != null)
                        {
                            // Unlike PF and ESI, each head adds its full actual amount with no
                            // percentage weighting, and negative amounts are kept.
                            PTGross += Convert.ToDecimal(dr2["ActualEarningAmount"]);
                        }
                    }


                    // The theoretical gross comes from the projection table field. Null head
                    // amounts count as 0.
                    foreach (DataRow dr in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable.Select("IsPTDependOn=1"))
                    {
                        TheoriticalPTGross += dr["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["SalaryHeadAmount"]);
                    }

                    decTA = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeAdditionalEarning" +
                                                                   " inner join PRoll_AdditionalEarning on " +
                                                                   " PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId" +
                                                                   " where EmployeeId=" + EmployeeId + " and IsPTDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
                    // Additional earnings and incentives also add their raw Amount with no
                    // weighting.
                    PTGross += decTA;

                    decAdjustmentAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeIncentive " +
                                                                         " inner join PRoll_Incentive on " +
                                                                         " PRoll_ActualEmployeeIncentive.IncentiveId=PRoll_Incentive.IncentiveId" +
                                                                         " where EmployeeId=" + EmployeeId + " and IsPTDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
                    PTGross += decAdjustmentAmount;
                    if (IsPTApplicableOnBonus)
                    {
                        // The bonus is rounded to a whole number (ties to even) before it is
                        // added.
                        PTGross += (long)Convert.ToInt64(TotalBonusAmount);
                    }
                    // Matches the slab with the latest EffectiveFrom on or before the month whose
                    // MiniumSlab to MaxiumSlab range, inclusive through BETWEEN, holds the gross,
                    // for the employee's Gender. Example: a gross of 12000 picks the rate of a
                    // 10001–15000 slab. The queries after it read other columns of that same slab.
                    string strPTGroupQuery = "select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() + " and #" + SalaryMonth + "#>=EffectiveFrom and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc";
                    // The same lookup keyed on the theoretical gross, used for
                    // TheoriticalPTAmount.
                    string strTheoriticalPTGroupQuery = "select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() + " and #" + SalaryMonth + "#>=EffectiveFrom and " + TheoriticalPTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc";
                    string strPTGroupRateQuery = "select top 1 PTGroupRateId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() + " and #" + SalaryMonth + "#>=EffectiveFrom and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc";
                    string strPTGroupLastMonthQuery = "select top 1 LastMonth from PRoll_PTGroupRate where PTGroupId = " + PTGroupId.ToString() + " and #" + SalaryMonth + "#>= EffectiveFrom  and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender = '" + Gender + "' order by EffectiveFrom desc";
                    string strPTGroupLastMonthAmountQuery = "select top 1 LastMonthAmount from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc";
                    string strPTGroupLastMonthPTFormulaIdQuery = "select top 1 LastMonthPTFormulaId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc";
                    string strPTGroupRateGetIdQuery = "select top 1 PTGroupRateId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() + " and #" + SalaryMonth + "#>=EffectiveFrom  and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender='" + Gender + "' order by EffectiveFrom desc";
                    string strPTGroupLastMonthFromQuery = "select top 1 FormulaFromMonth from PRoll_PTGroupRate where PTGroupId = " + PTGroupId.ToString() + " and #" + SalaryMonth + "# >= EffectiveFrom  and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender = '" + Gender + "' order by EffectiveFrom desc";
                    string strPTGroupLastMonthToQuery = "select top 1 FormulaToMonth from PRoll_PTGroupRate where PTGroupId = " + PTGroupId.ToString() + " and #" + SalaryMonth + "# >= EffectiveFrom  and " + PTGross.ToString() + " between MiniumSlab and MaxiumSlab and Gender = '" + Gender + "' order by EffectiveFrom desc";
                    PTAmount = SmartOfficePayroll_ExecuteScalarDecimal(strPTGroupQuery, "");
                    TheoriticalPTAmount = SmartOfficePayroll_ExecuteScalarDecimal(strTheoriticalPTGroupQuery, "");
                    PTGroupRateId = SmartOfficePayroll_ExecuteScalarInt(strPTGroupRateQuery, "");
                    // LastMonth is a month number; 0 means the slab has no special month.
                    intLastMonth = SmartOfficePayroll_ExecuteScalarInt(strPTGroupLastMonthQuery, "");

                    // The special handling applies only when the salary month's month number
                    // equals the slab's LastMonth.
                    if (intLastMonth > 0 && (SalaryMonthDateTime.Month == intLastMonth))
                    {
                        int intLastMonthPTFormulaId = SmartOfficePayroll_ExecuteScalarInt(strPTGroupLastMonthPTFormulaIdQuery, "");
                        int intPTGroupRateId = SmartOfficePayroll_ExecuteScalarInt(strPTGroupRateGetIdQuery, "");
                        if (intLastMonthPTFormulaId > 0)
                        {
                            int intPTFormulaFromMonth = SmartOfficePayroll_ExecuteScalarInt(strPTGroupLastMonthFromQuery, "");
                            int intPTFormulaToMonth = SmartOfficePayroll_ExecuteScalarInt(strPTGroupLastMonthToQuery, "");
                            string strGetLastMonthStartFrom = "";
                            string strGetLastMonthEndFrom = "";
                            // When FormulaFromMonth is below FormulaToMonth, both ends fall in the
                            // salary year. Otherwise, including when they are equal, the start
                            // goes back one year. Example: from 4 to 3 in year Y gives
                            // "(Y-1)-4-01" to "Y-3-01". Months are not zero-padded.
                            if (intPTFormulaFromMonth < intPTFormulaToMonth)
                            {
                                strGetLastMonthStartFrom = Convert.ToDateTime(SalaryMonth).Year.ToString() + "-" + intPTFormulaFromMonth + "-" + "01";
                                strGetLastMonthEndFrom = Convert.ToDateTime(SalaryMonth).Year.ToString() + "-" + intPTFormulaToMonth + "-" + "01";
                            }
                            else
                            {
                                strGetLastMonthStartFrom = (Convert.ToDateTime(SalaryMonth).Year - 1) + "-" + intPTFormulaFromMonth + "-" + "01";
                                strGetLastMonthEndFrom = Convert.ToDateTime(SalaryMonth).Year.ToString() + "-" + intPTFormulaToMonth + "-" + "01";
                            }
                            // The formula's result replaces the slab rate as PTAmount.
                            PTAmount = CalculatePTFormulaValue(intLastMonthPTFormulaId.ToString(), SalaryMonth, EmployeeId, strGetLastMonthStartFrom, strGetLastMonthEndFrom);

                        }
                        else
                        {
                            // With no formula, the slab's LastMonthAmount is read as an int and
                            // replaces the rate, and PTGroupRateId is set again from the same
                            // slab.
                            decimal decLastMonthAmount = SmartOfficePayroll_ExecuteScalarInt(strPTGroupLastMonthAmountQuery, "");
                            PTAmount = decLastMonthAmount;
                            PTGroupRateId = intPTGroupRateId;

                            /*
                            PRoll_EmployeePTSettings.PTControlFixed	PRoll_EmployeePTSettings.EmployeePTWiseAmount	
                            0	                                    0	                                            GetSlabAmount Works based on PT Grouptype associated with Grade/Gender
                            0	                                    1	                                            GetEmployeewiseSlabAmount
                            1	                                    0	                                            NoPT
                            1	                                    1	                                            fixedPT
                            */
                        }


                    }
                }
            }
        }
    }
}
