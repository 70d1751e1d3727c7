/*
 * Records, edits, deletes and lists leave encashment entries in a payroll database, and works out
 * an encashment amount from a stored formula. Add, update and delete each open the inherited
 * connection, run SQL built as strings, move the encashed day count out of or back into the
 * employee's row in EmployeesLeavesBalance, write one audit entry, and close the connection in a
 * finally block. The calculation fills placeholders in the formula text with salary figures,
 * checks the leave type's minimum-balance and maximum-encash limits, then evaluates the text with
 * NCalc, using the Min and Max handlers for those function calls. The evaluated amount is then
 * split into exempted and taxable parts by employee status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using pelteLin_Library.Data_Access_Layler;
using pelteLin_Library.ClassObj;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace TorroTec.DataAccessLayer
{
	/// <summary>
	/// Relies on OpenConnection, CloseConnection and the SmartOfficePayroll_ query helpers
	/// inherited from DatabaseGlobal; no method here builds its own connection object.
	/// </summary>
	public class EmployeeLeaveEncashmentManagement:DatabaseGlobal
	{
        /// <summary>
        /// One audit manager per instance. Add, update and delete each log one remark through it,
        /// and only after their SQL statements have run without throwing.
        /// </summary>
        AuditLogManagement objAuditLogManagement = new AuditLogManagement();

        /// <summary>
        /// AddEmployeeLeaveEncashment phase 2 changes
        /// </summary>
        public void AddEmployeeLeaveEncashment(TorroTec.Models.EmployeeLeaveEncashment objEmployeeLeaveEncashment)
        {
            try
            {
                // Opened before the balance lookup so every later query in this method shares it;
                // the finally block closes it on success and on each validation throw.
                OpenConnection();
                // Read before anything is written, so the checks below compare against the balance
                // as stored before this entry deducts its days.
                double LeaveBalance = new EmployeeLeaveEntryDAL().getemployeeLeaveBalanceByLeaveTypeIdEmployeeId(objEmployeeLeaveEncashment.EmployeeId.ToString(), objEmployeeLeaveEncashment.LeaveTypeId.ToString(), objEmployeeLeaveEncashment.LeaveYear.ToString());

                // Exact decimal equality: EncashmentAmount 10000 with TaxableAmount 7000 and
                // ExemptedAmount 3000 passes, but an exempt part of 2999 throws. Nothing has been
                // written when any of these checks throw.
                if (objEmployeeLeaveEncashment.EncashmentAmount != objEmployeeLeaveEncashment.TaxableAmount + objEmployeeLeaveEncashment.ExemptedAmount)
                {
                     throw new Exception("EncashmentAmount Should be equal to TaxableAmount and ExemptedAmount.");
                }
                else if (objEmployeeLeaveEncashment.NoOfEncashLeave > Convert.ToDecimal(LeaveBalance))
                {
                     throw new Exception("NoOfEncashLeave should not be greater than LeaveBalance");
                }
                // Created here but only used after the insert and balance update, to look up the
                // leave type code for the audit text.
                LeaveTypeDAL objLeaveTypeDAL = new LeaveTypeDAL();
                    // Compares calendar years only: LeaveYear 2024 with a PayMonth in January 2025
                    // passes, while LeaveYear 2025 with a PayMonth in December 2024 throws.
                    if (objEmployeeLeaveEncashment.LeaveYear > objEmployeeLeaveEncashment.PayMonth.Year)
                    {
                    throw new Exception("LeaveYear cannot be greater than PayMonth. OR LeaveMinBalance cannot be greater than LeaveBalance.");
                    }

                        // Allows at most one entry per employee, leave type and leave year; a
                        // second add for the same three values throws before the insert runs.
                        string Sql = string.Format("Select 1 from PRoll_EmployeeLeaveEncashment where EmployeeId={0} and LeaveTypeId={1} and LeaveYear={2}", objEmployeeLeaveEncashment.EmployeeId, objEmployeeLeaveEncashment.LeaveTypeId, objEmployeeLeaveEncashment.LeaveYear);
                        if (SmartOfficePayroll_ExecuteScalarBool(Sql, ""))
                        {
                             throw new Exception("Entry is already exists");
                        }
                        // Every value is wrapped in single quotes, including numbers. The two
                        // free-text fields have null replaced by an empty string and each quote
                        // doubled, and all four dates are written as yyyy-MM-dd.
                        string qry = "INSERT INTO PRoll_EmployeeLeaveEncashment (EmployeeId, LeaveTypeId, MaxAmount, MaxLeaveToEncash," +
                            "NoOfEncashLeave, PaymentMode, DateOfPayment, ChequeDDNo, EncashmentAmount, ExemptedAmount," +
                            "TaxableAmount, ChequeDDDate, PayMonth,FormulaId,LeaveYear,ReferMonth)" +
                            "Values ( '" + objEmployeeLeaveEncashment.EmployeeId.ToString() + "', " +
                            "'" + objEmployeeLeaveEncashment.LeaveTypeId.ToString() + "', " +
                            "'" + objEmployeeLeaveEncashment.MaxAmount.ToString() + "', " +
                            "'" + objEmployeeLeaveEncashment.MaxLeaveToEncash.ToString() + "', " +
                            "'" + objEmployeeLeaveEncashment.NoOfEncashLeave.ToString() + "', " +
                            "'" + (objEmployeeLeaveEncashment.PaymentMode ?? "").Replace("'", "''") + "', " +
                            "'" + objEmployeeLeaveEncashment.DateOfPayment.ToString("yyyy-MM-dd") + "', " +
                            "'" + (objEmployeeLeaveEncashment.ChequeDDNo ?? "").Replace("'", "''") + "', " +
                            "'" + objEmployeeLeaveEncashment.EncashmentAmount.ToString() + "'," +
                            "'" + objEmployeeLeaveEncashment.ExemptedAmount.ToString() + "', " +
                            "'" + objEmployeeLeaveEncashment.TaxableAmount.ToString() + "', " +
                            "'" + objEmployeeLeaveEncashment.ChequeDDDate.ToString("yyyy-MM-dd") + "', " +
                            "'" + objEmployeeLeaveEncashment.PayMonth.ToString("yyyy-MM-dd") + "'," +
                            "'" + objEmployeeLeaveEncashment.FormulaId.ToString() + "'," +
                            "'" + objEmployeeLeaveEncashment.LeaveYear.ToString() + "'," +
                            "'" + objEmployeeLeaveEncashment.ReferMonth.ToString("yyyy-MM-dd") + "' " +
                            " )";
                        SmartOfficePayroll_ExecuteNonQuery(qry, "");

                        // Takes the encashed days, rounded to two places, from the balance row for
                        // the same employee, leave type and leave year; decimal rounding here is
                        // to even, so 2.345 becomes 2.34. If no balance row matches, the update
                        // changes nothing.
                        qry = "update EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" +Math.Round( objEmployeeLeaveEncashment.NoOfEncashLeave,2).ToString() + " where EmployeeId=" + objEmployeeLeaveEncashment.EmployeeId.ToString() +" and  LeaveTypeId = " + objEmployeeLeaveEncashment.LeaveTypeId.ToString() + "  and LeaveYear=" + objEmployeeLeaveEncashment.LeaveYear.ToString();
                        SmartOfficePayroll_ExecuteNonQuery(qry, "");

                        // The audit remark is built from the submitted values after both writes,
                        // so a failed insert or update leaves no audit entry.
                        string LeaveTypeCode = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(objEmployeeLeaveEncashment.LeaveTypeId);
                        string Remarks = string.Format("LeaveTypeCode {0} and NoOfEncashLeave {1} EncashmentAmount - {2} and PayMonth {3} from AddEmployeeLeaveEncashment Screen", LeaveTypeCode, objEmployeeLeaveEncashment.NoOfEncashLeave, objEmployeeLeaveEncashment.EncashmentAmount, objEmployeeLeaveEncashment.PayMonth.ToString("yyyy-MM-dd"));
                        objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeLeaveEncashment.EmployeeId, Remarks);
            }
            finally
            {
                // Runs on success and after any exception above, so the connection never stays
                // open after this call.
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns (success, message, amount, exempted, taxable). A policy failure gives false, a
        /// message and three zeros; success gives true, an empty message and the three rounded
        /// amounts. Nothing is written to the database, and ReferMonth must be a string
        /// Convert.ToDateTime accepts.
        /// </summary>
        public Tuple<bool, string, long, long, long> CalculateLeaveEncashment(int EmployeeId, string ReferMonth, double EncashmentDays ,int FormulaId,int LeaveTypeId, string LeaveYear)
        {

            // Employee details are needed for the Status test that decides the exempt and taxable
            // split at the end.
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();

            TorroTec.Models.Employee objEmployee = objEmployeeManagement.GetEmployeeDetails(EmployeeId);

            PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
            // The day count for the payroll month; it replaces the {Salary Calendar Days}
            // placeholder below.
            decimal SalaryCalendayDays = objPRoll_MonthManagement.GetSalaryCalendayDaysByPayrollmonth(ReferMonth);

            PFESIRateManagement objPFESIRateManagement = new PFESIRateManagement();
            // Formula text for FormulaId. It may hold Component{head name} tokens and the named
            // placeholders replaced further down.
            String LeaveEncashmentFormula = objPFESIRateManagement.GetLeaveEncashmentFormula(FormulaId);

            EmployeeTheoriticalAndActualFixedSalaryHeadManagement objEmployeeTheoriticalAndActualFixedSalaryHeadManagement = new EmployeeTheoriticalAndActualFixedSalaryHeadManagement();
            // Fixed salary rates as of ReferMonth, carried in fifteen numbered pairs of head name
            // and amount, each used by one of the replacement blocks that follow.
            TorroTec.Models.EmployeeTheoriticalFixedSalaryRateDetails objEmployeeTheoriticalFixedSalaryRateDetails = objEmployeeTheoriticalAndActualFixedSalaryHeadManagement.GetEmployeeTheoriticalFixedSalaryRateDetailsByEmployeeId(EmployeeId, Convert.ToDateTime(ReferMonth));


            EmployeeSalarySheetManagement objEmployeeSalarySheetManagement = new EmployeeSalarySheetManagement();
            // Only the third table of the salary sheet result is used, and only its first row
            // supplies CTC and GrossSalary.
            DataTable dt2 = objEmployeeSalarySheetManagement.GetEmployeeSalarySheet(objEmployee.EmployeeId.ToString(), Convert.ToDateTime(ReferMonth)).Tables[2];
            // Both start as the text "0", so with no salary sheet row the {CTC} and {Gross Salary}
            // placeholders become 0 and not an empty gap in the expression.
            String CTC = "0";
            String GrossSalary = "0";
            if (dt2.Rows.Count > 0)
            {
                CTC = dt2.Rows[0]["CTC"].ToString();
                GrossSalary = dt2.Rows[0]["GrossSalary"].ToString();
            }

            // Each of the fifteen blocks swaps Component{head name} for that head's amount. If
            // head 1 is named Basic with amount 20000, "Component{Basic}/26" becomes "20000/26".
            // Each block touches only its own token, so their order does not change the result.
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName1 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName1 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId1Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName2 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName2 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId2Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName3 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName3 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId3Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName4 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName4 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId4Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName5 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName5 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId5Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName6 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName6 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId6Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName7 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName7 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId7Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName8 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName8 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId8Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName9 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName9 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId9Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName10 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName10 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId10Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName11 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName11 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId11Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName12 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName12 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId12Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName13 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName13 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId13Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName14 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName14 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId14Amount.ToString());
            }
            if (LeaveEncashmentFormula.Contains("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName15 + "}"))
            {
                LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("Component{" + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName15 + "}", objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId15Amount.ToString());
            }

            // The leave type supplies the two limits checked below; a zero or negative limit
            // disables that check.
            LeaveType objLeaveType = new LeaveTypeDAL().GetLeaveTypeDetails(LeaveTypeId, "");
            double LeaveBalance = new EmployeeLeaveEntryDAL().getemployeeLeaveBalanceByLeaveTypeIdEmployeeId(EmployeeId.ToString(), LeaveTypeId.ToString(), LeaveYear);
            // Closing balance after this request: a balance of 20 with 8 days encashed leaves 12.
            double Remain = LeaveBalance - EncashmentDays;


            // With a minimum of 10, a balance of 20 and 12 days requested, Remain is 8, which is
            // below 10, so the call returns false before any formula is evaluated.
            if ((objLeaveType.LeaveEncashmentMinBalance > 0) && Remain < objLeaveType.LeaveEncashmentMinBalance)
            {
                var Message = string.Format("as per leave encashment policy, employees must maintain a minimum balance of {0} leave days after encashing their leave. This means that any leave encashment request should ensure that the closing balance does not fall below this limit", objLeaveType.LeaveEncashmentMinBalance);
                return new Tuple<bool, string, long, long, long>(false, Message, 0, 0, 0);
            }
            // With a yearly cap of 15, a request for 16 days is refused; exactly 15 passes.
            if ((objLeaveType.LeaveEncashmentMaxEncash > 0) && EncashmentDays > objLeaveType.LeaveEncashmentMaxEncash)
            {
                var Message = string.Format("Employees can encash a maximum of {0} leave days at any given year.", objLeaveType.LeaveEncashmentMaxEncash);
                return new Tuple<bool, string, long, long, long>(false, Message, 0, 0, 0);
            }

            // Tested before the replacement on the next line, because after it the token no longer
            // appears in the text.
            bool FormulaUsesDays = LeaveEncashmentFormula.Contains("{No Of Leave Remaining}");
            LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("{No Of Leave Remaining}", EncashmentDays.ToString());
            // The remaining placeholders are replaced in this order, with the values read earlier.
            LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("{Salary Calendar Days}", SalaryCalendayDays.ToString());
            //Gross Earnings , CTC
            LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("{Gross Salary}", GrossSalary);
            LeaveEncashmentFormula = LeaveEncashmentFormula.Replace("{CTC}", CTC);

            // The multiplier is applied to the whole formula in parentheses. "A+B" with 10 days
            // becomes "(A+B)*10". A formula that already uses {No Of Leave Remaining} is not
            // scaled again.
            if (!FormulaUsesDays)
            {
                // EncashmentDays uses its default double text, so 2.5 days turns "A+B" into
                // "(A+B)*2.5".
                LeaveEncashmentFormula = "(" + LeaveEncashmentFormula + ")*" + EncashmentDays.ToString();
            }

            // Only parses the finished text; the expression is evaluated further down, after the
            // function handlers are attached.
            NCalc.Expression el = new NCalc.Expression(LeaveEncashmentFormula);
            // Contains is a plain substring test, so the handler is attached whenever "Min"
            // appears anywhere in the text, not just as a function call.
            if (LeaveEncashmentFormula.Contains("Min"))
            {
                // Subscribe to the EvaluateFunction event
                el.EvaluateFunction += Min;
            }
            // Also a substring test. If both Min and Max appear, each handler answers only calls
            // of its own name.
            if (LeaveEncashmentFormula.Contains("Max"))
            {
                // Subscribe to the EvaluateFunction event
                el.EvaluateFunction += Max;
            }

            // Any failure while evaluating, or a result that cannot become a decimal, throws here;
            // this method has no try block, so it reaches the caller.
            decimal Amt = Convert.ToDecimal(el.Evaluate());
            decimal ExemptedAmount = 0;
            // Starting values for the split. The status test below sets both parts again on every
            // path.
            decimal TaxBaleAmt = Amt;
            // For "Resigned", the amount up to the yearly cap goes to ExemptedAmount and anything
            // above it becomes TaxBaleAmt. For example, Amt 500000 with cap 300000 gives exempt
            // 300000 and taxable 200000. At or below the cap, the whole amount is exempt. Any
            // other status keeps the whole amount in TaxBaleAmt.
            if (objEmployee.Status == "Resigned")
            {
                EmployeeGratuityDisbrusmentManagement objEmployeeGratuityDisbrusmentManagement = new EmployeeGratuityDisbrusmentManagement();
                // The exemption cap depends on the leave year, so LeaveYear must parse as a 16-bit
                // integer; text that does not parse throws before the split.
                decimal Maxamount = objEmployeeGratuityDisbrusmentManagement.GetGratuityLeaveMaxAmountDetails(Convert.ToInt16(LeaveYear)).MaxLeaveEncashmentExemptedAmount;
                if (Amt > Maxamount)
                {
                    ExemptedAmount = Maxamount;
                    TaxBaleAmt = Amt - Maxamount;
                }
                else
                {
                    ExemptedAmount = Amt;
                    TaxBaleAmt = 0;
                }
            }
            else
            {
                ExemptedAmount = 0;
                TaxBaleAmt = Amt;
            }
            

            // Convert.ToInt64 rounds each decimal to the nearest whole number, with ties going to
            // even: 1234.5 gives 1234 and 1235.5 gives 1236. Each of the three values is rounded
            // on its own.
            return new Tuple<bool, string, long, long, long>(true,"",Convert.ToInt64(Amt), Convert.ToInt64(ExemptedAmount), Convert.ToInt64(TaxBaleAmt));
        }

        /// <summary>
        /// Handles NCalc function calls named Min while subscribed. It reads at most the
        /// first six arguments. Unused slots start at 10000000, so the result never exceeds that.
        /// Min(12000000) returns 10000000.
        /// </summary>
        void Min(string name, NCalc.FunctionArgs functionArgs)
        {
            // Both handlers can be attached to the same event, and each is called for every
            // function in the expression; returning without setting Result leaves the call to be
            // answered elsewhere.
            if (name != "Min")
            {
                return;
            }
            double a = 10000000;
            double b = 10000000;
            double c = 10000000;
            double d = 10000000;
            double e = 10000000;
            double f = 10000000;
            // First one
            if (functionArgs.Parameters.Count() >= 1)
            {
                // Each argument is a sub-expression that is evaluated only when this line reads
                // it, then converted to double; nested calls such as Min inside Max pass through
                // the handlers again.
                a = Convert.ToDouble(functionArgs.Parameters[0].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 2)
            {
                b = Convert.ToDouble(functionArgs.Parameters[1].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 3)
            {
                c = Convert.ToDouble(functionArgs.Parameters[2].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 4)
            {
                d = Convert.ToDouble(functionArgs.Parameters[3].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 5)
            {
                e = Convert.ToDouble(functionArgs.Parameters[4].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 6)
            {
                f = Convert.ToDouble(functionArgs.Parameters[5].Evaluate());
            }
            double[] test = new double[6];
            test[0] = a;
            test[1] = b;
            test[2] = c;
            test[3] = d;
            test[4] = e;
            test[5] = f;
            // Min(500, 300) fills the slots with 500, 300 and four unused slots, so the result is
            // 300.
            functionArgs.Result = test.Min();
        }

        /// <summary>
        /// Same shape as Min, but the unused slots start at 0, so the result is never below 0:
        /// Max(-5, -2) returns 0, while Max(4000, 2500) returns 4000. Only the first six arguments
        /// are read.
        /// </summary>
        void Max(string name, NCalc.FunctionArgs functionArgs)
        {
            // Filters by name for the same reason as in Min, so a Min call is never answered here.
            if (name != "Max")
            {
                return;
            }

            double a = 0;
            double b = 0;
            double c = 0;
            double d = 0;
            double e = 0;
            double f = 0;
            // First one
            if (functionArgs.Parameters.Count() >= 1)
            {
                a = Convert.ToDouble(functionArgs.Parameters[0].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 2)
            {
                b = Convert.ToDouble(functionArgs.Parameters[1].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 3)
            {
                c = Convert.ToDouble(functionArgs.Parameters[2].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 4)
            {
                d = Convert.ToDouble(functionArgs.Parameters[3].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 5)
            {
                e = Convert.ToDouble(functionArgs.Parameters[4].Evaluate());
            }
            if (functionArgs.Parameters.Count() >= 6)
            {
                f = Convert.ToDouble(functionArgs.Parameters[5].Evaluate());
            }
            double[] test = new double[6];
            test[0] = a;
            test[1] = b;
            test[2] = c;
            test[3] = d;
            test[4] = e;
            test[5] = f;
            // Max(1200) fills the slots with 1200 and five zeros, so the result is 1200.
            functionArgs.Result = test.Max();
        }
        /// <summary>
        /// UpdateEmployeeLeaveEncashment phase 2 changes
        /// </summary>
        public void UpdateEmployeeLeaveEncashment(TorroTec.Models.EmployeeLeaveEncashment objEmployeeLeaveEncashment)
        {
            try
            {
                // First returns the stored entry's days to its old balance row, then checks the
                // new values against the balance that results. If a check fails, it reverses the
                // return and throws; if the checks pass, it rewrites the entry and deducts the new
                // days.
                OpenConnection();
                // These defaults stay in place if no row matches the id: zero days are returned to
                // the balance, and the old employee and leave type fall back to the submitted
                // ones.
                decimal NoOfEncashLeave = 0;
                DateTime PayMonth = DateTime.MinValue;
                int OldLeaveYear = 0;
                string OldEmployeeId = objEmployeeLeaveEncashment.EmployeeId.ToString();
                string OldLeaveTypeId = objEmployeeLeaveEncashment.LeaveTypeId.ToString();
                // Reads the stored entry so that its old day count goes back to the exact balance
                // row it was taken from, even if the employee, leave type or year is now
                // different.
                string qrys = "select NoOfEncashLeave,PayMonth,LeaveYear,EmployeeId,LeaveTypeId from PRoll_EmployeeLeaveEncashment where EmployeeLeaveEncashmentId=" + objEmployeeLeaveEncashment.EmployeeLeaveEncashmentId.ToString() + " ";
                DataTable dtt = new DataTable();
                SmartOfficePayroll_FillDataTable(qrys, "", dtt, "");

                foreach (DataRow dr in dtt.Rows)
                {
                    NoOfEncashLeave = Convert.ToDecimal(dr["NoOfEncashLeave"]);
                    PayMonth = Convert.ToDateTime(dr["PayMonth"]);
                    // An entry with no stored LeaveYear is treated as belonging to the year of its
                    // PayMonth.
                    OldLeaveYear = dr["LeaveYear"] != System.DBNull.Value ? Convert.ToInt32(dr["LeaveYear"]) : PayMonth.Year;
                    OldEmployeeId = dr["EmployeeId"].ToString();
                    OldLeaveTypeId = dr["LeaveTypeId"].ToString();
                }

                // qrys adds the old days back, and UndoQry takes the same amount from the same
                // row. UndoQry runs only on the failure branches below, so the balance returns to
                // its value from before this call.
                qrys = " update EmployeesLeavesBalance set LeaveBalance = LeaveBalance + " + NoOfEncashLeave.ToString() + " where LeaveYear=" + OldLeaveYear.ToString() + " and EmployeeId=" + OldEmployeeId + " and LeaveTypeId=" + OldLeaveTypeId + "";
                string UndoQry = " update EmployeesLeavesBalance set LeaveBalance = LeaveBalance - " + NoOfEncashLeave.ToString() + " where LeaveYear=" + OldLeaveYear.ToString() + " and EmployeeId=" + OldEmployeeId + " and LeaveTypeId=" + OldLeaveTypeId + "";

                SmartOfficePayroll_ExecuteNonQuery(qrys, "");
                // Read after the old days are returned, so the entry's own earlier deduction
                // counts as available: with 5 days stored and a balance of 3, the balance becomes
                // 8, so 7 days pass and 9 days fail.
                double LeaveBalance = new EmployeeLeaveEntryDAL().getemployeeLeaveBalanceByLeaveTypeIdEmployeeId(objEmployeeLeaveEncashment.EmployeeId.ToString(), objEmployeeLeaveEncashment.LeaveTypeId.ToString(), objEmployeeLeaveEncashment.LeaveYear.ToString());
                decimal Remaining = Convert.ToDecimal(LeaveBalance) - objEmployeeLeaveEncashment.NoOfEncashLeave;
                // Either an amount above MaxAmount or days above the balance leads into this
                // branch and raises the same message.
                if (objEmployeeLeaveEncashment.EncashmentAmount > objEmployeeLeaveEncashment.MaxAmount || objEmployeeLeaveEncashment.NoOfEncashLeave > Convert.ToDecimal(LeaveBalance))
                {
                     // Reverses the return of the old days before throwing, because the earlier
                     // update has already run.
                     SmartOfficePayroll_ExecuteNonQuery(UndoQry, "");
                     throw new Exception("EncashmentAmount should not be greater than MaxAmount., 18, 0");
                }
                else if (objEmployeeLeaveEncashment.LeaveYear > objEmployeeLeaveEncashment.PayMonth.Year)
                {
                     // Same reversal before throwing for a LeaveYear later than the PayMonth year.
                     SmartOfficePayroll_ExecuteNonQuery(UndoQry, "");
                     throw new Exception("LeaveYear cannot be greater than PayMonth.");
                }
                else if (Remaining < 0)
                {
                     // Same reversal for a request that would leave the balance below zero.
                     SmartOfficePayroll_ExecuteNonQuery(UndoQry, "");
                     throw new Exception("Leave cannot be encash more than his balance.");
                }
                else
                {



                        // EmployeeId, LeaveTypeId and LeaveYear may all change, which moves the
                        // entry to another balance row: the old days went back to the old row
                        // above, and the new days are taken from the new row below.
                        string qry = "UPDATE PRoll_EmployeeLeaveEncashment SET EmployeeId = " + objEmployeeLeaveEncashment.EmployeeId.ToString() + ", " +
                        "LeaveTypeId = " + objEmployeeLeaveEncashment.LeaveTypeId.ToString() + ", " +
                        "MaxAmount = '" + objEmployeeLeaveEncashment.MaxAmount.ToString() + "', " +
                        "MaxLeaveToEncash = '" + objEmployeeLeaveEncashment.MaxLeaveToEncash.ToString() + "'," +
                        "NoOfEncashLeave = '" + objEmployeeLeaveEncashment.NoOfEncashLeave.ToString() + "', " +
                        "PaymentMode =  '" + (objEmployeeLeaveEncashment.PaymentMode ?? "").Replace("'", "''") + "', " +
                        "DateOfPayment = '" + objEmployeeLeaveEncashment.DateOfPayment.ToString("yyyy-MM-dd") + "', " +
                        "ChequeDDNo = '" + (objEmployeeLeaveEncashment.ChequeDDNo ?? "").Replace("'", "''") + "'," +
                        "EncashmentAmount = '" + objEmployeeLeaveEncashment.EncashmentAmount.ToString() + "', " +
                        "ExemptedAmount =  '" + objEmployeeLeaveEncashment.ExemptedAmount.ToString() + "', " +
                        "TaxableAmount = '" + objEmployeeLeaveEncashment.TaxableAmount.ToString() + "'," +
                        "ChequeDDDate = '" + objEmployeeLeaveEncashment.ChequeDDDate.ToString("yyyy-MM-dd") + "', " +
                        "PayMonth = '" + objEmployeeLeaveEncashment.PayMonth.ToString("yyyy-MM-dd") + "'," +
                        "FormulaId=" + objEmployeeLeaveEncashment.FormulaId.ToString() + ",LeaveYear='" + objEmployeeLeaveEncashment.LeaveYear.ToString() +
                        "' WHERE  EmployeeLeaveEncashmentId = " + objEmployeeLeaveEncashment.EmployeeLeaveEncashmentId.ToString() + "  ";

                        SmartOfficePayroll_ExecuteNonQuery(qry, "");

                       // Deducts the new days, without rounding, from the balance row for the
                       // entry's new employee, leave year and leave type.
                       qry = "update EmployeesLeavesBalance set LeaveBalance=LeaveBalance-" + objEmployeeLeaveEncashment.NoOfEncashLeave.ToString() +   " where EmployeeId=" + objEmployeeLeaveEncashment.EmployeeId.ToString() + " and LeaveYear=" + objEmployeeLeaveEncashment.LeaveYear.ToString() + " and LeaveTypeId=" + objEmployeeLeaveEncashment.LeaveTypeId.ToString() + "";
                        SmartOfficePayroll_ExecuteNonQuery(qry, "");

                        LeaveTypeDAL objLeaveTypeDAL = new LeaveTypeDAL();

                        string LeaveTypeCode = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(objEmployeeLeaveEncashment.LeaveTypeId);
                        string Remarks = string.Format("LeaveTypeCode {0} and NoOfEncashLeave {1} EncashmentAmount - {2} and PayMonth {3} from UpdateEmployeeLeaveEncashment Screen", LeaveTypeCode, objEmployeeLeaveEncashment.NoOfEncashLeave, objEmployeeLeaveEncashment.EncashmentAmount, objEmployeeLeaveEncashment.PayMonth.ToString("yyyy-MM-dd"));
                        // Logged against the submitted employee, after the row update and balance
                        // deduction have both run.
                        objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeLeaveEncashment.EmployeeId, Remarks);
                    }
            }
            finally
            {
                // Closes on success and after each failure branch, which has already run UndoQry.
                CloseConnection();
            }

        }

        public TorroTec.Models.EmployeeLeaveEncashment GetEmployeeLeaveEncashmentDetails(int EmployeeLeaveEncashmentId)
        {

            DataSet ds = new DataSet();
            // If no row matches, this object is returned with EmployeeLeaveEncashmentId 0, which
            // callers can test to detect a missing entry.
            TorroTec.Models.EmployeeLeaveEncashment objEmployeeLeaveEncashment = new TorroTec.Models.EmployeeLeaveEncashment { EmployeeLeaveEncashmentId = 0 };
            try
            {
                OpenConnection();

                // The inner join with Employees adds DOJ and DOR; an entry whose employee row is
                // missing returns no rows and so yields the empty object.
                string qry = "SELECT PRoll_EmployeeLeaveEncashment.*,DOJ,DOR FROM " +
                             "  PRoll_EmployeeLeaveEncashment  inner join Employees on PRoll_EmployeeLeaveEncashment.EmployeeId=Employees.EmployeeId " +
                             " WHERE  EmployeeLeaveEncashmentId =" + EmployeeLeaveEncashmentId.ToString();

                SmartOfficePayroll_FillDataset(qry, "", ds, "");
                CloseConnection();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Converted to a 16-bit integer, so an id above 32767 makes Convert throw an
                    // OverflowException; LeaveTypeId, MaxLeaveToEncash and LeaveYear below are
                    // converted the same way.
                    objEmployeeLeaveEncashment.EmployeeLeaveEncashmentId = Convert.ToInt16(ds.Tables[0].Rows[0]["EmployeeLeaveEncashmentId"]);
                    objEmployeeLeaveEncashment.EmployeeId = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeId"]);
                    objEmployeeLeaveEncashment.LeaveTypeId = Convert.ToInt16(ds.Tables[0].Rows[0]["LeaveTypeId"]);
                    // FormulaId is the only column here checked for DBNull and falls back to 0; a
                    // null in DOR, ReferMonth or the other dates makes Convert throw.
                    objEmployeeLeaveEncashment.FormulaId = ds.Tables[0].Rows[0]["FormulaId"] != System.DBNull.Value ? Convert.ToInt16(ds.Tables[0].Rows[0]["FormulaId"]) : 0;
                    objEmployeeLeaveEncashment.MaxAmount = Convert.ToDecimal(ds.Tables[0].Rows[0]["MaxAmount"]);
                    objEmployeeLeaveEncashment.MaxLeaveToEncash = Convert.ToInt16(ds.Tables[0].Rows[0]["MaxLeaveToEncash"]);
                    objEmployeeLeaveEncashment.NoOfEncashLeave = Convert.ToDecimal(ds.Tables[0].Rows[0]["NoOfEncashLeave"]);
                    objEmployeeLeaveEncashment.PaymentMode = Convert.ToString(ds.Tables[0].Rows[0]["PaymentMode"]);
                    objEmployeeLeaveEncashment.DateOfPayment = Convert.ToDateTime(ds.Tables[0].Rows[0]["DateOfPayment"]);
                    // The Str properties hold display texts: the two payment dates as dd-MMM-yyyy,
                    // and PayMonth and ReferMonth as MMM-yyyy.
                    objEmployeeLeaveEncashment.DateOfPaymentStr = objEmployeeLeaveEncashment.DateOfPayment.ToString("dd-MMM-yyyy");
                    objEmployeeLeaveEncashment.ChequeDDNo = Convert.ToString(ds.Tables[0].Rows[0]["ChequeDDNo"]);
                    objEmployeeLeaveEncashment.EncashmentAmount = Convert.ToDecimal(ds.Tables[0].Rows[0]["EncashmentAmount"]);
                    objEmployeeLeaveEncashment.ExemptedAmount = Convert.ToDecimal(ds.Tables[0].Rows[0]["ExemptedAmount"]);
                    objEmployeeLeaveEncashment.TaxableAmount = Convert.ToDecimal(ds.Tables[0].Rows[0]["TaxableAmount"]);
                    objEmployeeLeaveEncashment.ChequeDDDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ChequeDDDate"]);
                    objEmployeeLeaveEncashment.ChequeDDDateStr = objEmployeeLeaveEncashment.ChequeDDDate.ToString("dd-MMM-yyyy");
                    objEmployeeLeaveEncashment.PayMonth = Convert.ToDateTime(ds.Tables[0].Rows[0]["PayMonth"]);
                    objEmployeeLeaveEncashment.DOJ = Convert.ToDateTime(ds.Tables[0].Rows[0]["DOJ"]);
                    objEmployeeLeaveEncashment.DOR = Convert.ToDateTime(ds.Tables[0].Rows[0]["DOR"]);
                    objEmployeeLeaveEncashment.ReferMonth = Convert.ToDateTime(ds.Tables[0].Rows[0]["ReferMonth"]);
                    objEmployeeLeaveEncashment.LeaveYear = Convert.ToInt16(ds.Tables[0].Rows[0]["LeaveYear"]);
                    objEmployeeLeaveEncashment.PayMonthStr = objEmployeeLeaveEncashment.PayMonth.ToString("MMM-yyyy");
                    objEmployeeLeaveEncashment.ReferMonthStr = objEmployeeLeaveEncashment.ReferMonth.ToString("MMM-yyyy");
                }
            }
            finally
            {
                // Runs even when the row conversion throws; the mapped object keeps its values
                // because they are copied into plain properties first.
                ds.Dispose();
                CloseConnection();
            }
            return objEmployeeLeaveEncashment;
        }

        /// <summary>
        /// Lists entries only for employees with RecordStatus 1, adding employee code, name, leave
        /// type code and company id. CommonFunction.ConvertDataTable turns the rows into model
        /// objects.
        /// </summary>
        public List<TorroTec.Models.EmployeeLeaveEncashment> GetEmployeeLeaveEncashments()
        {
            DataSet ds = new DataSet();
            List<TorroTec.Models.EmployeeLeaveEncashment> mylists = new List<TorroTec.Models.EmployeeLeaveEncashment>();
            try
            {
                OpenConnection();
                string qry = "SELECT PRoll_EmployeeLeaveEncashment.*,EmployeeCode,EmployeeName,LeaveTypeCode,CompanyId " +
                                  "FROM PRoll_EmployeeLeaveEncashment  inner join Employees on PRoll_EmployeeLeaveEncashment.EmployeeId=Employees.EmployeeId " +
                                  "inner join LeaveTypes ON PRoll_EmployeeLeaveEncashment.LeaveTypeId = LeaveTypes.LeaveTypeId" +
                                  " where Employees.RecordStatus=1";
                SmartOfficePayroll_FillDataset(qry, "", ds, "");
                // If the query throws, the empty list created above is never returned, because the
                // exception passes through the finally block to the caller.
                mylists = CommonFunction.ConvertDataTable<TorroTec.Models.EmployeeLeaveEncashment>(ds.Tables[0]); 
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }   

            return mylists;
        }
        /// <summary>
        /// Uses the same joins as the list method, without the RecordStatus filter, so entries for
        /// all employees are included, and the raw table is returned.
        /// </summary>
        public DataTable GetEmployeeLeaveEncashmentsDataTable()
        {
            DataSet ds = new DataSet();
            List<TorroTec.Models.EmployeeLeaveEncashment> mylists = new List<TorroTec.Models.EmployeeLeaveEncashment>();
            try
            {
                OpenConnection();
                // The first join is wrapped in parentheses, the form Access/Jet SQL requires for
                // more than one join.
                string qry = "SELECT PRoll_EmployeeLeaveEncashment.*,EmployeeCode,EmployeeName,LeaveTypeCode,CompanyId FROM ( PRoll_EmployeeLeaveEncashment  inner join Employees on PRoll_EmployeeLeaveEncashment.EmployeeId=Employees.EmployeeId ) inner join LeaveTypes ON PRoll_EmployeeLeaveEncashment.LeaveTypeId = LeaveTypes.LeaveTypeId";
                SmartOfficePayroll_FillDataset(qry, "", ds, "");
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return ds.Tables[0];
        }

        /// <summary>
        /// Returns true if any payroll month on or after the given date has attendance locked; with
        /// March given and April locked, the answer is true. It does not open a connection itself,
        /// so it expects one to be open already.
        /// </summary>
        public bool udf_IsAnyMonthIsLocked(DateTime PayrollMonth)
        {
            bool flag = false;
            // The # date delimiters and the literal true follow Access/Jet SQL syntax.
            string qry = "select COUNT(*) from PRoll_Month where PayrollMonth>= #" + PayrollMonth.ToString("yyyy-MM-dd") + "# and IsAttendanceLocked=true";
            if (SmartOfficePayroll_ExecuteScalarInt(qry, "") > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Reads the entry, refuses if payroll is locked for its month or any later month, returns
        /// its days to the balance, deletes the row and logs the values it read.
        /// </summary>
        public void DeleteEmployeeLeaveEncashment(int EmployeeLeaveEncashmentId)
        {
            try
            {
                OpenConnection();
                string qry = " select PayMonth,LeaveTypeId,NoOfEncashLeave,EncashmentAmount,EmployeeId,LeaveYear from PRoll_EmployeeLeaveEncashment WHERE EmployeeLeaveEncashmentId = " + EmployeeLeaveEncashmentId.ToString();

                DataTable dt = new DataTable();
                SmartOfficePayroll_FillDataTable(qry, "", dt, "");
                // If no row matches the id, Rows[0] throws here, before anything is changed.
                DateTime PayMonth = Convert.ToDateTime(dt.Rows[0]["PayMonth"]);
                int LeaveTypeId = Convert.ToInt32(dt.Rows[0]["LeaveTypeId"]);
                int EmployeeId = Convert.ToInt32(dt.Rows[0]["EmployeeId"]);
                int LeaveYear = Convert.ToInt32(dt.Rows[0]["LeaveYear"]);
                decimal NoOfLeave = Convert.ToDecimal(dt.Rows[0]["NoOfEncashLeave"]);
                decimal EncashmentAmount = Convert.ToDecimal(dt.Rows[0]["EncashmentAmount"]);
                // Checked before any write, so a locked payroll month leaves both the balance and
                // the entry untouched.
                if (udf_IsAnyMonthIsLocked(PayMonth))
                {
                     throw new Exception("payroll has been locked for this Month., 18, 0");
                }
                // Returns the encashed days to the same employee, leave type and leave year row
                // that the entry took them from.
                qry = "Update EmployeesLeavesBalance set LeaveBalance=LeaveBalance+" + NoOfLeave.ToString() + "  where EmployeeId=" + EmployeeId.ToString() + " and LeaveTypeId=" + LeaveTypeId.ToString() + " and LeaveYear=" + LeaveYear.ToString() + "";

                SmartOfficePayroll_ExecuteNonQuery(qry, "");
                // Runs after the balance is restored; if this delete throws, the returned days
                // stay in the balance.
                qry = "DELETE FROM PRoll_EmployeeLeaveEncashment WHERE EmployeeLeaveEncashmentId = " + EmployeeLeaveEncashmentId.ToString() + "";
                SmartOfficePayroll_ExecuteNonQuery(qry, "");

                LeaveTypeDAL objLeaveTypeDAL = new LeaveTypeDAL();

                // The audit remark uses the values read before the delete, since the row no longer
                // exists at this point.
                string LeaveTypeCode = objLeaveTypeDAL.GetLeaveTypeCodeByLeaveTypeId(LeaveTypeId);
                string Remarks = string.Format("LeaveTypeCode {0} and NoOfEncashLeave {1} EncashmentAmount - {2} and PayMonth {3} from DeleteEmployeeLeaveEncashment Screen", LeaveTypeCode,NoOfLeave, EncashmentAmount, PayMonth.ToString("yyyy-MM-dd"));
                objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, Remarks);
            }
            finally
            {
                // Closes on success, on a locked month, and on any failed query.
                CloseConnection();
            }
        }

    }
}
