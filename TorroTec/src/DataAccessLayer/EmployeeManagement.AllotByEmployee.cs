/*
 * Computes and stores an employee's salary-head amounts for each payroll month in a date range,
 * and lets a single manual earning amount be adjusted and audited. For each month,
 * AllotAmountToSalaryHeadsByEmployeeId loads the salary-structure heads into a DataSet and sets
 * amounts in stages: lump-sum and manual heads first, then NCalc expressions that use CTC or gross
 * salary, then up to ten passes for heads whose expressions refer to other heads. The earning rows
 * are then written through the earning insert helper, and the deduction rows are passed to
 * UpdateDeductionHeads. Both use the same latest-valid-row-per-head ranking. One connection is
 * opened before the month loop and closed in a finally block.
 */
using pelteLin_Library.Data_Access_Layler;
using NCalc;
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement: DatabaseGlobal
    {
        /// <summary>
        /// Both MainEffectiveFrom and MainEffectiveTo must be existing payroll months, or an
        /// exception is thrown before any work is done. SalaryCalendarDays and PayDays are used
        /// only when IsCalculateEarnedGross is true and a head's CalcBasis is "PayDays". They scale
        /// that head's amount by PayDays / SalaryCalendarDays. TakePreValue is passed through
        /// unchanged to the earning insert.
        /// </summary>
        public void AllotAmountToSalaryHeadsByEmployeeId(int EmployeeId, DateTime MainEffectiveFrom, DateTime MainEffectiveTo, string ScreenName, decimal SalaryCalendarDays = 0, decimal PayDays = 0, bool IsCalculateEarnedGross = false, bool TakePreValue = true, bool IsCalculateArrear =false)
        {
            // The try has no catch, so exceptions reach the caller, but the finally still calls
            // CloseConnection.
            try
            {
                PRoll_MonthManagement ObjPRoll_MonthManagement = new PRoll_MonthManagement();


                if (ObjPRoll_MonthManagement.IsMonthExists(MainEffectiveFrom.ToString("yyyy-MM-dd")) == false)
                {
                    throw new Exception(MainEffectiveFrom.ToString("yyyy-MM-dd") + " Month is not created. Invalid Month");
                }

                if (ObjPRoll_MonthManagement.IsMonthExists(MainEffectiveTo.ToString("yyyy-MM-dd")) == false)
                {
                    throw new Exception(MainEffectiveTo.ToString("yyyy-MM-dd") + " Month is not created. Invalid Month");
                }

                // The category's IsRoundFigureSalaryHeadAmount flag is read here. It decides later
                // whether resolved head amounts are put into dependent expressions as whole
                // numbers.
                string sqlstring = "Select CategoryId from Employees where EmployeeId=" + EmployeeId.ToString();
                int CategoryId = SmartOfficePayroll_ExecuteScalarInt(sqlstring, "");


                sqlstring = "Select IsRoundFigureSalaryHeadAmount from categories where CategoryId=" + CategoryId.ToString();
                bool IsRoundFigureSalaryHeadAmount = SmartOfficePayroll_ExecuteScalarBool(sqlstring, "");

                Employee EmpDetails = GetEmployeeDetails(EmployeeId);

                // The notification is sent once per call, before any month is processed.
                SendMail(EmpDetails.EmployeeId.ToString(), MainEffectiveFrom.ToString("yyyy-MM-dd"), ScreenName, "Employee Code-->" + EmpDetails.EmployeeCode + ",EmployeeName-->" + EmpDetails.EmployeeName + " Salary is modified", null);

                // Blank Grade, Team and Designation are set to empty strings before they are
                // passed to the lookup DALs below.
                if (string.IsNullOrWhiteSpace(EmpDetails.Grade))
                {
                    EmpDetails.Grade = string.Empty;
                }
                if (string.IsNullOrWhiteSpace(EmpDetails.Team))
                {
                    EmpDetails.Team = string.Empty;
                }
                if (string.IsNullOrWhiteSpace(EmpDetails.Designation))
                {
                    EmpDetails.Designation = string.Empty;
                }

                // The lookup results replace the raw fields. The expression builders put these
                // values in single quotes, so expressions can compare them as strings.
                GradeDAL Grade = new GradeDAL();
                EmpDetails.Grade = Grade.GetGradeCodeById(EmpDetails.Grade);
                TeamDAL team = new TeamDAL();
                EmpDetails.Team = team.GetTeamByName(EmpDetails.Team);
                DesignationDAL designation = new DesignationDAL();
                EmpDetails.Designation = designation.GetDesignationByName(EmpDetails.Designation);
                EmploymentTypeDAL employmenttype = new EmploymentTypeDAL();
                EmpDetails.EmployementType = employmenttype.GetEmploymentTypeByName(EmpDetails.EmployementType);


                // The connection is opened only after all per-employee lookups. The finally block
                // at the end of the method closes it.
                OpenConnection();

                DataSet EmployeeSalaryStructureDataSet = new DataSet();

                // The loop runs once per month, and both ends are included. A range starting on
                // the first of a month and ending on the first of the month three months later
                // gives four iterations.
                for (DateTime EffectiveFrom = MainEffectiveFrom; EffectiveFrom <= MainEffectiveTo; EffectiveFrom = EffectiveFrom.AddMonths(1))
                {
                    PRoll_Month objPRoll_Month = ObjPRoll_MonthManagement.GetPRoll_MonthDetailsByMonth(EffectiveFrom.ToString("yyyy-MM-dd"));

                    // The structure heads are reloaded for each month. All amounts below are
                    // written only into this in-memory table until the insert helpers are called.
                    EmployeeSalaryStructureDataSet = GetSalaryStructureHeadsDataSet(EmpDetails.SalaryStructureId, EffectiveFrom.ToString("yyyy-MM-dd"), false);

                    foreach (DataRow dr in EmployeeSalaryStructureDataSet.Tables[0].Rows)
                    {


                        // LumpSum heads take their fixed amount. Manual heads take the stored
                        // theoretical amount for this month. Rows of any other CalcType keep their
                        // loaded SalaryHeadAmount and are filled in by the expression passes.
                        if (dr["CalcType"].ToString() == "LumpSum")
                        {

                            dr["SalaryHeadAmount"] = Convert.ToDecimal(dr["LumpSum"]);
                            if (IsCalculateEarnedGross && dr["CalcBasis"].ToString().Equals("PayDays"))
                            {
                                // Worked example: LumpSum 30000, SalaryCalendarDays 30, PayDays 20
                                // gives 30000 / 30 * 20 = 20000.
                                dr["SalaryHeadAmount"] = (Convert.ToDecimal(dr["LumpSum"]) / SalaryCalendarDays) * PayDays;
                            }

                        }
                        else if (dr["CalcType"].ToString() == "Manual")
                        {
                            decimal ManualValue = 0;

                            string SalaryRate_sqlstring;
                            // Earning heads read from the earning rate table and deduction heads
                            // read from the deduction rate table, both filtered by head, employee
                            // and exactly this month.
                            if (Convert.ToBoolean(dr["IsEarning"]))
                            {
                                SalaryRate_sqlstring = "select top 1 SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                                    "  where SalaryHeadId=" + dr["SalaryHeadId"].ToString() + " and EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + EffectiveFrom.ToString("yyyy-MM-dd") + "#";
                            }
                            else
                            {
                                SalaryRate_sqlstring = "select top 1 SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedDeductionRates " +
                                  "  where SalaryHeadId=" + dr["SalaryHeadId"].ToString() + " and EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + EffectiveFrom.ToString("yyyy-MM-dd") + "#";
                            }

                            // The scalar helper's single value becomes ManualValue, and it is
                            // scaled by pay days in the same way as a lump sum.
                            ManualValue = SmartOfficePayroll_ExecuteScalarDecimal(SalaryRate_sqlstring, "");

                            dr["SalaryHeadAmount"] = ManualValue;
                            if (IsCalculateEarnedGross && dr["CalcBasis"].ToString().Equals("PayDays"))
                            {
                                dr["SalaryHeadAmount"] = (ManualValue / SalaryCalendarDays) * PayDays;
                            }
                        }
                    }

                    if (EmployeeSalaryStructureDataSet.Tables.Count > 0)
                    {
                        EmployeeGrossCTC objEmployeeGrossCTC = new EmployeeGrossCTC();
                        DataSet dataset = new DataSet();
                        var query = "";
                        // In normal mode, the latest EmployeesGrossCTC row with positive gross
                        // that is effective on or before this month is used. In earned-gross mode,
                        // the earned table row for exactly this month is used. If no row is found,
                        // CTC and GrossSalary are both 0.
                        if (!IsCalculateEarnedGross)
                        {
                            query = "select top 1 * from EmployeesGrossCTC where EmployeeId=" + EmployeeId.ToString()
                               + " and #" + EffectiveFrom.ToString("yyyy-MM-dd") + "#>=EffectiveFrom and GrossSalary>0 order by EffectiveFrom desc";
                        }
                        else
                        {
                            query = "select top 1 * from PRoll_EmployeesEarnedGrossCTC where EmployeeId=" + EmployeeId.ToString()
                             + " and #" + EffectiveFrom.ToString("yyyy-MM-dd") + "#=SalaryMonthYear and GrossSalary>0";
                        }

                        this.SmartOfficePayroll_FillDataset(query, "", dataset, "");

                        if (dataset.Tables[0].Rows.Count > 0)
                        {
                            objEmployeeGrossCTC.EmployeeId = Convert.ToInt32(dataset.Tables[0].Rows[0]["EmployeeId"]);
                            objEmployeeGrossCTC.CTC = Convert.ToDecimal(dataset.Tables[0].Rows[0]["CTC"]);
                            objEmployeeGrossCTC.GrossSalary = Convert.ToDecimal(dataset.Tables[0].Rows[0]["GrossSalary"]);
                        }
                        else
                        {
                            objEmployeeGrossCTC.EmployeeId = EmployeeId;
                            objEmployeeGrossCTC.CTC = 0;
                            objEmployeeGrossCTC.GrossSalary = 0;
                            objEmployeeGrossCTC.EffectiveFrom = EffectiveFrom;


                        }

                        // The view has no filter or sort. Writing through a DataRowView updates
                        // the underlying table row, so the Select calls below see the new amounts.
                        DataView objSalaryStructureHeadsDataView = new DataView(EmployeeSalaryStructureDataSet.Tables[0], "", "", DataViewRowState.CurrentRows);



                        foreach (DataRowView dv in objSalaryStructureHeadsDataView)
                        {
                            // The first pass evaluates only heads whose expression uses {CTC} or
                            // {Gross Salary} and contains no "Component" reference. Heads that
                            // depend on other heads wait for the passes below.
                            if (dv["Expression"].ToString().Contains("{CTC}") || dv["Expression"].ToString().Contains("{Gross Salary}"))
                            {
                                if (!dv["Expression"].ToString().Contains("Component"))
                                {
                                    // "$$" becomes a single quote first. Then each employee and
                                    // month token is replaced by a value: flags become 1 or 0, and
                                    // grade, team, designation and employment type become quoted
                                    // strings. Square brackets become quotes, and the CTC and
                                    // gross figures go in last. Example: "{CTC} * 0.4" with CTC
                                    // 500000 becomes "500000 * 0.4" and evaluates to 200000.
                                    string ExpressionString = dv["Expression"].ToString().Replace("$$", "'");
                                    string NewExpression = ExpressionString.Replace("EmpDetails{IsMetro}", (EmpDetails.IsMetro == true ? 1 : 0).ToString()).Replace("EmpDetails{IsPF}", (EmpDetails.ISPFNo == true ? 1 : 0).ToString()).Replace("EmpDetails{IsESI}", (EmpDetails.ISESINo == true ? 1 : 0).ToString()).Replace("{ShortFallDays}", "0")
                          .Replace("{Salary Calendar Days}", objPRoll_Month.SalaryCalendayDays.ToString()).Replace("{OverTime1}","0").Replace("{OverTime2}", "0").Replace("{OverTime3}", "0").Replace("{TotalPaidHolidaysWithPresentCount}", "0").Replace("{TotalWeekOffPresentCount}", "0").Replace("{OverTime}","0").Replace("EmpDetails{IsPF}", (EmpDetails.ISPFNo == true ? 1 : 0).ToString())
                          .Replace("EmpDetails{IsESI}", (EmpDetails.ISESINo == true ? 1 : 0).ToString()).Replace("EmpDetails{IsMetro}", (EmpDetails.IsMetro == true ? 1 : 0).ToString()).Replace("{DayName}", "''").Replace("EmpDetails{Grade}", "'" + EmpDetails.Grade + "'").Replace("EmpDetails{Team}", "'" + EmpDetails.Team + "'").Replace("EmpDetails{Designation}", "'" + EmpDetails.Designation + "'")
                          .Replace("{ShortFallDays}", "0").Replace("EmpDetails{EmployementType}", "'" + EmpDetails.EmployementType + "'").Replace("[", "'").Replace("]", "'").Replace("{CTC}", objEmployeeGrossCTC.CTC.ToString())
                          .Replace("{Gross Salary}", objEmployeeGrossCTC.GrossSalary.ToString());


                                    Expression e = new Expression(NewExpression);
                                    // The custom function handlers are attached only when their
                                    // name appears in the expression text, and they are then
                                    // called by NCalc during Evaluate.
                                    if (NewExpression.Contains("Min"))
                                    {
                                        e.EvaluateFunction += Min;
                                    }

                                    if (NewExpression.Contains("Max"))
                                    {
                                        e.EvaluateFunction += Max;
                                    }

                                    if (NewExpression.Contains("SOIf"))
                                    {
                                        e.EvaluateFunction += SOIf;
                                    }
                                    var sum = e.Evaluate();



                                    dv["SalaryHeadAmount"] = Convert.ToDecimal(sum);
                                }
                            }
                        }


                        // This set holds heads that already have a non-negative amount. Their
                        // Component{Name} references can be replaced with numbers in dependent
                        // expressions.
                        DataRow[] drWithDifference = objSalaryStructureHeadsDataView.Table.Select("SalaryHeadAmount>=0");
                        // Each pass can resolve heads whose dependencies were resolved earlier. A
                        // dependency chain deeper than ten levels stays unresolved.
                        for (int i = 1; i <= 10; i++)
                        {
                            foreach (DataRowView dv in objSalaryStructureHeadsDataView)
                            {

                                // Only rows whose amount text is empty or exactly "-1", "-1.00" or
                                // "-1.01" are recomputed here. Rows that already have an amount
                                // are left unchanged.
                                if (dv["SalaryHeadAmount"].ToString() == "" || dv["SalaryHeadAmount"].ToString() == "-1.01" || dv["SalaryHeadAmount"].ToString() == "-1.00" || dv["SalaryHeadAmount"].ToString() == "-1")
                                {
                                    // The Component field is a list of tokens, each ending in "$".
                                    // Every token that is a context value, or a reference to a
                                    // resolved head, is removed.
                                    string ComponentExpression = dv["Component"].ToString();
                                    foreach (DataRow drCom in drWithDifference)
                                    {

                                        ComponentExpression = ComponentExpression.Replace("EmpDetails{IsPF}$", "").Replace("{Salary Calendar Days}$", "").Replace("EmpDetails{IsESI}$", "").Replace("EmpDetails{IsMetro}$", "").Replace("EmpDetails{Designation}$", "").Replace("EmpDetails{Grade}$", "")
                              .Replace("{DayName}", "''").Replace("EmpDetails{Team}$", "").Replace("EmpDetails{EmployementType}$", "").Replace("{Gross Salary}$", "").Replace("{CTC}$", "").Replace("Component{" + drCom["SalaryHeadName"].ToString() + "}$", "");
                                    }

                                    // An empty remainder means every dependency of this head is
                                    // available, so its expression can be evaluated now.
                                    if (ComponentExpression.Trim() == "")
                                    {
                                        string NewExpression = dv["Expression"].ToString();

                                        NewExpression = NewExpression.Replace("$$", "'");
                                        if (NewExpression.Trim() != "")
                                        {
                                            // The same token replacement as the first pass is
                                            // used, except CTC and gross are replaced inside the
                                            // loop below, together with the resolved head amounts.
                                            NewExpression = NewExpression.Replace("EmpDetails{IsPF}", (EmpDetails.ISPFNo == true ? 1 : 0).ToString()).Replace("EmpDetails{IsESI}", (EmpDetails.ISESINo == true ? 1 : 0).ToString()).Replace("{ShortFallDays}", "0").Replace("{Salary Calendar Days}", objPRoll_Month.SalaryCalendayDays.ToString()).Replace("EmpDetails{IsMetro}", (EmpDetails.IsMetro == true ? 1 : 0).ToString())
                                           .Replace("{DayName}", "''").Replace("EmpDetails{Grade}", "'" + EmpDetails.Grade + "'").Replace("EmpDetails{EmployementType}", "'" + EmpDetails.EmployementType + "'").Replace("EmpDetails{Team}", "'" + EmpDetails.Team + "'").Replace("EmpDetails{Designation}", "'" + EmpDetails.Designation + "'").Replace("[", "'")
                                           .Replace("]", "'");


                                            foreach (DataRow drCom in drWithDifference)
                                            {
                                                NewExpression = NewExpression.Replace("{CTC}", objEmployeeGrossCTC.CTC.ToString())
                                        .Replace("{Gross Salary}", objEmployeeGrossCTC.GrossSalary.ToString());
                                                // For round-figure categories, Convert.ToInt64
                                                // rounds each amount to the nearest whole number,
                                                // with ties going to the even number. For example,
                                                // 1250.5 becomes 1250 and 1250.6 becomes 1251.
                                                if (IsRoundFigureSalaryHeadAmount)
                                                {
                                                    NewExpression = NewExpression.Replace("Component{" + drCom["SalaryHeadName"]?.ToString() + "}", Convert.ToInt64(drCom["SalaryHeadAmount"]).ToString());
                                                }
                                                else
                                                {
                                                    NewExpression = NewExpression.Replace("Component{" + drCom["SalaryHeadName"]?.ToString() + "}", Convert.ToDecimal(drCom["SalaryHeadAmount"]).ToString());
                                                }

                                            }



                                            string sum;
                                            if (string.IsNullOrWhiteSpace(NewExpression))
                                            {
                                                sum = "0";
                                            }
                                            else
                                            {
                                                Expression e = new Expression(NewExpression);
                                                if (NewExpression.Contains("Min"))
                                                {
                                                    e.EvaluateFunction += Min;
                                                }

                                                if (NewExpression.Contains("Max"))
                                                {
                                                    e.EvaluateFunction += Max;
                                                }

                                                if (NewExpression.Contains("SOIf"))
                                                {
                                                    e.EvaluateFunction += SOIf;
                                                }
                                                sum = e.Evaluate().ToString();
                                            }

                                            // A NaN result, or any result that does not parse as a
                                            // decimal (such as a boolean from a comparison), is
                                            // stored as 0.
                                            if (sum.ToString() == "NaN")
                                            {
                                                sum = "0";
                                            }

                                            try
                                            {
                                                Convert.ToDecimal(sum);
                                            }
                                            catch (Exception)
                                            {
                                                sum = "0";
                                            }


                                            dv["SalaryHeadAmount"] = Convert.ToDecimal(sum);

                                            // The resolved set is refreshed right away, so later
                                            // rows in the same pass can use this head's new
                                            // amount.
                                            drWithDifference = objSalaryStructureHeadsDataView.Table.Select("SalaryHeadAmount>=0");
                                        }

                                    }

                                }



                            }
                        }



                        // Only earning rows go to the earning insert. Deduction rows from the same
                        // view are handled by UpdateDeductionHeads below.
                        DataRow[] drEarnings = objSalaryStructureHeadsDataView.Table.Select("IsEarning=true");


                        List<SalayHeadAllot> tasks = new List<SalayHeadAllot>();

                        foreach (DataRow k in drEarnings)
                        {
                            // A null ValidFrom defaults to a far-past date, and a null ValidTo
                            // defaults to a far-future date. So heads with no validity window
                            // always cover the month.
                            tasks.Add(new SalayHeadAllot()
                            {
                                SalaryHeadId = Convert.ToInt16(k["SalaryHeadId"]),
                                SalaryHeadAmount = k["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal (k["SalaryHeadAmount"]),
                                ValidFrom = k["ValidFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(k["ValidFrom"]),
                                ValidTo = k["ValidTo"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(k["ValidTo"])
                            });
                        }


                        // Rows whose window covers the month are sorted by ValidFrom from newest
                        // to oldest and grouped by head. GroupBy keeps the source order within
                        // each group, so rn 1 is the newest valid row. Example: if a head has two
                        // covering rows, the one with the later ValidFrom gets rn 1.
                        var output = (from obj in tasks
                                          where (Convert.ToDateTime(EffectiveFrom) >= obj.ValidFrom
                                                 && Convert.ToDateTime(EffectiveFrom) <= obj.ValidTo)
                                          orderby obj.ValidFrom descending
                                          group obj by obj.SalaryHeadId into g
                                          select new { g, count = g.Count() }
          into t
                                      from j in t.g.Select(b => b).Zip(Enumerable.Range(1, t.count), (j, i) => new { j.SalaryHeadId, j.SalaryHeadAmount, rn = i })

                                      select j);



                        string SalaryHeadIDs = "";
                        string SalaryHeadAmounts = "";


                        // Each head ID and amount ends with a comma, so the two strings are
                        // parallel comma-ended lists in the same order.
                        foreach (var c in output)
                        {
                            if (c.rn == 1)
                            {
                                SalaryHeadIDs = SalaryHeadIDs + c.SalaryHeadId + ",";
                                SalaryHeadAmounts = SalaryHeadAmounts + c.SalaryHeadAmount + ",";
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(SalaryHeadIDs) && !SalaryHeadIDs.EndsWith(","))
                        {
                            SalaryHeadIDs += ",";
                        }

                        // The month is passed as yyyy-MM-dd text, together with the two lists and
                        // a fixed source tag.
                        this.PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsAssignSalaryHeadsInsert(EmployeeId.ToString(), EffectiveFrom.ToString("yyyy-MM-dd"), SalaryHeadIDs, SalaryHeadAmounts, TakePreValue, "AllotamountByEmployeeId");


                        // Deductions are written after earnings, using the same view and month.
                        this.UpdateDeductionHeads(objSalaryStructureHeadsDataView, EffectiveFrom, EmployeeId.ToString());

                    }
                     }

            }

            finally
            {
                CloseConnection();
                
            }
        }

        /// <summary>
        /// This checks that the month exists, then picks the newest covering row for each deduction
        /// head, using the same ranking as for earnings. The comma-ended ID and amount lists are
        /// passed to the deduction insert helper with the month as a DateTime.
        /// </summary>
        private void UpdateDeductionHeads(DataView objSalaryStructureHeadsDataView, DateTime EffectiveFrom, string EmployeeId)
        {


            PRoll_MonthManagement ObjPRoll_MonthManagement = new PRoll_MonthManagement();


            if (ObjPRoll_MonthManagement.IsMonthExists(EffectiveFrom.ToString("yyyy-MM-dd")) == false)
            {
                throw new Exception(EffectiveFrom.ToString("yyyy-MM-dd") + " Month is not created. Invalid Month");
            }
            DataRow[] drDeductions = objSalaryStructureHeadsDataView.Table.Select("IsEarning=false");
            List<SalayHeadAllot> tasks = new List<SalayHeadAllot>();

            foreach (DataRow k in drDeductions)
            {
                tasks.Add(new SalayHeadAllot()
                {
                    SalaryHeadId = Convert.ToInt16(k["SalaryHeadId"]),
                    SalaryHeadAmount =
                    k["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(k["SalaryHeadAmount"]),
                    ValidFrom = k["ValidFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(k["ValidFrom"]),
                    ValidTo = k["ValidTo"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(k["ValidTo"])
                });
            }


            var output = (from obj in tasks
                              where (Convert.ToDateTime(EffectiveFrom) >= obj.ValidFrom
                                     && Convert.ToDateTime(EffectiveFrom) <= obj.ValidTo)
                              orderby obj.ValidFrom descending
                              group obj by obj.SalaryHeadId into g
                              select new { g, count = g.Count() }
              into t
                          from j in t.g.Select(b => b).Zip(Enumerable.Range(1, t.count), (j, i) => new { j.SalaryHeadId, j.SalaryHeadAmount, rn = i })

                          select j);



            string SalaryHeadIDs = "";
            string SalaryHeadAmounts = "";



            foreach (var c in output)
            {
                // Only rn 1 is kept, so each deduction head appears once in the lists.
                if (c.rn == 1)
                {
                    SalaryHeadIDs = SalaryHeadIDs + c.SalaryHeadId + ",";
                    SalaryHeadAmounts = SalaryHeadAmounts + c.SalaryHeadAmount + ",";
                }
            }



            this.AllotDeductionAmountToSalaryHeadsByEmployeeIdSalarySheet(EmployeeId.ToString(), EffectiveFrom, SalaryHeadIDs, SalaryHeadAmounts);

        }


        /// <summary>
        /// This adds SalaryHeadAmount to the stored earning amount for a head. All rows for that
        /// head from EffectiveFrom onward are replaced with a single row for EffectiveFrom, and an
        /// audit entry is written. EffectiveFrom must be an existing payroll month.
        /// </summary>
        public void UpdateEmployeeTheoriticalManual(string EmployeeId, string EffectiveFrom, string SalaryHeadId, string SalaryHeadAmount)
        {
            PRoll_MonthManagement ObjPRoll_MonthManagement = new PRoll_MonthManagement();

            if (ObjPRoll_MonthManagement.IsMonthExists(EffectiveFrom) == false)
            {
                throw new Exception(EffectiveFrom + " Month is not created. Invalid Month");
            }

            // The IDs and the date are parsed before they are used in SQL text. Input that is not
            // numeric or not a date throws a FormatException at this point.
            string SafeEmployeeId = Convert.ToInt32(EmployeeId).ToString();
            string SafeSalaryHeadId = Convert.ToInt32(SalaryHeadId).ToString();
            string SafeEffectiveFrom = Convert.ToDateTime(EffectiveFrom).ToString("yyyy-MM-dd");

            string SqlQuery = "Select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + SafeEmployeeId + " and SalaryHeadId=" + SafeSalaryHeadId
                + " and SalaryMonthYear>=#" + SafeEffectiveFrom + "#";

            // The scalar helper returns one amount for the head from EffectiveFrom onward, and
            // this amount is the base for the increase.
            decimal SalaryHeadAmountPre = SmartOfficePayroll_ExecuteScalarDecimal(SqlQuery, "");

            // Example: a stored 1500 plus an input of 250 gives 1750.
            SalaryHeadAmountPre = SalaryHeadAmountPre + Convert.ToDecimal(SalaryHeadAmount);

            // Deletion covers every month from EffectiveFrom onward. The insert below adds back
            // only the EffectiveFrom month.
            SqlQuery = "Delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + SafeEmployeeId + " and SalaryHeadId=" + SafeSalaryHeadId
            + " and SalaryMonthYear>=#" + SafeEffectiveFrom + "#";

            SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");

            // Convert.ToInt32 rounds the total to the nearest whole number, with ties going to the
            // even number, so 1750.5 is stored as 1750.
            SqlQuery = "Insert into PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) values('" + SafeEmployeeId + "','" + SafeEffectiveFrom + "','" + SafeSalaryHeadId + "','" + Convert.ToInt32 (SalaryHeadAmountPre).ToString() + "')";

            SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");



            SalaryHeadManagement ObjSalaryHeadManagement = new SalaryHeadManagement();
            var SalaryHeadName = ObjSalaryHeadManagement.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt32(SalaryHeadId));
            // The remark records the amount passed in, not the new total, together with the month
            // and the head name.
            string Remarks = "SalaryHeadAmount - " + SalaryHeadAmount + " and SalaryMonthYear " + EffectiveFrom + " and SalaryHeadName " + SalaryHeadName + " from UpdateEmployeeTheoriticalManual Screen";


            this.objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, Remarks);


        }

    }
}
