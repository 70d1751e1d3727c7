/*
 * Computes and stores monthly salary head amounts for employees on one salary structure, and
 * stores earning or deduction amounts that a caller supplies directly. The main method loads
 * either one employee or all working employees on the structure, filters them to that structure
 * and sends one notice listing them. For each employee it steps month by month through the range
 * and skips months whose attendance is locked. Each month it fills lump-sum and manual heads,
 * evaluates formula heads with NCalc from the gross/CTC record, resolves heads that depend on
 * other heads, and writes earnings and deductions separately. The connection is opened before the
 * inserts and closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataAccessLayer = TorroTec.DataAccessLayer;
using NCalc;
using System.Data;
using System.ComponentModel;
using pelteLin_Library.Data_Access_Layler;
namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        #region AllotAmountToSalaryHeadsBySalaryStructureId

        /// <summary>
        /// Writes one earning insert and one deduction insert for each unlocked month of each
        /// selected employee. Nonzero ProcessEmployeeId limits the run to that employee. TakePrev
        /// lets manual heads reuse the previous month's stored amount.
        /// </summary>
        public void AllotAmountToSalaryHeadsBySalaryStructureId(int SalaryStructureId, DateTime MainEffectiveFrom, DateTime MainEffectiveTo,
            string ScreenName, int ProcessEmployeeId = 0, bool TakePrev = true,string AccountName="")
        {
            try
            {
                List<Models.Employee> lstEmployee = new List<Models.Employee>();
                // Zero means every working employee on the structure. Otherwise only the given
                // employee is loaded, and the structure filter below still applies to them.
                if (ProcessEmployeeId != 0)
                {
                    DataAccessLayer.EmployeeManagement objEmp = new DataAccessLayer.EmployeeManagement();
                    Models.Employee objEmployeeDetails = objEmp.GetEmployeeDetails(ProcessEmployeeId);
                    lstEmployee.Add(objEmployeeDetails);
                }
                else
                {
                    lstEmployee = GetAllEmployees("Employees.SalaryStructureId=" + SalaryStructureId + " and Status='Working'");
                }
                List<Models.AllotSalaryStructureHead> lstAlotSalaryStructureHead = new List<Models.AllotSalaryStructureHead>();
                List<Models.AllotSalaryStructureHead> lstEmployeeTheoriticalFixedEarningSalaryRateDetails = new List<Models.AllotSalaryStructureHead>();
                
                // An employee fetched by ProcessEmployeeId whose SalaryStructureId differs from
                // the requested one is dropped here, so nothing is computed for them.
                lstEmployee = lstEmployee.FindAll(objEmp => objEmp.SalaryStructureId == SalaryStructureId);
                StringBuilder mailContents = new StringBuilder();
                // The notice lists every employee in the filtered list and is sent once, before
                // any amounts are computed, so it goes out even if a later month throws.
                foreach (Models.Employee dr in lstEmployee)
                {
                    string m = "Employee Code-->" + dr.EmployeeCode + ",EmployeeName-->" + dr.EmployeeName + " Salary is modified";
                    mailContents.AppendLine(m);
                }
                SendMail("0", MainEffectiveFrom.ToString("yyyy-MM-dd"), ScreenName, mailContents.ToString(), lstEmployee);

                int cnt = 0;
                foreach (Models.Employee dr1 in lstEmployee)
                {
                    cnt++;
                    int EmployeeId = dr1.EmployeeId;
                    // Blank grade, team and designation become empty strings before the lookups.
                    // Their results are later inserted into expressions as quoted text.
                    if (string.IsNullOrWhiteSpace(dr1.Grade))
                    {
                        dr1.Grade = string.Empty;
                    }
                    if (string.IsNullOrWhiteSpace(dr1.Team))
                    {
                        dr1.Team = string.Empty;
                    }
                    if (string.IsNullOrWhiteSpace(dr1.Designation))
                    {
                        dr1.Designation = string.Empty;
                    }
                    bool isMetro = dr1.IsMetro;

                    // These lookups overwrite the employee object's fields with the values that
                    // the EmpDetails{...} placeholders are replaced with below.
                    GradeDAL Grade = new GradeDAL();
                    dr1.Grade = Grade.GetGradeCodeById(dr1.Grade);

                    TeamDAL Team = new TeamDAL();
                    dr1.Team = Team.GetTeamByName(dr1.Team);

                    DesignationDAL Designation = new DesignationDAL();
                    dr1.Designation = Designation.GetDesignationByName(dr1.Designation);

                    EmploymentTypeDAL EmploymentType = new EmploymentTypeDAL();
                    dr1.EmployementType = EmploymentType.GetEmploymentTypeByName(dr1.EmployementType);
                    
                    
                    // Opened for each employee. The finally block at the end of the method closes
                    // it.
                    OpenConnection();

                    DataSet dsHeads = new DataSet();
                    
                    int eid = EmployeeId;
                    DateTime EffectiveFrom = MainEffectiveFrom;
                    DateTime ToDate = MainEffectiveTo;
                    // EffectiveFrom moves forward one month at a time and stays on the start day.
                    // For example, a start on the 15th and an end on the 10th two months later
                    // covers only two months, because the third step lands past the end.
                    while (EffectiveFrom <= ToDate)
                    {
                        PRoll_MonthManagement MonthManagement = new PRoll_MonthManagement();
                        // A locked month is skipped. The date must still advance before continue,
                        // or the loop would never end.
                        if (MonthManagement.IsAttendanceLocked(EffectiveFrom.ToString("yyyy-MM-dd")))
                        {
                            EffectiveFrom = EffectiveFrom.AddMonths(1);
                            continue;
                        }
                        // Heads are fetched again for each month, so month-specific heads and
                        // amounts come from that month.
                        dsHeads = GetSalaryStructureHeadsDataSet(dr1.SalaryStructureId, EffectiveFrom.ToString("yyyy-MM-dd"),false);
                        Models.PRoll_Month objPRollMonth = MonthManagement.GetPRoll_MonthDetailsByMonth(EffectiveFrom.ToString("yyyy-MM-dd"));
                        // First pass: LumpSum heads take their fixed amount and Manual heads take
                        // a stored amount. Every other calc type is left for the formula passes
                        // below.
                        foreach (DataRow dr in dsHeads.Tables[0].Rows)
                        {
                            if (dr["CalcType"].ToString() == "LumpSum")
                            {
                                dr["SalaryHeadAmount"] = Convert.ToDecimal(dr["LumpSum"]);
                            }
                            else if (dr["CalcType"].ToString() == "Manual")
                            {
                                decimal MRate = 0;
                                int IsEarning;
                                if (dr["IsEarning"] != DBNull.Value)
                                {
                                    IsEarning = Convert.ToInt16(dr["IsEarning"]);
                                }
                                else
                                {
                                    // A head with a null IsEarning is treated as an earning.
                                    IsEarning = 1;
                                }
                                string iQuery = "";
                                bool IsTakePrevEmp = true;

                               

                                // In the employee's SalaryCalculateFrom month, no previous-month
                                // value is taken, even when TakePrev is set.
                                if (EffectiveFrom.Date == dr1.SalaryCalculateFrom.Date)
                                {
                                    IsTakePrevEmp = false;
                                }


                                // Earnings read the current month's row from the earning rate
                                // table. With TakePrev set and not the start month, they read the
                                // previous month's row instead.
                                if (IsEarning == 1)
                                {
                                    iQuery = "select top 1 SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails   where SalaryHeadId=" + dr["SalaryHeadId"].ToString() + " and EmployeeId=" + eid + " and SalaryMonthYear=#" + EffectiveFrom.ToString("yyyy-MM-dd") + "#";
                                    if (TakePrev & IsTakePrevEmp)
                                    {
                                        iQuery = "select top 1 SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails   where SalaryHeadId=" + dr["SalaryHeadId"].ToString() + " and EmployeeId=" + eid + " and SalaryMonthYear=#" + EffectiveFrom.AddMonths(-1).ToString("yyyy-MM-dd") + "#";

                                    }

                                }
                                else
                                {
                                    // Deductions read the deduction rate table. They switch to the
                                    // previous month only when TakePrev is set, it is not the
                                    // start month, and the head has IsCarryForwardValueNextMonth
                                    // set.
                                    iQuery = "select top 1 SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedDeductionRates   where SalaryHeadId=" + dr["SalaryHeadId"].ToString() + " and EmployeeId=" + eid + " and SalaryMonthYear=#" + EffectiveFrom.ToString("yyyy-MM-dd") + "#";
                                    if (TakePrev & IsTakePrevEmp)
                                    {
                                        if (Convert.ToBoolean(dr["IsCarryForwardValueNextMonth"]))
                                        {
                                            iQuery = "select top 1 SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedDeductionRates   where SalaryHeadId=" + dr["SalaryHeadId"].ToString() + " and EmployeeId=" + eid + " and SalaryMonthYear=#" + EffectiveFrom.AddMonths(-1).ToString("yyyy-MM-dd") + "#";
                                        }
                                    }
                                }


                                // The scalar result goes straight into the head row, so later
                                // passes see it as this head's amount.
                                MRate = SmartOfficePayroll_ExecuteScalarDecimal(iQuery, "");
                                dr["SalaryHeadAmount"] = MRate;
                            }
                        }
                        if (dsHeads.Tables.Count > 0)
                        {                            
                            
                            Models.EmployeeGrossCTC empGrossCTC = new Models.EmployeeGrossCTC();
                            DataSet ds = new DataSet();
                            // First looks for a gross/CTC record effective exactly on this month.
                            // Failing that, it takes the latest record effective on or before the
                            // month. Only records with positive gross count. For example, with
                            // records effective in months 1 and 4, month 6 gets the month-4
                            // record.
                            string sqry = "select top 1 * from EmployeesGrossCTC where EmployeeId=" + eid + " and #" + EffectiveFrom.ToString("yyyy-MM-dd") + "#=EffectiveFrom and GrossSalary>0 order by EffectiveFrom desc";
                            SmartOfficePayroll_FillDataset(sqry, "", ds, "");
                            if (ds.Tables[0].Rows.Count == 0)
                            {
                                sqry = "select top 1 * from EmployeesGrossCTC where EmployeeId=" + eid + " and #" + EffectiveFrom.ToString("yyyy-MM-dd") + "#>=EffectiveFrom and GrossSalary>0 order by EffectiveFrom desc";
                                SmartOfficePayroll_FillDataset(sqry, "", ds, "");
                            }
                            if (ds.Tables[0].Rows.Count > 0)
                            {                                
                                empGrossCTC.EmployeeCTCId = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeCTCId"]);
                                empGrossCTC.EmployeeId = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeId"]);
                                empGrossCTC.CTC = Convert.ToDecimal(ds.Tables[0].Rows[0]["CTC"]);
                                empGrossCTC.GrossSalary = Convert.ToDecimal(ds.Tables[0].Rows[0]["GrossSalary"]);
                                empGrossCTC.EffectiveFrom = Convert.ToDateTime(ds.Tables[0].Rows[0]["EffectiveFrom"]);
                                
                            }
                            else
                            {                                
                                // With no record, CTC and gross are zero, so formulas built on
                                // them evaluate with zeros.
                                empGrossCTC.EmployeeId = eid;
                                empGrossCTC.CTC = 0;
                                empGrossCTC.GrossSalary = 0;
                                empGrossCTC.EffectiveFrom =EffectiveFrom;                                
                            }
                            string ShSalaryHeadIds = "";
                            string SalaryHeadAmounts = "";


                            DataView dvHeads = new DataView(dsHeads.Tables[0], "", "", DataViewRowState.CurrentRows);                            
                            foreach (DataRowView dr in dvHeads)
                            {
                                // Second pass: only expressions that use CTC or gross and
                                // reference no other component are evaluated here. Heads built
                                // from other components wait for the dependency passes.
                                if ((dr.Row["Expression"].ToString().Contains("{CTC}")) || (dr.Row["Expression"].ToString().Contains("{Gross Salary}")))
                                {
                                    if (!dr.Row["Expression"].ToString().Contains("Component"))
                                    {
                                        // Placeholders become literal text. CTC, gross and
                                        // calendar days become numbers, the flags become 1 or 0,
                                        // and overtime and shortfall become 0. Text fields become
                                        // quoted, and square brackets become quotes. For example,
                                        // "{Gross Salary}*0.4" with gross 25000 evaluates to
                                        // 10000.
                                        string expresion = dr.Row["Expression"].ToString().Replace("{CTC}", empGrossCTC.CTC.ToString()).Replace("{Gross Salary}", empGrossCTC.GrossSalary.ToString());
                                        expresion = expresion.Replace("EmpDetails{IsMetro}", isMetro ? "1" : "0");
                                        expresion = expresion.Replace("EmpDetails{IsPF}", dr1.ISPFNo ? "1" : "0");
                                        expresion = expresion.Replace("EmpDetails{IsESI}", dr1.ISESINo ? "1" : "0");

                                        expresion = expresion.Replace("{Salary Calendar Days}", objPRollMonth.SalaryCalendayDays.ToString());
                                        expresion = expresion.Replace("{OverTime1}", "0");
                                        expresion = expresion.Replace("{OverTime2}", "0");
                                        expresion = expresion.Replace("{OverTime3}", "0");
                                        expresion = expresion.Replace("{ShortFallDays}", "0");
                                        expresion = expresion.Replace("{OverTime}", "0");
                                        expresion = expresion.Replace("EmpDetails{IsPF}", dr1.ISPFNo ? "1" : "0");
                                        expresion = expresion.Replace("EmpDetails{IsESI}", dr1.ISESINo ? "1" : "0");
                                        expresion = expresion.Replace("EmpDetails{IsMetro}", isMetro ? "1" : "0").Replace("EmpDetails{Grade}", "'" + dr1.Grade + "'").Replace("{DayName}", "''").Replace("EmpDetails{Team}", "'" + dr1.Team + "'").Replace("EmpDetails{EmployementType}", "'" + dr1.EmployementType + "'").Replace("EmpDetails{Designation}", "'" + dr1.Designation + "'").Replace("[", "'").Replace("]", "'");
                                        if (!string.IsNullOrWhiteSpace(expresion))
                                        {                                            
                                            // Rewrites ",f(" as ",if(" so that NCalc's built-in if
                                            // function handles it.
                                            if(expresion.Contains(",f("))
                                            {
                                                expresion= expresion.Replace(",f(", ",if(");
                                            }
                                            
                                            NCalc.Expression calcExpression = new NCalc.Expression(expresion);
                                            // The custom functions are attached through
                                            // EvaluateFunction only when their names appear in the
                                            // expression text.
                                            if (expresion.Contains("Min"))
                                            {
                                                calcExpression.EvaluateFunction += Min;
                                            }
                                            if (expresion.Contains("Max"))
                                            {
                                                calcExpression.EvaluateFunction += Max;
                                            }
                                            if (expresion.Contains("SOIf"))
                                            {
                                                calcExpression.EvaluateFunction += SOIf;
                                            }
                                            object result = calcExpression.Evaluate();
                                            dr["SalaryHeadAmount"] = Convert.ToDecimal(result);
                                        }
                                    }
                                }
                            }
                            // Snapshot of heads whose amount is already zero or more. Null amounts
                            // do not match the filter. These are the only components that may be
                            // substituted into other formulas.
                            DataRow[] drEarning = dvHeads.Table.Select("SalaryHeadAmount>=0");
                            // Up to ten passes resolve chains of dependent heads. For example,
                            // Basic comes from gross, HRA from Component{Basic} and a later head
                            // from Component{HRA}. A head still unresolved after ten passes keeps
                            // its current value.
                            for (int i = 1; i <= 10; i++)
                            {
                                foreach (DataRowView dr in dvHeads)
                                {
                                    // A head is re-evaluated only while its amount is empty or one
                                    // of these exact -1 text forms.
                                    if (dr["SalaryHeadAmount"].ToString() == "" || dr["SalaryHeadAmount"].ToString() == "-1.01" || dr["SalaryHeadAmount"].ToString() == "-1.00" || dr["SalaryHeadAmount"].ToString() == "-1")
                                    {
                                        // The Component column lists the head's $-terminated
                                        // dependency tokens. Removing every known token and every
                                        // resolved component leaves an empty string only when all
                                        // dependencies are ready. For example,
                                        // "Component{Basic}$EmpDetails{IsPF}$" with Basic resolved
                                        // becomes "".
                                        string computestring = dr["Component"].ToString();
                                        foreach (DataRow drEarn in drEarning)
                                        {
                                            computestring = computestring.Replace("EmpDetails{IsPF}$", "").Replace("{Salary Calendar Days}$", "").Replace("EmpDetails{IsESI}$", "").Replace("EmpDetails{IsMetro}$", "").Replace("EmpDetails{EmployementType}$", "").Replace("EmpDetails{Designation}$", "").Replace("EmpDetails{Grade}$", "").Replace("EmpDetails{Team}$", "").Replace("{DayName}", "''").Replace("{Gross Salary}$", "").Replace("{CTC}$", "").Replace("Component{" + drEarn["SalaryHeadName"].ToString() + "}$", "");
                                        }
                                        if (computestring.Trim() == "")
                                        {
                                            string expresion = dr["Expression"].ToString();
                                            // "$$" in stored expressions stands for a single
                                            // quote.
                                            expresion = expresion.Replace("$$", "'");
                                            expresion = expresion.Replace("EmpDetails{IsPF}", dr1.ISPFNo ? "1" : "0");
                                            expresion = expresion.Replace("{ShortFallDays}", "0");

                                            expresion = expresion.Replace("{Salary Calendar Days}", objPRollMonth.SalaryCalendayDays.ToString());
                                            expresion = expresion.Replace("EmpDetails{IsESI}", dr1.ISESINo ? "1" : "0");
                                            expresion = expresion.Replace("EmpDetails{IsMetro}", dr1.IsMetro ? "1" : "0").Replace("EmpDetails{Grade}", "'" + dr1.Grade + "'").Replace("EmpDetails{Team}", "'" + dr1.Team + "'").Replace("EmpDetails{EmployementType}", "'" + dr1.EmployementType + "'").Replace("EmpDetails{Designation}", "'" + dr1.Designation + "'").Replace("[", "'").Replace("]", "'");
                                            foreach (DataRow drEarn in drEarning)
                                            {
                                                // Each resolved component name is replaced with its
                                                // current amount. For example, Component{Basic}
                                                // becomes 10000, so "Component{Basic}*0.5" evaluates
                                                // to 5000.
                                                expresion = expresion.Replace("{CTC}", empGrossCTC.CTC.ToString()).Replace("{Gross Salary}", empGrossCTC.GrossSalary.ToString()).Replace("Component{" + drEarn["SalaryHeadName"]?.ToString() + "}", drEarn["SalaryHeadAmount"].ToString());
                                            }
                                            if (!string.IsNullOrWhiteSpace(expresion))
                                            {
                                                NCalc.Expression calcExpression = new NCalc.Expression(expresion);
                                                if (expresion.Contains("Min"))
                                                {
                                                    calcExpression.EvaluateFunction += Min;
                                                }
                                                if (expresion.Contains("Max"))
                                                {
                                                    calcExpression.EvaluateFunction += Max;
                                                }
                                                if (expresion.Contains("SOIf"))
                                                {
                                                    calcExpression.EvaluateFunction += SOIf;
                                                }
                                                object result = calcExpression.Evaluate();
                                                // A NaN result, such as a zero divided by zero when
                                                // gross is zero, is stored as 0 instead of being
                                                // converted.
                                                if (result.ToString().ToLower() == "nan")
                                                {
                                                    dr["SalaryHeadAmount"] = 0;
                                                }
                                                else
                                                {
                                                    dr["SalaryHeadAmount"] = Convert.ToDecimal(result);
                                                }

                                            }
                                            // Refreshed right away so heads later in the same pass
                                            // can use this amount.
                                            drEarning = dvHeads.Table.Select("SalaryHeadAmount>=0");
                                        }
                                    }
                                }
                            }

                            // Earning heads are gathered separately from deductions, because each
                            // group goes to its own insert.
                            DataRow[] drEarn1 = dvHeads.Table.Select("IsEarning=true");
                            {
                                List<Models.SalayHeadAllot> lstSalayHeadAllot = new List<Models.SalayHeadAllot>();
                                foreach (DataRow dr in drEarn1)
                                {
                                    // A null amount counts as zero. Missing validity bounds become
                                    // fixed early and late defaults, so that row counts as valid
                                    // in every month.
                                    lstSalayHeadAllot.Add(new Models.SalayHeadAllot
                                    {
                                        SalaryHeadId = Convert.ToInt16(dr["SalaryHeadId"]),
                                        SalaryHeadAmount = dr["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["SalaryHeadAmount"]),
                                        ValidFrom = dr["ValidFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dr["ValidFrom"]),
                                        ValidTo = dr["ValidTo"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(dr["ValidTo"])
                                    });
                                }
                                // Keeps rows valid on EffectiveFrom, orders them by ValidFrom
                                // descending, then groups by head and numbers each group from 1.
                                // Row 1 is the entry with the latest ValidFrom. For example, head
                                // 12 with rows valid from months 1 and 5 gets the month-5 row in
                                // month 6.
                                var ss = (from g in (from obj in lstSalayHeadAllot.Where(obj => Convert.ToDateTime(EffectiveFrom) >= obj.ValidFrom && Convert.ToDateTime(EffectiveFrom) <= obj.ValidTo).OrderByDescending(x => x.ValidFrom)
                                                     group obj by obj.SalaryHeadId into g
                                                     select g)
                                          let count = g.Count()
                                          from t in g.Zip(Enumerable.Range(1, count), (j, i) => new { j.SalaryHeadId, j.SalaryHeadAmount, rn = i })
                                          select new { t.SalaryHeadId, t.SalaryHeadAmount, t.rn });
                                foreach (var s in ss)
                                {
                                    if (s.rn == 1)
                                    {
                                        // Ids and amounts build up in the same order with trailing
                                        // commas, so the insert pairs them by position.
                                        ShSalaryHeadIds = ShSalaryHeadIds + s.SalaryHeadId + ",";
                                        SalaryHeadAmounts = SalaryHeadAmounts + s.SalaryHeadAmount + ",";
                                    }
                                }
                                // The month's gross and the paired lists are also kept in a local
                                // summary list.
                                lstAlotSalaryStructureHead.Add(new Models.AllotSalaryStructureHead
                                {
                                    SalaryMonth = EffectiveFrom,
                                    Gross = empGrossCTC.GrossSalary,
                                    SalaryHeadAmounts = SalaryHeadAmounts,
                                    SalaryHeadIds = ShSalaryHeadIds
                                });
                                // Ensures a non-empty id list ends with a comma before it is
                                // passed on.
                                if (!string.IsNullOrWhiteSpace(ShSalaryHeadIds) && !ShSalaryHeadIds.EndsWith(","))
                                    ShSalaryHeadIds += ",";
                                
                                // The string argument tags the insert with this method as the
                                // caller.
                                PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsAssignSalaryHeadsInsert(EmployeeId.ToString(), EffectiveFrom.ToString("yyyy-MM-dd"), ShSalaryHeadIds, SalaryHeadAmounts, TakePrev, "AllotamountBySalaryStructureId");

                                // Deduction heads go through the same latest-valid-row selection,
                                // then to the deduction insert.
                                DataRow[] drEarn2 = dvHeads.Table.Select("IsEarning=false");
                                {
                                    List<Models.SalayHeadAllot> lstDeductionHeadAllot = new List<Models.SalayHeadAllot>();
                                    foreach (DataRow dr in drEarn2)
                                    {
                                        lstDeductionHeadAllot.Add(new Models.SalayHeadAllot
                                        {
                                            SalaryHeadId = Convert.ToInt16(dr["SalaryHeadId"]),
                                            SalaryHeadAmount = dr["SalaryHeadAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["SalaryHeadAmount"]),
                                            ValidFrom = dr["ValidFrom"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dr["ValidFrom"]),
                                            ValidTo = dr["ValidTo"] == DBNull.Value ? Convert.ToDateTime("3000-01-01") : Convert.ToDateTime(dr["ValidTo"])
                                        });
                                    }
                                    var ss1 = (from g1 in (from obj1 in lstDeductionHeadAllot.Where(obj1 => Convert.ToDateTime(EffectiveFrom) >= obj1.ValidFrom && Convert.ToDateTime(EffectiveFrom) <= obj1.ValidTo).OrderByDescending(x1 => x1.ValidFrom)
                                                           group obj1 by obj1.SalaryHeadId into g1
                                                           select g1)
                                               let count1 = g1.Count()
                                               from t1 in g1.Zip(Enumerable.Range(1, count1), (j, i) => new { j.SalaryHeadId, j.SalaryHeadAmount, rn = i })
                                               select new { t1.SalaryHeadId, t1.SalaryHeadAmount, t1.rn });
                                    {
                                        string DeductHeadIds = "";
                                        string DeductAmounts = "";

                                        foreach (var s1 in ss1)
                                        {
                                            if (s1.rn == 1)
                                            {
                                                DeductHeadIds = DeductHeadIds + s1.SalaryHeadId + ",";
                                                DeductAmounts = DeductAmounts + s1.SalaryHeadAmount + ",";
                                            }
                                        }
                                        // Receives the month as a DateTime, unlike the earning
                                        // insert, which takes a formatted string.
                                        AllotDeductionAmountToSalaryHeadsByEmployeeIdSalarySheet(EmployeeId.ToString(), EffectiveFrom, DeductHeadIds, DeductAmounts);
                                    }
                                }
                            }
                        }

                        // Advances to the next month after a month is processed. Locked months
                        // advance at the skip instead.
                        EffectiveFrom = EffectiveFrom.AddMonths(1);
                    }
                }
            }
            finally
            {
                // Runs even when an exception escapes, so the connection is closed once the method
                // ends.
                CloseConnection();
            }
        }

        #endregion

        #region Manual Salary Structure

        /// <summary>
        /// Stores caller-supplied earning amounts for one month. Ids and amounts are
        /// comma-separated lists paired by position. Previous-month values are never taken here.
        /// </summary>
        public void AllotAmountToSalaryHeadsByEmployeeIdForManualEarning(int EmployeeId, DateTime EffectiveFrom, string SalaryHeadIds, string SalaryHeadAmounts)
        {
            try
            {
                OpenConnection();
                PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsAssignSalaryHeadsInsert(EmployeeId.ToString(), EffectiveFrom.ToString("yyyy-MM-dd"), SalaryHeadIds, SalaryHeadAmounts, false,"AllotAmountToSalaryHeadsByEmployeeIdForManualEarning");
            }
            finally
            {
                CloseConnection();
            }
        }



        /// <summary>
        /// Stores caller-supplied deduction amounts for one month with the same deduction insert
        /// the structure method uses. The connection is opened just for this call and always
        /// closed.
        /// </summary>
        public void AllotAmountToSalaryHeadsByEmployeeIdForManualDeduction(int EmployeeId, DateTime EffectiveFrom, string SalaryHeadIds, string SalaryHeadAmounts)
        {

            try
            {
                OpenConnection();
                AllotDeductionAmountToSalaryHeadsByEmployeeIdSalarySheet(EmployeeId.ToString(), EffectiveFrom, SalaryHeadIds, SalaryHeadAmounts);
            }


            finally
            {
                CloseConnection();
            }


        }

        #endregion

    }
}
