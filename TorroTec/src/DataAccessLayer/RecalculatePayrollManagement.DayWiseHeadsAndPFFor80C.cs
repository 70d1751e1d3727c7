/*
 * Computes formula-driven salary heads day by day from attendance logs, and projects the year's PF
 * amount into the employee's TDS exemption record. CalculateDayWiseEraningOrDeduction walks each
 * row of Local_AttendanceLogsDetails. For each day it fills placeholder tokens in a formula
 * template with attendance, overtime, production, rate and employee values, then evaluates the
 * result with NCalc and stores the day's amount. It then sums the days into one monthly figure,
 * recorded as a deduction or an earning. CalculatePFFor80C totals PF-linked heads from the
 * projected earnings table and applies the cut-off and percentage settings, then replaces the
 * employee's PF exemption row. Both methods read instance fields such as PayDays, RemainingMonth
 * and the PF settings, so those fields must already hold the current employee's values when either
 * method is called.
 */
using System;
using System.Linq;
using System.Data;
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using TorroTec;

namespace TorroTec.DataAccessLayer
{
    public partial class RecalculatePayrollManagement : DatabaseGlobal
    {
        /// <summary>
        /// FormulaExpression is a template evaluated once per attendance row; CalcBasis "PayDays"
        /// prorates the monthly total, and objSalaryStructureHeadsDataTable2 lists the heads whose
        /// leftover Component{...} tokens are set to 0.
        /// </summary>
        private void CalculateDayWiseEraningOrDeduction(string EmployeeId, string FormulaExpression,
            Models.SalaryHead objSalaryHead,  string SalaryMonth, string CalcBasis, DataTable objSalaryStructureHeadsDataTable2)
        {
            // Running total of every day's evaluated amount; after the loop it becomes the monthly
            // figure for objSalaryHead.
            decimal F_CompValue=0;

            string FormulaExpression2 = FormulaExpression;
            pelteLin_Library.Data_Access_Layler.DataGridDAL objDataGridDAL = new DataGridDAL();
            DataTable objLeaveTypes = new DataTable();

            DataTable objShifts = new DataTable();

            // Active leave types and all shifts are loaded once, then used on every day to find
            // that day's leave code and to set every unmatched DailyLeave{...} and ShiftDaily{...}
            // token to 0.
            objLeaveTypes = objDataGridDAL.getDataGridRecordsWithSQL("select * from LeaveTypes where  RecordStatus=1","");

            objShifts = objDataGridDAL.getDataGridRecordsWithSQL("select * from Shifts","");

            var objEmployeeManagement = new EmployeeManagement();
            var objEmployee = objEmployeeManagement.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

            var objDeptWiseSalaryHeadRateManagement = new DeptWiseSalaryHeadRateManagement();

            writelog("EmployeeCode-" + objEmployee.EmployeeCode + " and FormulaExpression-->" + FormulaExpression + " and TotalDurationWorkedHours--" + TotalDurationWorkedHours.ToString() + " and TotalDurationWorkedHourPart--" + TotalDurationWorkedHourPart.ToString() + " and TotalDurationWorkedMinutePart--" + TotalDurationWorkedMinutePart.ToString() + " and DurationWorkedHourPart--" + DurationWorkedHourPart.ToString() + " and DurationWorkedMinutePart--" + DurationWorkedMinutePart.ToString());
            objLeaveTypes = objDataGridDAL.getDataGridRecordsWithSQL("select * from LeaveTypes where  RecordStatus=1", "");
            int CompanyId = 0, DepartmentId = 0;
          
            foreach (DataRow dr2 in Local_AttendanceLogsDetails.Rows)
            {
                
                // Null columns default to 0 or "0" so every placeholder receives a number;
                // Convert.ToInt16 limits these minute counts to the Int16 range.
                int LateBy = dr2["LateBy"] == DBNull.Value ? 0 : Convert.ToInt16(dr2["LateBy"]);
                int TotalDuration = dr2["TotalDuration"] == DBNull.Value ? 0 : Convert.ToInt16(dr2["TotalDuration"]);
                int EarlyBy = dr2["EarlyBy"] == DBNull.Value ? 0 : Convert.ToInt16(dr2["EarlyBy"]);
                string Present = dr2["Present"] == DBNull.Value ? "0" : Convert.ToString(dr2["Present"]);
                string Absent = dr2["Absent"] == DBNull.Value ? "0" : Convert.ToString(dr2["Absent"]);
                string WeeklyOff = dr2["WeeklyOff"] == DBNull.Value ? "0" : Convert.ToString(dr2["WeeklyOff"]);
                string Holiday = dr2["Holiday"] == DBNull.Value ? "0" : Convert.ToString(dr2["Holiday"]);
                string IsOnLeave = dr2["IsOnLeave"] == DBNull.Value ? "0" : Convert.ToString(dr2["IsOnLeave"]);
                string LeaveStatus = dr2["LeaveStatus"] == DBNull.Value ? "0" : Convert.ToString(dr2["LeaveStatus"]);
                string LeaveTypeId = dr2["LeaveTypeId"] == DBNull.Value ? "0" : Convert.ToString(dr2["LeaveTypeId"]);
                string InDeviceId = dr2["InDeviceId"].ToString();
                string ShiftId = dr2["ShiftId"].ToString();

                string SQRY = "Select ShiftCode From Shifts where ShiftId=" + ShiftId;
                string ShiftCode = SmartOfficePayroll_ExecuteScalarString(SQRY);
                string FullShift = "ShiftDaily{" + ShiftCode + "}";
                int MissedInPunch = dr2["MissedInPunch"] == DBNull.Value ? 0 : Convert.ToInt16(dr2["MissedInPunch"]);
                int MissedOutPunch = dr2["MissedOutPunch"] == DBNull.Value ? 0 : Convert.ToInt16(dr2["MissedOutPunch"]);

                int DailyMissedPunchMins;

                // The yyyy-MM-dd form is used in every date-filtered query and in the stored daily
                // row.
                DateTime Attendance = Convert.ToDateTime( dr2["AttendanceDate"]);
                string AttendanceDate = Attendance.ToString("yyyy-MM-dd");

                // Stays 0 unless the template contains {IsFixWage}; inside that branch it becomes
                // 1 whenever no production row with a positive ProducedUnit is found.
                int IsFixedWage = 0;
                decimal DailyUnitProduced = 0;
                // Restores the pristine template for this day before any substitution.
                FormulaExpression = FormulaExpression2;

                

                // Fixed-wage path: a production row with positive units and valid
                // company/department supplies that pair's daily wage amounts for the
                // Component{Name} tokens; otherwise the flag is set to 1 and the components are
                // zeroed below.
                if (FormulaExpression.Contains("{IsFixWage}"))
                {
                    //Get ProducedUnit From DayWiseProduction Unit

                    string QRY = "Select ProducedUnit,CompanyId,DepartmentId from Proll_DayWiseProductionUnit where EmployeeId=" + EmployeeId + " and AttendanceDate=#" + AttendanceDate + "# and CompanyId>0 and DepartmentId>0";
                    DataTable objDailyUnitsTable = new DataTable();
                    SmartOfficePayroll_FillDataTable(QRY,"", objDailyUnitsTable);

                    CompanyId = 0;
                    DepartmentId = 0;

                    // Only the first matching production row is read.
                    if (objDailyUnitsTable.Rows.Count > 0)
                    {
                        DailyUnitProduced = Convert.ToDecimal(objDailyUnitsTable.Rows[0]["ProducedUnit"]);

                        if (DailyUnitProduced > 0)
                        {
                            CompanyId = Convert.ToInt32(objDailyUnitsTable.Rows[0]["CompanyId"]);
                            DepartmentId = Convert.ToInt32(objDailyUnitsTable.Rows[0]["DepartmentId"]);
                            IsFixedWage = 0;
                            writelog("Records found for Employee " + objEmployee.EmployeeCode + " and Attendance Date " + AttendanceDate + " and DailyUnitProduced-" + DailyUnitProduced.ToString() + " and CompanyId-" + CompanyId.ToString() + " and DepartmentId-" + DepartmentId.ToString());


                            //Get Company - Department Daily Wage Rate

                            CompanyDepartmentDailyWageDAL objCompanyDepartmentDailyWageDAL = new CompanyDepartmentDailyWageDAL();

                            DataTable objCompanyDepartmentDailyWageDetailsTable = new DataTable();

                            objCompanyDepartmentDailyWageDetailsTable = objCompanyDepartmentDailyWageDAL.GetCompanyDepartmentDailyWageDetails(CompanyId, DepartmentId);

                            string SlaryHeadName, SlaryHeadAmount;

                            foreach (DataRow dr1 in objCompanyDepartmentDailyWageDetailsTable.Rows)
                            {
                                SlaryHeadName = dr1["SalaryHeadName"].ToString();
                                SlaryHeadAmount = dr1["Amount"].ToString();
                                writelog("SalaryHeadName " + SlaryHeadName + " and DailyUnitAmount " + SlaryHeadAmount);
                                // For example, a wage row with SalaryHeadName "Basic" and Amount
                                // "450" turns "Component{Basic}*{DailyUnitProduced}" into
                                // "450*{DailyUnitProduced}".
                                FormulaExpression = FormulaExpression.Replace("Component{" + SlaryHeadName + "}", SlaryHeadAmount);
                            }

                            writelog("Employeecode - "+objEmployee.EmployeeCode +  " and AttendanceDate--"+AttendanceDate +  " and FormulaExpression--" + FormulaExpression);
                        }
                        else
                        {
                            IsFixedWage = 1;
                        }
                    }
                    else
                    {
                        IsFixedWage = 1; //yes

                    }

                    // Any Component token still present is set to 0 for each structure head, so
                    // NCalc never receives those brace tokens; names absent from the structure
                    // table stay as they are.
                    if (FormulaExpression.Contains("Component{"))
                    {
                        foreach(DataRow dr in objSalaryStructureHeadsDataTable2.Rows)
                        {
                            string ComponentName = Convert.ToString(dr["SalaryHeadName"]);
                            ComponentName = "Component{" + ComponentName + "}";

                            FormulaExpression = FormulaExpression.Replace(ComponentName, "0");
                        }
                    }

                }


                string LeaveType = "";

                DataRow drLeave = objLeaveTypes.Select("LeaveTypeId=" + LeaveTypeId).FirstOrDefault();

                // Runs whether or not the template uses {IsFixWage}, and filters only on employee
                // and date; the scalar fills {DayWiseProductionUnit}.
                string Query = "Select ProducedUnit from Proll_DayWiseProductionUnit where EmployeeId=" + EmployeeId + " and AttendanceDate='" + AttendanceDate + "'";

                Decimal DayWiseProductionUnit = SmartOfficePayroll_ExecuteScalarDecimal(Query);

                ///
                ///Get Department Rate
                ///

               

                int DepartmentIdworkedOn = objDeptWiseSalaryHeadRateManagement.GetDepartmentWorkedDepartmentId(EmployeeId, AttendanceDate);

                // The department the employee worked in on this date selects the rate that fills
                // {DayWiseDepartmentRate}.
                Query = "Select Amount from Proll_DeptWiseSalaryHeadRate where DepartmentId=" + DepartmentIdworkedOn.ToString();

                decimal DayWiseDepartmentRate = SmartOfficePayroll_ExecuteScalarDecimal(Query);
                    


                if (drLeave != null)
                {
                    // Builds the token for this day's leave type, which is later given the
                    // LeaveStatus value.
                    LeaveType = "DailyLeave{" + drLeave["LeaveTypeCode"]?.ToString() + "}";
                }

                int OverTime;
                if (dr2["OverTime"] == DBNull.Value)
                {
                     OverTime = 0;
                }
                else
                {
                     OverTime = Convert.ToInt16(dr2["OverTime"]);
                }

                int OverTime1;
                if (dr2["OverTime1"] == DBNull.Value)
                {
                    OverTime1 = 0;
                }
                else
                {
                    OverTime1 = Convert.ToInt16(dr2["OverTime1"]);
                }

                int OverTime2;
                if (dr2["OverTime2"] == DBNull.Value)
                {
                    OverTime2 = 0;
                }
                else
                {
                    OverTime2 = Convert.ToInt16(dr2["OverTime2"]);
                }

                int OverTime3;
                if (dr2["OverTime3"] == DBNull.Value)
                {
                    OverTime3 = 0;
                }
                else
                {
                    OverTime3 = Convert.ToInt16(dr2["OverTime3"]);
                }


                ///Shift Duration
                ///
                    int ShiftDuration;
                    if (dr2["ShiftDuration"] == DBNull.Value)
                    {
                        ShiftDuration = 0;
                    }
                    else
                    {
                        ShiftDuration = Convert.ToInt16(dr2["ShiftDuration"]);
                    }


                // Minutes become hours as strings, for example OverTime1 30, OverTime2 45,
                // OverTime3 0 gives 75/60 = "1.25" for {DailyOT}.
                string DailyOT = Convert.ToString((Double)(OverTime1 + OverTime2 + OverTime3) / Convert.ToDouble(60));

                string DailyOT1 = Convert.ToString((Double)OverTime1 / Convert.ToDouble(60));

                string DailyOT2 = Convert.ToString((Double)OverTime2 / Convert.ToDouble(60));

                string DailyOT3 = Convert.ToString((Double)OverTime3 / Convert.ToDouble(60));

                 string DailyTotalDuration = Convert.ToString((Double)TotalDuration / Convert.ToDouble(60));

                string DailyShiftDuration = Convert.ToString((Double)ShiftDuration / Convert.ToDouble(60));



                decimal EarnedAmount = 0;

                // Takes MissedInPunch when it is nonzero, else MissedOutPunch; for example In 0
                // and Out 1 yields 1.
                DailyMissedPunchMins = (MissedInPunch == 0 ? MissedOutPunch : MissedInPunch);

                // {DayName} becomes a quoted weekday name such as 'Sunday', so formulas can
                // compare it as an NCalc string literal.
                string ConvertToSqlDateFormat = "'" + Convert.ToDateTime(AttendanceDate).ToString("dddd") + "'";

                // Square brackets in the template also become single quotes, giving formulas a way
                // to write string literals; TotalDurationWorkedHours and DurationWorkedHours are
                // instance values, so they are the same on every day.
                FormulaExpression = FormulaExpression.Replace("{DailyLateByMins}", LateBy.ToString()).Replace("{DailyEarlyByMins}", EarlyBy.ToString())
                    .Replace("{DailyPresent}", Present.ToString()).Replace("{DailyAbsent}", Absent.ToString()).Replace("{DailyWeeklyOff}", WeeklyOff.ToString()).Replace("{DailyOT}", DailyOT.ToString()).Replace("{DailyOT1}", DailyOT1.ToString())
                    .Replace("{DailyOT2}", DailyOT2.ToString()).Replace("{DailyOT3}", DailyOT3.ToString()).Replace("{ShiftDuration}", DailyShiftDuration.ToString()).Replace("{DailyTotalDuration}", DailyTotalDuration.ToString())
                    .Replace("{DayName}", ConvertToSqlDateFormat).Replace("[","'").Replace("]","'").Replace("{DailyHoliday}",Holiday.ToString()).Replace("{DailyIsOnLeave}",IsOnLeave.ToString()).Replace("{DailyLeaveStatus}",LeaveStatus.ToString())
                    .Replace("{DayWiseProductionUnit}",DayWiseProductionUnit.ToString()).Replace("{DayWiseDepartmentRate}",DayWiseDepartmentRate.ToString()).Replace("{DailyMissedPunch}",DailyMissedPunchMins.ToString()).Replace("{TotalDurationWorkedHours}",TotalDurationWorkedHours.ToString()).Replace("{DurationWorkedHours}",DurationWorkedHours.ToString());

                FormulaExpression = FormulaExpression.Replace("EmpDetails{IsESI}", objEmployee.ISESINo ? "1" : "0");
                FormulaExpression = FormulaExpression.Replace("EmpDetails{IsPF}", objEmployee.ISPFNo ? "1" : "0");

                if (!string.IsNullOrWhiteSpace(LeaveType))
                {
                    FormulaExpression = FormulaExpression.Replace(LeaveType, LeaveStatus.ToString());
                }

                // The DailyWage1–6 tokens come from the employee record and are the same on every
                // day.
                FormulaExpression = FormulaExpression.Replace("{IsFixWage}", IsFixedWage.ToString()).Replace("{DailyUnitProduced}", DailyUnitProduced.ToString())
                    .Replace("{DailyWage1}", objEmployee.DailyWage1.ToString())
                    .Replace("{DailyWage2}", objEmployee.DailyWage2.ToString())
                    .Replace("{DailyWage3}", objEmployee.DailyWage3.ToString())
                    .Replace("{DailyWage4}", objEmployee.DailyWage4.ToString())
                    .Replace("{DailyWage5}", objEmployee.DailyWage5.ToString())
                    .Replace("{DailyWage6}", objEmployee.DailyWage6.ToString());


                FormulaExpression = FormulaExpression.Replace(FullShift, Present); //ShiftCode




                // Removes line breaks so a multi-line template evaluates as one expression.
                FormulaExpression = FormulaExpression.Replace("\r\n", "");

                foreach (DataRow drleavename in objLeaveTypes.Rows)
                {
                    FormulaExpression = FormulaExpression.Replace("DailyLeave{" + drleavename["LeaveTypeCode"]?.ToString() + "}", "0");
                }


                foreach (DataRow drShiftname in objShifts.Rows)
                {
                    FormulaExpression = FormulaExpression.Replace("ShiftDaily{" + drShiftname["ShiftCode"]?.ToString() + "}", "0");
                }


                writelog("Employeecode - " + objEmployee.EmployeeCode + " and AttendanceDate--" + AttendanceDate + " and FormulaExpression -" + FormulaExpression);


                // By this point every known token has been replaced with a number or a quoted
                // string, so NCalc sees only literals and operators.
                NCalc.Expression objNCalcExpression = new NCalc.Expression(FormulaExpression);

               

                var Evaluated = objNCalcExpression.Evaluate();

                
                // If the result can't be converted to decimal, the error propagates unless the
                // expression text contains "/0"; in that case EarnedAmount stays 0 for the day.
                try
                {
                    
                        EarnedAmount = Convert.ToDecimal(Evaluated);
                   
                }
                catch (Exception ex)
                {
                    if (!FormulaExpression.Contains("/0"))
                    {
                        throw ex;
                    }
                }

                writelog("Employeecode - " + objEmployee.EmployeeCode + " and AttendanceDate--" + AttendanceDate + " and EvalutedValue -" + EarnedAmount.ToString());

                // For example, daily results 500, 0 and 480 give F_CompValue 980 after three rows.
                F_CompValue += EarnedAmount;

                // When no production row supplied them, the employee's own company and department
                // are stored with the daily row.
                if(CompanyId==0)
                {
                    CompanyId = objEmployee.CompanyId;
                }

                if(DepartmentId==0)
                {
                    DepartmentId = objEmployee.DepartmentId;
                }

                // The existing row for this employee, date and head is deleted before the insert,
                // so rerunning the calculation replaces the day's entry instead of adding a second
                // one.
                Query = @"Delete from proll_EarnedDayWiseProduction where EmployeeId=" + EmployeeId + " and AttendanceDate=#" + AttendanceDate + "# and SalaryHeadId=" + objSalaryHead.SalaryHeadId;

                SmartOfficePayroll_ExecuteNonQuery(Query);

                // Single quotes are doubled so the expression can sit inside the SQL string
                // literal; && is wrapped in brackets before storing.
                FormulaExpression = FormulaExpression.Replace("&&", "[&&]").Replace("'","''");

                Query = @"Insert into proll_EarnedDayWiseProduction(CompanyId,DepartmentId,EmployeeId,SalaryHeadId,AttendanceDate,Amount,ProducedUnit,PresentDay,FinalDailyFormulaExpression,PayrollMonth) " +
                      "values('" + CompanyId.ToString() + "','" + DepartmentId.ToString() + "','" + EmployeeId + "','" + objSalaryHead.SalaryHeadId +"','" + AttendanceDate +
                      "','" + EarnedAmount + "','" + DailyUnitProduced +"','" + Present  +"','" + FormulaExpression +"','" + (SalaryMonth ?? "").Replace("'", "''") + "')";

                SmartOfficePayroll_ExecuteNonQuery(Query);

            }

                    // Deduction heads are only added to the in-memory deduction table; earning
                    // heads below are also inserted into the database.
                    if (!objSalaryHead.IsEarning)
                    {
                        decimal AmountToRegister;
                        AmountToRegister = 0;

                        // Prorates the total, for example 3000 / 30 calendar days × 26 pay days =
                        // 2600; if SalaryCalendayDays is 0, decimal division throws.
                        if (CalcBasis == "PayDays")
                        {
                        AmountToRegister = Convert.ToDecimal( F_CompValue) / SalaryCalendayDays * PayDays;
                    }
                    else
                    {
                        AmountToRegister = Convert.ToDecimal(F_CompValue);
                    }

                    // Negative totals become 0 unless the head allows negative values.
                    if (!objSalaryHead.IsAllowNegativeValue && AmountToRegister < 0)
                    {
                        AmountToRegister = 0;
                    }

                    objtmpPRoll_EmployeeActualDeductionSalaryHeads.Rows.Add(Convert.ToInt32(EmployeeId), Convert.ToDateTime(SalaryMonth), objSalaryHead.SalaryHeadId, objSalaryHead.IsShowInTotalDeduction, AmountToRegister);

                    }
                    else
                    {
                        decimal AmountToRegister;
                        AmountToRegister = 0;

                     if (CalcBasis == "PayDays")
                    {
                        AmountToRegister = Convert.ToDecimal(F_CompValue) / SalaryCalendayDays * PayDays;
                    }
                    else
                    {
                        AmountToRegister = Convert.ToDecimal(F_CompValue);
                    }

                    if (!objSalaryHead.IsAllowNegativeValue && AmountToRegister < 0)
                    {
                        AmountToRegister = 0;
                    }




                    // Only earning heads go through CommonFunction.ConvertToLong; deduction
                    // amounts are recorded as computed.
                    if (IsRoundFigureAmount_Earned)
                    {
                        AmountToRegister = CommonFunction.ConvertToLong(AmountToRegister);

                    }
                    else
                    {
                        AmountToRegister = Convert.ToDecimal(AmountToRegister);

                }





                // The amount is formatted with InvariantCulture so the decimal separator is always
                // a period, and SalaryMonth is reformatted to yyyy-MM-dd.
                string Query = @"insert into PRoll_EmployeeActualEarningSalaryHeads(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount,IsSalaryStop) select " + EmployeeId + ",'" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd")  + "'," + objSalaryHead.SalaryHeadId + "," + AmountToRegister.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + IsSalaryOnStop;                

                SmartOfficePayroll_ExecuteNonQuery(Query);

                // The same final amount is also added to the in-memory earnings and
                // processed-calculation tables, so later payroll steps see it.
                objtmpPRoll_EmployeeActualEarningSalaryHeadsWithoutFBP.Rows.Add(EmployeeId,SalaryMonth,objSalaryHead.SalaryHeadId, AmountToRegister,true,false);



                        if (IsRoundFigureAmount_Earned)
                        {
                            objProcessedCalOnPayrollProcess.Rows.Add(objSalaryHead.SalaryHeadId.ToString(), AmountToRegister);
                        }
                        else
                        {
                            objProcessedCalOnPayrollProcess.Rows.Add(objSalaryHead.SalaryHeadId.ToString(), AmountToRegister);

                        }

                    }

        }

        /// <summary>
        /// Computes a year's PF figure for the employee from three parts: the PF already deducted,
        /// the projected employee share for the remaining months, and the future voluntary PF. It
        /// then stores that figure as both declared and actual amount for the "PF Deduction"
        /// exemption of the current financial year.
        /// </summary>
        private void CalculatePFFor80C(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable)
        {
            //Get Last year calculation option

            string Query = "select IsCarryForwardLastYearSettings from PRoll_MasterCompany";

            bool IsCarryForwardLastYearSettings = SmartOfficePayroll_ExecuteScalarBool(Query);

            int ThisFinancialYear = this.FinancialYear;

            int TDSExemptionId = 0;

            decimal PFAmount = 0;

            // Get TDS Setting from TDS Exemptions by Year

            Query = " select top 1 TDSExemptionId,MaxExemptionLimit from PRoll_TDSExemption where EffectiveFinancialYear=" + ThisFinancialYear + " and ExemptionName='PF Deduction'";

            // At most one row is requested; if none is found, TDSExemptionId stays 0 and the
            // delete and insert below both use 0.
            SmartOfficePayroll_FillDataTable(Query, "", objPRoll_TDSExemption);


            foreach (DataRow dr in objPRoll_TDSExemption.Rows)
            {
                TDSExemptionId = Convert.ToInt16(dr["TDSExemptionId"]);

                decimal MaxPFLimit = Convert.ToDecimal(dr["MaxExemptionLimit"]);

            }

            Query = "delete from PRoll_EmployeeTDSExemption where EmployeeId=" + EmployeeId + " and FinancialYear=" + ThisFinancialYear + " and TDSExemptionId=" + TDSExemptionId;

            SmartOfficePayroll_ExecuteNonQuery(Query);

            #region Calculating DeclaredAmount

            decimal PFamountAsPerTheoriticalPFGross = 0;
            decimal VolPFGross = 0;

            decimal PFamountAsPerMonthlyActualPFGross3 = 0;


            // PF gross sums, over heads flagged IsPFDependOn, each projected amount ×
            // PFPercentage/100; for example a head of 20000 at 50% adds 10000.
            foreach (DataRow dr in objSalaryStructureHeadsDataTable.Rows)
            {
                if (Convert.ToBoolean(dr["IsPFDependOn"]))
                {
                    decimal PF_Percentage = Convert.ToDecimal(dr["PFPercentage"]);

                    foreach (DataRow dr2 in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable.Select("SalaryHeadId=" + dr["SalaryHeadId"].ToString()))
                    {
                        PFamountAsPerTheoriticalPFGross = PFamountAsPerTheoriticalPFGross + (Convert.ToDecimal(dr2["SalaryHeadAmount"]) * (PF_Percentage / 100));

                    }
                }

            }

            // Voluntary PF gross sums the full projected amounts of heads flagged IsVolPFDependOn.
            foreach (DataRow dr in objSalaryStructureHeadsDataTable.Rows)
            {
                if (Convert.ToBoolean(dr["IsVolPFDependOn"]))
                {

                    foreach (DataRow dr2 in objPRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsProjectionStatuoryDataTable.Select("SalaryHeadId=" + dr["SalaryHeadId"].ToString()))
                    {
                        VolPFGross = VolPFGross + (Convert.ToDecimal(dr2["SalaryHeadAmount"]) * 1);

                    }
                }

            }


            int RemainingMonthToCalculateWorkedFrom = this.RemainingMonth;

            ///Check if VPF is applicable

            if (objtmpPRoll_EmployeesVolPF.Rows.Count > 0 && objtmpPRoll_EmployeesVolPF.Select("IsPFVolPercent=1").Length>0)
            {
                decimal VolPerAmount = VolPFGross * (Convert.ToDecimal(objtmpPRoll_EmployeesVolPF.Rows[0]["PFVolPercent"]) / 100) * RemainingMonthToCalculateWorkedFrom;
            }
            else if (objtmpPRoll_EmployeesVolPF.Rows.Count > 0 && objtmpPRoll_EmployeesVolPF.Select("IsPFVolPercent=0 and PFVolAmount>0").Length > 0)
            {
                decimal VolPerAmount = Convert.ToDecimal(objtmpPRoll_EmployeesVolPF.Rows[0]["PFVolAmount"]) * RemainingMonthToCalculateWorkedFrom;
            }

                // When the override is on, the employee-window restriction flag replaces
                // IsRestrictEmployeeShare; because it is an instance field, the new value persists
                // after this call.
                if (IsOverridePFSetting)
            {
                if (IsRestrictEmployeePFContri_EmployeeWindow)
                {
                    IsRestrictEmployeeShare = true;
                }
                else
                {
                    IsRestrictEmployeeShare = false;
                }
            }

            // Caps the gross at the cut-off, for example 20000 with PF_EmployeeCutOff 15000
            // becomes 15000.
            if (IsRestrictEmployeeShare && PFamountAsPerTheoriticalPFGross > PF_EmployeeCutOff)
            {
                PFamountAsPerTheoriticalPFGross = PF_EmployeeCutOff;
            }

            PFamountAsPerMonthlyActualPFGross3 = 0;

            // Monthly employee share, for example 15000 × 12/100 = 1800; Convert.ToInt32 then
            // rounds to the nearest integer, with midpoints going to the even number, before
            // multiplying by RemainingMonth, so 1800 × 4 = 7200.
            PFamountAsPerMonthlyActualPFGross3 = PFamountAsPerTheoriticalPFGross * (this.PF_EmployeePercentage / 100);

            PFamountAsPerMonthlyActualPFGross3 = Convert.ToInt32(PFamountAsPerMonthlyActualPFGross3) * this.RemainingMonth;
            writelog("PFamountAsPerTheoriticalPFGross-" + PFamountAsPerMonthlyActualPFGross3.ToString());

            // Without a PF number, the projected share and the instance field
            // VolPFGrossAmountForFuture are both zeroed, which leaves only the amount already
            // deducted.
            if(!IsPFNo)
            {
                PFamountAsPerMonthlyActualPFGross3 = 0;
                this.VolPFGrossAmountForFuture = 0;
            }

            // For example, 10800 already deducted + 7200 projected + 0 voluntary gives 18000.
            PFAmount = this.PFWithVOLPFAmountDeductedAsOf + PFamountAsPerMonthlyActualPFGross3 + this.VolPFGrossAmountForFuture;


            #endregion Calculating DeclaredAmount

            if (PFAmount < 0)
            {
                PFAmount = 0;
            }

            // Declared and actual amounts are equal, proof is marked submitted, and the landlord
            // fields are stored as empty strings.
            Query = " insert into PRoll_EmployeeTDSExemption(EmployeeId,FinancialYear,TDSExemptionId,DeclaredAmount,ActualAmount,IsProofSubmitted,LanlordName,LanlordAddress,LanlordPANNumber) select " + EmployeeId + "," + ThisFinancialYear + "," + TDSExemptionId + "," + PFAmount + "," + PFAmount + ",'true','',''," +
                 "''";

            SmartOfficePayroll_ExecuteNonQuery(Query);

        }

    }
}
