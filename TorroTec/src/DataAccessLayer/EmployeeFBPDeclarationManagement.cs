/*
 * Builds and maintains per-employee flexible benefit (FBP) declaration figures from payroll
 * earnings, arrear and declaration tables. GetBPDeclaration pairs every active employee with every
 * declarable salary head of one FBP type. For each pair it sums capped actual monthly earnings
 * plus arrears over the financial year, adds a projection of the last fixed rate over the
 * remaining months, and attaches any stored PRoll_EmployeeFBPMonthly row.
 * UpdateEmployeeFBPDeclarationMonthly recomputes an entitlement on its own path, clamps the
 * declared annual amount to it and then updates or inserts the stored row.
 * InsertEmployeeArrearAmount replaces a month's arrear and shifts the stored entitlement by the
 * difference. Most writers wrap their work in OpenConnection with CloseConnection in finally, and
 * the two object-based updates log the passed object through the shared audit manager field.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// The SmartOfficePayroll_* query helpers, OpenConnection and CloseConnection are called
    /// unqualified and not declared here, so they come from the DatabaseGlobal base.
    /// </summary>
    public class EmployeeFBPDeclarationManagement:DatabaseGlobal
    {
        /// <summary>
        /// Returns one row per employee and salary head pair. RecordPerPage of 0 or less means no
        /// row limit, and EmployeeFilterExpression is appended as raw SQL to the employee WHERE
        /// clause. An employee gets no rows when no head matches the FBP type, and the stored id
        /// and amounts stay 0 when no declaration row exists for the pair and year.
        /// </summary>
        public DataTable GetBPDeclaration(string FBPType, int FinancialYear, int RecordPerPage = 0, string EmployeeFilterExpression = "")
        {
            // Rows are added positionally further down, so the order of these columns must match
            // the argument order of the Rows.Add call. The computed entitlement is a decimal but
            // goes into a string-typed column.
            DataTable dtEmployyeFBPDeclaration = new DataTable();
            dtEmployyeFBPDeclaration.Columns.Add("EmployeeFBPMonthlyId", typeof(int));
            dtEmployyeFBPDeclaration.Columns.Add("EmployeeId", typeof(int));
            dtEmployyeFBPDeclaration.Columns.Add("SalaryHeadId", typeof(int));
            dtEmployyeFBPDeclaration.Columns.Add("EmployeeCode", typeof(string));
            dtEmployyeFBPDeclaration.Columns.Add("EmployeeName", typeof(string));
            dtEmployyeFBPDeclaration.Columns.Add("SalaryHeadName", typeof(string));    
            dtEmployyeFBPDeclaration.Columns.Add("YearlyTotalEntitlement", typeof(string));
            dtEmployyeFBPDeclaration.Columns.Add("YearlyTotalAmount", typeof(Int64));
            dtEmployyeFBPDeclaration.Columns.Add("FBPDeclaredAmount", typeof(Int64));
            dtEmployyeFBPDeclaration.Columns.Add("FinancialYear", typeof(string));
            dtEmployyeFBPDeclaration.Columns.Add("YearlyActualAmount", typeof(Int64));

            DataTable dtEmployee = new DataTable();
            DataTable dtEmployeeFBPMonthly= new DataTable();
            DataTable FBPSalaryHeads = new DataTable();
            // Only active employees (RecordStatus=1) are read, and any caller filter is ANDed onto
            // that condition.
            string query = "select * from Employees where RecordStatus=1";
            
            if (!string.IsNullOrWhiteSpace(EmployeeFilterExpression))
            {
                query = query + " and " + EmployeeFilterExpression;
            }
            // The row limit is applied by rewriting the query prefix after the filter is added.
            // For example, 50 gives "Select top 50 * from Employees where RecordStatus=1 and …".
            if (RecordPerPage > 0)
            {
                query = query.Replace("select * from", "Select top " + RecordPerPage.ToString() + " * from");
            }
            SmartOfficePayroll_FillDataTable(query, "", dtEmployee);
            // Only heads that are flagged as FBP, accept declarations and have exactly the
            // requested FBPType are processed.
            query = "select * from Proll_SalaryHeads where FBPType='" + EscapeSqlText(FBPType) + "' and IsFBP=1 and IsAcceptDeclaration=1";
            SmartOfficePayroll_FillDataTable(query, "", FBPSalaryHeads);
            // Declaration rows for every employee and year are loaded once and then matched in
            // memory per pair, which avoids a query for each employee and head.
            query = "select EmployeeFBPMonthlyId,EmployeeId,SalaryHeadId,YearlyTotalAmount,FBPDeclaredAmount,FinancialYear,YearlyActualAmount from PRoll_EmployeeFBPMonthly";
            SmartOfficePayroll_FillDataTable(query, "", dtEmployeeFBPMonthly);
            foreach (DataRow drEmp in dtEmployee.Rows)
            {
                int EmployeeId = Convert.ToInt32(drEmp["EmployeeId"]);
                string EmployeeCode = Convert.ToString(drEmp["EmployeeCode"]);
                string EmployeeName = Convert.ToString(drEmp["EmployeeName"]);
                // A missing salary structure becomes 0 before it is passed to the upper-limit
                // lookup.
                int SalaryStructureId = drEmp["SalaryStructureId"]==DBNull.Value?0:Convert.ToInt16(drEmp["SalaryStructureId"]);
                
                foreach (DataRow dtFBP in FBPSalaryHeads.Rows)
                {
                    int SalaryHeadId = Convert.ToInt32(dtFBP["SalaryHeadId"]);
                    string SalaryHeadName=Convert.ToString(dtFBP["SalaryHeadName"]);
                    decimal YearlyTotalEntitlement = 0;
                    SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                    // The financial year gives three dates. The begin date is the loop start and
                    // the lower bound for the last-actual search, the EndYearDate value is that
                    // search's upper bound, and the EndDate value ends the month loop and is the
                    // target of the month count.
                    string FBPMonthFrom = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
                    string FBPMonthEnd = CommonFunction.GetFinancialYearEndYearDateByYear(FinancialYear);
                    string fBPMonthTo = CommonFunction.GetFinancialYearEndDateByYear(FinancialYear);
                    // A missing salary start falls back to 1900-01-01, which is never later than
                    // the year start, so the loop then begins at the year start.
                    DateTime EmpStarted = Convert.ToDateTime(drEmp["SalaryCalculateFrom"] == DBNull.Value ? "1900-01-01" : drEmp["SalaryCalculateFrom"]);
                    DateTime fromdate = Convert.ToDateTime(FBPMonthFrom);
                    DateTime ToDate = Convert.ToDateTime(fBPMonthTo);
                    // The per-month limit is looked up as of the year start. Both caps below apply
                    // only when it is above zero, so 0 means uncapped.
                    decimal nonTaxableUpperLimit = objSalaryHeadManagement.GetNonTaxableUpperLimitBySalaryHead(SalaryStructureId, fromdate.ToString("yyyy-MM-dd"), SalaryHeadId);
                    decimal actualPast = 0;
                    // For a mid-year joiner the loop and the last-actual search start at the
                    // salary start date instead. AddMonths keeps that day of month for every later
                    // step.
                    if (EmpStarted > fromdate)
                    {
                        fromdate = EmpStarted;
                        FBPMonthFrom = Convert.ToDateTime(EmpStarted).ToString("yyyy-MM-dd");
                    }
                    // The loop walks one month at a time and accumulates each month's capped
                    // earnings into actualPast.
                    while (fromdate <= ToDate)
                    {
                        // Dates go into the SQL as #yyyy-MM-dd# literals and must equal
                        // SalaryMonthYear exactly.
                        decimal actualSH = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(SalaryHeadAmount) " +
                           "  from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString() + " " +
                            "and SalaryMonthYear = #"+fromdate.ToString("yyyy-MM-dd")+"#");
                        
                        decimal Arrear = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(ArrearAmount) " +
                  "  from PRoll_EmployeeArrearAmount where EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString() +
                   " and ArrearEarnedMonth = #"+fromdate.ToString("yyyy-MM-dd")+"#");
                        // When the actual earning for the head is zero, the earned-FBP amount for
                        // the same month is used instead. The arrear is still added on top either
                        // way.
                        if (actualSH == 0)
                        {
                            actualSH = SmartOfficePayroll_ExecuteScalarDecimal("select SUM(FBPAmount) " +
                           "  from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString() +
                            " and SalaryMonthYear = #"+fromdate.ToString("yyyy-MM-dd")+"#");
                        }
                        decimal ActEarnings = Arrear + actualSH;
                        // The cap applies to actual plus arrear together. For example, FBP 1500
                        // plus arrear 300 with a limit of 1600 gives 1800, which is held at 1600.
                        // With a limit of 0 the sum stays 1800.
                        if (ActEarnings > nonTaxableUpperLimit && nonTaxableUpperLimit > 0)
                        {
                            ActEarnings = nonTaxableUpperLimit;
                        }
                        actualPast += ActEarnings;
                        fromdate = fromdate.AddMonths(1);
                    }

                    // This finds the latest month in the year window that has actual earnings for
                    // the head. That month's theoretical fixed rate then serves as the monthly
                    // amount projected for the rest of the year.
                    DateTime? ActMonth = SmartOfficePayroll_ExecuteScalarDateTime("select Top 1 SalaryMonthYear " +
                  "   from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString() +
                  " and SalaryMonthYear between #" + FBPMonthFrom + "# and #" + FBPMonthEnd.ToString() + "# order by SalaryMonthYear desc");
                    decimal amount = 0;
                    // A returned month in the year 1900 is treated as no actual month, so the
                    // projected rate stays 0.
                    if (ActMonth.Value.Year != 1900)
                        amount = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 SalaryHeadAmount " +
                     "  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString() +
                     " and SalaryMonthYear = #"+ActMonth.Value.ToString("yyyy-MM-dd")+"#");
                    if (ActMonth.Value.Year == 1900)
                    {
                        ActMonth = Convert.ToDateTime(EmpStarted).AddMonths(-1);
                    }


                    // The projected monthly rate is capped by the same per-month limit as the
                    // actuals.
                    if (amount > nonTaxableUpperLimit && nonTaxableUpperLimit > 0)
                    {
                        amount = nonTaxableUpperLimit;
                    }
                    
                    // The projection multiplies the rate by the month count DateDiff_int gives
                    // from the last actual month to the year end date. For example, a count of 6
                    // at 2000 gives 12000, a count of 15 is held to 12, and 0 or a negative count
                    // gives no projection.
                    int noofmonths = CommonFunction.DateDiff_int(DateInterval.Month, ActMonth.Value.ToString("yyyy-MM-dd"), fBPMonthTo);
                    
                    if (noofmonths > 12)
                    {
                        noofmonths = 12;
                    }

                    if (noofmonths > 0)
                    {
                        amount = amount * noofmonths;
                    }
                    else
                    {
                        amount = 0;
                    }

                    // The entitlement is the earned past plus the projected future. For example,
                    // 9000 already earned plus a projection of 12000 gives 21000.
                    YearlyTotalEntitlement = actualPast + amount;

                    // The in-memory lookup keys on employee, head and year. If duplicates exist,
                    // the first match wins. With no match, the id stays 0 and the amounts stay 0.
                    DataRow drBP = dtEmployeeFBPMonthly.Select("EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString() + " and FinancialYear=" + FinancialYear.ToString()).FirstOrDefault();
                    Int32 EmployeeFBPMonthlyId = 0;
                    decimal YearlyTotalAmount=0;
                    decimal FBPDeclaredAmount = 0;
                    decimal YearlyActualAmount = 0;
                    if (drBP != null)
                    {
                        YearlyTotalAmount = drBP["YearlyTotalAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drBP["YearlyTotalAmount"]);
                        EmployeeFBPMonthlyId = drBP["EmployeeFBPMonthlyId"] == DBNull.Value ? 0 : Convert.ToInt32(drBP["EmployeeFBPMonthlyId"]);
                        FBPDeclaredAmount = drBP["FBPDeclaredAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drBP["FBPDeclaredAmount"]);
                        YearlyActualAmount = drBP["YearlyActualAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drBP["YearlyActualAmount"]);
                    }
                    dtEmployyeFBPDeclaration.Rows.Add(EmployeeFBPMonthlyId, EmployeeId, SalaryHeadId, EmployeeCode, EmployeeName, SalaryHeadName, YearlyTotalEntitlement, YearlyTotalAmount, FBPDeclaredAmount, FinancialYear, YearlyActualAmount);
                }

            }
            
            try
            {
                OpenConnection();
            }
            finally
            {
                CloseConnection();
            }
            return dtEmployyeFBPDeclaration;
        }

        /// <summary>
        /// Restricts the shared calculation to one employee through the filter expression, with no
        /// row limit. The table is then mapped onto the model by ConvertDataTable, so the model's
        /// members must line up with the column names above.
        /// </summary>
        public List<EmployeeFBPDeclarationMonthly> GetBPDeclarationList(string FBPType, int EmployeeId,int FinancialYear)
        {
            List<EmployeeFBPDeclarationMonthly> objEmployeeFBPDeclaration = new List<Models.EmployeeFBPDeclarationMonthly>();
            string FilterExpression = "EmployeeId=" + EmployeeId.ToString();
            return CommonFunction.ConvertDataTable<EmployeeFBPDeclarationMonthly>(GetBPDeclaration(FBPType, FinancialYear, 0, FilterExpression));
        }
        /// <summary>
        /// Rewrites proof amount, last-updated value and remarks for the row keyed by employee,
        /// head and EffectiveFrom. Employee, head and EffectiveFrom are set to the same values they
        /// are matched on. Numbers and dates enter the SQL through ToString, and only Remarks is
        /// quote-escaped.
        /// </summary>
        public void UpdateEmployeeFBPDeclaration(EmployeeFBPDeclaration objEmployeeFBPDeclaration)
        {
            
            try
            {
                OpenConnection();
                string query = "UPDATE PRoll_EmployeeFBPDeclaration SET " +
                            "   EmployeeId = " + objEmployeeFBPDeclaration.EmployeeId.ToString() + 
                            ", SalaryHeadId = " + objEmployeeFBPDeclaration.SalaryHeadId.ToString() +
                            ", ProofSubmittedAmount =  " + objEmployeeFBPDeclaration.ProofSubmittedAmount.ToString() +
                            ", EffectiveFrom =  " + objEmployeeFBPDeclaration.EffectiveFrom.ToString() +
                            ", LatsUpdatedOn = " + objEmployeeFBPDeclaration.LatsUpdatedOn.ToString() +",Remarks='" + EscapeSqlText(objEmployeeFBPDeclaration.Remarks) + "'" + 
                            " WHERE " +
                            " EmployeeId =  " + objEmployeeFBPDeclaration.EmployeeId.ToString() + 
                            " and SalaryHeadId=" + objEmployeeFBPDeclaration.SalaryHeadId.ToString() + 
                            " and EffectiveFrom="+objEmployeeFBPDeclaration.EffectiveFrom.ToString()+"  ";


                SmartOfficePayroll_ExecuteNonQuery(query);
                // The audit entry is written only after the update statement returns. If the
                // update throws, nothing is logged, but the connection still closes in finally.
                objAuditLogManagement.AddAuditLogEntry(objEmployeeFBPDeclaration, null);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Recomputes the yearly entitlement for one employee and head, lowers the declared annual
        /// amount to it when needed, and then updates or inserts the PRoll_EmployeeFBPMonthly row
        /// for that financial year. The caller's object is modified in place.
        /// </summary>
        public void UpdateEmployeeFBPDeclarationMonthly(EmployeeFBPDeclarationMonthly objEmployeeFBPDeclarationMonthly)
        {

            try
            {
                OpenConnection();
                decimal YearlyTotalEntitlement = 0;
                decimal Actual = 0;
                // Unlike GetBPDeclaration, this path always starts at the year start even for
                // mid-year joiners, and it ends at the EndYearDate value rather than the EndDate
                // value. yearBegin holds the same value as FBPMonthFrom.
                string FBPMonthFrom = CommonFunction.GetFinancialYearBeginDateByYear(objEmployeeFBPDeclarationMonthly.FinancialYear);
                string FBPMonthEnd = CommonFunction.GetFinancialYearEndYearDateByYear(objEmployeeFBPDeclarationMonthly.FinancialYear);
                string yearBegin = CommonFunction.GetFinancialYearBeginDateByYear(objEmployeeFBPDeclarationMonthly.FinancialYear);
                string YearEnd = CommonFunction.GetFinancialYearEndYearDateByYear(objEmployeeFBPDeclarationMonthly.FinancialYear);

                AssignSalaryHeadsManagement objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
                EmployeeManagement objEmps = new EmployeeManagement();
                Employee objEmp = objEmps.GetEmployeeDetails(objEmployeeFBPDeclarationMonthly.EmployeeId);
                DateTime fromdate = Convert.ToDateTime(FBPMonthFrom);
                DateTime ToDate = Convert.ToDateTime(FBPMonthEnd);
                // Each month takes its amount from the first available source. Earned FBP plus
                // arrear is used when an earned row exists, and this branch is not capped.
                // Otherwise the actual head amount plus arrear is used when deduction records show
                // the month was processed. Otherwise the month's planned FBP amount is used, or
                // failing that the latest planned amount in the year.
                while (fromdate <= ToDate)
                {
                    string check = "select 1 from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId= " + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() + " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() +" and SalaryMonthYear =#" + fromdate.ToString("yyyy-MM-dd") + "#";
                    // The "select 1" probes rely on the scalar helper returning 1 when any row
                    // exists. The exact comparison with 1 decides the branch.
                    if (SmartOfficePayroll_ExecuteScalarInt(check) == 1)
                    {
                        string sql = "select SUM(FBPAmount) from PRoll_EmployeeEarnedFBPMonthWise where EmployeeId= " + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() + " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() + " and SalaryMonthYear =#" + fromdate.ToString("yyyy-MM-dd") + "#";
                        Actual += SmartOfficePayroll_ExecuteScalarDecimal(sql);
                        string sql1 = "select  SUM(ArrearAmount) from PRoll_EmployeeArrearAmount where EmployeeId=" + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() +
                             " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() + " and ArrearEarnedMonth = #" + fromdate.ToString("yyyy-MM-dd") + "#";
                        Actual += SmartOfficePayroll_ExecuteScalarDecimal(sql1);
                    }
                    else
                    {
                        string check1 = "select 1  from PRoll_ActualEmployeePF_ESI_PT_Deductions  where EmployeeId=" + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() + "  and SalaryMonthYear =#" + fromdate.ToString("yyyy-MM-dd") + "#";
                        int count = SmartOfficePayroll_ExecuteScalarInt(check1);
                        decimal YearlyActual = 0;
                        if (count == 1)
                        {
                            string sql = "select SalaryHeadAmount  from PRoll_EmployeeActualEarningSalaryHeads  where EmployeeId=" + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() +
                         " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() + "  and SalaryMonthYear =#" + fromdate.ToString("yyyy-MM-dd") + "#";
                            YearlyActual = SmartOfficePayroll_ExecuteScalarDecimal(sql);
                            string sql1 = "select  SUM(ArrearAmount) from PRoll_EmployeeArrearAmount where EmployeeId=" + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() +
                             " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() + " and ArrearEarnedMonth = #" + fromdate.ToString("yyyy-MM-dd") + "#";
                            decimal Arrear = SmartOfficePayroll_ExecuteScalarDecimal(sql1);
                            YearlyActual += Arrear;
                        }
                        else
                        {
                            string fbpcheck = "select 1 from PRoll_EmployeeFBPMonthWise  where EmployeeId=" + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() +
                             " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() + "  and SalaryMonthYear = #" + fromdate.ToString("yyyy-MM-dd") + "#";
                            if (SmartOfficePayroll_ExecuteScalarInt(fbpcheck) == 1)
                            {
                                string sql = "select FBPAmount from PRoll_EmployeeFBPMonthWise  where EmployeeId=" + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() +
                            " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() + "  and SalaryMonthYear = #" + fromdate.ToString("yyyy-MM-dd") + "#";
                                YearlyActual = SmartOfficePayroll_ExecuteScalarDecimal(sql);
                            }
                            else
                            {
                                // This is the fallback for months with no processed payroll and no
                                // planned row for that month. It takes the most recent planned
                                // amount between the year start and the end date, so future months
                                // repeat the last known plan.
                                string sql = "select top 1 FBPAmount from PRoll_EmployeeFBPMonthWise  where EmployeeId=" + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() +
                             " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() + "  and SalaryMonthYear between #" + yearBegin + "# and #" + ToDate.ToString("yyyy-MM-dd") + "# order by SalaryMonthYear desc";
                                YearlyActual = SmartOfficePayroll_ExecuteScalarDecimal(sql);

                            }
                            
                        }
                        // The limit comes from AssignSalaryHeadsManagement by structure and head,
                        // with no date. It is fetched again on every non-earned month. For
                        // example, an actual 2300 with a limit of 2000 adds 2000.
                        int nonTaxableUpperLimit = objAssignSalaryHeadsManagement.GetNonTaxableUpperLimit(Convert.ToInt32(objEmp.SalaryStructureId), objEmployeeFBPDeclarationMonthly.SalaryHeadId);
                        if (nonTaxableUpperLimit > 0 && YearlyActual > nonTaxableUpperLimit)
                        {
                            YearlyActual = nonTaxableUpperLimit;
                        }
                        Actual += YearlyActual;
                    }


                // Stepping by AddMonths keeps the year-start day of month, so each probe compares
                // against that exact date.
                fromdate = fromdate.AddMonths(1);
                }
                


                DateTime ActMonth = Convert.ToDateTime(FBPMonthEnd);
                
                YearlyTotalEntitlement = Actual;

                // The yearly cap is the monthly limit times the months from salary start to year
                // end, capped at 12. For example, a limit of 2000 over 12 months gives 24000, so a
                // sum of 25500 becomes 24000. A month count of 0 makes the cap 0 and pulls any
                // positive entitlement down to 0.
                int noofmonths = CommonFunction.DateDiff_int(DateInterval.Month, objEmp.SalaryCalculateFrom, ActMonth);
               
                if (noofmonths > 12)
                {
                    noofmonths = 12;
                }

                int nonTaxableUpperLimit1 = objAssignSalaryHeadsManagement.GetNonTaxableUpperLimit(Convert.ToInt32(objEmp.SalaryStructureId), objEmployeeFBPDeclarationMonthly.SalaryHeadId);
                int nonTaxableUpperLimit12 = nonTaxableUpperLimit1 * noofmonths;

                if (YearlyTotalEntitlement > nonTaxableUpperLimit12 && nonTaxableUpperLimit1 > 0)
                {
                    YearlyTotalEntitlement = nonTaxableUpperLimit12;
                }

                // The declared annual amount never exceeds the entitlement. For example, a
                // declaration of 30000 against an entitlement of 24000 is stored as 24000. This is
                // written back into the passed object, so the caller and the audit log both see
                // the lowered value.
                if (objEmployeeFBPDeclarationMonthly.AnnualDeclared > YearlyTotalEntitlement)
                {
                    objEmployeeFBPDeclarationMonthly.AnnualDeclared = YearlyTotalEntitlement;
                }

                // The declaration row is unique per employee, head and financial year. A count
                // above zero means update, and zero means insert.
                string checkQuery = "SELECT COUNT(*) FROM PRoll_EmployeeFBPMonthly WHERE " +
                           " EmployeeId =  " + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() +
                           " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() +
                           " and FinancialYear=" + objEmployeeFBPDeclarationMonthly.FinancialYear.ToString() + " ";
                
               

                if (SmartOfficePayroll_ExecuteScalarInt(checkQuery) > 0)
                {
                    // YearlyTotalAmount receives the possibly lowered AnnualDeclared value.
                    // YearlyActualAmount is taken from the caller's object, not from the Actual
                    // sum computed above.
                    string query = " UPDATE PRoll_EmployeeFBPMonthly SET FBPDeclaredAmount="+objEmployeeFBPDeclarationMonthly.FBPDeclaredAmount.ToString()+",YearlyTotalEntitlement = " + YearlyTotalEntitlement.ToString() +
                            ", YearlyTotalAmount = " + objEmployeeFBPDeclarationMonthly.AnnualDeclared.ToString() + ",Remarks= '" + EscapeSqlText(objEmployeeFBPDeclarationMonthly.Remarks) + "',YearlyActualAmount="+objEmployeeFBPDeclarationMonthly.YearlyActualAmount.ToString()+"  WHERE " +
                            " EmployeeId =  " + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() +
                            " and SalaryHeadId=" + objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() +
                            " and FinancialYear=" + objEmployeeFBPDeclarationMonthly.FinancialYear.ToString() + " ";
                    SmartOfficePayroll_ExecuteNonQuery(query);
                }
                else
                {
                    // The value list follows the column list position by position. A change to
                    // either list needs the same change to the other.
                    string query = "insert into PRoll_EmployeeFBPMonthly(EmployeeId, SalaryHeadId, YearlyTotalEntitlement, YearlyTotalAmount, FinancialYear, Remarks,FBPDeclaredAmount,YearlyActualAmount) Values " +
                        " (" + objEmployeeFBPDeclarationMonthly.EmployeeId.ToString() + "," +
                        objEmployeeFBPDeclarationMonthly.SalaryHeadId.ToString() + ",'" + YearlyTotalEntitlement.ToString() + "','" +
                        objEmployeeFBPDeclarationMonthly.AnnualDeclared.ToString() + "','" + objEmployeeFBPDeclarationMonthly.FinancialYear.ToString() + "','" + EscapeSqlText(objEmployeeFBPDeclarationMonthly.Remarks) + "'," +
                        objEmployeeFBPDeclarationMonthly.FBPDeclaredAmount.ToString() + "," + objEmployeeFBPDeclarationMonthly.YearlyActualAmount.ToString() + ")";
                    SmartOfficePayroll_ExecuteNonQuery(query);
                }

                // The audit entry records the object after the declared amount has been clamped
                // and the row has been written.
                objAuditLogManagement.AddAuditLogEntry(objEmployeeFBPDeclarationMonthly, null);
            }
            finally
            {
                CloseConnection();
            }
        }



        /// <summary>
        /// Sets only YearlyActualAmount on an existing declaration row and never inserts one. When
        /// no row matches, nothing changes. int.Parse throws on a non-numeric SalaryHeadId before
        /// any SQL runs, and the connection is still closed in finally.
        /// </summary>
        public void UpdateEmployeeFBPDeclarationMonthly(int EmployeeId,string SalaryHeadId, int FinancialYear, decimal Amount)
        {

            try
            {
                OpenConnection();
               
                string query = "Update PRoll_EmployeeFBPMonthly set YearlyActualAmount=" + Amount.ToString() + " where EmployeeId=" + EmployeeId.ToString()+" and SalaryHeadId="+int.Parse(SalaryHeadId).ToString()+" and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_ExecuteNonQuery(query);
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Stores one arrear per employee, head and earned month, replacing any previous arrear for
        /// that key. When a declaration row exists for the derived financial year, its entitlement
        /// is moved by the net change.
        /// </summary>
        public void InsertEmployeeArrearAmount(int EmployeeId, int SalaryHeadId, decimal ArrearAmount, DateTime ArrearEarnedMonth)
        {
            try
            {
                OpenConnection();
                
                // The financial year is derived from the arrear's earned month, so an arrear lands
                // on the declaration row of the year that month belongs to.
                string FinancialYear = CommonFunction.GetFinancialYearByPayrollMonth(ArrearEarnedMonth).ToString();
                // An arrear entered again for its month replaces the one stored, which the entitlement
                // already holds; the entitlement is raised by the difference.
                DataTable dtReplacedArrear = SmartOfficePayroll_ReturnDataTableWithParameters("select sum(ArrearAmount) from PRoll_EmployeeArrearAmount where EmployeeId=? and SalaryHeadId=? and ArrearEarnedMonth=?", EmployeeId, SalaryHeadId, ArrearEarnedMonth.Date);
                // A SUM over no rows returns DBNull, which is read as 0. So a first arrear of 800
                // raises the entitlement by 800, while replacing a stored 500 with 800 raises it
                // by 300.
                decimal ReplacedArrearAmount = dtReplacedArrear.Rows[0][0] == DBNull.Value ? 0 : Convert.ToDecimal(dtReplacedArrear.Rows[0][0]);
                // The old total must be read before this delete, because the delete removes the
                // rows it came from. The insert then writes the earned month into both
                // ArrearRefMonth and ArrearEarnedMonth.
                string deletequery = "delete from PRoll_EmployeeArrearAmount where EmployeeId=" + EmployeeId.ToString() + " and SalaryHeadId=" + SalaryHeadId.ToString() + " and ArrearEarnedMonth='" + ArrearEarnedMonth.ToString("yyyy-MM-dd") + "'";
                SmartOfficePayroll_ExecuteNonQuery(deletequery);
                string query = "insert into PRoll_EmployeeArrearAmount(EmployeeId,SalaryHeadId,ArrearAmount,ArrearRefMonth,ArrearEarnedMonth) Values(" + EmployeeId.ToString() + "," + SalaryHeadId.ToString() + "," + ArrearAmount.ToString() + ",'" + ArrearEarnedMonth.ToString("yyyy-MM-dd") + "','" + ArrearEarnedMonth.ToString("yyyy-MM-dd") + "')";
                SmartOfficePayroll_ExecuteNonQuery(query);
                // With no declaration row for that year, only the arrear table changes. The
                // entitlement is then picked up the next time it is computed.
                string checkQuery = "SELECT COUNT(*) FROM PRoll_EmployeeFBPMonthly where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear + " and SalaryHeadId=" + SalaryHeadId.ToString() + " ";
                if (SmartOfficePayroll_ExecuteScalarInt(checkQuery) > 0)
                {
                    string query1 = " update PRoll_EmployeeFBPMonthly set YearlyTotalEntitlement=YearlyTotalEntitlement+" + (ArrearAmount - ReplacedArrearAmount).ToString() + " where EmployeeId=" + EmployeeId.ToString()
                        + " and FinancialYear=" + FinancialYear  + " and SalaryHeadId=" + SalaryHeadId.ToString() ;
                    SmartOfficePayroll_ExecuteNonQuery(query1);
                }
            }finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Removes one declaration row by its key. Unlike the other writers, it runs without the
        /// OpenConnection and CloseConnection pair and without an audit entry.
        /// </summary>
        public void DeleteFBPDeclarationMonthly(long EmployeeFBPMonthlyId)
        {

            
                string query = "Delete from PRoll_EmployeeFBPMonthly where  EmployeeFBPMonthlyId=" + EmployeeFBPMonthlyId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(query);
            
        }

        /// <summary>
        /// Combines yearly-type heads from PRoll_EmployeeFBPYearly with monthly-type heads from
        /// PRoll_EmployeeFBPMonthly for one employee. EffectiveFrom is matched as quoted text
        /// against FinancialYear. Both branches alias their amounts to AnnualEntitlement and
        /// AnnualDeclared, which is how ConvertDataTable maps them onto the model.
        /// </summary>
        public List<EmployeeFBPDeclaration> GetEmployeeFBPDeclarationDetails(int EmployeeId, string EffectiveFrom)
        {
            DataSet dsPaycode = new DataSet();
            List<EmployeeFBPDeclaration> lstEmployeeFBPDeclaration = new List<EmployeeFBPDeclaration>();
            try
            {
                OpenConnection();
                // Only the yearly branch requires IsPayRemainingAmountTaxableAtEnd=1, and only the
                // monthly branch requires an active employee (RecordStatus=1). Both branches
                // require proof submission, the FBP flag and acceptance of declarations.
                string strSQL = "SELECT PRoll_SalaryHeads.SalaryHeadName,PRoll_SalaryHeads.SalaryHeadId, Employees.EmployeeName, Employees.EmployeeCode,PRoll_EmployeeFBPYearly.YearlyTotalEntitlement as AnnualEntitlement,PRoll_EmployeeFBPYearly.YearlyTotalAmount as AnnualDeclared FROM PRoll_EmployeeFBPYearly" +
" right JOIN  PRoll_SalaryHeads ON PRoll_EmployeeFBPYearly.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId" +
" INNER JOIN Employees ON PRoll_EmployeeFBPYearly.EmployeeId = Employees.EmployeeId where PRoll_EmployeeFBPYearly.EmployeeId=" + EmployeeId.ToString() + " and FinancialYear='" + EscapeSqlText(EffectiveFrom) + "' and IsProfSubmissionRequired=1" +
" and IsPayRemainingAmountTaxableAtEnd=1 and IsFBP=1 and FBPType='Yearly' and IsAcceptDeclaration=1" +
" union all " +
" SELECT     PRoll_SalaryHeads.SalaryHeadName,PRoll_SalaryHeads.SalaryHeadId, Employees.EmployeeName, Employees.EmployeeCode,PRoll_EmployeeFBPMonthly.YearlyTotalEntitlement as AnnualEntitlement,PRoll_EmployeeFBPMonthly.YearlyTotalAmount as AnnualDeclared" +
" FROM PRoll_EmployeeFBPMonthly right JOIN PRoll_SalaryHeads ON PRoll_EmployeeFBPMonthly.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId INNER JOIN" +
" Employees ON PRoll_EmployeeFBPMonthly.EmployeeId = Employees.EmployeeId where  Employees.RecordStatus=1 and  PRoll_EmployeeFBPMonthly.EmployeeId=" + EmployeeId.ToString() + " and FinancialYear='" + EscapeSqlText(EffectiveFrom) + "'  " +
" and IsProfSubmissionRequired=1  and IsFBP=1 and FBPType='Monthly' and IsAcceptDeclaration=1";



                SmartOfficePayroll_FillDataset(strSQL, "", dsPaycode);
                lstEmployeeFBPDeclaration = CommonFunction.ConvertDataTable<EmployeeFBPDeclaration>(dsPaycode.Tables[0]);
            }
            finally
            {
                dsPaycode.Dispose();
                CloseConnection();
            }
            return lstEmployeeFBPDeclaration;
        }

        /// <summary>
        /// Uses the same filters as the list version but runs two separate queries. The monthly one
        /// also returns FBPDeclaredAmount.
        /// </summary>
        public DataTable GetEmployeeFBPDeclarationDetailsDataTable(int EmployeeId, string EffectiveFrom)
        {
            DataSet dsPaycode = new DataSet();
            List<EmployeeFBPDeclaration> lstEmployeeFBPDeclaration = new List<EmployeeFBPDeclaration>();
            try
            {
                OpenConnection();
                string strSQL = "SELECT PRoll_SalaryHeads.SalaryHeadName,PRoll_SalaryHeads.SalaryHeadId, Employees.EmployeeName, Employees.EmployeeCode,PRoll_EmployeeFBPYearly.YearlyTotalEntitlement as AnnualEntitlement,PRoll_EmployeeFBPYearly.YearlyTotalAmount as AnnualDeclared" +
" FROM PRoll_EmployeeFBPYearly right JOIN PRoll_SalaryHeads ON PRoll_EmployeeFBPYearly.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId INNER JOIN" +
" Employees ON PRoll_EmployeeFBPYearly.EmployeeId = Employees.EmployeeId where PRoll_EmployeeFBPYearly.EmployeeId= " + EmployeeId.ToString() + " and FinancialYear='" + EscapeSqlText(EffectiveFrom) + "' and IsProfSubmissionRequired=1" +
" and IsPayRemainingAmountTaxableAtEnd=1 and IsFBP=1 and FBPType='Yearly' and IsAcceptDeclaration=1";
                DataTable dtYearly = new DataTable();
                SmartOfficePayroll_FillDataTable(strSQL, "", dtYearly);

                
                strSQL = "SELECT PRoll_SalaryHeads.SalaryHeadName,PRoll_SalaryHeads.SalaryHeadId, Employees.EmployeeName, Employees.EmployeeCode," +
" PRoll_EmployeeFBPMonthly.YearlyTotalEntitlement as AnnualEntitlement,PRoll_EmployeeFBPMonthly.YearlyTotalAmount as AnnualDeclared,FBPDeclaredAmount" +
" FROM PRoll_EmployeeFBPMonthly right JOIN PRoll_SalaryHeads ON PRoll_EmployeeFBPMonthly.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId INNER JOIN" +
" Employees ON PRoll_EmployeeFBPMonthly.EmployeeId = Employees.EmployeeId where PRoll_EmployeeFBPMonthly.EmployeeId=" + EmployeeId.ToString() + " and FinancialYear='" + EscapeSqlText(EffectiveFrom) + "' and IsProfSubmissionRequired=1 " +
" and IsFBP=1 and FBPType='Monthly' and IsAcceptDeclaration=1  ";
                DataTable dtMonthly = new DataTable();
                SmartOfficePayroll_FillDataTable(strSQL, "", dtMonthly);
                // Merge appends the yearly rows after the monthly ones. Yearly rows carry DBNull
                // in FBPDeclaredAmount because their query has no such column.
                dtMonthly.Merge(dtYearly);
                dsPaycode.Tables.Add(dtMonthly);
            }
            finally
            {
                dsPaycode.Dispose();
                CloseConnection();
            }
            return dsPaycode.Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// One audit manager is created per instance and shared by the two object-based update
        /// methods.
        /// </summary>
        AuditLogManagement objAuditLogManagement=new AuditLogManagement();
    }
}
