/*
 * Computes the formula-driven salary heads for one employee and salary month. These are the heads
 * calculated at payroll-process time, excluding the basic-daily, DA-slab, shift-allowance and OT
 * kinds. CalculatePayrollProcessComponents first totals the month's attendance figures, then walks
 * the structure's heads in CalcWhilePayrollProcessOrder. For each head it loads the formula text,
 * replaces its placeholders with component, earned, attendance, employee, statutory, canteen,
 * shift, leave-type and department-wage values, and evaluates the result with NCalc. Formulas with
 * day-level placeholders go to CalculateDayWiseEraningOrDeduction instead. Results are appended to
 * the same in-memory tables that feed the Component and Earned lookups, so a head can use amounts
 * produced by heads ordered before it. Many class fields, such as DOJ, FromDate, ToDate,
 * SalaryStructureId, ShiftType and the day-count totals, must already be filled when this runs.
 */
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using TorroTec.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using NCalc;
using System.Globalization;
using DocumentFormat.OpenXml.Bibliography;
using ClosedXML.Excel;
using ClosedXML.Excel.CalcEngine;

namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        private void CalculatePayrollProcessComponents(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable2, string StrFormulaFilterExpression = "")
        {
            // Service length is measured from the joining date (DOJ) to today's date, not to
            // SalaryMonth, so a recalculation of an old month still uses the current service count
            // for the {No Of Years Service Completed} and {No Of Months Service Completed}
            // placeholders.
            int YearlyService = CommonFunction.DateDiff_int(DateInterval.Year, Convert.ToDateTime(DOJ).ToString("yyyy-MM-dd"), Convert.ToDateTime(System.DateTime.Now).ToString("yyyy-MM-dd"));
            int MonthlyService = CommonFunction.DateDiff_int(DateInterval.Month, Convert.ToDateTime(DOJ).ToString("yyyy-MM-dd"), Convert.ToDateTime(System.DateTime.Now).ToString("yyyy-MM-dd"));
            // Only rows of the passed structure table with all four special-calculation flags at 0
            // qualify. If none qualify, the whole method does nothing, even though the heads it
            // evaluates are reloaded separately below.
            var CalculateComponetsTable = objSalaryStructureHeadsDataTable2.Select("IsCalculateBasicDaily=0 and IsCalculateDAOnSlab=0 and IsCalculateShiftAllowance=0 and IsCalculateOTCalculation=0");
            DataTable table = new DataTable();
            if (CalculateComponetsTable.Length > 0)
            {
                DataView view = CalculateComponetsTable.CopyToDataTable().DefaultView;
                view.Sort = "CalcWhilePayrollProcessOrder ASC";
                DataTable dt = view.ToTable();

                int status = 0;
                string strqry = "Select top 1 IsShiftAllowanceApprovalRequired from PRoll_MasterCompany";
                // Reads the company flag that says shift allowances need approval. A value of 1
                // later caps each Shift{...} count at the approved shift-allowance count.
                status = SmartOfficePayroll_ExecuteScalarInt(strqry);

                DataTable objSalaryStructureHeadsDataTableSuper = new DataTable();
                // Reloads the heads to evaluate straight from PRoll_SalaryStructureHeads. The
                // filter keeps only rows for this structure, marked IsCalOnPayrollProcess, without
                // the four special flags, and whose ValidFrom..ValidTo window covers the salary
                // month. The passed table is still used further down to resolve Component{...} and
                // Earned{...} placeholders for every head in the structure.
                strqry = "Select * from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and IsCalOnPayrollProcess=1 and (IsCalculateBasicDaily=0 and IsCalculateDAOnSlab=0 and IsCalculateShiftAllowance=0 and IsCalculateOTCalculation=0) and #" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# between ValidFrom and ValidTo and SalaryHeadId>0  order by ValidFrom desc";
                
                SmartOfficePayroll_FillDataTable(strqry, "", objSalaryStructureHeadsDataTableSuper);

                DataView viewSuper = objSalaryStructureHeadsDataTableSuper.DefaultView;
                // Sorting by CalcWhilePayrollProcessOrder fixes the evaluation order. This matters
                // because a head's Earned{...} value is only available to heads processed after
                // it.
                viewSuper.Sort = "CalcWhilePayrollProcessOrder ASC";
                objSalaryStructureHeadsDataTableSuper = viewSuper.ToTable();

                DataTable objProll_EmployeeShiftAllowance = new DataTable();
                // Approved shift-allowance records for the employee, spanning FromDate at 00:00
                // through ToDate at 23:59. They are only used to cap the Shift{...} counts when
                // approval is required.
                strqry = "Select * from Proll_EmployeeShiftAllowance where EmployeeId=" + Convert.ToInt32(EmployeeId) + " and IsApproved=1 and AttendanceDate between #" + Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + " 00:00# and #" + Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd") + " 23:59#";
                SmartOfficePayroll_FillDataTable(strqry, "", objProll_EmployeeShiftAllowance);

                strqry = "Select * from PRoll_EmployeeActualPresentDays where EmployeeId=" + Convert.ToInt32(EmployeeId) + " and SalaryMonthYear =#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#";
                DataTable objPRoll_EmployeeActualPresentDays = new DataTable();
                SmartOfficePayroll_FillDataTable(strqry, "", objPRoll_EmployeeActualPresentDays);

                Decimal SalaryCalendarDaysAmt = 0, PresentDaysAmt = 0, SalaryCalendarDaysAmt2 = 0, AbsentDaysAmt = 0, PaidLeaveAmt = 0, LOPLeaveAmt = 0, PayDaysAmt = 0;
                int LateDaysAmt = 0, EarlyDaysAmt = 0;
                Decimal penaltyDaysAmt = 0;
                Decimal TotalNonPayDays_Amt = 0;

                ///Note:1.Added Daily wise Late and Early Count
                int LateCount = 0, EarlyCount = 0;

                // Every matching row is summed, so several rows for the month add together and no
                // rows leave all totals at 0. A DBNull column contributes 0 instead of throwing.
                foreach (DataRow dr in objPRoll_EmployeeActualPresentDays.Rows)
                {
                    PayDaysAmt = PayDaysAmt + ((dr["SalaryPayDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(dr["SalaryPayDays"]));
                    PresentDaysAmt = PresentDaysAmt + ((dr["PresentDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(dr["PresentDays"]));
                    SalaryCalendarDaysAmt = SalaryCalendarDaysAmt + ((dr["SalaryCalendarDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(dr["SalaryCalendarDays"]));
                    AbsentDaysAmt = AbsentDaysAmt + ((dr["AbsentDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(dr["AbsentDays"]));
                    TotalNonPayDays_Amt = TotalNonPayDays_Amt + ((dr["TotalNonPayDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(dr["TotalNonPayDays"]));
                    PaidLeaveAmt = PaidLeaveAmt + ((dr["TotalPaidLeaveTaken"] == DBNull.Value) ? 0 : Convert.ToDecimal(dr["TotalPaidLeaveTaken"]));
                    LOPLeaveAmt = LOPLeaveAmt + ((dr["TotalLOPLeaveCount"] == DBNull.Value) ? 0 : Convert.ToDecimal(dr["TotalLOPLeaveCount"]));
                    // LateDaysAmt and EarlyDaysAmt hold summed minutes from TotalLateByMins and
                    // TotalEarlyByMins. They feed the {TotalLateByMins} and {TotalEarlyByMins}
                    // placeholders.
                    LateDaysAmt = LateDaysAmt + ((dr["TotalLateByMins"] == DBNull.Value) ? 0 : Convert.ToInt32(dr["TotalLateByMins"]));
                    EarlyDaysAmt = EarlyDaysAmt + ((dr["TotalEarlyByMins"] == DBNull.Value) ? 0 : Convert.ToInt32(dr["TotalEarlyByMins"]));
                    penaltyDaysAmt = penaltyDaysAmt + ((dr["PenaltyDays"] == DBNull.Value) ? 0 : Convert.ToDecimal(dr["PenaltyDays"]));
                }
                ///End Note:1.Added Daily wise Late and Early Count
                if (Local_AttendanceLogsDetails.Rows.Count > 0 && ShiftType == "Single Shift in a Day")
                {
                    //Mins Wise Grace Count
                    int minsCount = 0;

                    // The field is reset before the recount so that repeated calls do not keep
                    // adding to an earlier total.
                    TotalLateCountAfterGraceTime = 0;
                    foreach (DataRow dr in Local_AttendanceLogsDetails.Rows)
                    {
                        int LateBy = 0;
                        if (dr["LateBy"] != DBNull.Value)
                        {
                            LateBy = Convert.ToInt16(dr["LateBy"]);
                        }
                        int totalLate = LateBy;
                        minsCount += totalLate;
                        // Late minutes accumulate across the month, and a day counts only once the
                        // running total passes the monthly grace and that day itself was late. For
                        // example, with grace 30 and late minutes 10, 15, 0, 10 on four days, the
                        // running totals are 10, 25, 25, 35, so only the fourth day is counted. A
                        // grace of 0 never counts any day.
                        if (minsCount>MonthlyGraceTime&&totalLate>0&& MonthlyGraceTime>0)
                        {
                            TotalLateCountAfterGraceTime++;
                        }
                        int EarlyBy = 0;
                        if (dr["EarlyBy"] != DBNull.Value)
                        {
                            EarlyBy = Convert.ToInt16(dr["EarlyBy"]);
                        }
                        // LateCount and EarlyCount count days with any late or early minutes at
                        // all, independent of the grace time. They feed {TotalLateCount} and
                        // {TotalEarlyCount}.
                        if (LateBy > 0)
                        {
                            LateCount++;//1.Added Daily wise Late and Early Count
                        }
                        if (EarlyBy > 0)
                        {
                            EarlyCount++;//1.Added Daily wise Late and Early Count
                        }
                    }
                }
                else if (Local_AttendanceLogsDetails.Rows.Count > 0 && ShiftType != "Single Shift in a Day")
                {
                    foreach (DataRow dr in Local_AttendanceLogsDetails.Rows)
                    {
                        // For multi-shift employees, each log row is expected to carry nine slots,
                        // MultiShiftId1..9 with matching Duration columns. The duration of every
                        // slot whose shift differs from FullPayMultiShiftId is added onto the
                        // TotalOT1Count field.
                        for (int s = 1; s <= 9; s++)
                        {
                            if (dr["MultiShiftId" + s].ToString() != FullPayMultiShiftId.ToString())
                            {
                                TotalOT1Count += Convert.ToInt16(dr["MultiShiftId" + s + "Duration"]);
                            }
                        }
                    }
                }

                foreach (DataRow dRow in objSalaryStructureHeadsDataTableSuper.Rows)
                {
                    // A missing or zero FormulaId means the head has no formula, and it is skipped
                    // without producing any amount.
                    int CalculationFormulaIsToBeUsed = dRow["FormulaId"] == DBNull.Value ? 0 : Convert.ToInt32(dRow["FormulaId"]);
                    if (CalculationFormulaIsToBeUsed > 0)
                    {
                        strqry = "Select Expression from PRoll_Formula where FormulaId=" + CalculationFormulaIsToBeUsed;

                        if (!string.IsNullOrWhiteSpace(StrFormulaFilterExpression))
                        {                            
                            // The caller's filter is appended as a raw SQL condition. A formula
                            // that fails the filter returns no expression and is skipped below.
                            strqry = strqry + " and " + StrFormulaFilterExpression;
                        }

                        string str = SmartOfficePayroll_ExecuteScalarString(strqry);
                        // An empty or missing expression skips only this head. This includes a
                        // formula excluded by StrFormulaFilterExpression.
                        if (string.IsNullOrWhiteSpace(str))
                            continue;
                        // A DBNull SalaryHeadId becomes 0 before the head details are looked up.
                        int SalHeadId = dRow["SalaryHeadId"] == DBNull.Value ? 0 : Convert.ToInt32(dRow["SalaryHeadId"]);

                        SalaryHeadManagement obj = new SalaryHeadManagement();
                        // SalHead supplies IsEarning, IsAllowNegativeValue and the name used in
                        // the log. obj is also reused later for GetAllSalaryHeads.
                        SalaryHead SalHead = obj.GetSalaryHeadDetails(SalHeadId);

                        // Each head in the full structure table gets a chance to replace its own
                        // Component{Name} and Earned{Name} placeholders in this head's formula. A
                        // formula can therefore refer to any head of the structure by name.
                        foreach (DataRow dRow1 in objSalaryStructureHeadsDataTable2.Rows) //ResetComponents
                        {
                            #region only used to store the earned, if its null we need to create column
                            // The columns are created lazily so that the Select on SalaryHeadId
                            // two lines below has a column to filter on before any earned row has
                            // been added.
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
                            #endregion

                            // The theoretical (fixed-rate) amount for the head, from the
                            // earning-rate table. The deduction-rate lookup below overrides it
                            // when both exist.
                            DataRow TheoreticalComponentDataRow = objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsDataTable.Select("SalaryHeadId=" + Convert.ToString(dRow1["SalaryHeadId"])).FirstOrDefault();

                            // The earned lookup reads the in-memory tables this method appends to.
                            // Heads evaluated earlier in this run are therefore visible here, and
                            // later ones still read 0.
                            DataRow TheoreticalComponentDataRowEarned = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId='" + Convert.ToString(dRow1["SalaryHeadId"]) + "'").FirstOrDefault();
                            DataRow TheoreticalComponentDataRowDeduction = objcte_PRoll_EmployeeTheoriticalFixedDeductionRates.Select("SalaryHeadId=" + Convert.ToString(dRow1["SalaryHeadId"])).FirstOrDefault();
                            DataRow TheoreticalComponentDataRowEarnedDeducted = objtmpPRoll_EmployeeActualDeductionSalaryHeads.Select("SalaryHeadId='" + Convert.ToString(dRow1["SalaryHeadId"]) + "'").FirstOrDefault();

                            Decimal ComponentValue = 0m;
                            Decimal EarnedValue = 0m;
                            string strComponetReplace = "Component{" + Convert.ToString(dRow1["SalaryHeadName"]) + "}";
                            string strEarnedReplace = "Earned{" + Convert.ToString(dRow1["SalaryHeadName"]) + "}";

                            // A blank or missing amount leaves the value at 0. When both an
                            // earning rate and a deduction rate exist for the head, the deduction
                            // amount wins because it is assigned last.
                            if (TheoreticalComponentDataRow != null && !string.IsNullOrWhiteSpace(TheoreticalComponentDataRow["SalaryHeadAmount"].ToString()))
                            {
                                ComponentValue = Convert.ToDecimal(TheoreticalComponentDataRow["SalaryHeadAmount"]);
                            }
                            if (TheoreticalComponentDataRowDeduction != null && !string.IsNullOrWhiteSpace(TheoreticalComponentDataRowDeduction["SalaryHeadAmount"].ToString()))
                            {
                                ComponentValue = Convert.ToDecimal(TheoreticalComponentDataRowDeduction["SalaryHeadAmount"]);
                            }

                            // The earned value works the same way: an actual deduction amount
                            // overrides an actual earning amount when both are present.
                            if (TheoreticalComponentDataRowEarned != null && !string.IsNullOrWhiteSpace(TheoreticalComponentDataRowEarned["ActualEarningAmount"].ToString()))
                            {
                                EarnedValue = Convert.ToDecimal(TheoreticalComponentDataRowEarned["ActualEarningAmount"]);
                            }
                            if (TheoreticalComponentDataRowEarnedDeducted != null && !string.IsNullOrWhiteSpace(TheoreticalComponentDataRowEarnedDeducted["ActualDeductionAmount"].ToString()))
                            {
                                EarnedValue = Convert.ToDecimal(TheoreticalComponentDataRowEarnedDeducted["ActualDeductionAmount"]);
                            }

                            // An open component whose own expression uses department wages is
                            // evaluated here. Its department wage amounts are substituted in, and
                            // the NCalc result becomes both the Component and the Earned value for
                            // that head, replacing whatever the rate tables supplied.
                            if ((dRow1["IsOpenComponent"].ToString() == "1") && dRow1["Expression"].ToString().Contains("CompanyDepartmentSalaryHead{"))
                            {
                                EmployeeManagement objEmpDAL = new EmployeeManagement();
                                var objEmp = objEmpDAL.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

                                string str33 = dRow1["Expression"].ToString();
                                CompanyDepartmentDailyWageDAL objCompanyDepartmentDailyWageDAL = new CompanyDepartmentDailyWageDAL();
                                DataTable objCompanyDepartmentDailyWageDataTable = objCompanyDepartmentDailyWageDAL.GetCompanyDepartmentDailyWageDetailsWithEffectiveFromDate(objEmp.CompanyId, objEmp.DepartmentId, SalaryMonth);
                                foreach (DataRow drTmp in objCompanyDepartmentDailyWageDataTable.Rows)
                                {
                                    string strSalaryHeadName = drTmp["SalaryHeadName"].ToString();
                                    string strSalaryHeadAmount = drTmp["Amount"].ToString();
                                    str33 = str33.Replace("CompanyDepartmentSalaryHead{" + strSalaryHeadName + "}", strSalaryHeadAmount);
                                }
                                NCalc.Expression e = new NCalc.Expression(str33);

                                ComponentValue = EarnedValue = Convert.ToDecimal(e.Evaluate());
                            }

                            // When the formula contains {IsFixWage}, no Component or Earned
                            // substitution happens for any head in this pass. The Component{...}
                            // placeholders are later set to 0 in the non-daily path.
                            if (!str.Contains("{IsFixWage}"))
                            {
                                str = str.Replace(strComponetReplace, ComponentValue.ToString()).Replace(strEarnedReplace, EarnedValue.ToString());
                            }
                        } //ResetComponents
                        Decimal GrossAmt = 0, CTCAmt = 0;
                        // Takes the latest gross and CTC whose EffectiveFrom is on or before the
                        // salary month. If no row exists, both stay 0.
                        strqry = "select top 1 GrossSalary,CTC from EmployeesGrossCTC where #" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#>=EffectiveFrom and EmployeeId=" + Convert.ToInt32(EmployeeId) + " order by EffectiveFrom desc"; 
                        SmartOfficePayroll_FillDataTable(strqry, "", objEmployeesGrossCTCDataTable);
                        if (objEmployeesGrossCTCDataTable.Rows.Count > 0)
                        {
                            GrossAmt = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["GrossSalary"]);
                            CTCAmt = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["CTC"]);
                        }

                        // The plain placeholders below are straight text replacements of class
                        // fields and the totals gathered above. A placeholder absent from the
                        // formula is simply left untouched.
                        str = str.Replace("{Salary Calendar Days}", SalaryCalendayDays.ToString());

                        str = str.Replace("{Gross Salary}", GrossAmt.ToString());
                        str = str.Replace("{CTC}", CTCAmt.ToString());
                        str = str.Replace("{No Of Years Service Completed}", YearlyService.ToString());
                        str = str.Replace("{No Of Months Service Completed}", MonthlyService.ToString());
                        str = str.Replace("{TotalPayDays}", PayDaysAmt.ToString());
                        str = str.Replace("{TotalPresentDays}", PresentDaysAmt.ToString());
                        str = str.Replace("{TotalPenaltyDays}", penaltyDaysAmt.ToString());
                        str = str.Replace("{TotalSalaryCalendarDays}", SalaryCalendarDaysAmt.ToString());
                        str = str.Replace("{ShiftRosterWeeklyOff}", ShiftRosterWeeklyOff.ToString());
                        str = str.Replace("{TotalHolidayGroupHolidayCount}", TotalHolidayGroupHolidayCount.ToString());
                        str = str.Replace("{TotalHolidayGroupHolidayCountSalaryCalendar}", TotalHolidayGroupHolidayCountSalaryCalendar.ToString());
                        str = str.Replace("{ShiftRosterWeeklyOffSalaryCalendayDays}", ShiftRosterWeeklyOffSalaryCalendayDays.ToString());
                        str = str.Replace("{TotalLateCountAfterGraceTime}", TotalLateCountAfterGraceTime.ToString());
                        str = str.Replace("{TotalMissedPunchCount}", TotalMissedPunchCount.ToString());
                        str = str.Replace("{PTGross}", PTGross.ToString());
                        str = str.Replace("{TotalAbsentDays}", AbsentDaysAmt.ToString());
                        str = str.Replace("{TotalPaidLeaveTaken}", PaidLeaveAmt.ToString());
                        str = str.Replace("{TotalLOPLeaveTaken}", LOPLeaveAmt.ToString());
                        str = str.Replace("{TotalLateByMins}", LateDaysAmt.ToString());
                        str = str.Replace("{TotalEarlyByMins}", EarlyDaysAmt.ToString());
                        str = str.Replace("{TotalNonPayDays}", TotalNonPayDays_Amt.ToString());
                        str = str.Replace("{TotalWeekOffCount}", TotalWeekOffCount.ToString());
                        str = str.Replace("{TotalDurationWorkedHours}", TotalDurationWorkedHours.ToString());
                        str = str.Replace("{DurationWorkedHours}", DurationWorkedHours.ToString());
                        str = str.Replace("{TotalDurationWorkedHourPart}", TotalDurationWorkedHourPart.ToString());
                        str = str.Replace("{TotalDurationWorkedMinutePart}", TotalDurationWorkedMinutePart.ToString());
                        str = str.Replace("{DurationWorkedHourPart}", DurationWorkedHourPart.ToString());
                        str = str.Replace("{DurationWorkedMinutePart}", DurationWorkedMinutePart.ToString());
                        str = str.Replace("{DailyTotalDurationWorkedHourPart}", DailyTotalDurationWorkedHourPart.ToString());
                        str = str.Replace("{DailyTotalDurationWorkedMinutePart}", DailyTotalDurationWorkedMinutePart.ToString());
                        str = str.Replace("{DailyDurationWorkedHourPart}", DailyDurationWorkedHourPart.ToString());
                        str = str.Replace("{DailyDurationWorkedMinutePart}", DailyDurationWorkedMinutePart.ToString());
                        str = str.Replace("{TotalWeekOffwithoutPaidLeaveCount}", TotalWeekOffwithoutPaidLeaveCount.ToString());
                        str = str.Replace("{TotalHolidayWithoutPaidLeaveCount}", TotalHolidayWithoutPaidLeaveCount.ToString());
                        str = str.Replace("{TotalPaidHolidaysCount}", TotalPaidHolidaysCount.ToString());
                        str = str.Replace("{TotalWeekOffPresentCount}", TotalWeekOffPresentCount.ToString());
                        
                        str = str.Replace("{TotalWeekOffWithoutPresentCount}", TotalWeekOffWithoutPresentCount.ToString());
                        str = str.Replace("{TotalPresentWithoutWOPCount}", TotalPresentWithoutWOPCount.ToString());
                        str = str.Replace("{TotalPaidHolidaysWithPresentCount}", TotalPaidHolidaysWithPresentCount.ToString());
                        str = str.Replace("{TotalPaidHolidaysWithoutPresentCount}", TotalPaidHolidaysWithoutPresentCount.ToString());
                        //Note:1.Added Daily wise Late and Early Count
                        str = str.Replace("{TotalLateCount}", LateCount.ToString());
                        str = str.Replace("{TotalEarlyCount}", EarlyCount.ToString());
                        ///End Note:1.Added Daily wise Late and Early Count        

                        /// Grade, Team, Designation, Employement Wise Eearning / Deduction Status.
                        str = str.Replace("EmpDetails{Grade}", "'" + Grade.ToString() + "'");
                        str = str.Replace("EmpDetails{Team}", "'" + Team.ToString() + "'");
                        str = str.Replace("EmpDetails{Designation}", "'" + Designation.ToString() + "'");
                        str = str.Replace("EmpDetails{EmployementType}", "'" + EmployementType.ToString() + "'");
                        /// Grade, Team, Designation, Employement Wise Eearning / Deduction Status.

                        str = str.Replace("{OverTime1}", HourMinsOT1).Replace("{OverTime2}", HourMinsOT2).Replace("{OverTime3}", HourMinsOT3).Replace("{OverTime}", HourMins);

                        // Statutory amounts come from fields filled earlier in the run. The
                        // employer PF value is the employer PF plus the pension fund amount.
                        str = str.Replace("Component{EmployeePF}", PF_EmployeePFAmount.ToString());
                        str = str.Replace("Component{ESI}", EmployeeESIAmount.ToString());
                        str = str.Replace("Component{EmployerPF}", (PFEmployeerPFAmount + PFEmployeerPensionFundAmount).ToString());
                        str = str.Replace("Component{EmployerESIC}", EmployerESIAmount.ToString());

                        EmployeeManagement objEmp1 = new EmployeeManagement();
                        var objEmp2 = objEmp1.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

                        // Daily wages and ESI/PF membership come from the employee record, which
                        // is fetched again for each head evaluated. The two flags become 1 or 0 so
                        // they can be used in arithmetic or comparisons.
                        str = str.Replace("{DailyWage1}", objEmp2.DailyWage1.ToString()).Replace("{DailyWage2}", objEmp2.DailyWage2.ToString()).Replace("{DailyWage3}", objEmp2.DailyWage3.ToString()).Replace("{DailyWage4}", objEmp2.DailyWage4.ToString()).Replace("{DailyWage5}", objEmp2.DailyWage5.ToString()).Replace("{DailyWage6}", objEmp2.DailyWage6.ToString());
                        str = str.Replace("EmpDetails{IsESI}", objEmp2.ISESINo == true ? "1" : "0");
                        str = str.Replace("EmpDetails{IsPF}", objEmp2.ISPFNo == true ? "1" : "0");

                        // NCalc treats text inside square brackets as a parameter name, and this
                        // code supplies no parameters. Turning brackets into quotes makes such
                        // text a string literal instead.
                        str = str.Replace("[", "'"); str = str.Replace("]", "'");

                        DataGridDAL objDataGridDAL = new DataGridDAL();
                        // Canteen data is fetched only when the formula refers to it. The employee
                        // and employer contributions cover FromDate to ToDate.
                        if (str.Contains("CanteenEmployeeContri") || str.Contains("CanteenEmployerContri") || str.Contains("Canteen{"))
                        {
                            var CateenDetails = new CanteenDAL().GetCanteenEmployee_EmployerContr(EmployeeId, EmployeeCodeInDevice, Convert.ToDateTime(FromDate), Convert.ToDateTime(ToDate));

                            str = str.Replace("{CanteenEmployeeContri}", CateenDetails.Item1.ToString());
                            str = str.Replace("{CanteenEmployerContri}", CateenDetails.Item2.ToString());

                            // Item3 is parsed as comma-separated name:amount pairs. For example,
                            // "Lunch:40,Tea:10" replaces Canteen{Lunch} with 40 and Canteen{Tea}
                            // with 10. Empty segments are skipped, and a non-integer amount makes
                            // Convert.ToInt32 throw.
                            var CateenDetails2 = CateenDetails.Item3.ToString();
                            if (!string.IsNullOrWhiteSpace(CateenDetails2))
                            {
                                foreach (var str22 in CateenDetails2.Split(','))
                                {
                                    if (!string.IsNullOrWhiteSpace(str22))
                                    {
                                        string str11 = str22.Split(':')[0].ToString();
                                        int amt2 = Convert.ToInt32(str22.Split(':')[1]);
                                        str = str.Replace("Canteen{" + str11 + "}", amt2.ToString());
                                    }
                                }
                            }
                        }

                        if (str.Contains("Shift{"))
                        {
                            DataTable objShiftsDataTable = new DataTable();
                            // Only active shifts with ShiftId above 4 are considered. Each shift's
                            // code gives the placeholder Shift{Code}, and the value is the sum of
                            // Present over the attendance logs for that shift.
                            objDataGridDAL.getDataGridRecordsWithSQL("select * from shifts where ShiftId>4 and RecordStatus=1", ref objShiftsDataTable);
                            foreach (DataRow dr1 in objShiftsDataTable.Rows)
                            {
                                string ShiftId = dr1["ShiftId"].ToString();
                                string str1 = "Shift{" + dr1["ShiftCode"].ToString() + "}";
                                var dr2 = Local_AttendanceLogsDetails.Select("ShiftId=" + ShiftId);
                                var dr3 = objProll_EmployeeShiftAllowance.Select("ShiftId=" + ShiftId);
                                Decimal shiftpresentCount = 0;
                                Decimal shiftpresentCount2 = 0;
                                foreach (DataRow dr4 in dr2)
                                {
                                    shiftpresentCount += Convert.ToDecimal(dr4["Present"] == DBNull.Value ? 0 : dr4["Present"]);
                                }
                                foreach (DataRow dr5 in dr3)
                                {
                                    shiftpresentCount2 += Convert.ToDecimal(dr5["Present"] == DBNull.Value ? 0 : dr5["Present"]);
                                }
                                // When approval is required, the log count is capped by the
                                // approved allowance count. For example, 20 present days on a
                                // shift with 18 approved gives 18. Without the approval flag the
                                // log count stands.
                                if (shiftpresentCount > shiftpresentCount2 && status == 1)
                                {
                                    shiftpresentCount = shiftpresentCount2;
                                }
                                str = str.Replace(str1, shiftpresentCount.ToString());
                            }
                        }

                        ///Note:1.Added Leave Type Count
                        if (str.Contains("LeaveType{"))
                        {
                            DataTable objLeaveTypesDataTable = new DataTable();
                            // Every active leave type has its LeaveType{Code} placeholder replaced
                            // with the sum of LeaveStatus over the attendance logs for that type.
                            // A type with no logs gives 0.
                            objDataGridDAL.getDataGridRecordsWithSQL("select * from LeaveTypes where  RecordStatus=1", ref objLeaveTypesDataTable);
                            foreach (DataRow dr1 in objLeaveTypesDataTable.Rows)
                            {
                                string LeaveTypeId = dr1["LeaveTypeId"].ToString();
                                string str1 = "LeaveType{" + dr1["LeaveTypeCode"].ToString() + "}";
                                var dr2 = Local_AttendanceLogsDetails.Select("LeaveTypeId=" + LeaveTypeId);
                                Decimal leaveCount = 0;
                                foreach (DataRow dr4 in dr2)
                                {
                                    leaveCount += Convert.ToDecimal(dr4["LeaveStatus"] == DBNull.Value ? 0 : dr4["LeaveStatus"]);
                                }
                               
                                str = str.Replace(str1, leaveCount.ToString());
                            }
                        }
                        ///End Note:1.Added Leave Type Count
                        if (str.Contains("CompanyDepartmentSalaryHead{"))
                        {
                            CompanyDepartmentDailyWageDAL objCompanyDepartmentDailyWageDAL = new CompanyDepartmentDailyWageDAL();
                            // Department wage amounts are looked up by the employee's company and
                            // department, effective for the salary month, and replace the matching
                            // CompanyDepartmentSalaryHead{Name} placeholders.
                            DataTable objCompanyDepartmentDailyWageDataTable = objCompanyDepartmentDailyWageDAL.GetCompanyDepartmentDailyWageDetailsWithEffectiveFromDate(objEmp2.CompanyId, objEmp2.DepartmentId, SalaryMonth);
                            foreach (DataRow drTmp in objCompanyDepartmentDailyWageDataTable.Rows)
                            {
                                string strSalaryHeadName = drTmp["SalaryHeadName"].ToString();
                                string strSalaryHeadAmount = drTmp["Amount"].ToString();
                                str = str.Replace("CompanyDepartmentSalaryHead{" + strSalaryHeadName + "}", strSalaryHeadAmount);
                            }
                        }
                        
                        // Any CompanyDepartmentSalaryHead placeholder still left, for a department
                        // with no rate for that head, becomes 0 so that NCalc does not meet the
                        // braces.
                        if (str.Contains("CompanyDepartmentSalaryHead{"))
                        {
                            foreach (DataRow salaryHead in obj.GetAllSalaryHeads().Rows)
                            {
                                string SalaryHeadName = salaryHead["SalaryHeadName"].ToString();
                                string SalaryHeadValue = "0";

                                str = str.Replace("CompanyDepartmentSalaryHead{" + SalaryHeadName + "}", SalaryHeadValue);
                            }
                        }

                        #region only used to store the earned, if its null we need to create column
                        // This second lazy creation covers the case where the structure table had
                        // no rows, so the loop above never created the columns before the rows are
                        // added below. Those adds supply six values, leaving IsFBP empty.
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
                        #endregion
                        // Any day-level placeholder sends the partly substituted formula to
                        // CalculateDayWiseEraningOrDeduction, together with the head, CalcBasis
                        // and structure table. This method then records nothing for the head
                        // itself.
                        if (str.Contains("{DailyLateByMins}") || str.Contains("{DailyEarlyByMins}") || str.Contains("{DailyPresent}") || str.Contains("{DailyAbsent}") || str.Contains("{DailyWeeklyOff}") || str.Contains("{DailyHoliday}") || str.Contains("{DailyOT}") || str.Contains("{DailyOT1}") || str.Contains("{DailyOT2}") || str.Contains("{DailyOT3}") || str.Contains("ShiftDaily{") || str.Contains("{DayWiseProductionUnit}") || str.Contains("{DayWiseDepartmentRate}") ||str.Contains("{DailyIsOnLeave}") || str.Contains("{DailyLeaveStatus}") || str.Contains("{DailyTotalDuration}") || str.Contains("{ShiftDuration}")|| str.Contains("{DayName}") || str.Contains("{DailyUnitProduced}")|| str.Contains("{DailyMissedPunch}")) //Different Logic
                        {
                            CalculateDayWiseEraningOrDeduction(EmployeeId, str, SalHead, SalaryMonth, dRow["CalcBasis"].ToString(), objSalaryStructureHeadsDataTable2);
                        }
                        else
                        {
                            // Component{...} placeholders that survived, such as heads not in this
                            // structure or the {IsFixWage} case, are set to 0 for every salary
                            // head name, so evaluation sees numbers rather than braces.
                            if (str.Contains("Component{"))
                            {
                                /// check if Value not there and Add 0 at that time this Replace code will work fine 
                                DataTable objSalHds = new DataTable();
                                strqry = "select * from PRoll_SalaryHeads";
                                
                                SmartOfficePayroll_FillDataTable(strqry, "", objSalHds);
                                foreach (DataRow dr5 in objSalHds.Rows)
                                {
                                    string strSalaryHeadName = Convert.ToString(dr5["SalaryHeadName"]);
                                    strSalaryHeadName = "Component{" + strSalaryHeadName + "}";
                                    str = str.Replace(strSalaryHeadName, "0");
                                }
                            }

                            NCalc.Expression e = new NCalc.Expression(str);

                            // The evaluated result may be a double or other numeric type, so it is
                            // converted to decimal separately.
                            var PayrollProcessEarningAmount = e.Evaluate();
                            Decimal PayrollProcessEarningAmount2 = 0;
                            try
                            {
                                PayrollProcessEarningAmount2 = Convert.ToDecimal(PayrollProcessEarningAmount);
                            }
                            catch (Exception exc)
                            {
                                // If the conversion fails and the formula text contains "/0", for
                                // example because a divisor was substituted as 0, the amount stays
                                // 0. Any other conversion failure is rethrown.
                                if (!str.Contains("/0"))
                                    throw exc;
                            }
                            // Quotes are turned into braces only for the log line. The formula is
                            // not evaluated again after this.
                            str = str.Replace("'", "{");

                            writelog("Payroll Process Formula - " + str + " and PayrollProcessEarningAmount-" + PayrollProcessEarningAmount2.ToString() + " and SalaryHeadName-" + SalHead.SalaryHeadName);

                            // A head with IsEarning false is treated as a deduction and is
                            // recorded only in the in-memory deduction table, whose lookup earlier
                            // lets later heads read it through Earned{...}.
                            if (SalHead.IsEarning == false)
                            {
                                Decimal ActualDeductionAmount = 0;
                                if (dRow["CalcBasis"].ToString() == "PayDays")
                                {
                                    // A pay-days basis prorates the formula result. For example,
                                    // 3000 with 30 calendar days and 25 pay days gives 3000/30*25
                                    // = 2500. This uses the converted result, including the 0
                                    // fallback.
                                    ActualDeductionAmount = (PayrollProcessEarningAmount2 / SalaryCalendayDays) * PayDays;
                                }
                                else
                                {
                                    ActualDeductionAmount = PayrollProcessEarningAmount2;
                                }
                                // Negative results are clamped to 0 unless the head allows
                                // negative values. For example, -150 becomes 0.
                                if (SalHead.IsAllowNegativeValue == false && ActualDeductionAmount < 0)
                                {
                                    ActualDeductionAmount = 0;
                                }
                                // Values are positional, so their order must match the columns of
                                // objtmpPRoll_EmployeeActualDeductionSalaryHeads.
                                objtmpPRoll_EmployeeActualDeductionSalaryHeads.Rows.Add(new object[] { Convert.ToInt32(EmployeeId), Convert.ToDateTime(SalaryMonth), SalHead.SalaryHeadId, SalHead.IsShowInTotalDeduction, ActualDeductionAmount });
                            }
                            else
                            {
                                Decimal ActualPayrollProcessEarningAmount = 0;
                                if (dRow["CalcBasis"].ToString() == "PayDays")
                                {
                                    // Earnings are prorated exactly like deductions on a PayDays
                                    // basis. For example, 12000 with 30 calendar days and 26 pay
                                    // days gives 12000/30*26 = 10400. A SalaryCalendayDays of 0
                                    // makes the decimal division throw.
                                    ActualPayrollProcessEarningAmount = (Convert.ToDecimal(PayrollProcessEarningAmount2) / SalaryCalendayDays) * PayDays;
                                    writelog("The formula is based on pay days and pays days is-" + PayDays.ToString());
                                }
                                else
                                {
                                    ActualPayrollProcessEarningAmount = Convert.ToDecimal(PayrollProcessEarningAmount2);
                                    writelog("The formula is based on SalaryCalendayDays and SalaryCalendayDays is-" + SalaryCalendayDays.ToString());
                                }
                                if (SalHead.IsAllowNegativeValue == false && ActualPayrollProcessEarningAmount < 0)
                                {
                                    ActualPayrollProcessEarningAmount = 0;
                                }
                                string strQry = "";
                                writelog(" ActualPayrollProcessEarningAmount-" + ActualPayrollProcessEarningAmount.ToString());
                                // When IsRoundFigureAmount_Earned is set, the stored amount passes
                                // through CommonFunction.ConvertToLong. Otherwise the decimal is
                                // written as-is. IsSalaryOnStop is written alongside it.
                                if (IsRoundFigureAmount_Earned)
                                {
                                    strQry = "insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount,IsSalaryStop) select " + Convert.ToInt32(EmployeeId) + ",'" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "'," + (dRow["SalaryHeadId"].ToString()) + "," + CommonFunction.ConvertToLong(ActualPayrollProcessEarningAmount) + "," + (IsSalaryOnStop.ToString());
                                }
                                else
                                {
                                    strQry = "insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount,IsSalaryStop) select " + Convert.ToInt32(EmployeeId) + ",'" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "'," + (dRow["SalaryHeadId"].ToString()) + "," + (Convert.ToDecimal(ActualPayrollProcessEarningAmount)) + "," + (IsSalaryOnStop.ToString());
                                }

                                // Earnings are written to the database immediately, head by head,
                                // unlike deductions, which stay in memory here.
                                SmartOfficePayroll_ExecuteNonQuery(strQry);

                                if (IsRoundFigureAmount_Earned)
                                {
                                    // The in-memory copy lets later heads read this amount through
                                    // Earned{...}. It is marked IsPayInSalaryPayslip true and
                                    // IsShowInNetEarningOnly false.
                                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(new object[] { (EmployeeId), (SalaryMonth), Convert.ToInt32(dRow["SalaryHeadId"]), CommonFunction.ConvertToLong(ActualPayrollProcessEarningAmount), true, false });

                                }
                                else
                                {
                                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(new object[] { (EmployeeId), (SalaryMonth), Convert.ToInt32(dRow["SalaryHeadId"]), Convert.ToDecimal(ActualPayrollProcessEarningAmount), true, false });
                                }

                                if (IsRoundFigureAmount_Earned)
                                {
                                    // The processed-head record rounds to two places and then
                                    // converts to Int64, which rounds half to even. For example,
                                    // 1234.5 becomes 1234 and 1235.5 becomes 1236.
                                    objProcessedCalOnPayrollProcess.Rows.Add(new object[] { Convert.ToString(dRow["SalaryHeadId"]), Convert.ToInt64(System.Math.Round(Convert.ToDecimal(ActualPayrollProcessEarningAmount), 2)) });
                                }
                                else
                                {
                                    // Without round figures, the unrounded decimal is recorded
                                    // against the head id, stored as a string.
                                    objProcessedCalOnPayrollProcess.Rows.Add(new object[] { Convert.ToString(dRow["SalaryHeadId"]), Convert.ToDecimal(ActualPayrollProcessEarningAmount) });
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
