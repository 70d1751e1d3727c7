/*
 * Computes the statutory deductions for one employee and salary month: provident fund with
 * voluntary PF, ESI, professional tax and labour welfare. Each method builds a gross from the
 * salary-structure heads flagged for that deduction, matched by SalaryHeadId against the
 * actual-earning table, then adds flagged additional-earning and incentive sums queried per
 * employee and month, and applies rates from effective-dated tables. Results go into fields shared
 * across the partial class, and trace lines are appended to objStringBuilder. CalculateESI reads
 * the ESIC cutoff and percentages that CalculatePFAndVolPF loads, so the PF method must run first
 * for them to match the month. PFGross, ESIGross and PTGross are added to here but never reset, so
 * their starting value comes from the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using pelteLin_Library;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Diagnostics.SymbolStore;
using NCalc;
using System.Device.Location;
using MoreLinq;
using TorroTec.DataAccessLayer;
namespace TorroTec.DataAccessLayer
{
    public partial class TestManagement : DatabaseGlobal
    {
        /// <summary>
        /// Sets PFGross and the employee, voluntary, pension, employer PF and admin-account amounts
        /// for one employee and month, and loads the PF/ESIC/gratuity rate row into fields that
        /// other methods read.
        /// </summary>
        private void CalculatePFAndVolPF(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // Picks the newest rate row whose EffectiveFrom is on or before the salary month,
            // which is embedded between # delimiters; every later Rows[0] read assumes such a row
            // exists and throws IndexOutOfRangeException when none does.
            string SqlString = "select top 1 *  from PRoll_PF_ESICRates where #" + SalaryMonth + "#>=EffectiveFrom order by EffectiveFrom desc";
            SmartOfficePayroll_FillDataTable(SqlString, "", objPRoll_PF_ESICRatesDataTable, "");
            PFPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_EmployeePercentage"]);

            // Each head flagged IsPFDependOn adds its PFPercentage share of the actual earning, so
            // a head at 50 percent with 15000 earned adds 7500; heads with no actual-earning row
            // add nothing.
            foreach (DataRow objRow in objSalaryStructureHeadsDataTable.Select("IsPFDependOn=1"))
            {
                DataRow objActaulEarningRow = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + objRow["SalaryHeadId"]).FirstOrDefault();
                if (objActaulEarningRow != null)
                    PFGross = PFGross + (Convert.ToDecimal(objRow["PFPercentage"]) / 100) * Convert.ToDecimal(objActaulEarningRow["ActualEarningAmount"]);
            }

            decimal L_AdditionalEarningPFGross;
            decimal L_IncentivePFGross;
            // Adds the PF-weighted share of this month's additional earnings and incentives that
            // are flagged IsPFDependOn, using the same Amount × PFPercentage/100 rule as the
            // salary heads.
            L_AdditionalEarningPFGross = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount*(PFPercentage/100)) from PRoll_ActualEmployeeAdditionalEarning inner join PRoll_AdditionalEarning on " +
                            " PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId" +
                            "  where EmployeeId=" + EmployeeId + " and IsPFDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
            PFGross = PFGross + L_AdditionalEarningPFGross;

            L_IncentivePFGross = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount*(PFPercentage/100)) from PRoll_ActualEmployeeIncentive " +
                            " inner join PRoll_Incentive on " +
                            " PRoll_ActualEmployeeIncentive.IncentiveId=PRoll_Incentive.IncentiveId " +
                            " where EmployeeId=" + EmployeeId + " and IsPFDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
            PFGross = PFGross + L_IncentivePFGross;

            // A negative total, for example from negative adjustment amounts, is floored at zero
            // before any rate is applied.
            if (PFGross < 0)
                PFGross = 0;

            objStringBuilder.AppendLine("PF Gross is - " + PFGross.ToString());
            // Three copies of the same gross let the employee cap and the employer cap below be
            // applied independently without changing PFGross.
            EmployeePFGross = PFGross;
            EmployerPFGross = PFGross;
            EmployerAcc1PFGrossAmount = PFGross;

            // IsPFApplicable starts false and is set true only when the PF branch below runs, so
            // callers can tell whether PF amounts were computed this month.
            IsPFApplicable = false;
            // Copies every rate from the selected row into fields; the ESIC and gratuity values
            // are read later by CalculateESI and other code, not in this method.
            PF_EmployeeCutOff = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_EmployeeCutOff"]);
            IsRestrictEmployerShare = Convert.ToBoolean(objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeerShare"]);
            IsRestrictEmployeeShare = Convert.ToBoolean(objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeerShare"]);
            PF_EmployeePercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_EmployeePercentage"]);
            IsRestrictEmployeerShare = Convert.ToBoolean(objPRoll_PF_ESICRatesDataTable.Rows[0]["IsRestrictEmployeerShare"]);
            PF_Employeer_PensionfundPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_Employeer_PensionfundPercentage"]);
            PF_Employeer_RemainingPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["PF_Employeer_RemainingPercentage"]);
            AccNo2Percentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["AccNo2Percentage"]);
            AccNo21Percentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["AccNo21Percentage"]);
            AccNo22Percentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["AccNo22Percentage"]);
            ESIC_CutOff = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["ESIC_CutOff"]);
            ESIC_EmployeePercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["ESIC_EmployeePercentage"]);
            ESIC_EmployeerPercentage = Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["ESIC_EmployeerPercentage"]);
            // Gratuity columns may be null in the rate row, so a null reads as zero instead of
            // making Convert throw.
            Gratuity_CutOff = objPRoll_PF_ESICRatesDataTable.Rows[0]["Gratuity_CutOff"] == System.DBNull.Value ? 0 : Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["Gratuity_CutOff"]);
            GratuityPercentage = objPRoll_PF_ESICRatesDataTable.Rows[0]["GratuityPercentage"] == System.DBNull.Value ? 0 : Convert.ToDecimal(objPRoll_PF_ESICRatesDataTable.Rows[0]["GratuityPercentage"]);
            // Voluntary PF percentage is zeroed so a value from an earlier employee does not
            // remain when this employee uses a fixed amount or no voluntary PF.
            VolPFPercentage = 0;

            // Caps only the employee-side gross: with gross 20000 and cutoff 15000,
            // EmployeePFGross becomes 15000 while PFGross stays 20000.
            if (IsRestrictEmployeeShare)
            {
                IsRestrictEmployeeShare = true;
                if (EmployeePFGross > PF_EmployeeCutOff)
                {
                    EmployeePFGross = PF_EmployeeCutOff;
                }
            }
            objStringBuilder.AppendLine("EmployeePFGross is - " + EmployeePFGross.ToString());

            // PF is computed only for employees flagged IsPFNo and belonging to a PF group;
            // otherwise the PF amount fields keep whatever values they held before this call.
            if (IsPFNo && PFGroupId > 0)
            {
                IsPFApplicable = true;
                PF_EmployeePFAmount = 0;
                PF_EmployeeVolPFAmount = 0;
                // Employee PF share of the capped gross, for example 15000 at 12 percent gives
                // 1800.
                PF_EmployeePFAmount = EmployeePFGross * (PF_EmployeePercentage / 100);
                // Loads the newest active voluntary PF setting effective on or before the salary
                // month for this employee.
                SqlString = "select top 1 * from PRoll_EmployeesVolPF " +
                "  where EmployeeId=" + EmployeeId + " and #" + SalaryMonth + "#>= EffectiveFrom and RecordStatus=1 order by EffectiveFrom desc";
                SmartOfficePayroll_FillDataTable(SqlString, "", objtmpPRoll_EmployeesVolPF, "");
                if (objtmpPRoll_EmployeesVolPF.Select("EmployeeId=" + EmployeeId) != null)
                {
                    VolPFGross = 0;

                    // Percent mode: the voluntary amount is a percentage of a separate VolPF
                    // gross; the percentage comes from the first loaded row.
                    if (objtmpPRoll_EmployeesVolPF.Select("IsPFVolPercent='true'").Length > 0)
                    {
                        VolPFPercentage = Convert.ToDecimal(objtmpPRoll_EmployeesVolPF.Rows[0]["PFVolPercent"]);

                        // Joins the two shared tables on SalaryHeadId; the amount comes from
                        // objtmpPRoll_SalaryStructureHeadsDataTable's ActualEarningAmount, while
                        // PFPercentage and the IsVolPFDependOn flag (null read as false) come from
                        // the actual-earning row.
                        var ObjVolpfGross = from objSalaryHeadsTable in objtmpPRoll_SalaryStructureHeadsDataTable.AsEnumerable()
                                            join objActaulEarning in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.AsEnumerable()
                           on objSalaryHeadsTable["SalaryHeadId"] equals objActaulEarning["SalaryHeadId"]
                                            select new
                                            {
                                                SalaryHeadAmount = Convert.ToDecimal(objSalaryHeadsTable["ActualEarningAmount"]),
                                                PFPercentage = Convert.ToDecimal(objActaulEarning["PFPercentage"]),
                                                IsVolPFDependOn = objActaulEarning["IsVolPFDependOn"] == System.DBNull.Value ? false : Convert.ToBoolean(objActaulEarning["IsVolPFDependOn"]),
                                            };

                        if (ObjVolpfGross != null)
                        {
                            // MoreLinq's ToDataTable turns the joined sequence into a table whose
                            // columns follow the anonymous type's property names.
                            objVolPFGrossDataTable = ObjVolpfGross.ToDataTable();
                            foreach (DataRow objRow in objVolPFGrossDataTable.Rows)
                            {
                                if (Convert.ToBoolean(objRow["IsVolPFDependOn"]))
                                {
                                    decimal SalaryHeadAmount = Convert.ToDecimal(objRow["SalaryHeadAmount"]);
                                    decimal PFPercentage = Convert.ToDecimal(objRow["PFPercentage"]);
                                    // Only heads flagged IsVolPFDependOn count, weighted like PF:
                                    // 10000 at PFPercentage 100 adds 10000 to VolPFGross.
                                    VolPFGross = VolPFGross + (SalaryHeadAmount * (PFPercentage / 100));
                                }
                            }
                        }

                        decimal L_AdditionalEarningVACollectionAmount;
                        L_AdditionalEarningVACollectionAmount = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount*(PFPercentage/100)) from PRoll_ActualEmployeeAdditionalEarning " +
                                                                                     " inner join PRoll_AdditionalEarning on " +
                                                                                     "  PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId" +
                                                                                     "  where EmployeeId=" + EmployeeId + " and IsVolPFDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");

                        // Additional earnings flagged IsVolPFDependOn are added with the same
                        // percentage weighting; incentives are not included in the voluntary
                        // gross.
                        VolPFGross = VolPFGross + L_AdditionalEarningVACollectionAmount;

                        // Voluntary amount is the percentage of that gross, for example 10000 at 5
                        // percent gives 500.
                        PF_EmployeeVolPFAmount = VolPFGross * (VolPFPercentage / 100);

                    }
                    else if (objtmpPRoll_EmployeesVolPF.Select("IsPFVolPercent='false' and PFVolAmount>0").Length > 0)
                    {
                        // Fixed mode: a positive PFVolAmount on the first loaded row is used as
                        // the voluntary amount as it stands.
                        PF_EmployeeVolPFAmount = Convert.ToDecimal(objtmpPRoll_EmployeesVolPF.Rows[0]["PFVolAmount"]);
                    }

                    // Employer-side outputs are cleared before being recomputed so no value
                    // carries over from a previous employee.
                    PFEmployeerPensionFundAmount = 0;
                    PFEmployeerPFAmount = 0;
                    AccNo2Amount = 0;
                    AccNo21Amount = 0;
                    AccNo22Amount = 0;
                    decimal L_OnlyPensionAmount = 0;
                    // Either the rate row's restriction flag or the employee-level
                    // IsEmployerPFRestrict caps the employer gross at the same PF_EmployeeCutOff
                    // used for the employee side.
                    if (IsRestrictEmployerShare)
                    {
                        if (EmployerPFGross > PF_EmployeeCutOff)
                        {
                            EmployerPFGross = PF_EmployeeCutOff;
                        }
                    }
                    if (IsEmployerPFRestrict)
                    {
                        if (EmployerPFGross > PF_EmployeeCutOff)
                        {
                            EmployerPFGross = PF_EmployeeCutOff;
                        }
                    }
                    objStringBuilder.AppendLine("EmployerPFGross is - " + EmployerPFGross.ToString());
                    // Employer pension share, for example 15000 at 8.33 percent gives 1249.5.
                    PFEmployeerPensionFundAmount = EmployerPFGross * (PF_Employeer_PensionfundPercentage / 100);

                    // With IsZeroPension the whole pension share is moved into
                    // L_OnlyPensionAmount, which is later added to the employer PF amount, so the
                    // employer total is kept.
                    if (IsZeroPension)
                    {
                        L_OnlyPensionAmount = PFEmployeerPensionFundAmount;
                        PFEmployeerPensionFundAmount = 0;
                    }
                    else if (EmployeeAge < SmartOfficePayroll_ExecuteScalarInt("select top 1 ZeroPensionAge from PRoll_PFZeroPensionSetting " +
                        "  where #" + SalaryMonth + "#>=EffectiveFrom order by EffectiveFrom desc", ""))
                    {
                        // Below the zero-pension age the pension is capped at MaxEPSContri and the
                        // excess is diverted: pension 1500 with a cap of 1250 leaves 1250 as
                        // pension and moves 250 to employer PF.
                        if (PFEmployeerPensionFundAmount > MaxEPSContri)
                        {
                            L_OnlyPensionAmount = PFEmployeerPensionFundAmount - MaxEPSContri;
                            PFEmployeerPensionFundAmount = MaxEPSContri;
                        }
                    }
                    else if (EmployeeAge >= SmartOfficePayroll_ExecuteScalarInt("select top 1 ZeroPensionAge from PRoll_PFZeroPensionSetting " +
                        "  where #" + SalaryMonth + "#>=EffectiveFrom order by EffectiveFrom desc", ""))
                    {
                        // At or above the zero-pension age from the newest effective setting, the
                        // entire pension share is diverted to employer PF.
                        L_OnlyPensionAmount = PFEmployeerPensionFundAmount;
                        PFEmployeerPensionFundAmount = 0;
                    }
                    if (L_OnlyPensionAmount < 0)
                    {
                        L_OnlyPensionAmount = 0;
                    }
                    decimal L_RemainingPercentage = 0;
                    L_RemainingPercentage = PF_Employeer_RemainingPercentage;
                    // Employer PF is the remaining percentage of the employer gross plus any
                    // diverted pension, for example 15000 at 3.67 percent is 550.5, plus 250 gives
                    // 800.5.
                    PFEmployeerPFAmount = EmployerPFGross * (L_RemainingPercentage / 100);

                    PFEmployeerPFAmount = PFEmployeerPFAmount + L_OnlyPensionAmount;
                    // Account 2 is charged on the employee-side gross, while accounts 21 and 22
                    // use the employer-side gross, so the two caps can give different bases.
                    AccNo2Amount = EmployeePFGross * AccNo2Percentage / 100;
                    AccNo21Amount = EmployerPFGross * AccNo21Percentage / 100;
                    AccNo22Amount = EmployerPFGross * AccNo22Percentage / 100;

                }

            }
        }
        /// <summary>
        /// Sets EmployeeESIAmount and EmployerESIAmount from an actual-earning ESI gross, using a
        /// theoretical fixed-rate gross to decide eligibility against ESIC_CutOff loaded by
        /// CalculatePFAndVolPF.
        /// </summary>
        private void CalculateESI(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // ESI is computed only for employees flagged IsESINo and in an ESI group; otherwise
            // the ESI amount fields are left as they were.
            if (IsESINo && ESIGroupId > 0)
            {
                bool IsLimitESIGross = false;
                // Fixed to true here, so when the theoretical gross exceeds the cutoff the else
                // branch below still computes both amounts from ESIGross.
                bool IsRestrictESIEmployeerShare = true;

                // The group setting decides whether the actual ESI gross is capped at the cutoff.
                IsLimitESIGross = SmartOfficePayroll_ExecuteScalarBool("select top 1 LimitESIGross from PRoll_ESIGroup " +
                " where ESIGroupId=" + ESIGroupId.ToString(), "");


                decimal ESICGross;
                ESICGross = 0;
                // Loads this employee's theoretical fixed-earning amounts for the month; these
                // drive the eligibility gross, not the charged amount.
                string SqlString = "select *  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                    "  where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
                SmartOfficePayroll_FillDataTable(SqlString, "", objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable, "");

                // Keeps only heads flagged IsESICDependOn; when none match, the shared
                // cte_ESIDependedSalaryHeads1DataTable is not replaced and keeps its earlier rows.
                var cte_ESIDependedSalaryHeads1 = objSalaryStructureHeadsDataTable.Select("IsESICDependOn=1");
                if (cte_ESIDependedSalaryHeads1 != null && cte_ESIDependedSalaryHeads1.Length > 0)
                {
                    cte_ESIDependedSalaryHeads1DataTable = cte_ESIDependedSalaryHeads1.CopyToDataTable();
                }

                // ESICGross weights each flagged head's theoretical amount by its ESICPercentage,
                // for example 20000 at 100 percent gives 20000.
                foreach (DataRow objRow in cte_ESIDependedSalaryHeads1DataTable.Rows)
                {
                    DataRow objActualRow = objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable.Select("SalaryHeadId=" + objRow["SalaryHeadId"]).FirstOrDefault();
                    if (objActualRow != null)
                        ESICGross = ESICGross + (Convert.ToDecimal(objActualRow["SalaryHeadAmount"]) * (Convert.ToDecimal(objRow["ESICPercentage"]) / 100));
                }

                // Rebinds shared fields to the theoretical-rate table and the flagged-heads table,
                // so code using objtmpPRoll_SalaryStructureHeadsDataTable afterwards, such as the
                // voluntary PF join, reads these rows.
                objtmpPRoll_SalaryStructureHeadsDataTable = objtmpPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails1DataTable;
                cte_ESIDependedSalaryHeadsDataTable = cte_ESIDependedSalaryHeads1DataTable;

                foreach (DataRow objRow in cte_ESIDependedSalaryHeadsDataTable.Rows)
                {
                    // ESIGross uses the same flagged heads but the actual earnings for the month,
                    // with the same percentage weighting.
                    DataRow objActuallRow = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + objRow["SalaryHeadId"]).FirstOrDefault();
                    if (objActuallRow != null)
                        ESIGross = ESIGross + (Convert.ToDecimal(objActuallRow["ActualEarningAmount"]) * (Convert.ToDecimal(objRow["ESICPercentage"]) / 100));
                }

                decimal L_AllowancesESIGross;
                // Flagged additional earnings and incentives are added weighted by their own
                // ESICPercentage.
                L_AllowancesESIGross = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount*(ESICPercentage/100)) " +
                                "from PRoll_ActualEmployeeAdditionalEarning " +
                                "  inner join PRoll_AdditionalEarning on " +
                                "  PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId" +
                                "  where EmployeeId=" + EmployeeId + " and IsESICDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");

                ESIGross = ESIGross + L_AllowancesESIGross;

                decimal L_IncentiveGross;

                L_IncentiveGross = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount*(ESICPercentage/100)) " +
                                "from PRoll_ActualEmployeeIncentive " +
                                " inner join PRoll_Incentive on " +
                                " PRoll_ActualEmployeeIncentive.IncentiveId=PRoll_Incentive.IncentiveId " +
                                " where EmployeeId=" + EmployeeId + " and IsESICDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
                ESIGross = ESIGross + L_IncentiveGross;

                // Negative totals are floored at zero before the cap and rates are applied.
                if (ESIGross < 0)
                {
                    ESIGross = 0;
                }

                // Caps the charged gross only when the group asks for it: 25000 with a cutoff of
                // 21000 becomes 21000.
                if (IsLimitESIGross)
                {
                    if (ESIGross > ESIC_CutOff)
                        ESIGross = ESIC_CutOff;
                }

                // Eligibility compares the theoretical ESICGross, not the capped actual ESIGross,
                // with the cutoff; an employee percentage of 0.75 on an ESIGross of 18000 gives
                // 135.
                if (ESICGross <= ESIC_CutOff)
                {
                    EmployeeESIAmount = ESIGross * (ESIC_EmployeePercentage / 100);
                    EmployerESIAmount = ESIGross * (ESIC_EmployeerPercentage / 100);
                    objStringBuilder.AppendLine("ESIGross is - " + ESIGross.ToString());
                }
                else
                {
                    if (IsRestrictESIEmployeerShare)
                    {
                        EmployeeESIAmount = ESIGross * (ESIC_EmployeePercentage / 100);
                        EmployerESIAmount = ESIGross * (ESIC_EmployeerPercentage / 100);
                        objStringBuilder.AppendLine("ESIGross is - " + ESIGross.ToString());
                    }
                }

            }
        }

        /// <summary>
        /// Sets PTGross, PTAmount and PTGroupRateId from the gender-specific slab table of the
        /// employee's PT group, with month-specific overrides and half-yearly grouping.
        /// </summary>
        private void CalculatePT(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // IsZeroPT clears both values; without it, PT is computed only when the employee has a
            // PT group, otherwise the fields keep prior values.
            if (IsZeroPT == true)
            {
                PTAmount = 0; PTGross = 0;
            }
            else if ((IsZeroPT == false && PTGroupId > 0))
            {
                // PT-dependent heads add their full actual earning, with no percentage weighting
                // unlike PF and ESI.
                List<DataRow> ObjPTGrossRow = objSalaryStructureHeadsDataTable.Select("IsPTDependOn=1").ToList();

                foreach (DataRow objRow in ObjPTGrossRow)
                {
                    DataRow objActaulEarningRow = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + objRow["SalaryHeadId"]).FirstOrDefault();
                    if (objActaulEarningRow != null)
                        PTGross = PTGross + Convert.ToDecimal(objActaulEarningRow["ActualEarningAmount"]);
                }

                decimal L_OtherPTAddition;
                // Flagged additional earnings and incentives are also added at their full amount.
                L_OtherPTAddition = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeAdditionalEarning " +
                                    " inner join PRoll_AdditionalEarning on " +
                                    " PRoll_ActualEmployeeAdditionalEarning.AdditionalEarningId=PRoll_AdditionalEarning.AdditionalEarningId" +
                                    " where EmployeeId=" + EmployeeId + " and IsPTDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
                PTGross = PTGross + L_OtherPTAddition;

                decimal L_Incentive;
                L_Incentive = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(Amount) from PRoll_ActualEmployeeIncentive " +
                                  " inner join PRoll_Incentive on " +
                                  " PRoll_ActualEmployeeIncentive.IncentiveId=PRoll_Incentive.IncentiveId" +
                                  " where EmployeeId=" + EmployeeId + " and IsPTDependOn='true' and SalaryMonthYear=#" + SalaryMonth + "#", "");
                PTGross = PTGross + L_Incentive;

                string L_ReturnPeriod = "";
                // ReturnPeriod decides below whether PT is charged monthly or only in two months
                // of the financial year.
                L_ReturnPeriod = SmartOfficePayroll_ExecuteScalarString("select ReturnPeriod from PRoll_PTGroup  where PTGroupId=" + PTGroupId.ToString(), "");

                // Slab lookup: the newest rate effective by the month whose MiniumSlab to
                // MaxiumSlab range contains PTGross for the employee's gender; PTGross 12000 picks
                // a 10001 to 15000 slab.
                PTAmount = SmartOfficePayroll_ExecuteScalarDecimal(@"select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() +
                     "  and #" + SalaryMonth + "#>=EffectiveFrom and " + PTGross.ToString() +
                     " between MiniumSlab and MaxiumSlab " +
                     " and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                // Same filter as the rate, so the stored rate id matches the slab chosen above.
                PTGroupRateId = SmartOfficePayroll_ExecuteScalarInt(@"select top 1 PTGroupRateId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() +
                     "  and #" + SalaryMonth + "#>=EffectiveFrom and " + PTGross.ToString() +
                     " between MiniumSlab and MaxiumSlab " +
                     " and Gender='" + Gender + "' order by EffectiveFrom desc", "");
                objStringBuilder.AppendLine("PTGross is - " + PTGross.ToString());
                int L_IsLastMonth = 0;
                decimal L_LastMonthPTAmount = 0;
                int L_LastMonthPTGroupRatesId = 0;
                // LastMonth holds a month number for a slab whose charge differs in that month;
                // the amount and id below come from that same slab row.
                L_IsLastMonth = SmartOfficePayroll_ExecuteScalarInt(@"select top 1 LastMonth from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() +
                     "  and #" + SalaryMonth + "#>=EffectiveFrom  and " + PTGross.ToString() +
                     " between MiniumSlab and MaxiumSlab " +
                     " and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                L_LastMonthPTAmount = SmartOfficePayroll_ExecuteScalarInt(@"select top 1 LastMonthAmount from PRoll_PTGroupRate where PTGroupId="
                    + PTGroupId.ToString() +
                     "  and #" + SalaryMonth + "#>=EffectiveFrom  and " + PTGross.ToString() +
                     " between MiniumSlab and MaxiumSlab " +
                     " and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                L_LastMonthPTGroupRatesId = SmartOfficePayroll_ExecuteScalarInt(@"select top 1 PTGroupRateId from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() +
                     "  and #" + SalaryMonth + "#>=EffectiveFrom  and " + PTGross.ToString() +
                     " between MiniumSlab and MaxiumSlab " +
                     " and Gender='" + Gender + "' order by EffectiveFrom desc", "");


                // When LastMonth equals the salary month, for example 2 for a February salary, the
                // slab's LastMonthAmount and id replace the normal rate.
                if (L_IsLastMonth > 0)
                {
                    if (SalaryMonthDateTime.Month == L_IsLastMonth)
                    {
                        PTAmount = L_LastMonthPTAmount;
                        PTGroupRateId = L_LastMonthPTGroupRatesId;
                    }
                }


                // Half-yearly groups charge nothing in other months; in September and March the
                // rate is looked up on the half-year gross instead.
                if (L_ReturnPeriod == "Half Yearly")
                {
                    PTAmount = 0;
                    if (SalaryMonthDateTime.Month == 9)
                    {
                        string L_StartDate = "";
                        string L_EndDate = "";
                        // September sums stored PTGrossAmount from April 1 through August 1 of
                        // FinancialYear, adds the current month, and matches the slab on that
                        // six-month total.
                        L_StartDate = FinancialYear.ToString() + "-04-01";
                        L_EndDate = FinancialYear.ToString() + "-08-01";
                        PTGrossHalfYearly = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(PTGrossAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                            " where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + L_StartDate + "# and #" + L_EndDate + "#", "");



                        PTGrossHalfYearly = PTGrossHalfYearly + PTGross;

                        PTAmount = SmartOfficePayroll_ExecuteScalarDecimal(@"select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() +
                             "  and  #" + SalaryMonth + "#>=EffectiveFrom and " + PTGrossHalfYearly.ToString() +
                             " between MiniumSlab and MaxiumSlab " +
                             " and Gender='" + Gender + "' order by EffectiveFrom desc", "");

                    }
                    else if (SalaryMonthDateTime.Month == 3)
                    {
                        string L_StartDate = "";
                        string L_EndDate = "";
                        // March covers October of the previous year through February of
                        // FinancialYear, then adds the current month the same way.
                        L_StartDate = (FinancialYear - 1).ToString() + "-10-01";
                        L_EndDate = (FinancialYear.ToString()) + "-02-01";
                        PTGrossHalfYearly = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(PTGrossAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions " +
                            " where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + L_StartDate + "# and #" + L_EndDate + "#", "");

                        PTGrossHalfYearly = PTGrossHalfYearly + PTGross;

                        PTAmount = SmartOfficePayroll_ExecuteScalarDecimal(@"select top 1 PTRate from PRoll_PTGroupRate where PTGroupId=" + PTGroupId.ToString() +
                             "  and  #" + SalaryMonth + "#>=EffectiveFrom and " + PTGrossHalfYearly.ToString() +
                             " between MiniumSlab and MaxiumSlab " +
                             " and Gender='" + Gender + "' order by EffectiveFrom desc", "");
                    }

                }
            }
            // Logged on every path, including when PT was zeroed or skipped.
            objStringBuilder.AppendLine("PTAmount is - " + PTAmount.ToString());
        }
        /// <summary>
        /// Sets EmployeeContribution and EmployerContribution when the salary month matches one of
        /// up to three contribution months configured for the employee's state.
        /// </summary>
        private void calculateLabourWelFareDetails(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // Returns before clearing anything, so with IsZeroLWF the contribution fields keep
            // whatever values they already held.
            if (IsZeroLWF)
            {
                return;
            }
            EmployeeContribution = 0;
            EmployerContribution = 0;
            // The 1900-01-01 value marks a period as unset; a loaded period whose year is 1900 is
            // never matched below.
            ContributionPeroid1 = Convert.ToDateTime("1900-01-01");
            ContributionPeroid2 = Convert.ToDateTime("1900-01-01");
            ContributionPeroid3 = Convert.ToDateTime("1900-01-01");
            // Each period comes from the newest labour welfare row for the state effective on or
            // before the salary month.
            ContributionPeroid1 = SmartOfficePayroll_ExecuteScalarDateTime("select top 1 ContributionPeroid1 from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");
            ContributionPeroid2 = SmartOfficePayroll_ExecuteScalarDateTime("select top 1 ContributionPeroid2 from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");
            ContributionPeroid3 = SmartOfficePayroll_ExecuteScalarDateTime("select top 1 ContributionPeroid3 from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");

            // Only the month is compared, not the year; the first matching period wins, so with
            // periods in June and December a December salary takes the second branch.
            if (ContributionPeroid1.Month == SalaryMonthDateTime.Month && ContributionPeroid1.Year != 1900)
            {
                EmployeeContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployeeContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");
                EmployerContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployerContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");
                // Both contributions come from the same newest row, so the amounts are identical
                // whichever period matched.
                objStringBuilder.AppendLine("ContributionPeroid1 - " + ContributionPeroid1.ToString() + " and EmployeeContribution-" + EmployeeContribution.ToString() + " and EmployerContribution - " + EmployerContribution.ToString());
            }
            else if (ContributionPeroid2.Month == SalaryMonthDateTime.Month && ContributionPeroid2.Year != 1900)
            {
                EmployeeContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployeeContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");
                EmployerContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployerContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");
                objStringBuilder.AppendLine("ContributionPeroid2 - " + ContributionPeroid1.ToString() + " and EmployeeContribution-" + EmployeeContribution.ToString() + " and EmployerContribution - " + EmployerContribution.ToString());
            }
            else if (ContributionPeroid3.Month == SalaryMonthDateTime.Month && ContributionPeroid3.Year != 1900)
            {
                EmployeeContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployeeContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");
                EmployerContribution = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 EmployerContribution from PRoll_LaborWelfareDetails where #" + SalaryMonth + "#>=EffectiveFrom and StateId=" + StateId.ToString() + " order by EffectiveFrom desc", "");
                objStringBuilder.AppendLine("ContributionPeroid3 - " + ContributionPeroid1.ToString() + " and EmployeeContribution-" + EmployeeContribution.ToString() + " and EmployerContribution - " + EmployerContribution.ToString());
            }

        }
    }
}
