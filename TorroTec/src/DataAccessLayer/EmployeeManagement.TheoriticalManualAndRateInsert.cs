/*
 * Stores and reads per-month "theoretical" salary head amounts for an employee, keeping the
 * matching flexible-benefit (FBP) records in step. A single-head update replaces the amount from
 * an effective month onward, and the lookup returns the newest amount at or before a month. The
 * private bulk routine takes parallel comma-separated lists of head ids and amounts for one month.
 * For each head it writes the month's row according to the salary structure's calculation type,
 * then rebuilds the month-wise, monthly and yearly FBP records from those rows. Every routine
 * first checks that the payroll month has been created, and throws before any write if it has not.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using TorroTec.Models;
using System.Linq;
namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// Replaces the stored amount of one salary head from EffectiveFrom onward with a single
        /// row at EffectiveFrom, so later months fall back to it through
        /// GetEmployeeTheoriticalManual. Example: with rows Jan 1000, Apr 1200 and Jul 1500, an
        /// update effective Apr to 1300 deletes Apr and Jul and inserts Apr 1300, and a lookup for
        /// Aug then returns 1300.
        /// </summary>
        public void UpdateEmployeeTheoriticalManualIncrement(string EmployeeId, string EffectiveFrom,
    string SalaryHeadId, string SalaryHeadAmount)
        {
            PRoll_MonthManagement objMonthManagement = new PRoll_MonthManagement();
            // The month check runs before anything else, so an uncreated month throws without
            // deleting or inserting.
            if (objMonthManagement.IsMonthExists(EffectiveFrom) == false)
            {
                throw (new Exception(EffectiveFrom + " Month is not created. Invalid Month"));
            }
            // Converting the ids to int here makes a non-numeric id throw before any SQL is built,
            // and only digits reach the query text.
            int employeeId = Convert.ToInt32(EmployeeId);
            int salaryHeadId = Convert.ToInt32(SalaryHeadId);
            // Dates are normalised to yyyy-MM-dd before going into the #...# date literals,
            // whatever format the caller passed.
            string effectiveFrom = Convert.ToDateTime(EffectiveFrom).ToString("yyyy-MM-dd");
            // Uses >= rather than =, so every later month's row for this head is removed too and
            // the new amount becomes the only value from EffectiveFrom on.
            string sqlQuery = "Delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails"
      + " where EmployeeId=" + employeeId.ToString() + " and SalaryHeadId=" + salaryHeadId.ToString() +
      " and SalaryMonthYear>=#" + effectiveFrom + "#";

            SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
            // Runs after the delete, so a row already present for EffectiveFrom itself is replaced
            // and not duplicated.
            sqlQuery = "Insert into PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails(EmployeeId,SalaryMonthYear,SalaryHeadId,SalaryHeadAmount) " +
          "values('" + employeeId.ToString() + "','" + effectiveFrom + "','" + salaryHeadId.ToString() + "'," + Convert.ToDecimal(SalaryHeadAmount).ToString() + ")";
            SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");

            //Salary Update Audit Log Operation
            SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
            // The audit text uses the caller's raw SalaryHeadAmount and EffectiveFrom strings, not
            // the normalised values written to the table.
            string strSalaryHeadName = objSalaryHeadManagement.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt32(SalaryHeadId));
            string strAuditLogDescription = "SalaryHeadAmount - " + SalaryHeadAmount + " and SalaryMonthYear " + EffectiveFrom +
                " and SalaryHeadName " + strSalaryHeadName + " from " + "UpdateEmployeeTheoriticalManualIncrement" + " Screen";
            objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, strAuditLogDescription);
        }


        /// <summary>
        /// Returns the amount in force for a month: the row with the latest SalaryMonthYear not
        /// after EffectiveFrom. Example: with rows Jan 1000 and Apr 1300, asking for Mar gives 1000
        /// and asking for Jun gives 1300.
        /// </summary>
        public decimal GetEmployeeTheoriticalManual(string EmployeeId, string EffectiveFrom, string SalaryHeadId)
        {
            int employeeId = Convert.ToInt32(EmployeeId);
            int salaryHeadId = Convert.ToInt32(SalaryHeadId);
            string effectiveFrom = Convert.ToDateTime(EffectiveFrom).ToString("yyyy-MM-dd");
            // The descending order together with top 1 picks the newest qualifying month, not the
            // oldest.
            string sqlQuery = "Select top 1 SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails"
         + " where EmployeeId=" + employeeId.ToString() + " and SalaryHeadId=" + salaryHeadId.ToString() + " and SalaryMonthYear<=#" + effectiveFrom + "# order by SalaryMonthYear desc";
            return SmartOfficePayroll_ExecuteScalarDecimal(sqlQuery, "");
        }

        /// <summary>
        /// Writes one month of theoretical amounts for the heads in MainSalaryHeadIds, taking each
        /// amount from the same position in MainSalaryHeadAmounts. The two lists are paired by
        /// position, so the amount list must have at least as many entries as the id list.
        /// TakePreValue lets carry-forward Manual heads keep last month's value. FunctionCalledFrom
        /// changes whether heads left out of the list are deleted, and it is also written into the
        /// audit text.
        /// </summary>
        private void PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsAssignSalaryHeadsInsert(string EmployeeId, string SalarymonthYear, string MainSalaryHeadIds, string MainSalaryHeadAmounts, bool TakePreValue, string FunctionCalledFrom)
        {
            try
            {
                string sqlQuery = "";

                // The connection is opened once for the whole routine, and the finally block
                // closes it even when a check or query throws.
                OpenConnection();

                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                if (objPRoll_MonthManagement.IsMonthExists(SalarymonthYear) == false)
                {
                    throw (new Exception(SalarymonthYear + " Month is not created. Invalid Month"));
                }
                // Reassigning the parameters to their canonical forms means every query below uses
                // the integer id and the yyyy-MM-dd month.
                EmployeeId = Convert.ToInt32(EmployeeId).ToString();
                SalarymonthYear = Convert.ToDateTime(SalarymonthYear).ToString("yyyy-MM-dd");

                // Only one trailing comma is removed. Blank entries left elsewhere are filtered
                // out later, but they still use up a position in the amount list.
                if (MainSalaryHeadIds.EndsWith(","))
                {
                    MainSalaryHeadIds = MainSalaryHeadIds.Remove(MainSalaryHeadIds.LastIndexOf(","));
                }
                if (!string.IsNullOrWhiteSpace(MainSalaryHeadIds))
                {
                    // Except for this one caller, any row of this month whose head is not in the
                    // list is removed, so the month ends up holding only the supplied heads. That
                    // caller adds to the month without clearing the other heads.
                    if (FunctionCalledFrom != "AllotAmountToSalaryHeadsByEmployeeIdForManualEarning")
                    {
                        sqlQuery = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                         " where EmployeeId=" + EmployeeId + " and  " +
                         " SalaryMonthYear=#" + SalarymonthYear + "# and SalaryHeadId not in (" +
                         string.Join(",", MainSalaryHeadIds.Split(',').Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => Convert.ToInt32(s).ToString())) + ")";

                        SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
                    }

                }

                // Categories with no rounding setting are set to rounding on before the employee's
                // category is read, so a null setting is treated as true.
                sqlQuery = "Update categories set IsRoundFigureSalaryHeadAmount=1 where IsRoundFigureSalaryHeadAmount is null";
                SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");

                sqlQuery = "Select CategoryId from Employees where EmployeeId=" + EmployeeId;
                int CategoryId = SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "");
                // This flag decides below whether non-Manual and carry-forward amounts are stored
                // as whole numbers.
                sqlQuery = "Select IsRoundFigureSalaryHeadAmount from categories where CategoryId=" + CategoryId.ToString();
                bool IsRoundFigureSalaryHeadAmount = SmartOfficePayroll_ExecuteScalarBool(sqlQuery, "");

                DateTime SalaryMonthDate = Convert.ToDateTime(SalarymonthYear);
                int FinancialYear = 0;
                // The begin and end dates are first taken for the month's calendar year, and
                // FinancialYearMonthsRemaining is measured against that end date.
                string StrFinancialYearBeginDate = CommonFunction.GetFinancialYearBeginDateByYear(SalaryMonthDate.Year);
                string StrFinancialYearEndDate = CommonFunction.GetFinancialYearEndYearDateByYear(SalaryMonthDate.Year);
                int FinancialYearMonthsRemaining = 0;
                FinancialYear = SalaryMonthDate.Year;
                FinancialYearMonthsRemaining = CommonFunction.DateDiff_int(DateInterval.Month, SalarymonthYear, StrFinancialYearEndDate);
                // Months 1 to 3 are counted in the financial year labelled by the previous
                // calendar year, so Feb 2024 gives FinancialYear 2023 and that year's begin and
                // end dates. This label is the FinancialYear key in the FBP tables.
                if (SalaryMonthDate.Month <= 3)
                {
                    FinancialYear = SalaryMonthDate.Year - 1;
                    StrFinancialYearBeginDate = CommonFunction.GetFinancialYearBeginDateByYear(FinancialYear);
                    StrFinancialYearEndDate = CommonFunction.GetFinancialYearEndYearDateByYear(FinancialYear);
                }
                DateTime dtFinancialYearBeginDate = Convert.ToDateTime(StrFinancialYearBeginDate).Date;
                DateTime dtFinancialYearEndDate = Convert.ToDateTime(StrFinancialYearEndDate).Date;

                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                // The employee's structure, designation, relieving dates and SalaryCalculateFrom
                // come from a separate EmployeeManagement instance and drive every branch below.
                Employee objEmployee = objEmployeeManagement.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

                sqlQuery = "";

                // Loads the heads of the employee's salary structure for this month. Each head's
                // CalcType, carry-forward flag, non-taxable limit and TDS exemption reference are
                // read from these rows.
                DataTable dtSalaryHeadsOfSalaryStructures = GetSalaryStructureHeadsDataTable(objEmployee.SalaryStructureId,
                 SalarymonthYear, true);

                // If the employee's DOR or tentative leaving date is before this month, every
                // theoretical row and month-wise FBP row for the month is cleared before the loop.
                if (objEmployee.DOR < Convert.ToDateTime(SalarymonthYear) || (objEmployee.TentativeLeavingDate != null && objEmployee.TentativeLeavingDate < Convert.ToDateTime(SalarymonthYear)))
                {
                    sqlQuery = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
           " where EmployeeId=" + EmployeeId + " and  " +
           " SalaryMonthYear=#" + SalarymonthYear + "#";

                    SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
                    sqlQuery = "delete from PRoll_EmployeeFBPMonthWise " +
                        " where EmployeeId=" + EmployeeId + " and  " +
                        " SalaryMonthYear=#" + SalarymonthYear + "#";
                    SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
                }


                DataTable dtSalaryHeadsOfSalaryStructuresActive = new DataTable();
                dtSalaryHeadsOfSalaryStructuresActive = GetSalaryStructureHeadsDataTable(objEmployee.SalaryStructureId,
                 SalarymonthYear, true);


                int j = 0;
                // The index j moves forward for every split element, blank ones included, so ids
                // and amounts stay aligned by position. Example: ids "5,,7" with amounts
                // "100,0,300" pair head 5 with 100 and head 7 with 300.
                foreach (string MainSalaryHeadIdValue in MainSalaryHeadIds.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(MainSalaryHeadIdValue))
                    {
                        // A non-numeric id throws here, and the finally block still closes the
                        // connection.
                        string MainSalaryHeadId = Convert.ToInt32(MainSalaryHeadIdValue).ToString();
                        // The amounts string is split again on each pass. An amount list shorter
                        // than the id list throws once j passes its end.
                        decimal EmployeeSalaryHeadAmount = Convert.ToDecimal(MainSalaryHeadAmounts.Split(',')[j]);

                        // When salary calculation starts after this month, any existing row for
                        // the head in this month is deleted first.
                        if (objEmployee.SalaryCalculateFrom > Convert.ToDateTime(SalarymonthYear))
                        {
                            sqlQuery = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                             " where EmployeeId=" + EmployeeId + " and  " +
                             " SalaryMonthYear=#" + SalarymonthYear + "# and SalaryHeadId=" + MainSalaryHeadId;

                            SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
                        }

                        decimal totalFBPYearlyAmountSoFar = (FinancialYearMonthsRemaining * EmployeeSalaryHeadAmount);
                        decimal fBPMonthWiseAmountSoFar = 0;
                        sqlQuery = "select SUM(FBPAmount) from PRoll_EmployeeFBPMonthWise " +
                      " where SalaryMonthYear  between  " +
                      " #" + StrFinancialYearBeginDate + "# and  #" + SalaryMonthDate.AddMonths(-1).ToString("yyyy-MM-dd") +
                      "# and EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId;
                        fBPMonthWiseAmountSoFar = SmartOfficePayroll_ExecuteScalarDecimal(sqlQuery, "");
                        totalFBPYearlyAmountSoFar += fBPMonthWiseAmountSoFar;

                        // The month's row is written here, before the FBP entitlement below sums
                        // the year's rows with it.
                        //Formula CalcType
                        if (dtSalaryHeadsOfSalaryStructuresActive.Select("SalaryHeadId=" + MainSalaryHeadId + " and CalcType<>'Manual'").FirstOrDefault() != null)
                        {
                            // Any head whose structure CalcType is not Manual is overwritten with
                            // the supplied amount: the month's row is deleted, then inserted
                            // again.
                            sqlQuery = "delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                           " where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId +
                           " and SalaryMonthYear=#" + SalarymonthYear + "#";
                            SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");

                            // Convert.ToInt32 rounds to the nearest integer and sends halves to
                            // the even neighbour, so 1234.5 is stored as 1234 and 1235.5 as 1236.
                            if (IsRoundFigureSalaryHeadAmount)
                            {
                                sqlQuery = "INSERT INTO PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails" +
                     " (EmployeeId, SalaryMonthYear, SalaryHeadId, SalaryHeadAmount) " +
                     "SELECT " + EmployeeId + ", '" + SalarymonthYear + "', " + MainSalaryHeadId + "," + Convert.ToInt32(EmployeeSalaryHeadAmount).ToString();

                            }
                            else
                            {
                                sqlQuery = "INSERT INTO PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails" +
                    " (EmployeeId, SalaryMonthYear, SalaryHeadId, SalaryHeadAmount) " +
                    "SELECT " + EmployeeId + ", '" + SalarymonthYear + "', " + MainSalaryHeadId + "," + EmployeeSalaryHeadAmount.ToString();

                            }

                            //Salary Update Audit Log Operation
                            SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                            // The audit entry is written before the insert runs, so it is logged
                            // even if the insert then fails.
                            string strSalaryHeadName = objSalaryHeadManagement.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt32(MainSalaryHeadId));
                            string strAuditLogDescription = "SalaryHeadAmount - " + EmployeeSalaryHeadAmount + " and SalaryMonthYear " + SalarymonthYear +
                                " and SalaryHeadName " + strSalaryHeadName + " from " + "AssignSalaryHead" + " Screen CalcType Formula";
                            objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, strAuditLogDescription);

                            SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
                        }
                        //Manual CalcType
                        else if (dtSalaryHeadsOfSalaryStructuresActive.Select("SalaryHeadId=" + MainSalaryHeadId + " and CalcType='Manual' and IsCarryForwardValueNextMonth=1")
                            .FirstOrDefault() != null)
                        {
                            // This branch covers only Manual heads flagged to carry forward. A
                            // Manual head without that flag, or a head missing from the structure,
                            // gets no theoretical row written here.
                            SmartOfficePayroll_ExecuteNonQuery("delete from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                                             " where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId + " and SalaryMonthYear=#" + SalarymonthYear + "#", "");
                            decimal EmployeeSalaryHeadAmountPreviousMonth = 0;
                            decimal previousMonthExactSalaryHeadAmount = 0;
                            // Reads last month's stored amount for the head. The unclamped value
                            // is kept separately so that the audit text records it exactly.
                            previousMonthExactSalaryHeadAmount = EmployeeSalaryHeadAmountPreviousMonth = SmartOfficePayroll_ExecuteScalarDecimal("select top 1 isnull(SalaryHeadAmount,0) from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                                      " where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId + " and SalaryMonthYear=#" + SalaryMonthDate.AddMonths(-1).ToString("yyyy-MM-dd") + "#", "");
                            // A negative carried value is stored as 0. Only the audit text keeps
                            // the original figure.
                            if (EmployeeSalaryHeadAmountPreviousMonth < 0)
                            {
                                EmployeeSalaryHeadAmountPreviousMonth = 0;
                            }

                            // With no row for last month there is nothing to carry, so the
                            // supplied amount is used.
                            if (SmartOfficePayroll_ExecuteScalarInt("select 1 from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails" +
                                    " where EmployeeId=" + EmployeeId + "  and SalaryHeadId=" + MainSalaryHeadId + " and SalaryMonthYear=#" + SalaryMonthDate.AddMonths(-1).ToString("yyyy-MM-dd") + "#", "") == 0)
                            {
                                EmployeeSalaryHeadAmountPreviousMonth = EmployeeSalaryHeadAmount;
                            }

                            // Without TakePreValue the supplied amount always wins. The previous
                            // value is carried only when TakePreValue is true and a previous row
                            // exists. Example: previous 500, supplied 800 stores 500 with
                            // TakePreValue and 800 without it.
                            if (!TakePreValue)
                            {
                                EmployeeSalaryHeadAmountPreviousMonth = EmployeeSalaryHeadAmount;
                            }

                            if (IsRoundFigureSalaryHeadAmount)
                            {
                                sqlQuery = "INSERT INTO PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                "(EmployeeId, SalaryMonthYear,SalaryHeadId, SalaryHeadAmount)  " +
                "SELECT " + EmployeeId + ",'" + SalarymonthYear +
                "'," + MainSalaryHeadId + "," + Convert.ToInt32(EmployeeSalaryHeadAmountPreviousMonth).ToString();
                            }
                            else
                            {
                                sqlQuery = "INSERT INTO PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails " +
                 "(EmployeeId, SalaryMonthYear,SalaryHeadId, SalaryHeadAmount)  " +
                 "SELECT " + EmployeeId + ",'" + SalarymonthYear +
                 "'," + MainSalaryHeadId + "," + EmployeeSalaryHeadAmountPreviousMonth.ToString();
                            }

                            //Salary Update Audit Log Operation
                            SalaryHeadManagement objSalaryHeadManagement = new SalaryHeadManagement();
                            string strSalaryHeadName = objSalaryHeadManagement.GetSalaryHeadNameBySalaryHeadId(Convert.ToInt32(MainSalaryHeadId));
                            string strAuditLogDescription = "SalaryHeadAmount - " + EmployeeSalaryHeadAmount + " and " +
                                 "SalaryMonthYear - " + SalarymonthYear + " and SalaryHeadName - " + strSalaryHeadName + " " +
                                 "and " + "PreviousMonthExactSalaryHeadAmount - " + previousMonthExactSalaryHeadAmount + " " +
                                 "and " + "FunctionCalledFrom - " + FunctionCalledFrom + " " +
                                 "and " + "MainSalaryHeadIds - " + MainSalaryHeadIds + " and " +
                                 "MainSalaryHeadAmounts - " + MainSalaryHeadAmounts + " " +
                                 "and TakePreValue - " + TakePreValue + " " +
                                 "from AssignSalaryHead" + " Screen CalcType Manual";
                            objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, strAuditLogDescription);

                            // The carried or supplied value written here is the one the monthly
                            // FBP sum later reads back for the year.
                            SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
                        }

                        // Continues into the FBP records only for FBP heads that apply to every
                        // designation ('0') or whose ApplicableDesignation contains the employee's
                        // designation. Quotes in the designation are doubled so the LIKE pattern
                        // stays a literal.
                        sqlQuery = "select 1 from PRoll_SalaryHeads where SalaryHeadId=" + MainSalaryHeadId + " and IsFBP='true' " +
                        " and (ApplicableDesignation='0' or ApplicableDesignation like '%" + (objEmployee.Designation ?? "").Replace("'", "''") + "%')";

                        if (SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "") == 1)
                        {
                            // When the head is not in the structure, the non-taxable limit and the
                            // exemption reference both stay 0, so no cap applies and LTABlockId
                            // stays 0.
                            DataRow drSalaryHeadRow = dtSalaryHeadsOfSalaryStructures.Select("SalaryHeadId=" + MainSalaryHeadId).FirstOrDefault();


                            decimal NontaxableLimitAmount = 0;
                            int TDSExemptionReferenceId = 0;
                            if (drSalaryHeadRow != null)
                            {
                                NontaxableLimitAmount = Convert.ToDecimal(drSalaryHeadRow["NonTaxableUpperLimit"]);
                                TDSExemptionReferenceId = Convert.ToInt16(drSalaryHeadRow["TDSExemptionReferenceId"]);
                            }

                            decimal fbpAmountToShow = EmployeeSalaryHeadAmount;
                            int LTABlockId = 0;
                            // Only for exemption reference 15 is the LTA block found: the block
                            // whose year range contains the month's calendar year. Every other
                            // head is stored with block 0.
                            if (TDSExemptionReferenceId == 15)
                            {
                                int givenCurrentYear = SalaryMonthDate.Year;

                                sqlQuery = " select LTABlockId from PRoll_LTABlockYears where " + givenCurrentYear.ToString() + " between BlockFromYear and  BlockToYear";
                                LTABlockId = SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "");
                            }

                            // For non-Manual heads a positive limit replaces the amount outright.
                            // Example: limit 2000 with amount 1500 records 2000.
                            if (NontaxableLimitAmount > 0)
                            {
                                fbpAmountToShow = NontaxableLimitAmount;
                            }


                            //Calc Type Manual
                            DataRow drSelectedSalaryHeadRow = dtSalaryHeadsOfSalaryStructures.Select("SalaryHeadId=" + MainSalaryHeadId).FirstOrDefault();
                            if (drSelectedSalaryHeadRow != null)
                            {
                                if (drSelectedSalaryHeadRow["CalcType"].ToString() == "Manual")
                                {
                                    //Nontaxable Limit not applicable For FBP
                                    //Because While Setting User are give EmployeeSalaryHeadAmount
                                    fbpAmountToShow = EmployeeSalaryHeadAmount;
                                    // Manual heads keep their own amount and are only capped by a
                                    // positive limit. Example: limit 2000 gives 1500 for 1500 and
                                    // 2000 for 2500.
                                    if (fbpAmountToShow > NontaxableLimitAmount && NontaxableLimitAmount > 0)
                                    {
                                        fbpAmountToShow = NontaxableLimitAmount;
                                    }

                                }

                            }
                            // Deleting first keeps one month-wise FBP row per employee, head and
                            // month when the routine is run again.
                            sqlQuery = " delete from PRoll_EmployeeFBPMonthWise where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId + " and SalaryMonthYear=#" + SalarymonthYear + "#";
                            SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");

                            sqlQuery = "insert into PRoll_EmployeeFBPMonthWise(EmployeeId,LTABlockId,SalaryHeadId,SalaryMonthYear,FBPAmount)" +
                           " values( " + EmployeeId + "," + LTABlockId.ToString() + "," + MainSalaryHeadId + ",'" + SalarymonthYear + "'," + fbpAmountToShow.ToString() + ")";
                            SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");


                            // For Monthly FBP heads, the yearly entitlement is the year's stored
                            // theoretical amounts plus the year's arrears, plus the latest month's
                            // amount projected over the months left in the financial year.
                            sqlQuery = " select 1 from  proll_SalaryHeads where SalaryHeadId=" + MainSalaryHeadId + " and IsFBP=1 and FBPType='Monthly'";
                            if (SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "") == 1)
                            {
                                decimal fbpAmountToStore = 0;
                                decimal totalFBPAmountToStore = 0;
                                // This sum includes the row this call just wrote for the month.
                                sqlQuery = " select sum(SalaryHeadAmount)  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId +
                            " and SalaryMonthYear between #" + StrFinancialYearBeginDate + "# and #" + StrFinancialYearEndDate + "# ";
                                fbpAmountToStore = SmartOfficePayroll_ExecuteScalarDecimal(sqlQuery, "");

                                sqlQuery = " select sum(ArrearAmount)  from PRoll_EmployeeArrearAmount where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId +
                           " and ArrearEarnedMonth between #" + StrFinancialYearBeginDate + "# and #" + StrFinancialYearEndDate + "# ";
                                fbpAmountToStore = fbpAmountToStore + SmartOfficePayroll_ExecuteScalarDecimal(sqlQuery, "");

                                // The newest row in the financial year sets the amount and the
                                // starting point of the projection.
                                sqlQuery = " select top 1  SalaryMonthYear,SalaryHeadAmount  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId +
                         " and SalaryMonthYear between #" + StrFinancialYearBeginDate + "# and #" + StrFinancialYearEndDate + "#  " +
                         "  order by SalaryMonthYear desc";

                                DataTable dtEmployeeLastFBPCalcMonthWise = new DataTable();
                                SmartOfficePayroll_FillDataTable(sqlQuery, "", dtEmployeeLastFBPCalcMonthWise, "");
                                // The far-future default applies when the year has no rows. Its
                                // month difference to the year end is negative, so the clamp below
                                // sets the projection to 0.
                                DateTime dtLastFBPMonthCalculatedFor = Convert.ToDateTime("3000-01-01");
                                decimal LastFBPMonthAmount = 0;
                                if (dtEmployeeLastFBPCalcMonthWise.Rows.Count > 0)
                                {
                                    dtLastFBPMonthCalculatedFor = Convert.ToDateTime(dtEmployeeLastFBPCalcMonthWise.Rows[0]["SalaryMonthYear"]);
                                    LastFBPMonthAmount = Convert.ToDecimal(dtEmployeeLastFBPCalcMonthWise.Rows[0]["SalaryHeadAmount"]);

                                }

                                int monthsToBeAddedForFBPYearlyCalculation = 0;
                                // Moves the date to the last day of its month, for example
                                // 2024-06-15 to 2024-06-30, before the months to the year end are
                                // counted.
                                dtLastFBPMonthCalculatedFor = Convert.ToDateTime(dtLastFBPMonthCalculatedFor.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(dtLastFBPMonthCalculatedFor.Year, dtLastFBPMonthCalculatedFor.Month).ToString());
                                monthsToBeAddedForFBPYearlyCalculation = CommonFunction.DateDiff_int(DateInterval.Month, dtLastFBPMonthCalculatedFor.ToString("yyyy-MM-dd"), StrFinancialYearEndDate);

                                // Any month count outside 0 to 12 is treated as 0, so no
                                // projection is added.
                                if (monthsToBeAddedForFBPYearlyCalculation < 0 || monthsToBeAddedForFBPYearlyCalculation > 12)
                                {
                                    // something went wrong
                                    monthsToBeAddedForFBPYearlyCalculation = 0;
                                }

                                decimal totalFBPMontlyAmountLeftForCaculation = 0;
                                // Example: three stored months of 1000 and no arrears give 3000.
                                // If nine months remain after the last one, the entitlement is
                                // 3000 + 1000 × 9 = 12000.
                                totalFBPMontlyAmountLeftForCaculation = LastFBPMonthAmount * monthsToBeAddedForFBPYearlyCalculation;

                                totalFBPAmountToStore = fbpAmountToStore + totalFBPMontlyAmountLeftForCaculation;

                                // One Monthly FBP record is kept per employee, head and financial
                                // year. The first write stores YearlyTotalAmount as 0, and later
                                // writes change only YearlyTotalEntitlement.
                                sqlQuery = " select 1  from PRoll_EmployeeFBPMonthly where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId + " and FinancialYear=" + FinancialYear.ToString();
                                if (SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "") != 1)
                                {
                                    sqlQuery = " insert into PRoll_EmployeeFBPMonthly(EmployeeId, SalaryHeadId, YearlyTotalEntitlement, YearlyTotalAmount, FinancialYear, Remarks)" +
                                          " values(" + EmployeeId + "," + MainSalaryHeadId + "," + totalFBPAmountToStore.ToString() + "," + 0.ToString() + "," + FinancialYear.ToString() + ",'')";
                                }
                                else
                                {
                                    sqlQuery = " update PRoll_EmployeeFBPMonthly set YearlyTotalEntitlement=" + totalFBPAmountToStore.ToString() +
                                          " where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId + " and FinancialYear=" + FinancialYear.ToString();
                                }
                                SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
                            }

                            sqlQuery = " select 1 from  proll_SalaryHeads where SalaryHeadId=" + MainSalaryHeadId + " and IsFBP=1 and FBPType='Yearly'";
                            // For Yearly FBP heads, the entitlement is the month amount chosen
                            // above times the months to be paid in the financial year.
                            if (SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "") == 1)
                            {
                                decimal FBPAmount = 0;
                                int monthsToBePaid = 0; ;
                                // Months are counted from the later of salary start and the
                                // financial year begin, up to the end of the financial year.
                                if (objEmployee.SalaryCalculateFrom > dtFinancialYearBeginDate)
                                {
                                    monthsToBePaid = CommonFunction.DateDiff_int(DateInterval.Month, objEmployee.SalaryCalculateFrom.ToString("yyyy-MM-dd"), dtFinancialYearBeginDate.AddYears(1).ToString("yyyy-MM-dd"));
                                }
                                else
                                {
                                    monthsToBePaid = CommonFunction.DateDiff_int(DateInterval.Month, dtFinancialYearBeginDate.ToString("yyyy-MM-dd"), dtFinancialYearBeginDate.AddYears(1).ToString("yyyy-MM-dd"));
                                }
                                // Example: a 2000 amount over 12 months gives 24000. If salary
                                // starts partway through the year and the month difference is 7,
                                // it gives 14000.
                                FBPAmount = monthsToBePaid * fbpAmountToShow;


                                // The upsert leaves YearlyTotalAmount untouched on update and sets
                                // it to 0 only when the record is first created.
                                sqlQuery = " select 1  from PRoll_EmployeeFBPYearly where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + MainSalaryHeadId + " and FinancialYear=" + FinancialYear.ToString();
                                if (SmartOfficePayroll_ExecuteScalarInt(sqlQuery, "") == 1)
                                {
                                    sqlQuery = "update PRoll_EmployeeFBPYearly set YearlyTotalEntitlement=" + FBPAmount.ToString() + "   where SalaryHeadId=" + MainSalaryHeadId + " and EmployeeId=" + EmployeeId + " and FinancialYear=" + FinancialYear.ToString();
                                }
                                else
                                {
                                    sqlQuery = " insert into PRoll_EmployeeFBPYearly(EmployeeId,SalaryHeadId,YearlyTotalEntitlement,YearlyTotalAmount,FinancialYear)  " +
                                " values(" + EmployeeId + "," + MainSalaryHeadId + "," + FBPAmount.ToString() + "," + 0.ToString() + "," + FinancialYear.ToString() + ")";
                                }
                                SmartOfficePayroll_ExecuteNonQuery(sqlQuery, "");
                            }

                        }

                    }

                    // Incremented outside the blank check, which keeps the amount index paired
                    // with the id position.
                    j = j + 1;
                }
            }
            finally
            {
                // Closes the connection opened at the start, whether the loop completed or any
                // step threw.
                CloseConnection();
            }

        }
    }
}
