/*
 * Stores, looks up, checks and test-evaluates payroll formulas kept in the PRoll_Formula table.
 * Database methods build SQL text, run it through helpers inherited from DatabaseGlobal between
 * OpenConnection and CloseConnection, and pass string values through EscapeSql. Add, update and
 * delete each run a guard query first and throw if it returns a positive value. VerifyFormula
 * swaps every known placeholder for a sample value and lets NCalc evaluate the result, with Min,
 * Max and SOIf supplied as custom functions. The two validators check whether a formula uses any
 * token from GetAllComponentForClaculateWhilePayrollProcess while its salary head is not flagged
 * for calculation during payroll processing.
 */
using pelteLin_Library.Data_Access_Layler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using NCalc;
using MoreLinq;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Data access for formulas; the connection helpers and the SmartOfficePayroll_* query methods
    /// come from the DatabaseGlobal base class, so each method opens and closes the connection
    /// itself.
    /// </summary>
    public class FormulaManagement : DatabaseGlobal
    {

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: it's
        /// becomes it''s. A null value becomes an empty string, because Convert.ToString on a null
        /// object returns string.Empty.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public void AddFormula(TorroTec.Models.Formula objFormula)
        {
            try
            {
                OpenConnection();
                // Names must be unique; this probe returns 1 when any row already uses the name.
                string QueryCheck = "select 1 from PRoll_Formula where FormulaName='" + EscapeSql(objFormula.FormulaName) + "'";
                // The check runs before the insert, so a duplicate name throws and nothing is
                // written; the finally block still closes the connection.
                if (SmartOfficePayroll_ExecuteScalarInt(QueryCheck) > 0)
                    throw new Exception("FormulaName is already exists., 18, 0");

                // The Component column is filled from SelectedComponents here, while UpdateFormula
                // writes the Component property.
                string Query = " INSERT INTO PRoll_Formula (FormulaName, Expression,Component) Values ('" + EscapeSql(objFormula.FormulaName) + "', '" + EscapeSql(objFormula.Expression) + "','" + EscapeSql(objFormula.SelectedComponents) + "')";

                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns the fixed set of placeholder tokens, each with the same braced text as Text and
        /// Value. Both validator methods scan formula text for these exact strings, so adding or
        /// renaming a token here changes which formulas are reported.
        /// </summary>
        public List<SelectListItem> GetAllComponentForClaculateWhilePayrollProcess()
        {
            return new List<SelectListItem>
            {
                new SelectListItem() { Text="{TotalPayDays}", Value = "{TotalPayDays}" },
                new SelectListItem() { Text="{TotalPresentDays}", Value = "{TotalPresentDays}" },
                new SelectListItem() { Text="{TotalPenaltyDays}", Value = "{TotalPenaltyDays}" },
                new SelectListItem() { Text="{TotalSalaryCalendarDays}", Value = "{TotalSalaryCalendarDays}" },
                new SelectListItem() { Text="{TotalActualSalaryCalendarDays}", Value = "{TotalActualSalaryCalendarDays}" },
                new SelectListItem() { Text="{TotalDurationWorkedHours}", Value = "{TotalDurationWorkedHours}" },
                new SelectListItem() { Text="{DurationWorkedHours}", Value = "{DurationWorkedHours}" },
                new SelectListItem() { Text="{TotalDurationWorkedHourPart}", Value = "{TotalDurationWorkedHourPart}" },
                new SelectListItem() { Text="{TotalDurationWorkedMinutePart}", Value = "{TotalDurationWorkedMinutePart}" },
                new SelectListItem() { Text="{DurationWorkedHourPart}", Value = "{DurationWorkedHourPart}" },
                new SelectListItem() { Text="{DurationWorkedMinutePart}", Value = "{DurationWorkedMinutePart}" },
                new SelectListItem() { Text="{DailyTotalDurationWorkedHourPart}", Value = "{DailyTotalDurationWorkedHourPart}" },
                new SelectListItem() { Text="{DailyTotalDurationWorkedMinutePart}", Value = "{DailyTotalDurationWorkedMinutePart}" },
                new SelectListItem() { Text="{DailyDurationWorkedHourPart}", Value = "{DailyDurationWorkedHourPart}" },
                new SelectListItem() { Text="{DailyDurationWorkedMinutePart}", Value = "{DailyDurationWorkedMinutePart}" },
                new SelectListItem() { Text="{TotalHolidayGroupHolidayCount}", Value = "{TotalHolidayGroupHolidayCount}" },
                new SelectListItem() { Text="{TotalHolidayGroupHolidayCountSalaryCalendar}", Value = "{TotalHolidayGroupHolidayCountSalaryCalendar}" },
                new SelectListItem() { Text="{TotalLateCountAfterGraceTime}", Value = "{TotalLateCountAfterGraceTime}" },
                new SelectListItem() { Text="{TotalMissedPunchCount}", Value = "{TotalMissedPunchCount}" },
                new SelectListItem() { Text="{TotalPaidLeaveTaken}", Value = "{TotalPaidLeaveTaken}" },
                new SelectListItem() { Text="{PTGross}", Value = "{PTGross}" },
                new SelectListItem() { Text="{TotalLOPLeaveTaken}", Value = "{TotalLOPLeaveTaken}" },
                new SelectListItem() { Text="{TotalAbsentDays}", Value = "{TotalAbsentDays}" },
                new SelectListItem() { Text="{CanteenEmployeeContri}", Value = "{CanteenEmployeeContri}" },
                new SelectListItem() { Text="{CanteenEmployerContri}", Value = "{CanteenEmployerContri}" },
                new SelectListItem() { Text="{TotalPTGrossamount}", Value = "{TotalPTGrossamount}" },
                new SelectListItem() { Text="{TotalPresentWithoutWOPCount}", Value = "{TotalPresentWithoutWOPCount}" },
                new SelectListItem() { Text="{TotalPaidHolidaysWithPresentCount}", Value = "{TotalPaidHolidaysWithPresentCount}" },
                new SelectListItem() { Text="{TotalPaidHolidaysWithoutPresentCount}", Value = "{TotalPaidHolidaysWithoutPresentCount}" },
                new SelectListItem() { Text="{TotalWeekOffCount}", Value = "{TotalWeekOffCount}" },
                new SelectListItem() { Text="{TotalWeekOffwithoutPaidLeaveCount}", Value = "{TotalWeekOffwithoutPaidLeaveCount}" },
                new SelectListItem() { Text="{TotalHolidayWithoutPaidLeaveCount}", Value = "{TotalHolidayWithoutPaidLeaveCount}" },
                new SelectListItem() { Text="{TotalPaidHolidaysCount}", Value = "{TotalPaidHolidaysCount}" },
                new SelectListItem() { Text="{TotalWeekOffPresentCount}", Value = "{TotalWeekOffPresentCount}" },
                new SelectListItem() { Text="{TotalWeekOffWithoutPresentCount}", Value = "{TotalWeekOffWithoutPresentCount}" },
                new SelectListItem() { Text="{TotalLOPArrearDays}", Value = "{TotalLOPArrearDays}" },
                new SelectListItem() { Text="{TotalLateCount}", Value = "{TotalLateCount}" },
                new SelectListItem() { Text="{TotalLateByMins}", Value = "{TotalLateByMins}" },
                new SelectListItem() { Text="{TotalEarlyByMins}", Value = "{TotalEarlyByMins}" },
                new SelectListItem() { Text="{TotalEarlyCount}", Value = "{TotalEarlyCount}" },
                new SelectListItem() { Text="{ActualSalaryCalendarDays}", Value = "{ActualSalaryCalendarDays}" },
                new SelectListItem() { Text="{ShiftRosterWeeklyOff}", Value = "{ShiftRosterWeeklyOff}" },
                new SelectListItem() { Text="{ShiftRosterWeeklyOffSalaryCalendayDays}", Value = "{ShiftRosterWeeklyOffSalaryCalendayDays}" },
                new SelectListItem() { Text="{SalaryCalendarDays}", Value = "{SalaryCalendarDays}" } ,
                new SelectListItem() { Text="{SalaryPayDays}", Value = "{SalaryPayDays}" } ,
                new SelectListItem() { Text="{AbsentDays}", Value = "{AbsentDays}" } ,
                new SelectListItem() { Text="{PresentDays}", Value = "{PresentDays}" },
                new SelectListItem() { Text="{DailyMissedPunch}", Value = "{DailyMissedPunch}" },
                new SelectListItem() { Text="{DailyLateByMins}", Value = "{DailyLateByMins}" },
                new SelectListItem() { Text="{DailyEarlyByMins}", Value = "{DailyEarlyByMins}" },
                new SelectListItem() { Text="{DailyUnitProduced}", Value = "{DailyUnitProduced}" },

                new SelectListItem() { Text="{DailyPresent}", Value = "{DailyPresent}" },
                new SelectListItem() { Text="{DailyAbsent}", Value = "{DailyAbsent}" },
                new SelectListItem() { Text="{DailyWeeklyOff}", Value = "{DailyWeeklyOff}" },
                new SelectListItem() { Text="{DailyHoliday}", Value = "{DailyHoliday}" },
                new SelectListItem() { Text="{DailyLeaveStatus}", Value = "{DailyLeaveStatus}" },
                new SelectListItem() { Text="{DailyOT}", Value = "{DailyOT}" },
                new SelectListItem() { Text="{DailyOT1}", Value = "{DailyOT1}" },
                new SelectListItem() { Text="{DailyOT2}", Value = "{DailyOT2}" },
                new SelectListItem() { Text="{DailyOT3}", Value = "{DailyOT3}" },
                new SelectListItem() { Text="{DailyTotalDuration}", Value = "{DailyTotalDuration}" },
                new SelectListItem() { Text="{ShiftDuration}", Value = "{ShiftDuration}" }


            };
        }
        /// <summary>
        /// Builds one message line per salary structure head that uses this formula through a
        /// Formula calc type, is still valid today, and is not flagged IsCalOnPayrollProcess, while
        /// the expression contains any of the process-time tokens. Returns an empty string when
        /// nothing is found or when FormulaId is zero or negative.
        /// </summary>
        public string ValidatePayrollComponent_CalculateWhilePayrollProcess(int FormulaId, string FormulaExpression)
        {
            StringBuilder sb = new StringBuilder();


            if (FormulaId > 0)
            {
                // Joins heads to their structure and salary head names, keeping only rows whose
                // ValidTo is today or later; the date is written between # delimiters in
                // yyyy-MM-dd form.
                string QueryCheck = "SELECT PRoll_SalaryStructureHeads.CalcType,PRoll_SalaryStructureHeads.FormulaId,PRoll_SalaryStructureHeads.IsCalOnPayrollProcess,PRoll_SalaryStructure.SalaryStructureName,PRoll_SalaryHeads.SalaryHeadName FROM (PRoll_SalaryStructureHeads INNER JOIN PRoll_SalaryStructure ON PRoll_SalaryStructureHeads.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId) INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId  where ValidTo>=#" + DateTime.Now.ToString("yyyy-MM-dd") + "# and PRoll_SalaryStructureHeads.FormulaId=" + FormulaId.ToString();

                DataTable dtsalarystructureheads = SmartOfficePayroll_ReturnDataTable(QueryCheck);

                List<SelectListItem> lstComponents = GetAllComponentForClaculateWhilePayrollProcess();

                foreach (DataRow drheads in dtsalarystructureheads.Rows)
                {
                    string CalcType = drheads["CalcType"].ToString();
                    // A NULL flag counts as false, so such a head is reported like an unflagged
                    // one.
                    bool IsCalOnPayrollProcess = drheads["IsCalOnPayrollProcess"] != System.DBNull.Value && Convert.ToBoolean(drheads["IsCalOnPayrollProcess"]);
                    string SalaryStructureName = drheads["SalaryStructureName"].ToString();
                    string SalaryHeadName = drheads["SalaryHeadName"].ToString();

                    if ((CalcType == "Formula") && FormulaId > 0)
                    {

                        foreach (SelectListItem lst in lstComponents)
                        {
                            // Contains is an ordinal, case-sensitive match on the braced token, so
                            // {DurationWorkedHours} is not found inside
                            // {TotalDurationWorkedHours}, whose preceding text is Total and not a
                            // brace.
                            if (FormulaExpression.Contains(lst.Text) && !IsCalOnPayrollProcess)
                            {
                                sb.AppendLine("Mark Calculate while payroll Process for SalaryHead -" + SalaryHeadName + " and SalaryStructureName-" + SalaryStructureName + " and Component Name-" + lst.Text);
                                // Stops at the first matching token, so each head row adds at most
                                // one line, naming only that token.
                                break;
                            }
                        }

                    }
                }
            }


            // Lines are joined with the newline from AppendLine, so a caller can test for an empty
            // string to tell success.
            return sb.ToString();
        }
        /// <summary>
        /// Single-head form of the check above: the caller passes the head's calc type and flag
        /// directly instead of reading them from the database, and gets a fixed message or an empty
        /// string.
        /// </summary>
        public string ValidatePayrollComponent_CalculateWhilePayrollProcessByFormulaId(string CalcType, int FormulaId, bool IsCalOnPayrollProcess)
        {
            // The expression is read before the calc type is tested, so the database is queried
            // even when CalcType is not Formula.
            string FormulaExpression = GetFormulaExpressionByFormulaId(FormulaId);
            List<SelectListItem> lstComponents = GetAllComponentForClaculateWhilePayrollProcess();


            if ((CalcType == "Formula") && FormulaId > 0)
            {

                foreach (SelectListItem lst in lstComponents)
                {
                    // Returns on the first token found; when the head is flagged, no token can
                    // match and the loop ends with an empty result.
                    if (FormulaExpression.Contains(lst.Text) && !IsCalOnPayrollProcess)
                    {
                        return "Mark Component as Calculate While Payroll Process";

                    }
                }

            }


            return "";
        }
        /// <summary>
        /// Evaluates an already-substituted expression with NCalc's default functions only; Min,
        /// Max and SOIf handlers are not attached here, and parse or evaluation errors propagate to
        /// the caller.
        /// </summary>
        public string EvaluateFormula(string FormulaExpression)
        {
            NCalc.Expression e = new Expression(FormulaExpression);
            return e.Evaluate().ToString();
        }
        /// <summary>
        /// Checks that a formula can be parsed and evaluated by replacing every known placeholder
        /// with a sample value and running NCalc. Returns a message, a success flag and the
        /// substituted expression; the expression is the rewritten text, not the input. Any
        /// exception, including database errors while loading names, is caught and returned with
        /// false and its message.
        /// </summary>
        public Tuple<string, bool, string> VerifyFormula(string FormulaExpression, string Components)
        {

            try
            {
                // Components is a '$'-separated list; a value without '$' is treated as one piece.
                // Empty pieces do not contain "Component" and are skipped, which also keeps
                // Replace from receiving an empty search string.
                foreach (String s in Components.Split('$'))
                {
                    if (s.Contains("Component"))
                    {
                        // Each matching piece is replaced wherever it appears in the expression,
                        // not only as a whole token.
                        FormulaExpression = FormulaExpression.Replace(s, "1");
                    }
                }

                SalaryHeadManagement objDA = new SalaryHeadManagement();

                DataTable dt = objDA.GetAllSalaryHeads();

                // TotalEarned{Name} is replaced in its own pass before Earned{Name}, because
                // Earned{Basic} is a substring of TotalEarned{Basic}; in the reverse order
                // TotalEarned{Basic} would turn into Total1, which would not evaluate as intended.
                foreach (DataRow dr in dt.Rows)
                {
                    string tempC = "TotalEarned{" + dr["SalaryHeadName"].ToString() + "}";
                    FormulaExpression = FormulaExpression.Replace(tempC, "1");
                }
                foreach (DataRow dr in dt.Rows)
                {
                    string tempC = "Earned{" + dr["SalaryHeadName"].ToString() + "}";
                    FormulaExpression = FormulaExpression.Replace(tempC, "1");
                }


                // Numeric tokens become 1, flag tokens become true, {ShortFallDays} becomes 0, and
                // text tokens become an empty string literal. The step that collapses doubled
                // quotes into one runs before the text tokens are replaced with '', so those
                // inserted empty literals are left intact. Square brackets become single quotes,
                // turning [text] into an NCalc string literal.
                FormulaExpression = FormulaExpression.Replace("{Gross Salary}", "1")
                    .Replace("{CTC}", "1")
                    .Replace("{No Of Years Service Completed}", "1")
                    .Replace("{No Of Months Service Completed}", "1")
                    .Replace("{OverTime1}", "1")
                    .Replace("{OverTime2}", "1")
                    .Replace("{OverTime3}", "1")
                    .Replace("{OverTime}", "1")
                    .Replace("{TotalPayDays}", "1")
                    .Replace("{TotalPresentDays}", "1")
                    .Replace("{TotalPenaltyDays}", "1")
                    .Replace("{TotalSalaryCalendarDays}", "1")
                    .Replace("{ActualSalaryCalendarDays}", "1")
                    .Replace("{TotalAbsentDays}", "1")
                    .Replace("{TotalPTGrossamount}", "1")
                    .Replace("{TotalPaidLeaveTaken}", "1")
                    .Replace("{CanteenEmployeeContri}", "1")
                    .Replace("{CanteenEmployerContri}", "1")
                    .Replace("{SalaryPayDays}", "1")
                    .Replace("{AbsentDays}", "1")
                    .Replace("{PresentDays}", "1")
                    .Replace("{SalaryCalendarDays}", "1")
                    .Replace("{TotalLOPLeaveTaken}", "1")
                    .Replace("{CanteenEmployeeContri}", "1")
                    .Replace("{CanteenEmployerContri}", "1")
                    .Replace("{TotalAbsentDays}", "1")
                    .Replace("{TotalPTGrossamount}", "1")
                    .Replace("{TotalLateByMins}", "1")
                    .Replace("{TotalLateCount}", "1")
                    .Replace("{TotalEarlyCount}", "1")
                    .Replace("{TotalEarlyByMins}", "1")
                    .Replace("{TotalNonPayDays}", "1")
                    .Replace("{DailyLateByMins}", "1")
                    .Replace("{DailyEarlyByMins}", "1")
                    .Replace("{TotalWeekOffCount}", "1")
                    .Replace("{TotalWeekOffwithoutPaidLeaveCount}", "1")
                    .Replace("{TotalHolidayWithoutPaidLeaveCount}", "1")
                    .Replace("{TotalPaidHolidaysCount}", "1")
                    .Replace("TotalEarned{PT}", "1")
                    .Replace("{TotalWeekOffPresentCount}", "1")
                    .Replace("{TotalWeekOffWithoutPresentCount}", "1")
                    .Replace("{TotalMissedPunchCount}", "1")
                    .Replace("{DailyMissedPunch}", "1")
                    .Replace("{TotalDurationWorkedHours}", "1")
                    .Replace("{DurationWorkedHours}", "1")
                     .Replace("{TotalPresentWithoutWOPCount}", "1")
                    .Replace("{ShiftRosterWeeklyOff}", "1")
                    .Replace("{ShiftRosterWeeklyOffSalaryCalendayDays}", "1")
                    .Replace("{TotalPaidHolidaysWithPresentCount}", "1")
                    .Replace("{TotalPaidHolidaysWithoutPresentCount}", "1")
                    .Replace("{TotalLOPArrearDays}", "1")
                    .Replace("{DailyPresent}", "1")
                    .Replace("{DailyAbsent}", "1")
                    .Replace("{DailyIsOnLeave}", "1")
                    .Replace("{DailyHoliday}", "1")
                    .Replace("{DailyOT}", "1")
                    .Replace("{DailyOT1}", "1")
                    .Replace("{DailyOT2}", "1")
                    .Replace("{DailyOT3}", "1")
                    .Replace("{DailyTotalDuration}", "1")
                    .Replace("{ShiftDuration}", "1")
                    .Replace("{TotalDurationWorkedHourPart}", "1")
                    .Replace("{TotalDurationWorkedMinutePart}", "1")
                    .Replace("{DurationWorkedHourPart}", "1")
                    .Replace("{DurationWorkedMinutePart}", "1")
                    .Replace("{DailyTotalDurationWorkedHourPart}", "1")
                    .Replace("{DailyTotalDurationWorkedMinutePart}", "1")
                    .Replace("{DailyDurationWorkedHourPart}", "1")
                    .Replace("{DailyDurationWorkedMinutePart}", "1")
                    .Replace("{IsFixWage}", "1")
                    .Replace("{DailyWage1}", "1")
                    .Replace("{DailyWage2}", "1")
                    .Replace("{DailyWage3}", "1")
                    .Replace("{DailyWage4}", "1")
                    .Replace("{DailyWage5}", "1")
                    .Replace("{DailyWage6}", "1")
                    .Replace("{DailyUnitProduced}", "1")
                    .Replace("{DailyLeaveStatus}", "1")
                    .Replace("{DailyWeeklyOff}", "1")
                    .Replace("{TotalLateCountAfterGraceTime}", "1")
                    .Replace("{PTGross}", "1")
                    .Replace("{TotalHolidayGroupHolidayCount}", "1")
                    .Replace("{TotalHolidayGroupHolidayCountSalaryCalendar}", "1")
                    .Replace("{TotalActualSalaryCalendarDays}", "1")
                    .Replace("EmpDetails{IsMetro}", "true")
                    .Replace("{ShortFallDays}", "0")
                  .Replace("EmpDetails{IsPF}", "true")
                    .Replace("EmpDetails{IsESI}", "true")
                    .Replace("{Salary Calendar Days}", "1")
                    .Replace("{Days in Month}", "1")
                    .Replace("{LWFEarnedGross}", "1")
                    .Replace("''", "'")
                    .Replace("EmpDetails{Grade}", "''")
                    .Replace("{DayName}", "''")
                    .Replace("EmpDetails{Team}", "''")
                    .Replace("EmpDetails{EmployementType}", "''")
                    .Replace("EmpDetails{Designation}", "''")
                      .Replace("[", "'")
                  .Replace("]", "'");
                // Shift, leave type, canteen menu and company department head names are loaded so
                // their prefixed placeholders, for example Shift{Code} and ShiftDaily{Code}, can
                // also be replaced with 1.
                DataGridDAL objDAL = new DataGridDAL();

                DataTable dt1 = new DataTable();
                // Only active shifts with ShiftId above 4 are included, so other shift codes stay
                // in the text and will make evaluation fail.
                objDAL.getDataGridRecordsWithSQL("select * from shifts where ShiftId>4 and RecordStatus=1", ref dt1);
                foreach (DataRow dr in dt1.Rows)
                {
                    string tempC = "Shift{" + dr["ShiftCode"].ToString() + "}";
                    FormulaExpression = FormulaExpression.Replace(tempC, "1");
                    tempC = "ShiftDaily{" + dr["ShiftCode"].ToString() + "}";
                    FormulaExpression = FormulaExpression.Replace(tempC, "1");
                }

                DataTable dt2 = new DataTable();
                // Only active leave types are included; each code yields both LeaveType{Code} and
                // DailyLeave{Code}.
                objDAL.getDataGridRecordsWithSQL("select * from LeaveTypes where RecordStatus=1", ref dt2);
                foreach (DataRow dr in dt2.Rows)
                {
                    string tempC = "LeaveType{" + dr["LeaveTypeCode"].ToString() + "}";
                    FormulaExpression = FormulaExpression.Replace(tempC, "1");

                    tempC = "DailyLeave{" + dr["LeaveTypeCode"].ToString() + "}";
                    FormulaExpression = FormulaExpression.Replace(tempC, "1");
                }

                DataTable dt3 = new DataTable();
                objDAL.getDataGridRecordsWithSQL("select * from CanteenMenu", ref dt3);
                foreach (DataRow dr in dt3.Rows)
                {
                    string tempC = "Canteen{" + dr["CanteenMenuCode"].ToString() + "}";
                    FormulaExpression = FormulaExpression.Replace(tempC, "1");
                }


                CompanyDepartmentDailyWageDAL objCompanyDepartmentDailyWageDAL = new CompanyDepartmentDailyWageDAL();

                // Heads returned by this helper become CompanyDepartmentSalaryHead{Name}
                // placeholders.
                foreach (DataRow dr in objCompanyDepartmentDailyWageDAL.GetCompanyDepartmentDailyWageDetailsSalaryHeadName().Rows)
                {
                    string tempC = "CompanyDepartmentSalaryHead{" + dr["SalaryHeadName"].ToString() + "}";
                    FormulaExpression = FormulaExpression.Replace(tempC, "1");
                }
                // All placeholder replacements must be complete before this point, because the
                // Expression is built from the final text.
                Expression e = new Expression(FormulaExpression);
                // A handler is attached only when its name appears in the text. Each handler
                // checks the function name itself and returns early for others, so attaching more
                // than one does no harm.
                if (FormulaExpression.Contains("Min"))
                {
                    e.EvaluateFunction += Min;
                }

                if (FormulaExpression.Contains("Max"))
                {
                    e.EvaluateFunction += Max;
                }

                if (FormulaExpression.Contains("SOIf"))
                {
                    e.EvaluateFunction += SOIf;
                }
                // The value is discarded; evaluation only has to finish without throwing. Any
                // placeholder still present leads to a parameter or parse error, which the catch
                // returns as the message.
                e.Evaluate();

                return Tuple.Create<string, bool, string>("Formula Verified Successfully", true, FormulaExpression);

            }
            catch (Exception ex)
            {


                // FormulaExpression here holds whatever substitutions were done before the
                // failure.
                return Tuple.Create<string, bool, string>(ex.Message, false, FormulaExpression);

            }


        }


        /// <summary>
        /// NCalc raises this handler for function calls in the expression; it responds only to Min.
        /// Up to five arguments are compared as doubles, and any argument not given keeps 10000000,
        /// so Min(3, 7) compares 3, 7 and three copies of 10000000 and gives 3.
        /// </summary>
        private void Min(string name, FunctionArgs function_args)
        {
            if (name != "Min")
            {
                return;
            }
            // The large starting values let fewer than five arguments be passed without an absent
            // slot becoming the smallest.
            double d0 = 10000000;
            double d1 = 10000000;
            double d2 = 10000000;
            double d3 = 10000000;
            double d4 = 10000000;

            // Evaluate the first argument if there is one
            if (function_args.Parameters.Count() >= 1)
            {
                d0 = Convert.ToDouble(function_args.Parameters[0].Evaluate());
            }

            // Evaluate the second argument if there is one
            if (function_args.Parameters.Count() >= 2)
            {
                d1 = Convert.ToDouble(function_args.Parameters[1].Evaluate());
            }

            // Evaluate the third argument if there is one
            if (function_args.Parameters.Count() >= 3)
            {
                d2 = Convert.ToDouble(function_args.Parameters[2].Evaluate());
            }

            // Evaluate the fourth argument if there is one
            if (function_args.Parameters.Count() >= 4)
            {
                d3 = Convert.ToDouble(function_args.Parameters[3].Evaluate());
            }

            // Evaluate the fifth argument if there is one
            if (function_args.Parameters.Count() >= 5)
            {
                d4 = Convert.ToDouble(function_args.Parameters[4].Evaluate());
            }

            // Evaluate the sixth argument if there is one
            if (function_args.Parameters.Count() >= 6)
            {
                double d5 = Convert.ToDouble(function_args.Parameters[5].Evaluate());
            }
            // Only the first five arguments take part in the comparison.
            double[] values = { d0, d1, d2, d3, d4 };
            function_args.Result = values.Min();

        }
        /// <summary>
        /// Counterpart of Min for Max: up to five arguments as doubles, with absent ones at 0, so
        /// Max(3, 7) compares 3, 7, 0, 0, 0 and gives 7.
        /// </summary>
        private void Max(string name, FunctionArgs function_args)
        {
            if (name != "Max")
            {
                return;
            }
            // Starting at zero lets absent slots stay below positive arguments.
            double d0 = 00000;
            double d1 = 00000;
            double d2 = 00000;
            double d3 = 00000;
            double d4 = 00000;

            // Evaluate the first argument if there is one
            if (function_args.Parameters.Count() >= 1)
            {
                d0 = Convert.ToDouble(function_args.Parameters[0].Evaluate());
            }

            // Evaluate the second argument if there is one
            if (function_args.Parameters.Count() >= 2)
            {
                d1 = Convert.ToDouble(function_args.Parameters[1].Evaluate());
            }

            // Evaluate the third argument if there is one
            if (function_args.Parameters.Count() >= 3)
            {
                d2 = Convert.ToDouble(function_args.Parameters[2].Evaluate());
            }

            // Evaluate the fourth argument if there is one
            if (function_args.Parameters.Count() >= 4)
            {
                d3 = Convert.ToDouble(function_args.Parameters[3].Evaluate());
            }

            // Evaluate the fifth argument if there is one
            if (function_args.Parameters.Count() >= 5)
            {
                d4 = Convert.ToDouble(function_args.Parameters[4].Evaluate());
            }

            // Evaluate the sixth argument if there is one
            if (function_args.Parameters.Count() >= 6)
            {
                double d5 = Convert.ToDouble(function_args.Parameters[5].Evaluate());
            }
            // As in Min, only the first five arguments are compared.
            double[] values = { d0, d1, d2, d3, d4 };
            function_args.Result = values.Max();

        }
        /// <summary>
        /// Custom conditional for NCalc expressions, answering only calls named SOIf. It needs
        /// three parameters; with fewer, the parameter indexing throws, and inside VerifyFormula
        /// that error becomes the failure message.
        /// </summary>
        private static void SOIf(string name, FunctionArgs function_args)
        {
            if (name != "SOIf")
            {
                return;
            }
            // Flow control that returns a value based on an expression.
            // if ($("M1") < 10, "Yes", "No")

            // Evaluate the expression
            object expression_result = function_args.Parameters[0].Evaluate();

            // Evaluate the first expression if the result was true.
            object TrueValue = function_args.Parameters[1].Evaluate();

            // Evaluate the second expression if the result was false.
            object FalseValue = function_args.Parameters[2].Evaluate();

            // All three parameters have already been evaluated, so an error in the branch that is
            // not chosen still throws. The condition goes through Convert.ToBoolean, so a nonzero
            // number counts as true.
            if (Convert.ToBoolean(expression_result))
                function_args.Result = TrueValue;
            else
                function_args.Result = FalseValue;
        }

        /// <summary>
        /// Rewrites a formula's name, expression and components, but only when no payroll month
        /// from the start of the current financial year onward has attendance locked, and no other
        /// formula already has the new name.
        /// </summary>
        public void UpdateFormula(Formula objFormula)
        {
            try
            {

                OpenConnection();


                // The financial year starts on 1 April: in months 1 to 3 of year N the start is
                // April 1 of year N-1, and in any later month of year N it is April 1 of year N.
                int FinancialYearStarts = 0;
                DateTime FinancialYearStartsDate = DateTime.MinValue;

                //Checking months if it is locked then we can't update this
                if (DateTime.Now.Month <= 3)
                {
                    DateTime tempdate = DateTime.Now;
                    tempdate = tempdate.AddYears(-1);
                    FinancialYearStarts = Convert.ToInt32(tempdate.Year);
                }
                else
                {
                    DateTime tempdate = DateTime.Now;
                    FinancialYearStarts = Convert.ToInt32(tempdate.Year);
                }


                // Builds the start date by parsing a yyyy-04-01 string, then formats and parses it
                // again so the query gets a plain yyyy-MM-dd value.
                DateTime tempYearStart = Convert.ToDateTime(Convert.ToString(FinancialYearStarts) + "-04-01");

                FinancialYearStartsDate = Convert.ToDateTime(tempYearStart.ToString("yyyy-MM-dd"));


                // Any payroll month on or after that start date with IsAttendanceLocked true
                // blocks the update.
                string Query = "select 1 from PRoll_Month where PayrollMonth>=#" + FinancialYearStartsDate.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";

                if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                    throw new Exception("All the months for this financial year should be unlocked., 18, 0");


                // Excludes the formula's own id, so saving it under its current name does not
                // count as a duplicate.
                string QueryCheck = "select 1 from PRoll_Formula where FormulaName='" + EscapeSql(objFormula.FormulaName) + "' and FormulaId<>" + objFormula.FormulaId.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(QueryCheck) > 0)
                    throw new Exception("FormulaName is already exists., 18, 0");

                string qry1 = "UPDATE PRoll_Formula SET    FormulaName = '" + EscapeSql(objFormula.FormulaName) + "', Expression = '" + EscapeSql(objFormula.Expression) + "',Component='" + EscapeSql(objFormula.Component) + "' WHERE  FormulaId = " + objFormula.FormulaId.ToString() + " ";

                SmartOfficePayroll_ExecuteNonQuery(qry1);

            }
            finally
            {
                CloseConnection();
            }

        }

        /// <summary>
        /// Loads one formula by id. When no row matches, the returned object has FormulaId 0 and
        /// its other fields left at their defaults, so callers test FormulaId to detect a missing
        /// formula.
        /// </summary>
        public Formula GetFormulaDetails(int FormulaId)
        {
            DataSet ds1 = new DataSet();
            Formula objFormula = new Formula() { FormulaId = 0 };
            try
            {
                OpenConnection();
                string Qry = "SELECT * FROM   PRoll_Formula WHERE FormulaId = " + FormulaId.ToString();
                SmartOfficePayroll_FillDataset(Qry, "", ds1, "");
                if (ds1.Tables[0].Rows.Count > 0)
                {
                    // The id is converted with Convert.ToInt16, so stored ids must fit in the
                    // Int16 range, up to 32767, or an OverflowException is thrown.
                    objFormula.FormulaId = Convert.ToInt16(ds1.Tables[0].Rows[0]["FormulaId"]);
                    objFormula.Expression = Convert.ToString(ds1.Tables[0].Rows[0]["Expression"]);
                    objFormula.FormulaName = Convert.ToString(ds1.Tables[0].Rows[0]["FormulaName"]);
                    objFormula.Component = Convert.ToString(ds1.Tables[0].Rows[0]["Component"]);

                }

            }
            finally
            {
                ds1.Dispose();
                CloseConnection();
            }
            return objFormula;
        }

        /// <summary>
        /// Looks up an expression by its unique name; the name is quoted with EscapeSql before
        /// being placed in the query.
        /// </summary>
        public string GetFormulaExpressionByFormulaName(string FormulaName)
        {
            string FormulaExpression = "";
            try
            {
                OpenConnection();
                string Qry = "SELECT Expression FROM   PRoll_Formula WHERE FormulaName = '" + EscapeSql(FormulaName) + "'";
                // What this returns when no row matches depends on
                // SmartOfficePayroll_ExecuteScalarString.
                FormulaExpression = SmartOfficePayroll_ExecuteScalarString(Qry);

            }
            finally
            {
                CloseConnection();
            }


            return FormulaExpression;

        }
        /// <summary>
        /// Same lookup keyed by id;
        /// ValidatePayrollComponent_CalculateWhilePayrollProcessByFormulaId uses it to get the text
        /// it scans.
        /// </summary>
        public string GetFormulaExpressionByFormulaId(int FormulaId)
        {
            string FormulaExpression = "";
            try
            {
                OpenConnection();
                string Qry = "SELECT Expression FROM   PRoll_Formula WHERE FormulaId = " + FormulaId.ToString();
                FormulaExpression = SmartOfficePayroll_ExecuteScalarString(Qry);

            }
            finally
            {
                CloseConnection();
            }


            return FormulaExpression;

        }
        /// <summary>
        /// Maps a name to its id; the result for an unknown name depends on
        /// SmartOfficePayroll_ExecuteScalarInt.
        /// </summary>
        public int GetFormulaIdByFormulaName(string FormulaName)
        {
            int FormulaId = 0;
            try
            {
                OpenConnection();
                string Qry = "SELECT FormulaId FROM   PRoll_Formula WHERE FormulaName = '" + EscapeSql(FormulaName) + "'";
                FormulaId = SmartOfficePayroll_ExecuteScalarInt(Qry);

            }
            finally
            {
                CloseConnection();
            }


            return FormulaId;

        }



        /// <summary>
        /// Returns every formula row, mapped into Formula objects by
        /// CommonFunction.ConvertDataTable.
        /// </summary>
        public List<Formula> GetFormulas()
        {
            DataSet ds1 = new DataSet();

            List<Formula> lstFormula = new List<Formula>();
            try
            {
                OpenConnection();
                string Qry = "Select *from PRoll_Formula";
                SmartOfficePayroll_FillDataset(Qry, "", ds1, "");
                // The mapping runs inside the try, before the DataSet is disposed in the finally
                // block.
                lstFormula = CommonFunction.ConvertDataTable<Formula>(ds1.Tables[0]);


            }
            finally
            {
                ds1.Dispose();
                CloseConnection();
            }


            return lstFormula;
        }

        /// <summary>
        /// Returns the same rows as GetFormulas as a raw DataTable, taken from the filled DataSet.
        /// </summary>
        public DataTable GetFormulasDataTable()
        {
            DataSet ds1 = new DataSet();

            try
            {
                OpenConnection();
                string Qry = "Select *from PRoll_Formula";
                SmartOfficePayroll_FillDataset(Qry, "", ds1, "");
            }
            finally
            {
                ds1.Dispose();
                CloseConnection();
            }

            return ds1.Tables[0];

        }
        /// <summary>
        /// Removes a formula only when no salary structure head refers to it; otherwise it throws
        /// before the delete runs, and the finally block still closes the connection.
        /// </summary>
        public void DeleteFormula(int FormulaId)
        {
            try
            {

                OpenConnection();

                // Any referencing head counts, whatever its validity dates.
                string Query = "select 1 from PRoll_SalaryStructureHeads where FormulaId=" + FormulaId.ToString();
                if (SmartOfficePayroll_ExecuteScalarInt(Query) > 0)
                    throw new Exception("Formula cannot be deleted; it’s already being used in Salary Structure Heads., 18, 0");


                string qry1 = "DELETE FROM   PRoll_Formula  WHERE FormulaId=" + FormulaId.ToString();

                SmartOfficePayroll_ExecuteNonQuery(qry1);

            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
