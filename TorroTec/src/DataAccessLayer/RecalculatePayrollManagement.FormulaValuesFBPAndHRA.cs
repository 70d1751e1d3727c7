/*
 * Works out formula-driven payroll amounts and the year-end tax adjustments for one employee's
 * flexible benefit heads and house rent allowance. The two formula methods load an expression from
 * PRoll_Formula and swap its brace-delimited tokens for numbers taken from attendance rows,
 * earnings and class-level counters, then evaluate the text with NCalc. They also read
 * objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP, an in-memory table of the current
 * month's earnings that CalculateFBPAtEnd can append to, so results depend on the order the class
 * calls them in. CalculateFBPAtEnd and CalculateHRA add to class fields (TotalannualIncomeas,
 * EligibleHRAExemption) and also write rows to the payroll database.
 */
using ClosedXML.Excel;
using pelteLin_Library;
using MoreLinq;
using NCalc;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using TorroTec.Common;
namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        #region New Method for Calculation
        /// <summary>
        /// Evaluates a formula over every month from FromDate to ToDate, where SalaryMonth marks
        /// the month being processed now. Attendance totals, PT gross and PT amounts, and per-head
        /// earnings are summed across the range. The current month's earnings come from memory and
        /// past months come from the database. A negative result is returned as zero.
        /// </summary>
        decimal CalculatePTFormulaValue(string FormulaId,string SalaryMonth, string EmployeeId, string FromDate, string ToDate)
        {
            // Attendance totals summed over all PRoll_EmployeeActualPresentDays rows in the range;
            // a DBNull column adds nothing, so a month with no row leaves every total at 0.
            decimal TotalPayDays=0,TotalPresentDays=0,TotalSalaryCalendarDays=0,TotalActualSalaryCalendarDays=0, TotalAbsentDays=0,TotalPenaltyDays=0;
            int TotalLateBymins=0, TotalEarlyBymins=0;
            string sqlCommandText = @"Select * from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FromDate + "# and #" + ToDate + "#";
            DataTable dt = new DataTable();
            SmartOfficePayroll_FillDataTable(sqlCommandText, "", dt);
            foreach (DataRow dr in dt.Rows)
            {
                TotalPayDays += dr["SalaryPayDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["SalaryPayDays"]);
                TotalPresentDays += dr["PresentDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["PresentDays"]);
                TotalSalaryCalendarDays += dr["SalaryCalendarDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["SalaryCalendarDays"]);
                TotalAbsentDays += dr["AbsentDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["AbsentDays"]);
                TotalPenaltyDays += dr["PenaltyDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["PenaltyDays"]);
                TotalLateBymins += dr["TotalLateByMins"] != DBNull.Value ? Convert.ToInt16(dr["TotalLateByMins"]):0;
                TotalEarlyBymins += dr["TotalEarlyByMins"] != DBNull.Value ? Convert.ToInt16(dr["TotalEarlyByMins"]) : 0;
            }
            TotalActualSalaryCalendarDays = 0.0M;
            DateTime FromDt = Convert.ToDateTime(FromDate).Date;
            DateTime ToDt = Convert.ToDateTime(ToDate).Date;
            decimal _PTGrossamount = 0, _EarnedPTAmount = 0;
            // Steps one month at a time from FromDate while the date is still on or before ToDate;
            // a range from the first of one month to the first of the month eleven months later
            // gives 12 passes.
            for (; FromDt <= ToDt; FromDt = FromDt.AddMonths(1))
            {
                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                // Calendar days are taken from the month table for each month, not from
                // attendance, so TotalActualSalaryCalendarDays counts months even where the
                // employee has no attendance row.
                decimal SalaryCalendayDays = objPRoll_MonthManagement.GetSalaryCalendayDaysByPayrollmonth(FromDt.ToString("yyyy-MM-d"));
                TotalActualSalaryCalendarDays += SalaryCalendayDays;
                sqlCommandText = "Select PTGrossAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear = #" + FromDt.ToString("yyyy-MM-dd") + "#";
                decimal PTGrossAmount = SmartOfficePayroll_ExecuteScalarDecimal(sqlCommandText, "");
                _PTGrossamount += PTGrossAmount;
                decimal _amount = 0;
                // The PT amount is summed only for months whose date differs from ToDt. In the
                // 12-month example above, 11 PT amounts are added while all 12 PT gross amounts
                // are. When ToDate falls on a different day of the month than FromDate, no pass
                // matches and every month's PT amount is added.
                if (FromDt.Date != ToDt.Date)
                {
                    sqlCommandText = "Select PTAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear = #" + FromDt.ToString("yyyy-MM-dd") + "#";
                     _amount = SmartOfficePayroll_ExecuteScalarDecimal(sqlCommandText, "");
                    _EarnedPTAmount += _amount;
                }
                writelog(FromDt.ToString("MMM-yyyy") +" -- > PTGrossamount "+ PTGrossAmount.ToString() + " and PTAmount-->" + _amount.ToString());
            }
            writelog("TotalPTGrossamount-->"+_PTGrossamount.ToString());
            writelog("TotalEarnedPTAmount -->" + _EarnedPTAmount.ToString());
            // Substitution is plain text replacement of each token with the number's string form.
            // The surrounding braces keep tokens that share a prefix apart, such as
            // {ShiftRosterWeeklyOff} and {ShiftRosterWeeklyOffSalaryCalendayDays}.
            sqlCommandText = "Select Expression from PRoll_Formula where FormulaId=" + FormulaId;
            string FormulaExpression = SmartOfficePayroll_ExecuteScalarString(sqlCommandText, "");
            FormulaExpression = FormulaExpression.Replace("{TotalPayDays}", TotalPayDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPresentDays}", TotalPresentDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPenaltyDays}", TotalPenaltyDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalSalaryCalendarDays}", TotalSalaryCalendarDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalActualSalaryCalendarDays}", TotalActualSalaryCalendarDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalAbsentDays}", TotalAbsentDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{ShiftRosterWeeklyOff}", ShiftRosterWeeklyOff.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalHolidayGroupHolidayCount}", TotalHolidayGroupHolidayCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalHolidayGroupHolidayCountSalaryCalendar}", TotalHolidayGroupHolidayCountSalaryCalendar.ToString());
            FormulaExpression = FormulaExpression.Replace("{ShiftRosterWeeklyOffSalaryCalendayDays}", ShiftRosterWeeklyOffSalaryCalendayDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{ShiftRosterWeeklyOffSalaryCalendayDays}", ShiftRosterWeeklyOffSalaryCalendayDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalLateCountAfterGraceTime}", TotalLateCountAfterGraceTime.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalMissedPunchCount}", TotalMissedPunchCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPTGrossamount}", _PTGrossamount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPTGrossamount}", _EarnedPTAmount.ToString());
            // This has to run before the salary-head loop below. That loop replaces
            // TotalEarned{name} for every head, and for a head named PT it would rewrite the inner
            // part of this token and leave a stray pair of braces around the number.
            FormulaExpression = FormulaExpression.Replace("{TotalEarned{PT}}", _EarnedPTAmount.ToString());

            // Each salary head's earnings are summed across the same month range and substituted
            // for TotalEarned{head name}; this costs one or two queries per head per month.
            sqlCommandText = "select * from proll_SalaryHeads";
            DataTable dtsalaryHeads = new DataTable();
            SmartOfficePayroll_FillDataTable(sqlCommandText, "", dtsalaryHeads);
            foreach(DataRow dr in dtsalaryHeads.Rows)
            {
                DateTime _FromDtdt = Convert.ToDateTime(FromDate).Date;
                DateTime _ToDtdt = Convert.ToDateTime(ToDate).Date;
                decimal SalaryHeadValue = 0;
                for (; _FromDtdt <= _ToDtdt; _FromDtdt = _FromDtdt.AddMonths(1))
                {
                    // Months other than SalaryMonth read stored earnings. The month being
                    // processed reads the in-memory table instead, because its earnings are still
                    // being calculated.
                    if(Convert.ToDateTime(SalaryMonth).Date != _FromDtdt.Date)
                    {
                        sqlCommandText = "select SalaryHeadAmount from PRoll_EmployeeActualEarningSalaryHeads "+
                            " where EmployeeId="+ EmployeeId+ " and SalaryMonthYear=#"+ _FromDtdt.ToString("yyyy-MM-dd") + "# and SalaryHeadId="+dr["SalaryHeadId"].ToString();
                        decimal amt = SmartOfficePayroll_ExecuteScalarDecimal(sqlCommandText, "");

                        // A zero stored earning falls back to the open-component amount for that
                        // month. So a head with an actual earning of 0 and an open component of
                        // 500 contributes 500 for that month.
                        if (amt == 0)
                        {
                            sqlCommandText = @"select SalaryHeadAmount from proll_EmployeeOpenComponentSalaryHeads 
                                                        where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + _FromDtdt.ToString("yyyy-MM-dd") + "# and SalaryHeadId=" + dr["SalaryHeadId"].ToString();
                            amt = SmartOfficePayroll_ExecuteScalarDecimal(sqlCommandText, "");
                        }
                        SalaryHeadValue += amt;
                    }
                    else
                    {
                        DataRow row = objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryHeadId=" + dr["SalaryHeadId"].ToString()).FirstOrDefault();
                        decimal amt = 0;
                        // A head missing from the in-memory table adds nothing for the current
                        // month.
                        if (row != null)
                        {
                            amt = Convert.ToDecimal(row["ActualEarningAmount"]);
                        }
                        SalaryHeadValue += amt;
                    }
                }
                string headRplace = "TotalEarned{" + dr["SalaryHeadName"].ToString() + "}";
                FormulaExpression = FormulaExpression.Replace(headRplace, SalaryHeadValue.ToString());
            }
            // Component{head name} tokens are filled from the theoretical fixed rate for
            // SalaryMonth only, not summed over the range; the query loop is skipped when the
            // expression has no such token.
            if (FormulaExpression.Contains("Component{"))
            {
                foreach (DataRow dr in dtsalaryHeads.Rows)
                {
                    string headRplace = "Component{" + dr["SalaryHeadName"].ToString() + "}";
                    sqlCommandText = "select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                        " where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "# and SalaryHeadId=" + dr["SalaryHeadId"].ToString();
                    decimal amt = SmartOfficePayroll_ExecuteScalarDecimal(sqlCommandText, "");
                    FormulaExpression = FormulaExpression.Replace(headRplace, amt.ToString());
                }
            }
            writelog("Final PT Formula Expression-->" + FormulaExpression);
            // NCalc parses the substituted text. Any token left unreplaced stays in the expression
            // as text when it is evaluated.
            Expression e = new Expression(FormulaExpression);
            decimal PTAmount = Convert.ToDecimal(e.Evaluate());
            writelog("Final PT Amount-->" + PTAmount.ToString());
            // The result is floored at zero, so a formula giving -120 returns 0.
            if (PTAmount < 0)
                PTAmount = 0;
            return PTAmount;
        }
        /// <summary>
        /// Evaluates one formula for a single SalaryMonth, using the in-memory earnings table, the
        /// latest gross and CTC record, and many attendance counters held on the class. There is no
        /// clamp here, so a negative result is returned as it is.
        /// </summary>
        decimal CalculateFormulaValue(string FormulaId, string SalaryMonth, string EmployeeId)
        {
            string sqlCommandText = "Select Expression from PRoll_Formula where FormulaId=" + FormulaId;
            string FormulaExpression = SmartOfficePayroll_ExecuteScalarString(sqlCommandText, "");
            // A missing or blank expression short-circuits to 0 before any other query runs.
            if (string.IsNullOrWhiteSpace(FormulaExpression))
            {
                return 0;
            }
            decimal TotalPayDays,TotalPresentDays,TotalSalaryCalendarDays,TotalAbsentDays;
            TotalPayDays = 0.0M;
            TotalPresentDays = 0.0M;
            TotalSalaryCalendarDays = 0.0M;
            TotalAbsentDays = 0.0M;
            // Unlike the PT version, this reads attendance for exactly one month.
            sqlCommandText = "Select * from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear = #" + SalaryMonth + "#";
            DataTable dt = new DataTable();
            SmartOfficePayroll_FillDataTable(sqlCommandText, "", dt);
            foreach (DataRow dr in dt.Rows)
            {
                TotalPayDays += dr["SalaryPayDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["SalaryPayDays"]);
                TotalPresentDays += dr["PresentDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["PresentDays"]);
                TotalSalaryCalendarDays += dr["SalaryCalendarDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["SalaryCalendarDays"]);
                TotalAbsentDays += dr["AbsentDays"] == DBNull.Value ? 0.0M : Convert.ToDecimal(dr["AbsentDays"]);
            }
            // Each in-memory earning row replaces Earned{head name} with its amount, and a blank
            // amount becomes 0. A name lookup runs once per row. If two rows share a head, only
            // the first replacement takes effect, because the token is gone after it.
            foreach (DataRow dr in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows)
            {
                decimal ActualEarningAmount= 0;
                if(dr != null && !string.IsNullOrWhiteSpace(dr["ActualEarningAmount"].ToString()))
                {
                    ActualEarningAmount = Convert.ToDecimal(dr["ActualEarningAmount"]);
                }

                string ids = Convert.ToString(dr["SalaryHeadId"]);
                string shName = SmartOfficePayroll_ExecuteScalarString("Select SalaryHeadName from proll_SalaryHeads where SalaryHeadId=" + ids, "");
                shName = "Earned{" + shName + "}";
                FormulaExpression = FormulaExpression.Replace(shName, ActualEarningAmount.ToString());
            }

            // Earned tokens for heads that have no in-memory row are set to 0. This must follow
            // the loop above, or it would zero heads that do have earnings.
            if (FormulaExpression.Contains("Earned{"))
            {
                string sqlCommandTextsh = "Select SalaryHeadName from proll_SalaryHeads";
                DataTable dtEarnsh = new DataTable();
                SmartOfficePayroll_FillDataTable(sqlCommandTextsh, "", dtEarnsh);

                foreach (DataRow dr in dtEarnsh.Rows)
                {
                    string shName = dr["SalaryHeadName"].ToString();
                    shName = "Earned{" + shName + "}";
                    FormulaExpression = FormulaExpression.Replace(shName, "0");
                }
            }

            decimal GrossSalary=0.0M, CTC =0.0M ;
            // The gross and CTC in effect are taken from the latest record whose EffectiveFrom is
            // on or before SalaryMonth. If no such record exists, both stay 0.
            sqlCommandText = "select top 1 GrossSalary,CTC from EmployeesGrossCTC where #" + SalaryMonth + "#>=EffectiveFrom and EmployeeId=" + EmployeeId + " order by EffectiveFrom desc";
            SmartOfficePayroll_FillDataTable(sqlCommandText, "", objEmployeesGrossCTCDataTable);
            if (objEmployeesGrossCTCDataTable.Rows.Count > 0)
            {
                GrossSalary = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["GrossSalary"]);
                CTC = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["CTC"]);
            }
            // Most of these values are class fields filled elsewhere in the payroll run, not the
            // local totals, so they must be set before this method is called. {TotalPayDays} and
            // {PayDays} both take the PayDays field rather than the local TotalPayDays.
            FormulaExpression = FormulaExpression.Replace("{Salary Calendar Days}", SalaryCalendayDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{Gross Salary}", GrossSalary.ToString());
            FormulaExpression = FormulaExpression.Replace("{CTC}", CTC.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPayDays}", PayDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPresentDays}", TotalPresentDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalSalaryCalendarDays}", TotalSalaryCalendarDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{ShiftRosterWeeklyOff}", ShiftRosterWeeklyOff.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalHolidayGroupHolidayCount}", TotalHolidayGroupHolidayCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalLateCountAfterGraceTime}", TotalLateCountAfterGraceTime.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalMissedPunchCount}", TotalMissedPunchCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalHolidayGroupHolidayCountSalaryCalendar}", TotalHolidayGroupHolidayCountSalaryCalendar.ToString());
            FormulaExpression = FormulaExpression.Replace("{ShiftRosterWeeklyOffSalaryCalendayDays}", ShiftRosterWeeklyOffSalaryCalendayDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalAbsentDays}", TotalAbsentDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{PayDays}", PayDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{PresentDays}", TotalPresentDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{SalaryCalendarDays}", TotalSalaryCalendarDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{AbsentDays}", TotalAbsentDays.ToString());
            FormulaExpression = FormulaExpression.Replace("{LWFEarnedGross}", LWFGross.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPresentDays}", TotalPresentCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPenaltyDays}", TotalPenaltyCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPaidLeaveTaken}", TotalLeaveCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalLOPLeaveTaken}", TotalLOPLeaveCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalWeekOffCount}", TotalWeekOffCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPaidHolidaysCount}", TotalPaidHolidaysCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalHolidayGroupHolidayCount}", TotalHolidayGroupHolidayCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalHolidayGroupHolidayCountSalaryCalendar}", TotalHolidayGroupHolidayCountSalaryCalendar.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalLateCountAfterGraceTime}", TotalLateCountAfterGraceTime.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalMissedPunchCount}", TotalMissedPunchCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPaidHolidaysCount}", TotalPaidHolidaysCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalWeekOffPresentCount}", TotalWeekOffPresentCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalWeekOffWithoutPresentCount}",TotalWeekOffWithoutPresentCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPresentWithoutWOPCount}", TotalPresentWithoutWOPCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPaidHolidaysWithPresentCount}", TotalPaidHolidaysWithPresentCount.ToString());
            FormulaExpression = FormulaExpression.Replace("{TotalPaidHolidaysWithoutPresentCount}", TotalPaidHolidaysWithoutPresentCount.ToString());
            
            writelog("LWF Formula Expression-" + FormulaExpression);
            Expression e = new Expression(FormulaExpression);
            // Because this result is not floored, callers receive negative values unchanged.
            return Convert.ToDecimal(e.Evaluate());
        }
        /// <summary>
        /// At the check months, or in the month of DOR, this works out how much flexible-benefit
        /// money already paid this financial year is not covered by proof. That remainder is added
        /// to annual taxable income and may also be paid out as a taxable earning.
        /// </summary>
        void CalculateFBPAtEnd(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // The method runs only when the salary month is listed in FBPCheckMonth, or when DOR
            // falls in the same month and year as the salary month; otherwise it does nothing.
            if (FBPCheckMonth.Contains(SalaryMonthVarchar) || (this.DOR.Month == this.SalaryMonthDateTime.Month && this.DOR.Year == this.SalaryMonthDateTime.Year))
            {
                string sqlcommandtext = "select *  from PRoll_SalaryHeads where IsFBP=1";
                // Every head flagged IsFBP is loaded into the shared objtmpPRoll_SalaryHeads table
                // and handled one at a time.
                SmartOfficePayroll_FillDataTable(sqlcommandtext, "", objtmpPRoll_SalaryHeads);
                foreach (DataRow dr in objtmpPRoll_SalaryHeads.Rows)
                {
                    bool IsProfSubmissionRequired = false, IsPayRemainingAmountTaxableAtEnd = false,AcceptDeclaration=false;
                    int SalaryHeadId = 0;
                    string SalaryHeadName = "";
                    SalaryHeadId = Convert.ToInt16(dr["SalaryHeadId"]);
                    SalaryHeadName = Convert.ToString(dr["SalaryHeadName"]);
                    IsPayRemainingAmountTaxableAtEnd = ((dr["IsPayRemainingAmountTaxableAtEnd"] != DBNull.Value) && (Convert.ToBoolean(dr["IsPayRemainingAmountTaxableAtEnd"])));
                    IsProfSubmissionRequired = ((dr["IsProfSubmissionRequired"] != DBNull.Value) && (Convert.ToBoolean(dr["IsProfSubmissionRequired"])));
                    AcceptDeclaration = SmartOfficePayroll_ExecuteScalarBool("select IsAcceptDeclaration from proll_Salaryheads where SalaryHeadId="+SalaryHeadId.ToString(), "");
                    // Under the new tax regime all three flags are cleared. The
                    // declaration-or-proof test below then fails, so no FBP head is processed.
                    if(IsNewTaxRegime)
                    {
                        AcceptDeclaration = false;
                        IsProfSubmissionRequired = false;
                        IsPayRemainingAmountTaxableAtEnd = false;
                    }
                    DataRow row = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault();
                    decimal NonTaxableUpperLimit = 0;
                    if (row != null)
                    {
                         NonTaxableUpperLimit = Convert.ToDecimal(row["NonTaxableUpperLimit"]);
                    }

                    // The exemption reference comes from the most recently valid structure row for
                    // this head in the employee's SalaryStructureId.
                    int TDSExemptionReferenceId = SmartOfficePayroll_ExecuteScalarInt("select top 1 TDSExemptionReferenceId from PRoll_SalaryStructureHeads where SalaryHeadId=" + SalaryHeadId + " and SalaryStructureId="+SalaryStructureId+" order by ValidFrom desc", "");
                    // A head is processed only when its reference id is not 15 and it either
                    // accepts a declaration or requires proof.
                    if(TDSExemptionReferenceId != 15
                        && (AcceptDeclaration || IsProfSubmissionRequired))
                    {
                        // Approved proof amounts are summed by invoice date from the start of the
                        // financial year to the end of the salary month.
                        decimal totalProofSubmitted = SmartOfficePayroll_ExecuteScalarDecimal(@" 
                        select SUM(SubmittedProffAmount) 
                        from PRoll_FBPEmployeeProfSubmissionDetails 
                        where InvoiceDate 
                        between #" + FinalcialYearBeginMonth + "#  and #" + this.SalaryMonthEndDay + "# and IsApproved=1 and EmployeeId=" + EmployeeId + " and SalaryHeadId="+SalaryHeadId,"");
                        decimal MonthlyActualAmount = SmartOfficePayroll_ExecuteScalarDecimal(@" 
                        select YearlyActualAmount 
                        from PRoll_EmployeeFBPMonthly 
                        where 
                        EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and FinancialYear="+FinancialYear.ToString(),"");
                        decimal YearlyValue = SmartOfficePayroll_ExecuteScalarDecimal(@" 
                        select YearlyTotalAmount 
                        from PRoll_EmployeeFBPMonthly 
                        where 
                       EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and FinancialYear=" + FinancialYear.ToString(), "");
                        // Order of precedence for the covered amount: YearlyActualAmount if it is
                        // positive, then YearlyTotalAmount if it is positive, then the summed
                        // proofs. With proofs of 18000, a yearly actual of 0 and a yearly total of
                        // 24000, the covered amount is 24000.
                        if (MonthlyActualAmount > 0)
                        {
                            totalProofSubmitted = MonthlyActualAmount;
                        }
                        else if(YearlyValue >0)
                        {
                            totalProofSubmitted = YearlyValue;
                        }

                        // The FBP already paid is the sum of monthly FBP amounts from the start of
                        // the year through the salary month; arrears earned in that window are
                        // added next.
                        decimal totalFBPEarnedAlreadyPaid = SmartOfficePayroll_ExecuteScalarDecimal(@"
                        select SUM(FBPAmount) 
                        from PRoll_EmployeeEarnedFBPMonthWise 
                        where SalaryMonthYear between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonthDateTime.ToString("yyyy-MM-dd") + "#  " +
                        "and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId,"");
                        decimal totalFBPArrearEarned = SmartOfficePayroll_ExecuteScalarDecimal(@"
                        select SUM(ArrearAmount) 
                        from PRoll_EmployeeArrearAmount 
                        where ArrearEarnedMonth between #" + FinalcialYearBeginMonth + "# and #" + SalaryMonthDateTime.ToString("yyyy-MM-dd") + "#  " +
                        "and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId, "");
                        totalFBPEarnedAlreadyPaid = totalFBPEarnedAlreadyPaid + totalFBPArrearEarned;
                        // add arrear amounts

                        decimal RemainingTaxableFBPAmount = totalFBPEarnedAlreadyPaid - totalProofSubmitted;
                        // Remaining taxable amount = paid minus covered, floored at zero. Paid
                        // 30000 and covered 24000 gives 6000, while covered 35000 gives 0.
                        if (RemainingTaxableFBPAmount < 0)
                            RemainingTaxableFBPAmount = 0;

                        // If the in-memory earnings table has no columns yet, its schema is
                        // created here so the row added below has columns to go into.
                        if (objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Count == 0)
                        {
                            objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("EmployeeId",typeof(Int32));
                            objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("SalaryMonthYear", typeof(DateTime));
                            objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("SalaryHeadId", typeof(Int32));
                            objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("ActualEarningAmount", typeof(decimal));
                            objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsPayInSalaryPayslip", typeof(bool));
                            objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsShowInNetEarningOnly", typeof(bool));
                            objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Columns.Add("IsFBP", typeof(bool));
                        }

                        // Pay-at-end heads turn the uncovered amount into an actual earning. Heads
                        // that only accept a declaration, handled further down, add it to income
                        // without paying it.
                        if (IsPayRemainingAmountTaxableAtEnd)
                        {

                            {
                                if (RemainingTaxableFBPAmount > 0)
                                {
                                    // The SQL holds the literal word RoundLength inside ROUND, and
                                    // it is swapped for the configured digit count just before
                                    // execution. The Replace therefore has to stay ahead of
                                    // ExecuteNonQuery.
                                    sqlcommandtext = @"insert into 
                                 PRoll_EmployeeActualEarningSalaryHeads
                                (EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount,IsSalaryStop)
                                  select " + EmployeeId + ",'" + SalaryMonth + "'," + SalaryHeadId + ",ROUND("+RemainingTaxableFBPAmount.ToString()+",RoundLength)," + IsSalaryOnStop;

                                    
                                    // The same rounded amount is added to the in-memory table, so
                                    // later formula evaluations in this run see the new earning.
                                    // The values fill the columns in order, so
                                    // IsPayInSalaryPayslip gets true and IsShowInNetEarningOnly
                                    // gets false.
                                    objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId, SalaryMonth,SalaryHeadId, Math.Round(RemainingTaxableFBPAmount, RoundLength), true, false);


                                    sqlcommandtext = sqlcommandtext.Replace("RoundLength", RoundLength.ToString());
                                    SmartOfficePayroll_ExecuteNonQuery(sqlcommandtext, "");
                                }
                                // The taxable-FBP marker row is written for every pay-at-end head
                                // that gets this far, even when the remaining amount is zero and
                                // no earning row was inserted.
                                sqlcommandtext = @"insert into 
                                 Proll_TaxableFBP
                                (SalaryHeadId,EmployeeId,SalaryMonthYear)
                                  select " + SalaryHeadId + "," + EmployeeId + ",'" + SalaryMonth + "'";

                                SmartOfficePayroll_ExecuteNonQuery(sqlcommandtext, "");

                                // The unrounded remainder is what goes into annual taxable income.
                                TotalannualIncomeas += RemainingTaxableFBPAmount;
                                writelog("RemainingTaxableFBPAmount for Salary Head - " + SalaryHeadName + " and RemainingTaxableFBPAmount - " + RemainingTaxableFBPAmount.ToString());
                            }
                        }

                        else if (AcceptDeclaration && !IsPayRemainingAmountTaxableAtEnd)
                        {
                            {
                                // Declaration-only heads add the remainder to annual income but
                                // create no earning or marker row.
                                TotalannualIncomeas += RemainingTaxableFBPAmount;
                                writelog("RemainingTaxableFBPAmount for Salary Head - " + SalaryHeadName + " and RemainingTaxableFBPAmount - " + RemainingTaxableFBPAmount.ToString());

                            }
                        }

                    }

                    
                }
            }
        }

        /// <summary>
        /// Rebuilds the employee's house rent allowance exemption for the whole financial year.
        /// Each month it takes the smallest of HRA received, rent minus 10% of basic, and 40% (or
        /// 50% when metro) of basic, then writes a row for each month and a yearly total row.
        /// Months up to the salary month use actual earnings plus arrears; later months use
        /// projected rates.
        /// </summary>
        void CalculateHRA(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            DateTime startDate = Convert.ToDateTime(FinalcialYearBeginMonth);
            DateTime EndDate = Convert.ToDateTime(FinalcialYearEndMonth);
            DateTime startDateCurrent = Convert.ToDateTime(FinalcialYearBeginMonth);
            DateTime EndDateCurrent = Convert.ToDateTime(FinalcialYearEndMonth);

            {
                string sqlcomandtext = "";
                // Existing monthly rows for the year and the yearly computation row are deleted
                // first, so the method can be rerun without duplicating rows.
                sqlcomandtext = " delete from Proll_MonthlyHRACalculation where EmployeeId=" + EmployeeId + " and PayrollMonth between #" + startDate.ToString("yyyy-MM-dd") + "# and #" + EndDate.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sqlcomandtext, "");
                sqlcomandtext = "delete from  PRoll_EmployeeHRATaxComputation where EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_ExecuteNonQuery(sqlcomandtext, "");

                sqlcomandtext = " delete from Proll_MonthlyHRACalculation where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + startDateCurrent.ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(sqlcomandtext, "");
            }

            string s = @"select top 1 IsZeroHRA from Employees where EmployeeId=" + EmployeeId;
            // An employee flagged IsZeroHRA returns here, after the deletes, so they are left with
            // no HRA rows for the year and the exemption field is not touched.
            if(SmartOfficePayroll_ExecuteScalarBool(s,""))
            {
                return;
            }
             
            decimal EligibleHRAExemption = 0;
            bool IsMetro = false;
            IsMetro = SmartOfficePayroll_ExecuteScalarBool("select IsMetro from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + startDateCurrent.ToString("yyyy-MM-dd") + "# and EmployeeId="+EmployeeId, "");
            decimal TotalRentPaidAmount = 0;
            decimal TotalActualHRAReceived = 0;
            decimal TotalRentPaidLess10Basic = 0;
            decimal TotalBasic40Per = 0;
            bool IsBasicGot = true;
            // Each month is visited from the financial year's start to its end. IsMetro is reread
            // from that month's rent row, so a month with no rent row counts as non-metro.
            for (; startDateCurrent <= EndDateCurrent; startDateCurrent = startDateCurrent.AddMonths(1))
            {
                IsMetro = SmartOfficePayroll_ExecuteScalarBool("select IsMetro from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + startDateCurrent.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                decimal HRAReceived = 0.0M;
                decimal Earned = 0.0M;
                decimal Loss = 0.0M;
                // Months up to and including the salary month take actual HRA earnings for that
                // month plus HRA arrears earned in it. Later months take the projected HRA amount,
                // which has no month filter and so is the same for every future month.
                if (startDateCurrent <= SalaryMonthDateTime)
                {
                    foreach (DataRow dr in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA + " and SalaryMonthYear='" + startDateCurrent.ToString("yyyy-MM-dd") + "'"))
                    {
                        Earned += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                    }
                    if (IsBasicGot)
                    {
                        foreach (DataRow dr in objtmpPRoll_EmployeeArrearEarningSalaryAsOf.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA + " and ArrearEarnedMonth='" + startDateCurrent.ToString("yyyy-MM-dd") + "'"))
                        {
                            Loss += Convert.ToDecimal(dr["ArrearAmount"]);
                        }
                    }
                }
                else
                {
                    foreach (DataRow dr in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable.Select("TDSExemptionReferenceId=" + (int)TDSReference.HRA))
                    {
                        Earned += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                    }
                }

                HRAReceived = Earned + Loss;
                TotalActualHRAReceived += HRAReceived;

                decimal RentPaidAmountLess10Basic = 0, RentAmount = 0, RentAmount10Basic25Per = 0;
                decimal temp = 0;
                decimal temp2 = 0;
                decimal temp3 = 0;
                decimal temp4 = 0;
                decimal temp5 = 0;

                RentAmount10Basic25Per = 0;
                temp = 0;
                temp2 = 0;
                temp3 = 0;
                temp4 = 0;
                temp5 = 0;

                // Rent comes from the monthly rent table, and a month with no row counts as 0
                // rent. The amount is added to the yearly rent total.
                RentAmount = SmartOfficePayroll_ExecuteScalarDecimal("select RentPaidAmount  from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + startDateCurrent.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                TotalRentPaidAmount += RentAmount;


                {

                    if (startDateCurrent <= SalaryMonthDateTime)
                    {
                        // Basic is the total of heads with exemption reference ids 2 and 12, taken
                        // from actuals plus arrears or from the projection in the same way as HRA
                        // above.
                        foreach (DataRow dr in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and SalaryMonthYear='" + startDateCurrent.ToString("yyyy-MM-dd") + "'"))
                        {
                            temp += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        }
                        if (IsBasicGot)
                        {
                            foreach (DataRow dr in objtmpPRoll_EmployeeArrearEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and ArrearEarnedMonth='" + startDateCurrent.ToString("yyyy-MM-dd") + "'"))
                            {
                                temp2 += Convert.ToDecimal(dr["ArrearAmount"]);
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow dr in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable.Select("TDSExemptionReferenceId in(2,12)"))
                        {
                            temp3 += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        }
                    }
                    temp4 = temp3 + temp + temp2;

                    // Rent minus 10% of basic, floored at zero. Rent of 12000 and basic of 20000
                    // gives 10000, while rent of 1500 on the same basic gives 0.
                    RentPaidAmountLess10Basic = RentAmount - (temp4 * Convert.ToDecimal(0.1));

                    if (RentPaidAmountLess10Basic < 0)
                        RentPaidAmountLess10Basic = 0;
                    TotalRentPaidLess10Basic += RentPaidAmountLess10Basic;

                }
                {

                    RentAmount10Basic25Per = 0.0M;
                    temp = 0;
                    temp2 = 0;
                    temp3 = 0;
                    temp4 = 0;
                    temp5 = 0;
                    // This block works out the same basic again into temp5, which is kept apart
                    // because it is both the base for the percentage limit and the BasicAmount
                    // written to the monthly row.
                    RentAmount = SmartOfficePayroll_ExecuteScalarDecimal("select RentPaidAmount  from Proll_EmployeeMonthlyRentPaid where RentPaidMonth=#" + startDateCurrent.ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId, "");
                    if (startDateCurrent <= SalaryMonthDateTime)
                    {
                        foreach (DataRow dr in objtmpPRoll_EmployeeActualEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and SalaryMonthYear='" + startDateCurrent.ToString("yyyy-MM-dd") + "'"))
                        {
                            temp += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        }
                        if (IsBasicGot)
                        {
                            foreach (DataRow dr in objtmpPRoll_EmployeeArrearEarningSalaryAsOf.Select("TDSExemptionReferenceId in(2,12) and ArrearEarnedMonth='" + startDateCurrent.ToString("yyyy-MM-dd") + "'"))
                            {
                                temp2 += Convert.ToDecimal(dr["ArrearAmount"]);
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow dr in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable.Select("TDSExemptionReferenceId in(2,12)"))
                        {
                            temp3 += Convert.ToDecimal(dr["SalaryHeadAmount"]);
                        }
                    }
                    temp5 = temp + temp2 + temp3;



                    // The percentage limit is 40% of basic outside a metro and 50% in one, so
                    // basic of 20000 gives 8000 or 10000.
                    if (!IsMetro)
                    {
                        RentAmount10Basic25Per = temp5 * Convert.ToDecimal(0.4);
                    }
                    else
                    {
                        RentAmount10Basic25Per = temp5 * Convert.ToDecimal(0.5);
                    }
                    TotalBasic40Per = TotalBasic40Per + RentAmount10Basic25Per;
                }
                {

                    temp = 0;
                    temp2 = 0;
                    temp4 = 0;
                    // The exemption is the smallest of the three values. With HRA 10000,
                    // rent-less-10% 10000 and a 40% limit of 8000, the first comparison gives
                    // 10000 and the second gives 8000.
                    if (HRAReceived > RentPaidAmountLess10Basic)
                        temp = RentPaidAmountLess10Basic;
                    else
                        temp = HRAReceived;


                    if (temp > RentAmount10Basic25Per)
                        temp2 = RentAmount10Basic25Per;
                    else
                        temp2 = temp;



                    temp4 = temp2;

                    {
                        if (temp4 < 0)
                            temp4 = 0.0M;
                    }
                    // Each month's exemption is rounded to a whole number with ties to even (2.5
                    // becomes 2) before it is added to the running total. The monthly row below
                    // stores the unrounded value.
                    EligibleHRAExemption += Convert.ToInt64(temp4);
                    this.EligibleHRAExemption = EligibleHRAExemption;
                    string sqlcomandtext = "insert into Proll_MonthlyHRACalculation(PayrollMonth, EmployeeId, ActualHRAReceived, RentPaidAmount, BasicAmount, RentPaidLess10Basic, Basic40Per,EligibleHRAExemption) " +
                        "select '" + startDateCurrent.ToString("yyyy-MM-dd") + "'," + EmployeeId + "," + HRAReceived + "," + RentAmount + "," + temp5 + "," + RentPaidAmountLess10Basic + "," + RentAmount10Basic25Per + "," + temp4;
                    SmartOfficePayroll_ExecuteNonQuery(sqlcomandtext, "");
                    // For an employee with Status Resigned, the loop stops after the month of DOR,
                    // so later months get no row and add nothing to any total.
                    if (this.DOR.Year == startDateCurrent.Year && this.DOR.Month == startDateCurrent.Month && this.Status == "Resigned")
                        break;
                }
            }
            {
                // One row for the year records the accumulated totals, with the exemption taken
                // from the running class field after the loop.
                string sqlcomandtext = "insert into PRoll_EmployeeHRATaxComputation(EmployeeId,ReantPaid,ActualHRAReceived,Basic40Per,RentPaidLess10Basic,FinancialYear,HRAExemption)" +
                    "select " + EmployeeId + "," + TotalRentPaidAmount + "," + TotalActualHRAReceived + "," + TotalBasic40Per + "," + TotalRentPaidLess10Basic + "," + FinancialYear + " ," + this.EligibleHRAExemption;
                SmartOfficePayroll_ExecuteNonQuery(sqlcomandtext, "");
            }

        }
        #endregion
    }
}
