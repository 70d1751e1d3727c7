/*
 * Recalculates one employee's additional earnings and additional deductions for a salary month,
 * and marks expense-advance balances as recovered in that month. The two calculations delete the
 * month's actual rows for the employee before writing new ones, so running them again for the same
 * month replaces their earlier results. An additional earning is either a fixed amount or a
 * formula text whose {…} tokens are filled with attendance totals, salary head amounts, gross/CTC
 * and service length, then evaluated with NCalc. The methods read class-level state of the partial
 * class (DOJ, IsSalaryOnStop, RoundLength, holiday and weekly-off counts, cached tables) that is
 * not set here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using pelteLin_Library;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        /// <summary>
        /// Builds the employee's PRoll_ActualEmployeeAdditionalEarning rows for SalaryMonth from
        /// the PRoll_EmployeeAdditionalEarnings rows of that pay month, writing one row per entry
        /// that has a positive fixed amount or a non-empty formula.
        /// </summary>
        private void CalculateAdditionalEarning(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            int parsedEmployeeId;
            // A non-numeric EmployeeId parses to 0, so every later query then targets employee 0
            // rather than failing.
            int.TryParse(EmployeeId, out parsedEmployeeId);
            EmployeeId = parsedEmployeeId.ToString();
            if (SalaryMonth != null)
            {
                // Strips ' and # because SalaryMonth is placed inside both '…' and #…# literals in
                // the queries below.
                SalaryMonth = SalaryMonth.Replace("'", string.Empty).Replace("#", string.Empty);
            }

            int YearDiff, Monthdiff;
            // Service length is counted from DOJ to today, not to SalaryMonth, so recalculating an
            // old month uses the current year and month counts.
            YearDiff = CommonFunction.DateDiff_int(DateInterval.Year, DOJ.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
            Monthdiff = CommonFunction.DateDiff_int(DateInterval.Month, DOJ.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"));
            // Clearing the month's actual earnings first keeps a rerun from adding a second copy
            // of every row.
            SmartOfficePayroll_ExecuteNonQuery("delete from PRoll_ActualEmployeeAdditionalEarning where SalaryMonthYear=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId, string.Empty);

            Models.Employee objEmployee = new Models.Employee();

            DataTable objPRoll_EmployeeAdditionalEarningDataTable = new DataTable();

            string Query = "select * from PRoll_EmployeeAdditionalEarnings where PayMonth=#" + SalaryMonth + "# and EmployeeId=" + EmployeeId;

            SmartOfficePayroll_FillDataTable(Query, string.Empty, objPRoll_EmployeeAdditionalEarningDataTable, string.Empty);

            if (objPRoll_EmployeeAdditionalEarningDataTable.Rows.Count > 0)
            {

                TorroTec.DataAccessLayer.EmployeeManagement objDALEmployee = new TorroTec.DataAccessLayer.EmployeeManagement();

                objDALEmployee.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

            }

            #region For Additional Earning
            foreach (DataRow objPRoll_EmployeeAdditionalEarningDataRow in objPRoll_EmployeeAdditionalEarningDataTable.Rows)
            {
                // A null Amount, FormulaId or AdditionalEarningId reads as 0, which sends the row
                // to the formula branch or, with no formula, skips it.
                decimal Amount = objPRoll_EmployeeAdditionalEarningDataRow["Amount"] == System.DBNull.Value ? 0 : Convert.ToDecimal(objPRoll_EmployeeAdditionalEarningDataRow["Amount"]);
                int aFormulaId = objPRoll_EmployeeAdditionalEarningDataRow["FormulaId"] == System.DBNull.Value ? 0 : Convert.ToInt32(objPRoll_EmployeeAdditionalEarningDataRow["FormulaId"]);
                int aAdditionalEarningId = objPRoll_EmployeeAdditionalEarningDataRow["AdditionalEarningId"] == System.DBNull.Value ? 0 : Convert.ToInt32(objPRoll_EmployeeAdditionalEarningDataRow["AdditionalEarningId"]);

                // A positive fixed amount wins over any formula: it is stored as is with FormulaId
                // 0. A row with Amount 0 and FormulaId 0 writes nothing.
                if (Amount > 0)
                {
                    Query = "insert into PRoll_ActualEmployeeAdditionalEarning(EmployeeId,AdditionalEarningId,SalaryMonthYear,Amount,IsSalaryStop,FormulaId) values(" + EmployeeId + "," + aAdditionalEarningId.ToString() + ",'" + SalaryMonth + "'," + Amount + "," + IsSalaryOnStop + ",0)";

                    SmartOfficePayroll_ExecuteNonQuery(Query, string.Empty);
                }
                else if (aFormulaId > 0)
                {

                    // A null FromMonth or ToMonth falls back to the same fixed date. With both
                    // null, the range is that single month; with only FromMonth null, the range
                    // starts after ToMonth and the month loops below run zero times.
                    string FromMonth = objPRoll_EmployeeAdditionalEarningDataRow["FromMonth"] == System.DBNull.Value ? "3000-01-01" : Convert.ToDateTime(objPRoll_EmployeeAdditionalEarningDataRow["FromMonth"]).ToString("yyyy-MM-dd");
                    string ToMonth = objPRoll_EmployeeAdditionalEarningDataRow["ToMonth"] == System.DBNull.Value ? "3000-01-01" : Convert.ToDateTime(objPRoll_EmployeeAdditionalEarningDataRow["ToMonth"]).ToString("yyyy-MM-dd");

                    decimal TotalPayDays = decimal.Zero;
                    decimal TotalPresentDays = decimal.Zero;
                    decimal TotalSalaryCalendarDays = decimal.Zero;
                    decimal TotalAbsentDays = decimal.Zero;
                    decimal TotalPenaltyDays = decimal.Zero;

                    int TotalLateByMins = 0;
                    int TotalEarlyByMins = 0;
                    decimal TotalPaidLeaveTaken = decimal.Zero;



                    // Attendance is summed over every payroll month from FromMonth to ToMonth
                    // inclusive, giving the {Total…} figures for the whole range.
                    Query = "Select * from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FromMonth + "# and #" + ToMonth + "#";
                    DataTable objPRoll_EmployeeActualPresentDaysDataTable = new DataTable();
                    SmartOfficePayroll_FillDataTable(Query, string.Empty, objPRoll_EmployeeActualPresentDaysDataTable, string.Empty);
                    foreach (DataRow obPRoll_EmployeeActualPresentDaysDataRow in objPRoll_EmployeeActualPresentDaysDataTable.Rows)
                    {

                        TotalPayDays += obPRoll_EmployeeActualPresentDaysDataRow["SalaryPayDays"] == System.DBNull.Value ? decimal.Zero : Convert.ToDecimal(obPRoll_EmployeeActualPresentDaysDataRow["SalaryPayDays"]);
                        TotalPresentDays += obPRoll_EmployeeActualPresentDaysDataRow["PresentDays"] == System.DBNull.Value ? decimal.Zero : Convert.ToDecimal(obPRoll_EmployeeActualPresentDaysDataRow["PresentDays"]);
                        TotalPaidLeaveTaken += obPRoll_EmployeeActualPresentDaysDataRow["TotalPaidLeaveTaken"] == System.DBNull.Value ? decimal.Zero : Convert.ToDecimal(obPRoll_EmployeeActualPresentDaysDataRow["TotalPaidLeaveTaken"]);
                        TotalSalaryCalendarDays += obPRoll_EmployeeActualPresentDaysDataRow["SalaryCalendarDays"] == System.DBNull.Value ? decimal.Zero : Convert.ToDecimal(obPRoll_EmployeeActualPresentDaysDataRow["SalaryCalendarDays"]);
                        TotalAbsentDays += obPRoll_EmployeeActualPresentDaysDataRow["AbsentDays"] == System.DBNull.Value ? decimal.Zero : Convert.ToDecimal(obPRoll_EmployeeActualPresentDaysDataRow["AbsentDays"]);
                        TotalPenaltyDays += obPRoll_EmployeeActualPresentDaysDataRow["PenaltyDays"] == System.DBNull.Value ? decimal.Zero : Convert.ToDecimal(obPRoll_EmployeeActualPresentDaysDataRow["PenaltyDays"]);
                        // Late and early minutes are converted through Int16, so a stored value
                        // above 32767 throws OverflowException.
                        TotalLateByMins = TotalLateByMins + (obPRoll_EmployeeActualPresentDaysDataRow["TotalLateByMins"] == System.DBNull.Value ? 0 : Convert.ToInt16(obPRoll_EmployeeActualPresentDaysDataRow["TotalLateByMins"]));
                        TotalEarlyByMins = TotalEarlyByMins + (obPRoll_EmployeeActualPresentDaysDataRow["TotalEarlyByMins"] == System.DBNull.Value ? 0 : Convert.ToInt16(obPRoll_EmployeeActualPresentDaysDataRow["TotalEarlyByMins"]));
                    }


                    decimal TotalActualSalaryCalendarDays = decimal.Zero;


                    // Adds up the salary calendar days of each month in the range, stepping one
                    // month at a time from FromMonth's day. Three months of 30, 31 and 30 days
                    // give 91 for {TotalActualSalaryCalendarDays}.
                    for (DateTime dt = Convert.ToDateTime(FromMonth).Date; dt <= Convert.ToDateTime(ToMonth).Date; dt = dt.AddMonths(1))
                    {

                        PRoll_MonthManagement myPRoll_MonthManagement = new PRoll_MonthManagement();
                       
                        decimal TempSalaryCalendayDays = myPRoll_MonthManagement.GetSalaryCalendayDaysByPayrollmonth(dt.ToString("yyyy-MM-d"));
                        TotalActualSalaryCalendarDays = TotalActualSalaryCalendarDays + TempSalaryCalendayDays;
                    }

                    //Get Expression

                    Query = "Select Expression from PRoll_Formula where FormulaId=" + aFormulaId.ToString();
                    // The formula is plain text with tokens in braces; each Replace below swaps
                    // one token for a number formatted with the current culture.
                    string Expression = SmartOfficePayroll_ExecuteScalarString(Query, string.Empty);

                    Expression = Expression.Replace("{TotalPayDays}", TotalPayDays.ToString());
                    Expression = Expression.Replace("{TotalPresentDays}", TotalPresentDays.ToString());
                    Expression = Expression.Replace("{TotalPaidLeaveTaken}", TotalPaidLeaveTaken.ToString());
                    Expression = Expression.Replace("{TotalPenaltyDays}", TotalPenaltyDays.ToString());
                    Expression = Expression.Replace("{TotalSalaryCalendarDays}", TotalSalaryCalendarDays.ToString());
                    Expression = Expression.Replace("{TotalActualSalaryCalendarDays}", TotalActualSalaryCalendarDays.ToString());
                    Expression = Expression.Replace("{TotalAbsentDays}", TotalAbsentDays.ToString());
                    // The weekly-off, holiday, late-count and missed-punch values are class fields
                    // filled elsewhere, not totals over FromMonth–ToMonth like the ones above.
                    Expression = Expression.Replace("{ShiftRosterWeeklyOff}", ShiftRosterWeeklyOff.ToString());
                    Expression = Expression.Replace("{TotalHolidayGroupHolidayCount}", TotalHolidayGroupHolidayCount.ToString());
                    Expression = Expression.Replace("{TotalHolidayGroupHolidayCountSalaryCalendar}", TotalHolidayGroupHolidayCountSalaryCalendar.ToString());
                    Expression = Expression.Replace("{ShiftRosterWeeklyOffSalaryCalendayDays}", ShiftRosterWeeklyOffSalaryCalendayDays.ToString());
                    Expression = Expression.Replace("{TotalLateCountAfterGraceTime}", TotalLateCountAfterGraceTime.ToString());
                    Expression = Expression.Replace("{TotalMissedPunchCount}", TotalMissedPunchCount.ToString());
                    Expression = Expression.Replace("{TotalLateByMins}", TotalLateByMins.ToString());
                    Expression = Expression.Replace("{TotalEarlyByMins}", TotalEarlyByMins.ToString());


                    //Arrear computation
                    if (Expression.Contains("TotalLOPArrearDays"))
                    {
                        // Arrear days are queried only when the formula mentions them. The check
                        // looks for the bare name, while the replacement needs the braced
                        // {TotalLOPArrearDays} token.
                        Query = "select sum(ArrearPartialDays) from PRoll_EmployeeArrear where EmployeeId=" + EmployeeId + " and PayrollMonth between #" + FromMonth + "# and #" + ToMonth + "#";

                        decimal TotalLOPArrearDays = SmartOfficePayroll_ExecuteScalarDecimal(Query, string.Empty);

                        Expression = Expression.Replace("{TotalLOPArrearDays}", TotalLOPArrearDays.ToString());
                    }

                    // cExpression keeps the formula with the range-wide values already
                    // substituted. The per-month loop restarts from it each month, so one month's
                    // head amounts never leak into the next.
                    string cExpression = Expression;
                    if (string.IsNullOrWhiteSpace(Expression))
                    {
                        // An empty formula produces no earning row for this entry.
                        continue;
                    }
                    else
                    {


                        // Two modes. A formula that uses Component{…} is evaluated once, with the
                        // theoretical fixed rates of SalaryMonth. Any other formula is evaluated
                        // once per month of the range, with that month's Earned{…} amounts, and
                        // the results are summed.
                        if (cExpression.Contains("Component{"))
                        {
                            Query = "select SalaryHeadAmount,SalaryHeadName,proll_SalaryHeads.SalaryHeadId from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails inner join proll_SalaryHeads on PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId=proll_SalaryHeads.SalaryHeadId where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalaryMonth + "#";
                            DataTable tmpEmployeeActualEarningSalaryHeadsDataTable = new DataTable();
                            SmartOfficePayroll_FillDataTable(Query, string.Empty, tmpEmployeeActualEarningSalaryHeadsDataTable, string.Empty);

                            foreach (DataRow tmpEmployeeActualEarningSalaryHeadsDataRow in tmpEmployeeActualEarningSalaryHeadsDataTable.Rows)
                            {
                                // Tokens are matched by the head's exact name, so Component{X} is
                                // replaced only when a head named X has a rate row for this
                                // employee and month.
                                string SalaryHeadReplaceName = "Component{" + tmpEmployeeActualEarningSalaryHeadsDataRow["SalaryHeadName"].ToString() + "}";

                                decimal SalaryHeadAmount = Convert.ToDecimal(tmpEmployeeActualEarningSalaryHeadsDataRow["SalaryHeadAmount"]);
                                Expression = Expression.Replace(SalaryHeadReplaceName, SalaryHeadAmount.ToString());

                            }

                            // Takes the latest gross/CTC record effective on or before
                            // SalaryMonth; with no record, both values stay 0. The result is read
                            // from the shared objEmployeesGrossCTCDataTable field.
                            Query = "select top 1 GrossSalary,CTC from EmployeesGrossCTC where #" + SalaryMonth + "#>=EffectiveFrom and EmployeeId=" + EmployeeId + " order by EffectiveFrom desc";
                            SmartOfficePayroll_FillDataTable(Query, string.Empty, objEmployeesGrossCTCDataTable, string.Empty);

                            decimal cGrossSalary = 0;
                            decimal cCTC = 0;


                            if (objEmployeesGrossCTCDataTable.Rows.Count > 0)
                            {
                                cGrossSalary = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["GrossSalary"]);
                                cCTC = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["CTC"]);
                            }

                            Expression = Expression.Replace("{Gross Salary}", cGrossSalary.ToString());
                            Expression = Expression.Replace("{CTC}", cCTC.ToString());


                            Expression = Expression.Replace("{No Of Years Service Completed}", YearDiff.ToString());
                            Expression = Expression.Replace("{No Of Months Service Completed}", Monthdiff.ToString());


                            NCalc.Expression e = new NCalc.Expression(Expression);
                            // Convert.ToInt64 on the next insert rounds the decimal to the nearest
                            // whole number, with halves going to the even neighbour: 1234.5 is
                            // stored as 1234 and 1235.5 as 1236.
                            decimal AdditionalEarningAmount = Convert.ToDecimal(e.Evaluate());

                            Query = "insert into PRoll_ActualEmployeeAdditionalEarning(EmployeeId,AdditionalEarningId,SalaryMonthYear,Amount,IsSalaryStop,FormulaId) values(" + EmployeeId + "," + aAdditionalEarningId.ToString() + ",'" + SalaryMonth + "'," + Convert.ToInt64(AdditionalEarningAmount) + "," + IsSalaryOnStop + "," + aFormulaId.ToString() + ")";

                            SmartOfficePayroll_ExecuteNonQuery(Query, string.Empty);
                        }
                        else
                        {
                            decimal RecursiveAdditionalEarningAmount = decimal.Zero;
                            for (DateTime dt = Convert.ToDateTime(FromMonth).Date; dt <= Convert.ToDateTime(ToMonth).Date; dt = dt.AddMonths(1))
                            {

                                // Restore the range-level formula before substituting this month's
                                // values.
                                Expression = cExpression;

                                // Uses the month's actual earned amounts per head, which fill
                                // Earned{…} tokens.
                                Query = "select SalaryHeadAmount,SalaryHeadName,proll_SalaryHeads.SalaryHeadId from PRoll_EmployeeActualEarningSalaryHeads inner join proll_SalaryHeads on PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId=proll_SalaryHeads.SalaryHeadId where EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + dt.ToString("yyyy-MM-dd") + "#";
                                DataTable tmpEmployeeActualEarningSalaryHeadsDataTable = new DataTable();
                                SmartOfficePayroll_FillDataTable(Query, string.Empty, tmpEmployeeActualEarningSalaryHeadsDataTable, string.Empty);

                                if (tmpEmployeeActualEarningSalaryHeadsDataTable.Rows.Count > 0)
                                {
                                    foreach (DataRow tmpEmployeeActualEarningSalaryHeadsDataRow in tmpEmployeeActualEarningSalaryHeadsDataTable.Rows)
                                    {
                                        string SalaryHeadReplaceName = "Earned{" + tmpEmployeeActualEarningSalaryHeadsDataRow["SalaryHeadName"].ToString() + "}";

                                        decimal SalaryHeadAmount = Convert.ToDecimal(tmpEmployeeActualEarningSalaryHeadsDataRow["SalaryHeadAmount"]);
                                        Expression = Expression.Replace(SalaryHeadReplaceName, SalaryHeadAmount.ToString());

                                    }

                                }
                                else
                                {
                                    // When the month has no actual earning rows, amounts come from
                                    // the cached
                                    // objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP
                                    // table, filtered by the month written as a yyyy-MM-dd string.
                                    // Each head name is looked up by id, one call per row.
                                    foreach (DataRow tmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBPDataRow in objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Select("SalaryMonthYear='" + dt.ToString("yyyy-MM-dd") + "'"))
                                    {
                                        string SalaryHeadId = tmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBPDataRow["SalaryHeadId"].ToString();

                                        SalaryHeadManagement pSalaryHeadManagement = new SalaryHeadManagement();
                                        string tSalaryHeadName = pSalaryHeadManagement.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt16(SalaryHeadId));

                                        string SalaryHeadReplaceName = "Earned{" + tSalaryHeadName + "}";

                                        decimal SalaryHeadAmount = Convert.ToDecimal(tmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBPDataRow["ActualEarningAmount"]);
                                        Expression = Expression.Replace(SalaryHeadReplaceName, SalaryHeadAmount.ToString());
                                    }

                                }
                                //get Present Days
                                Query = "Select * from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeId + " and SalaryMonthYear =#" + dt.ToString("yyyy-MM-dd") + "#";
                                DataTable ObjEmployeeActualPresentDaysDataTable = new DataTable();
                                SmartOfficePayroll_FillDataTable(Query, string.Empty, ObjEmployeeActualPresentDaysDataTable, string.Empty);
                                if (ObjEmployeeActualPresentDaysDataTable.Rows.Count > 0)
                                {

                                    // Only the first attendance row of the month is used. If there
                                    // is none, {SalaryPayDays}, {AbsentDays}, {PresentDays} and
                                    // {SalaryCalendarDays} stay in the text for this month.
                                    DataRow ObjEmployeeActualPresentDaysDataRow = ObjEmployeeActualPresentDaysDataTable.Rows[0];
                                    decimal SalaryPayDays = ObjEmployeeActualPresentDaysDataRow["SalaryPayDays"] == System.DBNull.Value ? 0 : Convert.ToDecimal(ObjEmployeeActualPresentDaysDataRow["SalaryPayDays"]);
                                    decimal AbsentDays = ObjEmployeeActualPresentDaysDataRow["AbsentDays"] == System.DBNull.Value ? 0 : Convert.ToDecimal(ObjEmployeeActualPresentDaysDataRow["AbsentDays"]);
                                    decimal PresentDays = ObjEmployeeActualPresentDaysDataRow["PresentDays"] == System.DBNull.Value ? 0 : Convert.ToDecimal(ObjEmployeeActualPresentDaysDataRow["PresentDays"]);
                                    decimal SalaryCalendarDays = ObjEmployeeActualPresentDaysDataRow["SalaryCalendarDays"] == System.DBNull.Value ? 0 : Convert.ToDecimal(ObjEmployeeActualPresentDaysDataRow["SalaryCalendarDays"]);

                                    Expression = Expression.Replace("{SalaryPayDays}", SalaryPayDays.ToString());
                                    Expression = Expression.Replace("{AbsentDays}", AbsentDays.ToString());
                                    Expression = Expression.Replace("{PresentDays}", PresentDays.ToString());
                                    Expression = Expression.Replace("{SalaryCalendarDays}", SalaryCalendarDays.ToString());


                                }


                                // The gross/CTC lookup uses SalaryMonth rather than dt, so every
                                // month in the range gets the same Gross Salary and CTC.
                                Query = "select top 1 GrossSalary,CTC from EmployeesGrossCTC where #" + SalaryMonth + "#>=EffectiveFrom and EmployeeId=" + EmployeeId + " order by EffectiveFrom desc";
                                SmartOfficePayroll_FillDataTable(Query, string.Empty, objEmployeesGrossCTCDataTable, string.Empty);

                                decimal mGrossSalary = 0;
                                decimal mCTC = 0;


                                if (objEmployeesGrossCTCDataTable.Rows.Count > 0)
                                {
                                    mGrossSalary = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["GrossSalary"]);
                                    mCTC = Convert.ToDecimal(objEmployeesGrossCTCDataTable.Rows[0]["CTC"]);
                                }


                                // SalaryCalendayDays is a class field, so {Salary Calendar Days}
                                // gets one value for all months, unlike {SalaryCalendarDays}
                                // above.
                                Expression = Expression.Replace("{Salary Calendar Days}", SalaryCalendayDays.ToString());
                                Expression = Expression.Replace("{Gross Salary}", mGrossSalary.ToString());
                                Expression = Expression.Replace("{CTC}", mCTC.ToString());

                                Expression = Expression.Replace("{CTC}", mCTC.ToString());

                                Expression = Expression.Replace("{No Of Years Service Completed}", YearDiff.ToString());
                                Expression = Expression.Replace("{No Of Months Service Completed}", Monthdiff.ToString());


                                // In this branch the formula started without Component{, so this
                                // runs every month. Any Earned{X} or Component{X} naming a known
                                // head that had no amount becomes 0. For example, a head missing
                                // from both sources counts as 0 instead of blocking the month.
                                if (Expression.Contains("Earned{") || (!Expression.Contains("Component{")))
                                {
                                    DataTable tmpSalaryHeadsDataTable = new DataTable();
                                    Query = "select SalaryHeadName from Proll_SalaryHeads";
                                    SmartOfficePayroll_FillDataTable(Query, string.Empty, tmpSalaryHeadsDataTable, string.Empty);
                                    foreach (DataRow tmpSalaryHeadsDataRow in tmpSalaryHeadsDataTable.Rows)
                                    {
                                        string SalaryHeadReplaceName = tmpSalaryHeadsDataRow["SalaryHeadName"].ToString();
                                        Expression = Expression.Replace("Earned{" + SalaryHeadReplaceName + "}", "0").Replace("Component{" + SalaryHeadReplaceName + "}", "0");
                                    }
                                }

                                // A month is evaluated only when no head tokens remain. A token
                                // naming a head absent from Proll_SalaryHeads therefore makes that
                                // month add nothing.
                                if ((!Expression.Contains("Earned{")) && (!Expression.Contains("Component{")))
                                {

                                    // Logs the fully substituted formula for each evaluated month,
                                    // which shows exactly what NCalc received.
                                    writelog(" Month - " + dt.ToString("MMM-yyyy") + " Additional Earning Formula - " + Expression);
                                    NCalc.Expression eRecursion = new NCalc.Expression(Expression);
                                    object RecursiveEvaluate = eRecursion.Evaluate();
                                    decimal TempRecursiveEvaluate = Convert.ToDecimal(RecursiveEvaluate);
                                    // Monthly results are summed before rounding. Three months of
                                    // 1000.4 give 3001.2, stored as 3001.
                                    RecursiveAdditionalEarningAmount += Convert.ToDecimal(RecursiveEvaluate);

                                }


                            }
                            // One row is written for SalaryMonth covering the whole range, even
                            // when every month was skipped and the sum is 0.
                            Query = "insert into PRoll_ActualEmployeeAdditionalEarning(EmployeeId,AdditionalEarningId,SalaryMonthYear,Amount,IsSalaryStop,FormulaId) values(" + EmployeeId + "," + aAdditionalEarningId.ToString() + ",'" + SalaryMonth + "'," + Convert.ToInt64(RecursiveAdditionalEarningAmount) + "," + IsSalaryOnStop + "," + aFormulaId.ToString() + ")";

                            SmartOfficePayroll_ExecuteNonQuery(Query, string.Empty);

                        }
                    }

                }

            }
            #endregion
        }

        /// <summary>
        /// The month's additional deductions (PRoll_EmployeeAdditionalDeductions of this pay month,
        /// except those kept for the final settlement) become the employee's actual additional
        /// deductions for the month, rounded to RoundLength places.
        /// </summary>
        private void CalculateAdditionalDeduction(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            // Both parameter lists are positional and follow the order of the ? marks. A
            // SalaryMonth or EmployeeId that cannot be converted throws before anything is
            // deleted.
            SmartOfficePayroll_ExecuteNonQueryWithParameters("delete from PRoll_ActualEmployeeAdditionalDeduction where SalaryMonthYear=? and EmployeeId=?", Convert.ToDateTime(SalaryMonth), Convert.ToInt32(EmployeeId));
            // Insert-select after the delete makes a rerun replace the month's deductions. Only
            // rows with IsIncludeInFFS 'false' are copied, each rounded to RoundLength places, and
            // PayMonth becomes SalaryMonthYear.
            SmartOfficePayroll_ExecuteNonQueryWithParameters("insert into PRoll_ActualEmployeeAdditionalDeduction(EmployeeId,AdditionalDeductionId,SalaryMonthYear,Amount) select EmployeeId,AdditionalDeductionId,PayMonth,ROUND(Amount,?) from PRoll_EmployeeAdditionalDeductions where PayMonth=? and EmployeeId=? and IsIncludeInFFS='false'", RoundLength, Convert.ToDateTime(SalaryMonth), Convert.ToInt32(EmployeeId));
        }

        /// <summary>
        /// An approved expense advance whose balance is to be recovered in this payroll month
        /// (BalanceRecoveredPayrollMonth) records the balance not covered by receipts as recovered.
        /// </summary>
        private void ExpenseAdvanceRecovered(string EmployeeId, string SalaryMonth)
        {
            // Copies BalanceAmountForProffSubmit into RecoveredBalanceAmount for approved advances
            // due in this payroll month and stamps the current time. Running it again overwrites
            // that time with the later one.
            SmartOfficePayroll_ExecuteNonQueryWithParameters("update PRoll_EmployeeExpenseAdvance set RecoveredBalanceAmount=BalanceAmountForProffSubmit, RecoveredBalanceAmountOn=? where EmployeeId=? and BalanceRecoveredPayrollMonth=? and IsApproved=1", DateTime.Now, Convert.ToInt32(EmployeeId), Convert.ToDateTime(SalaryMonth));
        }
    }
}
