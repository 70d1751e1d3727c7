/*
 * Keeps an employee's per-month earning and deduction rates and reads the salary-structure heads
 * valid for a payroll month, using SQL text run by the inherited SmartOfficePayroll_ helpers. The
 * earning writer takes comma-separated head ids with a parallel list of amounts. For each head it
 * rewrites the month's rate row, and for flexible-benefit heads it also rewrites the month-wise
 * benefit row and recomputes yearly entitlement totals. The deduction writers do a
 * delete-then-insert per head. The structure readers return, per head, the newest version valid on
 * the given dates. The formula evaluator substitutes employee and salary values into an expression
 * and evaluates it with NCalc.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using pelteLin_Library;
using pelteLin_Library.Data_Access_Layler;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// Rewrites one month of earning rates for an employee from two parallel comma-separated
        /// lists, where the n-th amount belongs to the n-th id. The work runs between
        /// OpenConnection and the CloseConnection in the finally block. Parsing failures in either
        /// list throw out of the loop at the head where they occur.
        /// </summary>
        private void PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsAssignSalaryHeadsCurrentMonthInsert(string EmployeeId, string SalarymonthYear, string MainSalaryHeadIds, string MainSalaryHeadAmounts)
        {
            try
            {
                OpenConnection();
                // Converting through int and DateTime normalises both inputs before they are
                // pasted into SQL. A non-numeric id or an unparsable date throws here, before any
                // write is issued.
                EmployeeId = Convert.ToInt32(EmployeeId).ToString();
                SalarymonthYear = Convert.ToDateTime(SalarymonthYear).ToString("yyyy-MM-dd");
                // Categories with no rounding flag are set to 1. The flag read a few steps below
                // therefore comes back true for them, and their amounts are stored as whole
                // numbers.
                String strQuery = "Update categories set IsRoundFigureSalaryHeadAmount=1 where IsRoundFigureSalaryHeadAmount is null";
                SmartOfficePayroll_ExecuteNonQuery(strQuery);

                strQuery = "Select CategoryId from Employees where EmployeeId=" + EmployeeId;
                int CategoryId = SmartOfficePayroll_ExecuteScalarInt(strQuery);

                // The rounding choice belongs to the employee's category, which is reached through
                // the CategoryId on the Employees row.
                strQuery = "Select IsRoundFigureSalaryHeadAmount from categories where CategoryId=" + CategoryId.ToString();
                bool IsRoundFigureSalaryHeadAmount = SmartOfficePayroll_ExecuteScalarBool(strQuery);

                DateTime SalarymonthYearDate = Convert.ToDateTime(SalarymonthYear);

                int FinancialYearYear = 0;
                string FinancialYear_BeginDate = CommonFunction.GetFinancialYearBeginDateByYear(SalarymonthYearDate.Year);
                string FinancialYear_EndDate = CommonFunction.GetFinancialYearEndYearDateByYear(SalarymonthYearDate.Year);

                int RemainingPayrollMonths = 0;
                // FinancialYearYear starts as the calendar year of the salary month. It changes
                // only for months one to three, below.
                FinancialYearYear = SalarymonthYearDate.Year;

                string SalarymonthYearLastDayofMonth;
                // Builds the month's last day as text. February of a leap year ends in "-29" and
                // April in "-30". This string is the upper bound of every "between" range below
                // that targets the salary month.
                SalarymonthYearLastDayofMonth = SalarymonthYearDate.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(SalarymonthYearDate.Year, SalarymonthYearDate.Month).ToString();

                // This month count is taken before the months-one-to-three adjustment below, so it
                // uses the end date derived from the salary month's calendar year.
                RemainingPayrollMonths = CommonFunction.DateDiff_int(DateInterval.Month, SalarymonthYear, FinancialYear_EndDate);


                // A salary month in January, February or March belongs to the financial year
                // numbered by the previous calendar year. For February of year Y,
                // FinancialYearYear becomes Y-1 and both boundary dates are recomputed from Y-1.
                // Every later financial-year range and the FinancialYear key of the benefit tables
                // use these adjusted values.
                if (SalarymonthYearDate.Month <= 3)
                {
                    FinancialYearYear = SalarymonthYearDate.Year - 1;
                    FinancialYear_BeginDate = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYearYear);
                    FinancialYear_EndDate = CommonFunction.GetFinancialYearEndDateByYear(FinancialYearYear);
                }

                DateTime FinancialYear_BeginDateDateTime = Convert.ToDateTime(FinancialYear_BeginDate);
                // The time of day is dropped so the begin date can be compared with
                // SalaryCalculateFrom and shifted by whole years in the yearly benefit branch.
                DateTime CurrentFinancialYearBeginDate = FinancialYear_BeginDateDateTime.Date;

                FinancialYear_BeginDateDateTime = Convert.ToDateTime(FinancialYear_EndDate);
                DateTime FinancialYear_EndDateDateTime = FinancialYear_BeginDateDateTime.Date;

                EmployeeManagement objEmploye = new EmployeeManagement();
                // Several Employee fields drive the steps below: SalaryStructureId, DOR,
                // TentativeLeavingDate, SalaryCalculateFrom and Designation.
                TorroTec.Models.Employee Employee=objEmploye.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

                string strDeleteQuery="";
                // Holds the structure heads valid on the salary month, one row per head. Each
                // head's upper limit, exemption reference id and calculation type are read from
                // this table.
                System.Data.DataTable Salaryheadids = GetSalaryStructureHeadsDataTable(Employee.SalaryStructureId, SalarymonthYear, true);
                // If DOR or TentativeLeavingDate is earlier than the salary month date, all of the
                // employee's earning rate rows and month-wise benefit rows for that month are
                // removed first. This happens before any head is processed.
                if((Employee.DOR < Convert.ToDateTime(SalarymonthYear)) || (Employee.TentativeLeavingDate < Convert.ToDateTime(SalarymonthYear)))
                {
                    strDeleteQuery = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails  where EmployeeId=" + EmployeeId + " and   SalaryMonthYear between #" + SalarymonthYear + "# and #" + SalarymonthYearLastDayofMonth + "#";
                    SmartOfficePayroll_ExecuteNonQuery(strDeleteQuery);

                    strDeleteQuery = "delete from PRoll_EmployeeFBPMonthWise  where EmployeeId=" + EmployeeId + " and   SalaryMonthYear between #" + SalarymonthYear + "# and #" + SalarymonthYearLastDayofMonth + "#";
                    SmartOfficePayroll_ExecuteNonQuery(strDeleteQuery);


                }

                
                System.Data.DataTable DataTableNonTaxableUpperLimit = new System.Data.DataTable();

                DataTableNonTaxableUpperLimit = GetSalaryStructureHeadsDataTable(Employee.SalaryStructureId, SalarymonthYear, true);
                int SalaryHeadsCount=0;
                // Each id is handled on its own. Blank entries are skipped but still advance
                // SalaryHeadsCount, so positions in the amount list stay aligned. For example, ids
                // "3,,7" with amounts "100,0,250" give head 3 the amount 100 and head 7 the amount
                // 250.
                foreach (string SalaryHeadIdValue in MainSalaryHeadIds.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(SalaryHeadIdValue))
                    {
                        string SalaryHeadId = Convert.ToInt32(SalaryHeadIdValue).ToString();
                        // The amount list is split again for every head. If it has fewer entries
                        // than the id list, the first unmatched id raises
                        // IndexOutOfRangeException.
                        decimal SalaryHeadAmount = Convert.ToDecimal(MainSalaryHeadAmounts.Split(',')[SalaryHeadsCount]);
                        // This per-head removal of the month's rate rows runs only when salary
                        // calculation began before the salary month date.
                        if (Employee.SalaryCalculateFrom < Convert.ToDateTime(SalarymonthYear))
                        {
                            strDeleteQuery = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails  where EmployeeId=" + EmployeeId + " and   SalaryMonthYear between #" + SalarymonthYear + "# and #" + SalarymonthYearLastDayofMonth + "# and SalaryHeadId=" + SalaryHeadId;
                            SmartOfficePayroll_ExecuteNonQuery(strDeleteQuery);
                        }

                        decimal SalaryHeadTotalAmount = RemainingPayrollMonths * SalaryHeadAmount;
                        decimal AlreadyGiven_Arrear_SalaryHeadAmounts;
                        AlreadyGiven_Arrear_SalaryHeadAmounts = 0;
                        // Sums the benefit amounts already stored for this head from the
                        // financial-year begin up to one month before the salary month date. The
                        // result is added to the remaining-months projection of the current
                        // amount.
                        strQuery = "select SUM(FBPAmount) from PRoll_EmployeeFBPMonthWise  where SalaryMonthYear  between   #" + FinancialYear_BeginDate + "# and  #" + SalarymonthYearDate.AddMonths(-1).ToString("yyyy-MM-dd") + "# and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId;
                        AlreadyGiven_Arrear_SalaryHeadAmounts = SmartOfficePayroll_ExecuteScalarDecimal(strQuery);
                        SalaryHeadTotalAmount = SalaryHeadTotalAmount + AlreadyGiven_Arrear_SalaryHeadAmounts;

                        // The benefit steps run only if the head is marked IsFBP and either has
                        // ApplicableDesignation '0' or its ApplicableDesignation contains the
                        // employee's designation. Doubling single quotes keeps a designation with
                        // an apostrophe inside the SQL literal.
                        strQuery = "select 1 from PRoll_SalaryHeads where SalaryHeadId=" + SalaryHeadId + " and IsFBP='true'  and (ApplicableDesignation='0' or ApplicableDesignation like '%" + (Employee.Designation ?? "").Replace("'", "''") + "%')";
                        if (SmartOfficePayroll_ExecuteScalarInt(strQuery) == 1)
                        {
                            DataRow[] result = Salaryheadids.Select("SalaryHeadId=" + SalaryHeadId);
                            DataRow PreviousEmployeeDataRow = result.FirstOrDefault();
                            decimal NonTaxableUpperLimit=0;
                            int TDSExemptionReferenceId=0;

                            // A head missing from this month's structure keeps limit 0 and
                            // reference id 0. It then gets no cap and no LTA block lookup.
                            if (PreviousEmployeeDataRow != null)
                            {
                                NonTaxableUpperLimit = Convert.ToDecimal(PreviousEmployeeDataRow["NonTaxableUpperLimit"]);
                                TDSExemptionReferenceId = Convert.ToInt16(PreviousEmployeeDataRow["TDSExemptionReferenceId"]);
                            }

                            decimal SalaryHeadAmountFBP = SalaryHeadAmount;

                            int LTABlockId = 0;
                            // Only a head whose exemption reference id is 15 gets an LTABlockId.
                            // That id is the block whose BlockFromYear to BlockToYear range
                            // contains the salary month's calendar year. Every other head stores
                            // 0.
                            if(TDSExemptionReferenceId==15)
                            {
                                int NowYear = SalarymonthYearDate.Year;
                                strQuery = " select LTABlockId from PRoll_LTABlockYears where " + NowYear.ToString() + " between BlockFromYear and  BlockToYear";
                                LTABlockId = SmartOfficePayroll_ExecuteScalarInt(strQuery);
                            }

                            // A positive limit replaces the amount, and Manual heads are then
                            // reset to the smaller of amount and limit. With limit 1000: amount
                            // 1500 stores 1000 either way, and amount 800 stores 1000 for a
                            // non-Manual head but 800 for a Manual one. With limit 0: a non-Manual
                            // head keeps 1500, while a Manual head stores 0.
                            if (NonTaxableUpperLimit > 0)
                            {
                                SalaryHeadAmountFBP = NonTaxableUpperLimit;
                            }
                            
                            // This is the same structure row as found above. Its CalcType decides
                            // whether the amount is capped to the limit rather than replaced by
                            // it.
                            System.Data.DataRow arrSalaryHeads = Salaryheadids.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault();
                            if (arrSalaryHeads != null)
                            {
                                if (arrSalaryHeads["CalcType"].ToString() == "Manual")
                                {
                                    SalaryHeadAmountFBP = SalaryHeadAmount;
                                    if (SalaryHeadAmountFBP > NonTaxableUpperLimit)
                                    {
                                        SalaryHeadAmountFBP = NonTaxableUpperLimit;
                                    }
                                }
                            }

                            // Delete-then-insert keeps one benefit row per employee, head and
                            // month. The row is dated with the normalised salary month date and
                            // carries the capped amount and LTABlockId.
                            strQuery = " delete from PRoll_EmployeeFBPMonthWise where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and SalaryMonthYear between #" + SalarymonthYear + "# and #" + SalarymonthYearLastDayofMonth + "#";
                            SmartOfficePayroll_ExecuteNonQuery(strQuery);
                            strQuery = "insert into PRoll_EmployeeFBPMonthWise(EmployeeId,LTABlockId,SalaryHeadId,SalaryMonthYear,FBPAmount) values( " + EmployeeId + " ," + LTABlockId.ToString() + "," + SalaryHeadId + ",'" + SalarymonthYear + "'," + SalaryHeadAmountFBP.ToString() + ")";
                            SmartOfficePayroll_ExecuteNonQuery(strQuery);
                            // Monthly benefit heads get their yearly entitlement recomputed in
                            // PRoll_EmployeeFBPMonthly. The entitlement is stored rates plus
                            // arrears plus a projection of the latest rate to the year end.
                            strQuery = " select 1 from  proll_SalaryHeads where SalaryHeadId=" + SalaryHeadId +" and IsFBP=1 and FBPType='Monthly'";
                            if (SmartOfficePayroll_ExecuteScalarInt(strQuery) == 1)
                            {
                            
                                decimal FSPAmountGivenToEmployee;
                                FSPAmountGivenToEmployee = 0;

                                decimal FBPAmountWillBeGivenToEmployee;
                                FBPAmountWillBeGivenToEmployee = 0;

                                // This sum runs before this head's rate row for the salary month
                                // is rewritten further down. It therefore sees whatever row for
                                // this month is stored at this point, within the adjusted
                                // financial-year range.
                                strQuery = " select sum(SalaryHeadAmount)  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and SalaryMonthYear between #" + FinancialYear_BeginDate + "# and #" + FinancialYear_EndDate + "#  ";
                                FSPAmountGivenToEmployee=SmartOfficePayroll_ExecuteScalarDecimal(strQuery);

                                // Arrear amounts earned within the same financial year are added
                                // to the stored rate total.
                                strQuery = " select sum(ArrearAmount)  from PRoll_EmployeeArrearAmount where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and ArrearEarnedMonth between #" + FinancialYear_BeginDate + "# and #" + FinancialYear_EndDate + "# ";
                                FSPAmountGivenToEmployee = FSPAmountGivenToEmployee + SmartOfficePayroll_ExecuteScalarDecimal(strQuery);

                                // Takes the newest stored rate for the head inside the financial
                                // year. Its amount is projected over the months still left after
                                // it.
                                strQuery = " select top 1  SalaryMonthYear,SalaryHeadAmount  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and SalaryMonthYear between #" + FinancialYear_BeginDate + "# and #" + FinancialYear_EndDate + "#    order by SalaryMonthYear desc";
                                System.Data.DataTable dt = new System.Data.DataTable();
                                SmartOfficePayroll_FillDataTable(strQuery, "", dt, "");
                                // This is the value used when no rate row exists in the year. A
                                // far-future month puts the month difference to the year end
                                // outside 0 to 12, the range check below turns it into 0, and the
                                // projection adds nothing.
                                DateTime dtFBPStartingMonth = Convert.ToDateTime("3000-01-01");
                                decimal LatestFBPSalaryHeadAmount=0;

                                if (dt.Rows.Count > 0)
                                {
                                    dtFBPStartingMonth = Convert.ToDateTime(dt.Rows[0]["SalaryMonthYear"]);
                                    LatestFBPSalaryHeadAmount = Convert.ToDecimal(dt.Rows[0]["SalaryHeadAmount"]);
                                    // The latest month is moved to its last day before counting,
                                    // so the count runs from the end of that month to the
                                    // financial-year end.
                                    dtFBPStartingMonth = Convert.ToDateTime(dtFBPStartingMonth.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(dtFBPStartingMonth.Year, dtFBPStartingMonth.Month).ToString());
                                }

                                int RemainingMonthsForFBP = 0;
                                RemainingMonthsForFBP = CommonFunction.DateDiff_int(DateInterval.Month, dtFBPStartingMonth.ToString("yyyy-MM-dd"), FinancialYear_EndDate);
                                // Any count below 0 or above 12 is treated as no remaining months.
                                if ((RemainingMonthsForFBP < 0) || (RemainingMonthsForFBP > 12))
                                {
                                    RemainingMonthsForFBP = 0;
                                }

                                decimal LatestFBPSalaryHeadTotalAmount;
                                LatestFBPSalaryHeadTotalAmount = 0;
                                LatestFBPSalaryHeadTotalAmount = LatestFBPSalaryHeadAmount * RemainingMonthsForFBP;

                                // Example: nine stored monthly rates of 1000, arrears of 500, and
                                // a latest rate of 1000 with 3 months left give 9000 + 500 + 3000
                                // = 12500.
                                FBPAmountWillBeGivenToEmployee = FSPAmountGivenToEmployee + LatestFBPSalaryHeadTotalAmount;

                                strQuery=" select 1  from PRoll_EmployeeFBPMonthly where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and FinancialYear=" + FinancialYearYear.ToString();
                                // This is an upsert keyed by employee, head and FinancialYearYear.
                                // A new row starts YearlyTotalAmount at 0, and an existing row
                                // only has YearlyTotalEntitlement overwritten.
                                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) != 1)
                                {
                                    strQuery = " insert into PRoll_EmployeeFBPMonthly(EmployeeId, SalaryHeadId, YearlyTotalEntitlement, YearlyTotalAmount, FinancialYear, Remarks) values(" + EmployeeId + "," + SalaryHeadId + "," + FBPAmountWillBeGivenToEmployee.ToString() + "," + 0.ToString() + "," + FinancialYearYear.ToString() + ",'')";
                                }
                                else
                                {
                                    strQuery = " update PRoll_EmployeeFBPMonthly set YearlyTotalEntitlement=" + FBPAmountWillBeGivenToEmployee.ToString() + " where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and FinancialYear=" + FinancialYearYear.ToString();
                                }
                                SmartOfficePayroll_ExecuteNonQuery(strQuery);
                            }
                            
                            // Yearly benefit heads get their entitlement in
                            // PRoll_EmployeeFBPYearly, computed as a month count times the capped
                            // benefit amount.
                            strQuery = " select 1 from  proll_SalaryHeads where SalaryHeadId=" + SalaryHeadId + " and IsFBP=1 and FBPType='Yearly'";
                            if (SmartOfficePayroll_ExecuteScalarInt(strQuery) == 1)
                            {
                               
                                decimal YearlyTotalAmount;
                                YearlyTotalAmount=0;

                                int WereFBPComponentWillGetMonths = CommonFunction.DateDiff_int(DateInterval.Month, CurrentFinancialYearBeginDate.ToString("yyyy-MM-dd"), CurrentFinancialYearBeginDate.AddYears(1).ToString("yyyy-MM-dd"));
                                // The month count covers the whole financial year unless salary
                                // calculation starts after the financial year begin, and in that
                                // case it counts the months from that start to the year end.
                                if (Employee.SalaryCalculateFrom > CurrentFinancialYearBeginDate)
                                {
                                    WereFBPComponentWillGetMonths = CommonFunction.DateDiff_int(DateInterval.Month, Employee.SalaryCalculateFrom.ToString("yyyy-MM-dd"), CurrentFinancialYearBeginDate.AddYears(1).ToString("yyyy-MM-dd"));
                                }

                                // Example: a salary start three months after the financial-year
                                // begin leaves 9 months in the count. With a capped amount of
                                // 1000, that gives an entitlement of 9000.
                                YearlyTotalAmount = WereFBPComponentWillGetMonths * SalaryHeadAmountFBP;
                                strQuery = " select 1  from PRoll_EmployeeFBPYearly where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and FinancialYear=" + FinancialYearYear.ToString();
                                // Same upsert pattern as the monthly branch: inserted rows start
                                // YearlyTotalAmount at 0, and updates change only the entitlement.
                                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) == 1)
                                {
                                    strQuery = "update PRoll_EmployeeFBPYearly set YearlyTotalEntitlement=" + (YearlyTotalAmount).ToString() + "   where SalaryHeadId=" + SalaryHeadId + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYearYear.ToString();
                                }
                                else
                                {
                                    strQuery = " insert into PRoll_EmployeeFBPYearly(EmployeeId,SalaryHeadId,YearlyTotalEntitlement,YearlyTotalAmount,FinancialYear)   values(" + EmployeeId + " ," + SalaryHeadId + "," + (YearlyTotalAmount).ToString() + "," + 0.ToString() + "," + FinancialYearYear.ToString() + ")";
                                }
                                SmartOfficePayroll_ExecuteNonQuery(strQuery);

                            }

                        }

                        // The rate row for this head and month is replaced for every non-blank
                        // head, whether or not it is a benefit head.
                        strQuery = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails  where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and SalaryMonthYear between #" + SalarymonthYear + "# and #" + SalarymonthYearLastDayofMonth + "#";
                        SmartOfficePayroll_ExecuteNonQuery(strQuery);

                        // With rounding on, Convert.ToInt32 rounds half to even, so 1250.5 is
                        // stored as 1250 and 1251.5 as 1252. An amount outside the int range
                        // throws OverflowException. Without rounding, the decimal is stored as
                        // given.
                        if (IsRoundFigureSalaryHeadAmount)
                        {
                            strQuery = "INSERT INTO PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails (EmployeeId, SalaryMonthYear,SalaryHeadId, SalaryHeadAmount)  SELECT " + EmployeeId + ",'" + SalarymonthYear + "'," + SalaryHeadId + "," + Convert.ToInt32(SalaryHeadAmount).ToString();
                        }
                        else
                        {
                            strQuery = "INSERT INTO PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails (EmployeeId, SalaryMonthYear,SalaryHeadId, SalaryHeadAmount)  SELECT " + EmployeeId + ",'" + SalarymonthYear + "'," + SalaryHeadId + "," + SalaryHeadAmount.ToString();
                        }

                        string strSalaryHeadName;
                        string strAuditLogEntry;

                        SalaryHeadManagement objSalaryHead = new SalaryHeadManagement();
                        // The head name is fetched only for the audit text.
                        strSalaryHeadName = objSalaryHead.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt32(SalaryHeadId));
                        strAuditLogEntry = "SalaryHeadAmount - " + SalaryHeadAmount + " and SalaryMonthYear " + SalarymonthYear + " and SalaryHeadName " + strSalaryHeadName + " from AssignSalaryHead SalaryStructure Screen";

                        // The audit entry is written before the prepared insert is executed. If
                        // the insert then fails, the log entry for it already exists.
                        objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, strAuditLogEntry);


                        // Executes the INSERT built in the rounding branch above.
                        SmartOfficePayroll_ExecuteNonQuery(strQuery);
                    }

                    // The counter sits outside the blank check, keeping the amount index in step
                    // with the id index.
                    SalaryHeadsCount++;
                }
            }
            finally
            {
                // Runs on normal exit and when parsing or SQL throws, so the connection opened at
                // the start is released either way.
                CloseConnection();
            }
        }

        /// <summary>
        /// Deduction counterpart of the earning writer. For each id and amount pair it deletes the
        /// head's deduction rate row and inserts the amount unchanged, with no rounding, benefit
        /// steps or audit entry. The delete matches only the exact normalised date, not the whole
        /// month range used for earnings.
        /// </summary>
        public void AllotEmployeeTheoriticalFixedDeductionSalaryRateDetailsAssignSalaryHeadsCurrentMonthInsert(string EmployeeId, string SalarymonthYear, string MainSalaryHeadIds, string MainSalaryHeadAmounts)
        {

            try
            {

                OpenConnection();
                EmployeeId = Convert.ToInt32(EmployeeId).ToString();
                SalarymonthYear = Convert.ToDateTime(SalarymonthYear).ToString("yyyy-MM-dd");
                int SalaryHeadsCount = 0;
                // Blank ids are skipped but still advance SalaryHeadsCount, so each amount stays
                // paired with the id at the same position.
                foreach (string SalaryHeadIdValue in MainSalaryHeadIds.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(SalaryHeadIdValue))
                    {
                        string SalaryHeadId = Convert.ToInt32(SalaryHeadIdValue).ToString();
                        decimal SalaryHeadAmount = Convert.ToDecimal(MainSalaryHeadAmounts.Split(',')[SalaryHeadsCount]);
                        SmartOfficePayroll_ExecuteNonQuery("delete from PRoll_EmployeeTheoriticalFixedDeductionRates  where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and SalaryMonthYear=#" + SalarymonthYear + "#");
                        string strQuery = "INSERT INTO PRoll_EmployeeTheoriticalFixedDeductionRates (EmployeeId, SalaryMonthYear,SalaryHeadId, SalaryHeadAmount)  SELECT " + EmployeeId + ",'" + SalarymonthYear + "'," + SalaryHeadId + "," + SalaryHeadAmount.ToString();
                        SmartOfficePayroll_ExecuteNonQuery(strQuery);

                    }
                   
                    SalaryHeadsCount++;
                }
            }
            finally
            {
                CloseConnection();
            }
        }


        public int GetSalaryStructureIdByPayrollProcessMonth(int EmployeeId, string SalarymonthYear)
        {
            SalarymonthYear = Convert.ToDateTime(SalarymonthYear).ToString("yyyy-MM-dd");
            // Matches the net-earnings row whose PayrollMonth equals the normalised date exactly,
            // so a different day in the same month finds no row.
            string sqlString = "select SalaryStructureId from PRoll_EmployeeNetEarnings where   EmployeeId=" + EmployeeId.ToString()+ " and  PayrollMonth=#" + SalarymonthYear + "#";
            return SmartOfficePayroll_ExecuteScalarInt (sqlString);
        }


        /// <summary>
        /// Returns one row per salary head of the structure, taken from the versions whose
        /// ValidFrom to ValidTo range contains the given date. SalaryHeadAmount is an empty text
        /// column in every row.
        /// </summary>
        public System.Data.DataTable GetSalaryStructureHeadsDataTable(int SalaryStructureId, string SalarymonthYear, bool IsShowCalOnPayrollProcess = true)
        {
            System.Data.DataTable datatbl = new System.Data.DataTable();
            SalarymonthYear = Convert.ToDateTime(SalarymonthYear).ToString("yyyy-MM-dd");
            string sqlString = "SELECT     SalaryStructureHeadsId, PRoll_SalaryStructureHeads.SalaryHeadId,NonTaxableUpperLimit,IsPayRemainingAmountTaxableAtEnd,IsCarryForwardValueNextMonth,IsIncludeInCTCOnly,IsOnetimeTax,IsVolPFDependOn,NonTaxableUpperLimitYearly,IsFullyExempted,IsPayInSalaryPayslip,IsShowInNetEarningOnly,IsShowInTotalDeduction, PRoll_SalaryStructureHeads.SalaryStructureId,IsOpenComponent, ValidFrom, ValidTo, CalcBasis, CalcType,IsConsiderFutureTaxProjection,  PRoll_SalaryStructureHeads.FormulaId, LumpSum, PFPercentage, ESICPercentage, PRoll_SalaryStructureHeads.TDSExemptionReferenceId,IsPFDependOn,PFPercentage,IsESICDependOn,ESICPercentage,IsPTDependOn,IsGratuityDependOn,GratuityPercentage, FormulaName,Component,Expression, SalaryStructureName, SalaryHeadName,SalaryHeadPrintName,SubCategory,DisplayOrderId,IsEarning,IsStatuory,IsCalcField,IsVariable,IsFBP,CalcType,'' as SalaryHeadAmount ,IsCalOnPayrollProcess,CalcWhilePayrollProcessOrder,IsCalculateBasicDaily,IsCalculateDAOnSlab,IsCalculateShiftAllowance,IsCalculateOTCalculation FROM         ((PRoll_SalaryStructureHeads left JOIN PRoll_Formula ON PRoll_SalaryStructureHeads.FormulaId = PRoll_Formula.FormulaId) INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_SalaryStructure ON PRoll_SalaryStructureHeads.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId WHERE PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId.ToString() + " and #" + SalarymonthYear + "# between ValidFrom and ValidTo order by ValidFrom desc";
            if (!IsShowCalOnPayrollProcess)
            {
                // The filter is spliced in by replacing the trailing ORDER BY text, so it relies
                // on that exact text staying in the query. It drops heads whose
                // IsCalOnPayrollProcess is set.
                sqlString = sqlString.Replace(" order by ValidFrom desc", " and (IsCalOnPayrollProcess=0 or IsCalOnPayrollProcess is null) order by ValidFrom desc");
            }
            SmartOfficePayroll_FillDataTable(sqlString, "", datatbl, "");

            // Deduplicates by taking the distinct head ids and, for each, the first matching row
            // in the ValidFrom-descending result. For a head with versions from month 1 and month
            // 7 that both cover the date, the month-7 version is kept.
            DataView view = new DataView(datatbl);
            System.Data.DataTable dtDistinctSalaryHeadIds = view.ToTable(true, new[] { "SalaryHeadId" });
            System.Data.DataTable dtNext = new System.Data.DataTable();
            dtNext = datatbl.Clone();
            foreach (DataRow SalaryHeadidRow in dtDistinctSalaryHeadIds.Rows)
            {
                // Convert.ToInt16 accepts ids up to 32767 and throws OverflowException above that.
                int iSalartHeadId = Convert.ToInt16(SalaryHeadidRow["SalaryHeadId"]);
                DataRow[] result = datatbl.Select("SalaryHeadId=" + iSalartHeadId.ToString());
                DataRow SecondMatch = result.FirstOrDefault();
                // Rows are copied through ItemArray into the clone so the returned table keeps the
                // query's schema. A match always exists because every id was taken from the same
                // table.
                dtNext.Rows.Add(SecondMatch.ItemArray);
            }

            return dtNext;
        }


        /// <summary>
        /// Uses the same per-head selection, but a version qualifies if it is valid on any of the
        /// three dates. Only one version per head is returned, the one with the newest ValidFrom,
        /// even when different versions cover different dates. It also selects IsLWFDependOn and
        /// IsValidateTheoriticalPayrollProcess.
        /// </summary>
        public System.Data.DataTable GetSalaryStructureHeadsBetweenMonthDataTable(int SalaryStructureId, string PayrollMonth, string FinancialYear_SalarymonthYear, string EndMonthYear, bool IsShowCalOnPayrollProcess = true)
        {
            System.Data.DataTable datatbl = new System.Data.DataTable();
            // All three dates are normalised first, and an unparsable one throws before any query
            // runs.
            PayrollMonth = Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd");
            FinancialYear_SalarymonthYear = Convert.ToDateTime(FinancialYear_SalarymonthYear).ToString("yyyy-MM-dd");
            EndMonthYear = Convert.ToDateTime(EndMonthYear).ToString("yyyy-MM-dd");
            string sqlString = "SELECT     SalaryStructureHeadsId, PRoll_SalaryStructureHeads.SalaryHeadId,NonTaxableUpperLimit,IsPayRemainingAmountTaxableAtEnd,IsCarryForwardValueNextMonth,IsIncludeInCTCOnly,IsOnetimeTax,IsVolPFDependOn,NonTaxableUpperLimitYearly,IsFullyExempted,IsLWFDependOn,IsPayInSalaryPayslip,IsShowInNetEarningOnly,IsShowInTotalDeduction, PRoll_SalaryStructureHeads.SalaryStructureId,IsOpenComponent, ValidFrom, ValidTo, CalcBasis, CalcType,IsConsiderFutureTaxProjection,  PRoll_SalaryStructureHeads.FormulaId, LumpSum, PFPercentage, ESICPercentage, PRoll_SalaryStructureHeads.TDSExemptionReferenceId,IsPFDependOn,PFPercentage,IsESICDependOn,ESICPercentage,IsPTDependOn,IsGratuityDependOn,GratuityPercentage, FormulaName,Component,Expression, SalaryStructureName, SalaryHeadName,SalaryHeadPrintName,SubCategory,DisplayOrderId,IsEarning,IsStatuory,IsCalcField,IsVariable,IsFBP,CalcType,'' as SalaryHeadAmount ,IsCalOnPayrollProcess,CalcWhilePayrollProcessOrder,IsCalculateBasicDaily,IsValidateTheoriticalPayrollProcess,IsCalculateDAOnSlab,IsCalculateShiftAllowance,IsCalculateOTCalculation FROM         ((PRoll_SalaryStructureHeads left JOIN PRoll_Formula ON PRoll_SalaryStructureHeads.FormulaId = PRoll_Formula.FormulaId) INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_SalaryStructure ON PRoll_SalaryStructureHeads.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId WHERE PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId.ToString() + " and (#" + FinancialYear_SalarymonthYear + "# between ValidFrom and ValidTo or #" + EndMonthYear + "# between ValidFrom and ValidTo or #" + PayrollMonth + "# between ValidFrom and ValidTo) order by ValidFrom desc";
            if (!IsShowCalOnPayrollProcess)
            {
                sqlString = sqlString.Replace(" order by ValidFrom desc", " and (IsCalOnPayrollProcess=0 or IsCalOnPayrollProcess is null) order by ValidFrom desc");
            }
            SmartOfficePayroll_FillDataTable(sqlString, "", datatbl, "");

            DataView view = new DataView(datatbl);
            System.Data.DataTable dtDistinctSalaryHeadIds = view.ToTable(true, new[] { "SalaryHeadId" });
            System.Data.DataTable dtNext = new System.Data.DataTable();
            dtNext = datatbl.Clone();
            foreach (DataRow SalaryHeadidRow in dtDistinctSalaryHeadIds.Rows)
            {
                int iSalartHeadId = Convert.ToInt16(SalaryHeadidRow["SalaryHeadId"]);
                DataRow[] result = datatbl.Select("SalaryHeadId=" + iSalartHeadId.ToString());
                DataRow SecondMatch = result.FirstOrDefault();
                dtNext.Rows.Add(SecondMatch.ItemArray);
            }

            return dtNext;
        }



        /// <summary>
        /// This variant returns every matching version without per-head deduplication. It uses a
        /// shorter column list, fills a DataSet rather than a DataTable, and sets SalaryHeadAmount
        /// to the fixed value -1.01 in every row.
        /// </summary>
        public System.Data.DataSet GetSalaryStructureHeadsDataSet(int SalaryStructureId, string SalarymonthYear, bool IsShowCalOnPayrollProcess = true)
        {
            System.Data.DataSet datasetSalaryStructureHeads = new System.Data.DataSet();
            SalarymonthYear = Convert.ToDateTime(SalarymonthYear).ToString("yyyy-MM-dd");
            string sqlString = "SELECT     SalaryStructureHeadsId, PRoll_SalaryStructureHeads.SalaryHeadId,IsCarryForwardValueNextMonth, PRoll_SalaryStructureHeads.SalaryStructureId, ValidFrom, ValidTo, CalcBasis, CalcType,  PRoll_SalaryStructureHeads.FormulaId, LumpSum, PFPercentage, ESICPercentage, PRoll_SalaryStructureHeads.TDSExemptionReferenceId, FormulaName,Component,Expression, SalaryStructureName, SalaryHeadName,SalaryHeadPrintName,SubCategory,IsEarning,IsStatuory,IsCalcField,IsVariable,IsFBP,CalcType,-1.01 as SalaryHeadAmount FROM         ((PRoll_SalaryStructureHeads left JOIN PRoll_Formula ON PRoll_SalaryStructureHeads.FormulaId = PRoll_Formula.FormulaId) INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId) INNER JOIN PRoll_SalaryStructure ON PRoll_SalaryStructureHeads.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId WHERE PRoll_SalaryStructureHeads.SalaryStructureId=" + SalaryStructureId.ToString() + " and #" + SalarymonthYear + "# between ValidFrom and ValidTo  order by ValidFrom desc";
            if (!IsShowCalOnPayrollProcess)
            {
                // The query has two spaces before ORDER BY, but it still contains the single-space
                // pattern, so the filter splice matches here too.
                sqlString = sqlString.Replace(" order by ValidFrom desc", " and (IsCalOnPayrollProcess=0 or IsCalOnPayrollProcess is null) order by ValidFrom desc");
            }

            SmartOfficePayroll_FillDataset(sqlString, "", datasetSalaryStructureHeads, "");
            return datasetSalaryStructureHeads;
        }


        /// <summary>
        /// Evaluates a formula for an employee by replacing placeholder tokens with values and
        /// passing the text to NCalc. ShortFallDays defaults to 0 when not given.
        /// </summary>
        public decimal EvalueFormula(string EmployeeId,  string Expression, decimal ShortFallDays=0)
        {
            TorroTec.Models.Employee objEmployeeDetails = new EmployeeManagement().GetEmployeeDetails(Convert.ToInt32(EmployeeId));
            pelteLin_Library.Data_Access_Layler.GradeDAL objGradeDAL = new pelteLin_Library.Data_Access_Layler.GradeDAL();
            // Grade, Team, Designation and EmployementType on the loaded employee are replaced by
            // values from their DAL lookups. Those values are later inserted into the expression
            // as quoted text.
            objEmployeeDetails .Grade= objGradeDAL.GetGradeCodeById(objEmployeeDetails.Grade);
            
            EmployeeId = Convert.ToInt32(EmployeeId).ToString();
            // The salary month is not a parameter: it is the newest SalaryMonthYear recorded for
            // the employee in PRoll_ActualEmployeePF_ESI_PT_Deductions.
            string strQuery = "select top 1 SalaryMonthYear from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " order by SalaryMonthYear desc";
            DateTime dtSalarymonthYear = SmartOfficePayroll_ExecuteScalarDateTime(strQuery);
            string SalarymonthYear=dtSalarymonthYear.ToString("yyyy-MM-dd");
            pelteLin_Library.Data_Access_Layler.TeamDAL objTeamDAL = new pelteLin_Library.Data_Access_Layler.TeamDAL();
            objEmployeeDetails.Team=objTeamDAL.GetTeamByName(objEmployeeDetails.Team);
            pelteLin_Library.Data_Access_Layler.DesignationDAL objDesignationDAL = new pelteLin_Library.Data_Access_Layler.DesignationDAL();
            objEmployeeDetails.Designation = objDesignationDAL.GetDesignationByName(objEmployeeDetails.Designation);
            pelteLin_Library.Data_Access_Layler.EmploymentTypeDAL EmploymentTypeDAL = new pelteLin_Library.Data_Access_Layler.EmploymentTypeDAL();
            objEmployeeDetails.EmployementType = EmploymentTypeDAL.GetEmploymentTypeByName(objEmployeeDetails.EmployementType);
            
            // This month's earning rate rows, joined to head names, supply the Component{...}
            // values substituted later.
            strQuery = "select * from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails inner join proll_SalaryHeads on PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId=proll_SalaryHeads.SalaryHeadId   where  EmployeeId=" + EmployeeId + " and SalaryMonthYear=#" + SalarymonthYear + "#";
            System.Data.DataTable dtEmployeeMonthlySalaryDetails = SmartOfficePayroll_FillDataTable(strQuery);


            // Takes the latest gross-CTC row effective on or before the month. CTC and GrossSalary
            // stay 0 when none exists.
            strQuery = "select top 1 * from EmployeesGrossCTC where EmployeeId=" + EmployeeId + " and #" + SalarymonthYear + "#>=EffectiveFrom order by EffectiveFrom desc";
            System.Data.DataTable dtEmployeeSalaryHistoryDetails = SmartOfficePayroll_FillDataTable(strQuery);
            decimal CTC;
            CTC = 0;
            decimal GrossSalary;
            GrossSalary = 0;
            if (dtEmployeeSalaryHistoryDetails.Rows.Count > 0)
            {
                CTC = Convert.ToDecimal(dtEmployeeSalaryHistoryDetails.Rows[0]["CTC"]);
                GrossSalary = Convert.ToDecimal(dtEmployeeSalaryHistoryDetails.Rows[0]["GrossSalary"]);
            }

            PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
            decimal NoOfDaysInSalformula = objPRoll_MonthManagement.GetSalaryCalendayDaysByPayrollmonth(SalarymonthYear);
            Expression = Expression.Replace("{Salary Calendar Days}", NoOfDaysInSalformula.ToString());
            // IsMetro becomes 1 unless it is false, and {DayName} becomes an empty string literal.
            // Text values are wrapped in single quotes so NCalc reads them as strings. Square
            // brackets are turned into quotes only after these insertions, so a bracket inside an
            // inserted value becomes a quote as well.
            Expression = Expression.Replace("EmpDetails{IsMetro}", (objEmployeeDetails.IsMetro != false ? 1 : 0).ToString()).Replace("{DayName}", "''").Replace("EmpDetails{Grade}", "'" + objEmployeeDetails.Grade + "'").Replace("EmpDetails{Team}", "'" + objEmployeeDetails.Team + "'").Replace("EmpDetails{Designation}", "'" + objEmployeeDetails.Designation + "'").Replace("EmpDetails{EmployementType}", "'" + objEmployeeDetails.EmployementType + "'").Replace("[", "'").Replace("]", "'");
            Expression = Expression.Replace("{CTC}", CTC.ToString()).Replace("{Gross Salary}", GrossSalary.ToString());
            Expression =Expression.Replace("{ShortFallDays}", ShortFallDays.ToString());         
            Expression = Expression.Replace("{ShortFallDays}", ShortFallDays.ToString());
            foreach (System.Data.DataRow dr in dtEmployeeMonthlySalaryDetails.Rows)
            {
                // Each Component{name} token becomes the stored amount for that head this month.
                // Tokens for heads with no row this month stay unchanged in the text passed to
                // NCalc.
                Expression = Expression.Replace("Component{" + dr["SalaryHeadName"] + "}", dr["SalaryHeadAmount"].ToString());
            }
            NCalc.Expression exp = new NCalc.Expression(Expression);
            // Convert.ToInt64 returns a whole number, rounding a fractional double or decimal half
            // to even, so 1234.5 becomes 1234 and 1235.5 becomes 1236.
            decimal decTotalDeductions = Convert.ToInt64(exp.Evaluate());
            return decTotalDeductions;
        }


        /// <summary>
        /// Writes deduction rates for the month of EffectiveFrom, one delete-then-insert per head
        /// followed by an audit entry. Amounts are rounded to two places.
        /// </summary>
        public void AllotDeductionAmountToSalaryHeadsByEmployeeIdSalarySheet(string EmployeeId, DateTime EffectiveFrom, string SalaryHeadIds ,string SalaryHeadAmounts)
        {
            try
            {
                OpenConnection();
                EmployeeId = Convert.ToInt32(EmployeeId).ToString();
                PRoll_MonthManagement objMonth = new PRoll_MonthManagement();
                // The month must already exist. Otherwise an exception is thrown before any row is
                // touched, and the finally block still closes the connection.
                if (!objMonth.IsMonthExists(EffectiveFrom.ToString("yyyy-MM-dd")))
                {
                    throw new Exception(EffectiveFrom.ToString("yyyy-MM-dd") + " Month is not created. Invalid Month");
                }

                int SalaryHeadsCount = 0;
                string sqlString="";
                foreach (string SalaryHeadIdValue in SalaryHeadIds.Split(','))
                {
                    if (! string.IsNullOrWhiteSpace( SalaryHeadIdValue))
                    {
                        string SalaryHeadId = Convert.ToInt32(SalaryHeadIdValue).ToString();
                        // Math.Round with its default mode rounds half to even, so 10.125 is
                        // stored as 10.12 and 10.135 as 10.14.
                        decimal SalaryHeadAmount = Math.Round( Convert.ToDecimal(SalaryHeadAmounts.Split(',')[SalaryHeadsCount]),2);
                        // The delete matches the exact EffectiveFrom date, so only a row dated
                        // that same day is replaced.
                        sqlString = " delete from PRoll_EmployeeTheoriticalFixedDeductionRates where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId + " and SalaryMonthYear=#" + EffectiveFrom.ToString("yyyy-MM-dd") + "#";
                        SmartOfficePayroll_ExecuteNonQuery(sqlString);
                        SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                        string strSalaryHeadName = objSalaryHeadManagement.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt32(SalaryHeadId));
                        sqlString = " INSERT INTO PRoll_EmployeeTheoriticalFixedDeductionRates (EmployeeId, SalaryMonthYear, SalaryHeadId, SalaryHeadAmount)values(" + EmployeeId + ",'" + EffectiveFrom.ToString("yyyy-MM-dd") + "'," + SalaryHeadId + "," + SalaryHeadAmount.ToString() + ")";
                        SmartOfficePayroll_ExecuteNonQuery(sqlString);
                        string strAuditLogEntry = string.Format("SalaryHeadAmount - {0} and ", SalaryHeadAmount) + "SalaryMonthYear - " + EffectiveFrom.ToString("yyyy-MM-dd") + " and SalaryHeadName - " + strSalaryHeadName + " from Theoritical Deduction";
                        // Unlike the earning writer, this audit entry is written after the insert
                        // has run.
                        objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, strAuditLogEntry);
                    }
                    // Incremented for blank entries too, keeping the amount index aligned with the
                    // id index.
                    SalaryHeadsCount++;
                }
               
            }
            finally
            {
                CloseConnection();
            }
        }



    }
}
