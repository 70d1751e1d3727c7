/*
 * Builds a four-table DataSet for a tax-deducted-at-source break-up report: one summary row per
 * employee, plus detail rows for 80C deductions, chapter 6A deductions and section 10 exemptions.
 * Precomputed tax figures come from RepotManagement.EmployeeITcomputationReport, which returns a
 * multi-table DataSet read by position. Each distinct employee with a salary structure is then
 * processed. Stored tax values are read first, followed by direct queries for tax deducted and
 * month-by-month professional tax. Gross income is summed from salary heads, arrears, proofs,
 * other income, previous employment and taxable additional earnings, then exemptions and the
 * derived gross, balance and monthly tax figures follow. FBPCheckMonth carries the latest paid
 * month from the income loop to the months-remaining step, and SerialNumber numbers only the rows
 * actually added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using TorroTec.Models;
using System.Dynamic;
using System.Linq.Expressions;
using ClosedXML;
using ClosedXML.Excel;
namespace TorroTec.DataAccessLayer
{
    public partial class ReportControllerManagement : DatabaseGlobal
    {

        /// <summary>
        /// EmployeeIds and SalaryStructureId are passed through to the computation query, and
        /// SalaryStructureId is also used to read section 10 structure heads. drpTaxableYear
        /// selects the financial year and filters other income, previous employment, house
        /// property, FBP declarations and the standard deduction. The result holds the summary,
        /// 80C, chapter 6A and section 10 tables in that order.
        /// </summary>
        public DataSet TDSBreakUpReport(string EmployeeIds,int SalaryStructureId,int drpTaxableYear )
        {
             
                // The tables built below are added to this set only after every employee has been
                // processed.
                DataSet dsEmployeeReport = new DataSet();
                // Columns added by name alone get the default string type, so every decimal, date
                // and integer written to this summary table is stored as text.
                DataTable DtMain = new DataTable("Summary");
                // Holds the running SerialNumber, which increases only for employees who actually
                // receive a row.
                DtMain.Columns.Add("SerialNumber");
                DtMain.Columns.Add("EmployeCode");
                DtMain.Columns.Add("EmployeeName");
                DtMain.Columns.Add("PANNo");
                DtMain.Columns.Add("PANStatus");
                DtMain.Columns.Add("Gender");
                DtMain.Columns.Add("Status");
                DtMain.Columns.Add("DOR");
                DtMain.Columns.Add("EmploymentFromDate");
                DtMain.Columns.Add("EmploymentToDate");
                // Filled from IdemnityAmount, the accumulated gross of salary heads, arrears,
                // proofs, other income, previous employment income and taxable additional
                // earnings.
                DtMain.Columns.Add("TotalGrossIncome");
                DtMain.Columns.Add("CurrentEmployerPT");
                DtMain.Columns.Add("PreviousEmployerPTDeduction");
                DtMain.Columns.Add("GrossAfterPTDeduction");
                DtMain.Columns.Add("IncomeChargableUnderHouseProperty");
                DtMain.Columns.Add("GrossAfterPTDeductionPlusLossOnHouseProperty");
                DtMain.Columns.Add("HRAExemption");
                DtMain.Columns.Add("Section10And17Exemption");
                // Takes the single standard deduction amount read for the year from the regular or
                // new-regime table.
                DtMain.Columns.Add("TDSStanderedDeductionAmount");
                DtMain.Columns.Add("GrossAfterSec10Exemption");
                DtMain.Columns.Add("AccommodationAndCarPerquisites");
                DtMain.Columns.Add("Chapter6A");
                DtMain.Columns.Add("Section80C");
                DtMain.Columns.Add("OtherIncomeTotal");
                // Receives the stored TaxableIncome, or the value recomputed and floored at zero
                // for resigned employees.
                DtMain.Columns.Add("NetTaxableIncome");
                // Receives CalculatedRawTax from the computation row, not the RawTax variable,
                // which holds TaxToBePaid.
                DtMain.Columns.Add("RawTax");
                DtMain.Columns.Add("RebateAmount");
                DtMain.Columns.Add("RawTaxAfterRebateAmount");
                // Receives the TaxToBePaidEduCess value read into the IncomeTax variable.
                DtMain.Columns.Add("EducationCess");
                DtMain.Columns.Add("TotalTaxDeductedAsOf");
                // Written as 0 for every row.
                DtMain.Columns.Add("TotalIncomeTaxSubmittedToTraces");
                ////Previous Employer Section
                DtMain.Columns.Add("PreviousEmployerTaxableAmount");
                // Filled with previous employer raw tax plus cess plus surcharge.
                DtMain.Columns.Add("PreviousEmployerTaxDeducted");
                DtMain.Columns.Add("AnnualTaxBalance");
                // Months between the last paid month and year end, capped at 12.
                DtMain.Columns.Add("MonthsRemaining");
                DtMain.Columns.Add("TaxPerMonth");
                DtMain.Columns.Add("TotalTaxRefundableAmount");
                DtMain.Columns.Add("TotalRentPaidAmount");
                // Holds the string Y or N rather than a boolean.
                DtMain.Columns.Add("IsPaidRentMoreThanoneLakh");
                // Counts distinct landlord PANs, up to four.
                DtMain.Columns.Add("CountOfPANLandLord");

                // Landlord slots 1 to 4 are filled in the order distinct PANs first appear in the
                // rent rows.
                DtMain.Columns.Add("LandLord1PANNo");
                DtMain.Columns.Add("LandLord1Name");
                DtMain.Columns.Add("LandLord2PANNo");
                DtMain.Columns.Add("LandLord2Name");

                DtMain.Columns.Add("LandLord3PANNo");
                DtMain.Columns.Add("LandLord3Name");
                DtMain.Columns.Add("LandLord4PANNo");
                DtMain.Columns.Add("LandLord4Name");
                DtMain.Columns.Add("IsInterestPaidUnderHouse");
                // Counts only lenders found on let-out property rows; a lender 1 taken from a
                // self-occupied row does not add to it.
                DtMain.Columns.Add("CountOfPANLender");

                DtMain.Columns.Add("Lender1PANNo");
                DtMain.Columns.Add("Lender1Name");
                DtMain.Columns.Add("Lender2PANNo");
                DtMain.Columns.Add("Lender2Name");
                DtMain.Columns.Add("Lender3PANNo");
                DtMain.Columns.Add("Lender3Name");
                DtMain.Columns.Add("Lender4PANNo");
                DtMain.Columns.Add("Lender4Name");
                // Written as 0 for every row.
                DtMain.Columns.Add("SurCharge");
                //Section 80C
                DataTable Section80CDtMain = new DataTable("Section80C");
                // These detail tables use typed columns, so DeducitibleAmount is stored as a
                // decimal, unlike the summary table.
                Section80CDtMain.Columns.Add("EmployeCode", typeof(string));
                Section80CDtMain.Columns.Add("EmployeeName", typeof(string));
                Section80CDtMain.Columns.Add("SectionName", typeof(string));
                Section80CDtMain.Columns.Add("DeducitibleAmount", typeof(decimal));
                //Chapter 6A Summary
                DataTable Chapter6ADtMain = new DataTable("Chapter6A");
                // ExemptionName is filled with the same text as SectionName for each row added.
                Chapter6ADtMain.Columns.Add("EmployeCode", typeof(string));
                Chapter6ADtMain.Columns.Add("EmployeeName", typeof(string));
                Chapter6ADtMain.Columns.Add("SectionName", typeof(string));
                Chapter6ADtMain.Columns.Add("DeducitibleAmount", typeof(decimal));
                Chapter6ADtMain.Columns.Add("ExemptionName", typeof(string));
                //Section 10 Summary
                DataTable Section10DtMain = new DataTable("Section10");
                // SectionName here holds the salary head name of the exempt head.
                Section10DtMain.Columns.Add("EmployeCode", typeof(string));
                Section10DtMain.Columns.Add("EmployeeName", typeof(string));
                Section10DtMain.Columns.Add("SectionName", typeof(string));
                Section10DtMain.Columns.Add("DeducitibleAmount", typeof(decimal));

                // This one instance serves both the employee detail lookups and the per-month
                // salary structure head reads for section 10.
                EmployeeManagement objEmployee1 = new EmployeeManagement();
                // Convert.ToInt16 requires the year to fit in a short; the value then drives the
                // financial year begin and end dates.
                int EffectiveYear = Convert.ToInt16(drpTaxableYear);
                // The helper's returned value is parsed with Convert.ToDateTime, so it must be a
                // parseable date representation.
                DateTime FinancialYearFromDate = Convert.ToDateTime(CommonFunction.GetFinancialYearBeginDateByYear(EffectiveYear));
                DateTime FinancialYearToDate = Convert.ToDateTime(CommonFunction.GetFinancialYearEndDateByYear(EffectiveYear));
                // Year 3000 is a sentinel meaning "no paid salary head seen yet"; it is reset per
                // employee and tested later to decide the months remaining.
                DateTime FBPCheckMonth = Convert.ToDateTime("3000-01-01");
                // Used once per employee to read the company's PTGroupId for projected
                // professional tax.
                CompanyManagement objCompanyManagement = new CompanyManagement();
                RepotManagement objReport = new RepotManagement();
                // All computation inputs for the selected employees and year come back in one
                // DataSet; each table below is taken by fixed index, so the query's result order
                // must match these positions.
                DataSet ds = objReport.EmployeeITcomputationReport(EmployeeIds, SalaryStructureId, FinancialYearFromDate, FinancialYearToDate, EffectiveYear);
                // May hold several rows per employee; only the first matching row is used for the
                // stored tax figures.
                DataTable EmployeeITComputationDetailsDt = ds.Tables[0];
                DataTable dtIncomeTax = ds.Tables[1];
                DataTable dtSalaryHeads = ds.Tables[2];
                DataTable dtFixedSalaryHeads = ds.Tables[3];
                DataTable dtESI = ds.Tables[4];
                DataTable dtIncomeTax_Exemptions = ds.Tables[5];
                DataTable dtHRAExemption = ds.Tables[7];
                DataTable dtExemption = ds.Tables[8];
                DataTable dtHouseProperty = ds.Tables[9];
                DataTable dtSection10SalaryHeads = ds.Tables[10];
                DataTable dtSalaryheadNames = ds.Tables[11];
                DataTable dtFBPSalaryHeads = ds.Tables[12];
                DataTable dtPropfDetails = ds.Tables[13];
                DataTable dtFBPDeclared = ds.Tables[14];
                DataTable dtAdditionalEarnings = ds.Tables[15];
                DataTable dtFBPDetails = ds.Tables[16];
                DataTable EmployeeMonthlyLockedDetailsdt = ds.Tables[18];
                DataTable dtArrearDetails = ds.Tables[19];

                #region ==================== FILL IncomeTax DATATABLE ====================

                ////select employee based on Salary processed
                DataTable dtEmployee = EmployeeITComputationDetailsDt.DefaultView.ToTable(true, "EmployeeId");
                bool IsProfSubmissionRequired = false;

                // Incremented only when a summary row is built, so skipped employees leave no gaps
                // in numbering.
                int SerialNumber = 0;

                // Each pass computes one employee's figures from scratch; no accumulator below is
                // shared between employees except FBPCheckMonth, which is reset.
                foreach (DataRow drEmployee in dtEmployee.Rows)
                {
                    string EmployeeId = Convert.ToString(drEmployee["EmployeeId"]);
                    // Fetches the full employee record, whose structure, dates, status and
                    // zero-deduction flags steer every step below.
                    Employee objEmployee = objEmployee1.GetEmployeeDetails(Convert.ToInt32(EmployeeId));
                    // Employees without a positive SalaryStructureId get no summary row and no
                    // detail rows.
                    if (objEmployee.SalaryStructureId > 0)
                    {
                        // Reset per employee so one employee's last paid month cannot leak into
                        // the next employee's months-remaining figure.
                        FBPCheckMonth = Convert.ToDateTime("3000-01-01");

                        // The filter string embeds the numeric EmployeeId directly into the
                        // DataTable expression.
                        DataRow[] drEmployeeITComputation = EmployeeITComputationDetailsDt.Select("EmployeeId=" + EmployeeId);
                        DataRow drITComputation = drEmployeeITComputation.FirstOrDefault();
                        // PTGroupId is looked up once per employee and passed to CalculatePT for
                        // projected months.
                        int PTGroupId = objCompanyManagement.GetCompanyDetails(objEmployee.CompanyId).PTGroupId;

                        // DOJ and DOR seed the displayed employment period before clipping to the
                        // financial year.
                        DateTime FromDate = objEmployee.DOJ;
                        DateTime ToDate = objEmployee.DOR;

                        // Employment period shown in the report is DOJ..DOR clipped to the
                        // financial year; it is display only and does not limit the calculations
                        // below.
                        if (FromDate < FinancialYearFromDate)
                            FromDate = FinancialYearFromDate;

                        // The clipped end date is rebuilt as day 31 of the financial year end
                        // month, so that month must have 31 days for Convert.ToDateTime to parse
                        // it.
                        if (ToDate > FinancialYearToDate)
                            ToDate = Convert.ToDateTime(FinancialYearToDate.ToString("yyyy-MM") + "-31");


                        // Defaults to zero and keeps that value when no computation row exists,
                        // unless the resigned-employee recomputation replaces it.
                        decimal TaxableIncome = 0;
                        decimal CurrentPT = 0;
                        decimal RawTax = 0;
                        decimal RebateAmount = 0;
                        // Despite its name this holds TaxToBePaidEduCess and is written to the
                        // EducationCess column.
                        decimal IncomeTax = 0;

                        // Written straight to the output; stays zero when the computation row is
                        // absent or its column is null.
                        decimal TotalTaxRefundableAmount = 0;
                        decimal CalculatedRawTax = 0;
                        decimal PaybleRawTax = 0;
                        decimal PaybleEducess = 0;
                        decimal TaxPaidTillDate = 0;
                        // First read from the computation row, then replaced by current plus
                        // previous employer PT after the income loops.
                        decimal TotalPTDeduction = 0;
                        // Accumulates the employee's gross income across every income loop; the
                        // later gross, taxable and balance figures are all derived from it.
                        decimal IdemnityAmount = 0;
                        decimal TotalTaxAfterRebate = 0;

                        decimal HRAExemption = 0;
                        decimal Section10Exemption = 0;
                        decimal Chapter6AExemption = 0;
                        decimal Section80C = 0;
                        // Stays zero unless a house-property row with a non-zero declared amount
                        // exists.
                        decimal IncomeChargableUnderHouseProperty = 0;


                        // The landlord and lender fields stay blank and the flags stay N when
                        // IsZeroITDeduction is true, because they are filled only inside that
                        // branch.
                        string IsPaidRentMoreThanoneLakh = "N";
                        int CountOfLanlord = 0;
                        string LandLord1PANNo = "";
                        string LandLord1Name = "";
                        string LandLord2PANNo = "";
                        string LandLord2Name = "";
                        string LandLord3PANNo = "";
                        string LandLord3Name = "";
                        string LandLord4PANNo = "";
                        string LandLord4Name = "";
                        string IsInterestPaidUnderHouse = "N";
                        int CountOfLender = 0;
                        string Lender1PANNo = "";
                        string Lender1Name = "";
                        string Lender2PANNo = "";
                        string Lender2Name = "";
                        string Lender3PANNo = "";
                        string Lender3Name = "";
                        string Lender4PANNo = "";
                        string Lender4Name = "";
                        // Summed from every rent row of the year with a positive amount.
                        decimal TotalRentPaidAmount = 0;



                        // Without a computation row all stored tax figures stay zero, while the
                        // income and exemption figures below are still computed.
                        if (drITComputation != null)
                        {
                            // These columns go through Convert.ToDecimal with no DBNull check, so
                            // they must be non-null; Convert.ToDecimal throws on DBNull.
                            TaxableIncome = Convert.ToDecimal(drITComputation["TaxableIncome"]);
                            TotalPTDeduction = Convert.ToDecimal(drITComputation["TotalPTDeduction"]);
                            RebateAmount = Convert.ToDecimal(drITComputation["RebateAmount"]);
                            CalculatedRawTax = Convert.ToDecimal(drITComputation["CalculatedRawTax"]);
                            PaybleRawTax = Convert.ToDecimal(drITComputation["TaxPaidTillDateRawTax"]);
                            PaybleEducess = Convert.ToDecimal(drITComputation["TaxPaidTillDateEduCess"]);
                            // TaxToBePaid becomes RawTax, which feeds the balance calculation and
                            // the AnnualTaxBalance column.
                            RawTax = Convert.ToDecimal(drITComputation["TaxToBePaid"]);
                            IncomeTax = Convert.ToDecimal(drITComputation["TaxToBePaidEduCess"]);
                            // Tax after rebate is derived from the stored raw tax, not
                            // recalculated here; with no computation row every tax figure stays
                            // zero.
                            TotalTaxAfterRebate = CalculatedRawTax - RebateAmount;
                            // A null refundable amount counts as zero.
                            TotalTaxRefundableAmount = drITComputation["TotalTaxRefundableAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drITComputation["TotalTaxRefundableAmount"]);

                        }

                        // The date range spans the whole financial year (first day 00:00 to last
                        // day 23:59), so this is tax deducted across all processed months of the
                        // year.
                        string sSQL = "Select sum(TotalTaxDeducted) from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearFromDate.ToString("yyyy-MM-dd") + " 00:00# and #" + FinancialYearToDate.ToString("yyyy-MM-dd") + " 23:59#";
                        // The summed deduction becomes TaxPaidTillDate, which is shown in the
                        // report and subtracted from RawTax to form the annual balance.
                        TaxPaidTillDate = SmartOfficePayroll_ExecuteScalarDecimal(sSQL, "");

                        


                        // Employees flagged IsZeroITDeduction skip the PT build entirely, so
                        // CurrentPT stays zero and only previous employer PT counts.
                        if (!objEmployee.IsZeroITDeduction)
                        {
                            sSQL = "Select sum(PTAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearFromDate.ToString("yyyy-MM-dd") + " 00:00# and #" + FinancialYearToDate.ToString("yyyy-MM-dd") + " 23:59#";
                            CurrentPT = SmartOfficePayroll_ExecuteScalarDecimal(sSQL, "");
                            // The scalar sum fetched just above is discarded here; CurrentPT is
                            // rebuilt month by month in the loop below, so the annual figure
                            // equals processed PT plus projected PT for unprocessed months.
                            CurrentPT = 0;



                            ////Fetch salary till the last processed salary month (employee wise) to get the current PT amount
                            DateTime ProcessedSalaryHeadMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalarDateTime(@"select Top 1 SalaryMonthYear   from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId + " and SalaryMonthYear between #" + FinancialYearFromDate.ToString("yyyy-MM-dd") + "# and #" + FinancialYearToDate.ToString("yyyy-MM-dd") + "# order by SalaryMonthYear desc", ""));
                            // This query has no employee filter, so OnGoingMonth is the latest
                            // payroll month in the year across all employees, and its theoretical
                            // heads drive every projected month.
                            DateTime OnGoingMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalarDateTime(@"select Top 1 PayrollMonth   from proll_Month where  PayrollMonth between #" + FinancialYearFromDate.ToString("yyyy-MM-dd") + "# and #" + FinancialYearToDate.ToString("yyyy-MM-dd") + "#  order by PayrollMonth desc", ""));


                            // The walk starts on the financial year begin date and steps one month
                            // at a time, so each month's query uses that same day of the month.
                            DateTime dt = FinancialYearFromDate;
                            while (dt <= FinancialYearToDate)
                            {
                                //Processed months take the actual PT, later months are calculated from the ongoing month's salary heads
                                if (!(objEmployee.SalaryCalculateFrom <= dt && dt <= Convert.ToDateTime(objEmployee.DOR.ToString("yyyy-MM"))))
                                {
                                    // The date must advance before continue, or the loop would
                                    // never end.
                                    dt = dt.AddMonths(1);
                                    continue;
                                }
                                // Months up to the last month that has actual earning heads use
                                // the stored PTAmount; a month with no stored row adds the scalar
                                // default.
                                if (dt <= ProcessedSalaryHeadMonth)
                                {
                                    // Fetches the stored PT for exactly this month.
                                    sSQL = "Select PTAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId + " and SalaryMonthYear = #" + dt.ToString("yyyy-MM-dd") + "#";
                                    decimal dPT = SmartOfficePayroll_ExecuteScalarDecimal(sSQL, "");
                                    CurrentPT = CurrentPT + dPT;

                                }
                                else
                                {
                                    // A fresh table per month keeps one month's heads from mixing
                                    // with another's.
                                    DataTable dtSalaryHeadForPT = new DataTable();
                                    // Selects the employee's theoretical heads for OnGoingMonth
                                    // within the employee's own structure, keeping only heads
                                    // whose ValidTo is on or after the month being projected.
                                    string  sHeadSQL = "SELECT PRoll_SalaryStructureHeads.SalaryHeadId,SalaryHeadName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, " +
                                        "PRoll_SalaryHeads.SalaryHeadName as SalaryHeadName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, " +
                                        "PRoll_SalaryStructureHeads.PFPercentage, PRoll_SalaryStructureHeads.IsPFDependOn, PRoll_SalaryStructureHeads.IsESICDependOn," +
                                        "PRoll_SalaryStructureHeads.IsVolPFDependOn, PRoll_SalaryStructureHeads.ESICPercentage, PRoll_SalaryStructureHeads.IsPTDependOn, " +
                                        "PRoll_SalaryStructureHeads.CalcType, PRoll_SalaryStructureHeads.FormulaId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear," +
                                        "TDSExemptionReferenceId " +
                                        "FROM PRoll_SalaryHeads INNER JOIN (PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN PRoll_SalaryStructureHeads ON " +
                                        "PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) ON " +
                                        "PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId " +
                                        " where EmployeeId = " + EmployeeId + " and SalaryMonthYear =  #" + OnGoingMonth.ToString("yyyy-MM-dd") + "# and PRoll_SalaryStructureHeads.SalaryStructureId=" + objEmployee.SalaryStructureId + " and ValidTo>=#" + dt.ToString("yyyy-MM-dd") + "#  order by SalaryMonthYear desc";

                                    // Fills the table passed in, which is then handed to
                                    // CalculatePT.
                                    SmartOfficePayroll_FillDataTable(sHeadSQL, "", dtSalaryHeadForPT);

                                    // Unprocessed months project PT from the theoretical heads of
                                    // the latest payroll month (OnGoingMonth), filtered to heads
                                    // still valid at dt. Only Item1 of the returned tuple is used.
                                    decimal dPT=  objReport.CalculatePT(dt.ToString("yyyy-MM-dd"), EmployeeId.ToString(), dtSalaryHeadForPT, objEmployee.IsZeroPT, PTGroupId, objEmployee.Gender).Item1;
                                    // Projected PT adds to the same running total as stored PT,
                                    // giving one annual current-employer PT.
                                    CurrentPT = CurrentPT + dPT;

                                }
                                // Advances for both the stored and projected branches.
                                dt = dt.AddMonths(1);
                            }

                        }

                        #region ==================== Fech IdemnityAmount ====================

                        // Build the union of distinct head ids from fixed and actual earning heads
                        // so a head paid only in actual salary, or only fixed, is still walked.
                        DataTable dtSal = dtFixedSalaryHeads.DefaultView.ToTable(true, "SalaryHeadId");

                        // Distinct actual-earning head ids are merged into dtSal.
                        foreach (DataRow drSalary in dtSalaryHeads.DefaultView.ToTable(true, "SalaryHeadId").Rows)
                        {
                            string SalaryHeadId = drSalary["SalaryHeadId"].ToString();
                            
                            // Skip ids already present so each head is summed once for the year.
                            if (dtSal.Select("SalaryHeadId=" + SalaryHeadId).FirstOrDefault() == null)
                            {
                                // Appends a row holding only the head id.
                                dtSal.Rows.Add(new object[] { SalaryHeadId});
                            }

                        }

                        // Distinct additional earning ids are taken across all employees; each
                        // month's lookup later filters to this employee.
                        DataTable dt2 = dtAdditionalEarnings.DefaultView.ToTable(true, "AdditionalEarningId");

                        // Each head is walked across the whole year; its monthly amounts, arrears
                        // and proofs are added to IdemnityAmount.
                        foreach (DataRow dr2 in dtSal.Rows)
                        {
                            DateTime BeginDate = FinancialYearFromDate;
                            DateTime EndDate = FinancialYearToDate;
                            // Convert.ToInt16 requires head ids to fit in a short.
                            int SalaryHeadId = Convert.ToInt16(dr2["SalaryHeadId"]);
                            // Answers per-month questions about head validity and carry-forward
                            // for this employee's structure.
                            AssignSalaryHeadsManagement objAssignSal = new AssignSalaryHeadsManagement();

                            DataRow[] drSals = dtSalaryheadNames.Select("SalaryHeadId=" + SalaryHeadId.ToString());
                            // Assumes every head id has a name row; an id missing from
                            // dtSalaryheadNames makes drSals empty and this indexing throws.
                            DataRow drsal1 = drSals[0];
                            string SalaryHeadName = Convert.ToString(drsal1["SalaryHeadName"]);
                            bool IsFBP = Convert.ToBoolean(drsal1["IsFBP"]);

                            // A null flag counts as false for both this and the declaration flag.
                            bool IsPayRemainingAmountTaxableAtEnd = (drsal1["IsPayRemainingAmountTaxableAtEnd"] != DBNull.Value && Convert.ToBoolean(drsal1["IsPayRemainingAmountTaxableAtEnd"]));
                            bool IsAcceptDeclaration = (drsal1["IsAcceptDeclaration"] != DBNull.Value && Convert.ToBoolean(drsal1["IsAcceptDeclaration"]));


                            // Carries over between months of the same head and is overwritten
                            // whenever a month supplies an amount.
                            decimal SalaryHeadAmount = 0;

                            // Starts at the year begin, so a manual head that is unpaid before any
                            // paid month looks up its fixed amount at the year begin date.
                            DateTime ProcessedSalaryMonth = BeginDate;

                            // Walks the head month by month from the year begin to the year end.
                            while (BeginDate <= EndDate)
                            {
                                // Months where the head is not valid in the employee's structure
                                // are skipped before any amount is added.
                                if (!objAssignSal.IsSalaryHeadValid(BeginDate.ToString("yyyy-MM-dd"), SalaryHeadId, objEmployee.SalaryStructureId))
                                {
                                    BeginDate = BeginDate.AddMonths(1);
                                    continue;
                                }

                                // A very large default ceiling means proof amounts are effectively
                                // uncapped unless the head accepts declarations and a declared row
                                // exists.
                                decimal TotalDeclaredAmt = new decimal(150000000.00);

                                
                                // Checked per month because a head's manual and carry-forward
                                // setting may vary by date within the structure.
                                bool IsManualAndNotCarryForward = objAssignSal.IsManulAndNotCarryForward(BeginDate.ToString("yyyy-MM-dd"), SalaryHeadId, objEmployee.SalaryStructureId);

                                DataRow dr3;
                                // Only heads that accept declarations can lower the proof ceiling;
                                // for all others the large default remains.
                                if (IsAcceptDeclaration)
                                {
                                    // The employee's declared row for this head, if any, supplies
                                    // the month's cap on approved proofs.
                                    DataRow dr6 = dtFBPDeclared.Select("EmployeeId=" + EmployeeId + " and SalaryHeadId='" + SalaryHeadId.ToString() + "'").FirstOrDefault();

                                    if (dr6 != null)
                                    {
                                        TotalDeclaredAmt = Convert.ToDecimal(dr6["SalaryHeadAmount"]);
                                    }

                                    
                                }


                                

                                // Months outside SalaryCalculateFrom..DOR are skipped; note this
                                // compares the full DOR date, unlike the PT loop which truncates
                                // DOR to its month.
                                if ((BeginDate < objEmployee.SalaryCalculateFrom) || (BeginDate > objEmployee.DOR))
                                {
                                    BeginDate = BeginDate.AddMonths(1);
                                    continue;
                                }

                                DataRow dr;

                                // Looks up the actual paid amount for this employee, month and
                                // head; its presence or absence picks the branch below.
                                dr = dtSalaryHeads.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + BeginDate.ToString("yyyy-MM-dd") + "' and SalaryHeadId=" + SalaryHeadId.ToString()).FirstOrDefault();
                                // Arrear rows are matched on the month the arrear was earned, not
                                // the month it was paid.
                                dr3 = dtArrearDetails.Select("EmployeeId=" + EmployeeId + " and ArrearEarnedMonth='" + BeginDate.ToString("yyyy-MM-dd") + "' and SalaryHeadId=" + SalaryHeadId.ToString()).FirstOrDefault();

                                // Arrears earned in this month are added for every head id
                                // present, whether or not the head itself was paid this month.
                                if (dr3 != null)
                                {
                                    // A null arrear amount counts as zero.
                                    decimal ArrearAmount = dr3["ArrearAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr3["ArrearAmount"]);
                                    IdemnityAmount = IdemnityAmount + ArrearAmount;
                                }

                                if (dr != null)
                                {
                                    // Remember the last paid month: it is the reference for
                                    // carrying forward fixed amounts and for the months-remaining
                                    // calculation.
                                    ProcessedSalaryMonth = BeginDate;

                                    // Heads are walked one after another over the same months, so
                                    // FBPCheckMonth ends as the latest paid month across all heads
                                    // of this employee.
                                    if (FBPCheckMonth.Year == 3000 || BeginDate > FBPCheckMonth)
                                        FBPCheckMonth = BeginDate;
                                    // The stored paid amount is the base, and approved proofs for
                                    // the same month are added on top.
                                    SalaryHeadAmount = Convert.ToDecimal(dr["SalaryHeadAmount"]);
                                    // Only approved proofs paid in this month for this head are
                                    // counted.
                                    DataRow[] drProofDetails = dtPropfDetails.Select("EmployeeId=" + EmployeeId + " and SalaryHeadId='" + SalaryHeadId.ToString() + "' and PaidInMonth='" + BeginDate.ToString("yyyy-MM-dd") + "' and IsApproved=1");

                                    decimal TotalSubmittedProofdAmount = 0;

                                    foreach (DataRow drdrproduct in drProofDetails)
                                    {

                                        TotalSubmittedProofdAmount = TotalSubmittedProofdAmount + Convert.ToDecimal(drdrproduct["SubmittedProffAmount"]);
                                    }


                                    // Approved proof for the month is capped at the declared
                                    // amount, e.g. proofs 12,000 against a declaration of 10,000
                                    // add only 10,000.
                                    if (TotalSubmittedProofdAmount > TotalDeclaredAmt)
                                    {
                                        TotalSubmittedProofdAmount = TotalDeclaredAmt;
                                    }

                                    // The month contributes its paid amount plus capped proofs,
                                    // e.g. 5,000 paid plus 2,000 proofs adds 7,000.
                                    SalaryHeadAmount = SalaryHeadAmount + TotalSubmittedProofdAmount;
                                   
                                    IdemnityAmount = IdemnityAmount + SalaryHeadAmount ;

                                }
                                else
                                {
                                    // For an unpaid month, a manual head that is not carried
                                    // forward repeats the fixed amount from the last paid month;
                                    // otherwise only approved proofs for that month count.
                                    if (!IsPayRemainingAmountTaxableAtEnd && IsManualAndNotCarryForward)
                                    {
                                        // The fixed amount comes from the last paid month, not
                                        // from the current one.
                                        DataRow dr8 = dtFixedSalaryHeads.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + ProcessedSalaryMonth.ToString("yyyy-MM-dd") + "' and SalaryHeadId=" + SalaryHeadId.ToString()).FirstOrDefault();
                                        // With no fixed row in that month nothing is added for
                                        // this month.
                                        if (dr8 != null)
                                        {
                                            SalaryHeadAmount = Convert.ToDecimal(dr8["SalaryHeadAmount"]);
                                            IdemnityAmount = IdemnityAmount + SalaryHeadAmount;
                                        }
                                    }
                                    else
                                    {
                                        // Without a paid row, approved proofs paid in this month
                                        // are still counted and capped like the paid case.
                                        DataRow[] drProofDetails = dtPropfDetails.Select("EmployeeId=" + EmployeeId + " and SalaryHeadId='" + SalaryHeadId.ToString() + "' and PaidInMonth='" + BeginDate.ToString("yyyy-MM-dd") + "' and IsApproved=1");

                                        decimal TotalSubmittedProofdAmount = 0;

                                        foreach (DataRow drdrproduct in drProofDetails)
                                        {

                                            TotalSubmittedProofdAmount = TotalSubmittedProofdAmount + Convert.ToDecimal(drdrproduct["SubmittedProffAmount"]);
                                        }


                                        if (TotalSubmittedProofdAmount > TotalDeclaredAmt)
                                        {
                                            TotalSubmittedProofdAmount = TotalDeclaredAmt;
                                        }
                                        // Only the capped proof total is added, since no paid
                                        // amount exists for the month.
                                        IdemnityAmount = IdemnityAmount + TotalSubmittedProofdAmount;
                                    }



                                }

                                // Advances for every path that reaches the end of the month body.
                                BeginDate = BeginDate.AddMonths(1);

                            }

                        }

                        #region ==================== Fech FBP ====================


                        // Other income is looked up by employee and year; when no row exists the
                        // scalar default is added.
                        decimal otherIncome = SmartOfficePayroll_ExecuteScalarDecimal("select OtherIncome1+OtherIncome2 from PRoll_EmployeeOtherIncome where FinancialYear=" + drpTaxableYear.ToString() + " and EmployeeId=" + EmployeeId, "");
                        // Other income is folded into gross income before PT is subtracted.
                        IdemnityAmount = IdemnityAmount + otherIncome;


                        // Holds the employee's previous employment rows for the selected year.
                        DataTable dtPreveseIncome = new DataTable();
                        sSQL = "select    IncomeAfterExemption,RawTax," +
                            "EducationCess,  SurCharge,    ProvidentFund, ProfessionalTax,IncomeTax " +
                            " from PRoll_PreviousEmploymentIncomes where EmployeeId=" + EmployeeId + " and FinancialYear=" + drpTaxableYear.ToString();

                        SmartOfficePayroll_FillDataTable(sSQL, "", dtPreveseIncome);

                        // All previous employer figures default to zero when no row exists.
                        decimal decPreRawTax = 0;
                        decimal decPreEducess = 0;
                        decimal decPreSerCharge = 0;
                        decimal decProffFund = 0;
                        decimal decProfTax = 0;
                        decimal decPreTax = 0;

                        decimal decIncomeAfterExemption = 0;

                        // If several previous-employment rows exist, only the last row's values
                        // survive; they are overwritten, not summed.
                        foreach (DataRow dr in dtPreveseIncome.Rows)
                        {
                            decPreRawTax = Convert.ToDecimal(dr["RawTax"]);
                            decPreEducess = Convert.ToDecimal(dr["EducationCess"]);
                            decPreSerCharge = Convert.ToDecimal(dr["SurCharge"]);
                            // ProvidentFund is read but plays no part in any output column.
                            decProffFund = Convert.ToDecimal(dr["ProvidentFund"]);
                            decProfTax = Convert.ToDecimal(dr["ProfessionalTax"]);
                            // Previous employer tax is raw tax plus cess plus surcharge, e.g.
                            // 20,000 + 800 + 0 = 20,800.
                            decPreTax = decPreRawTax + decPreEducess + decPreSerCharge;
                            // A null income after exemption counts as zero; the other columns are
                            // converted without a null check.
                            decIncomeAfterExemption = dr["IncomeAfterExemption"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["IncomeAfterExemption"]);
                        }

                        // Total PT combines the current-employer PT built above with the previous
                        // employer's PT; the value read from the computation row is replaced here.
                        TotalPTDeduction = CurrentPT + decProfTax;
                        // Previous employer income after exemption joins current gross income, so
                        // both employers' pay feed the same gross.
                        IdemnityAmount = IdemnityAmount +  decIncomeAfterExemption;


                        // Additional earnings count only when flagged taxable or one-time taxable;
                        // each matching month's amount joins the gross income.
                        foreach (DataRow drItem in dt2.Rows)
                        {
                            DateTime BeginDate = FinancialYearFromDate;
                            DateTime EndDate = FinancialYearToDate;
                            // Convert.ToInt16 requires additional earning ids to fit in a short.
                            int AdditionalEarningId = Convert.ToInt16(drItem["AdditionalEarningId"]);

                            decimal AmountInMonth = 0;

                            // Taxability is read from the first details row for this id,
                            // regardless of employee.
                            DataRow drAdditionalEarning = dtFBPDetails.Select(" AdditionalEarningId=" + AdditionalEarningId.ToString()).FirstOrDefault();

                            if (drAdditionalEarning != null)
                            {
                                // A null flag counts as false, so such an earning is left out of
                                // gross income.
                                bool IsTaxable = drAdditionalEarning["IsTaxable"] != DBNull.Value && Convert.ToBoolean(drAdditionalEarning["IsTaxable"]);
                                bool IsOneTimeTaxable = drAdditionalEarning["IsOneTimeTaxable"] != DBNull.Value && Convert.ToBoolean(drAdditionalEarning["IsOneTimeTaxable"]);

                                if (IsTaxable || IsOneTimeTaxable)
                                {
                                    while (BeginDate <= EndDate)
                                    {

                                        // Uses the same window as the salary-head loop, comparing
                                        // the full DOR date.
                                        if ((BeginDate < objEmployee.SalaryCalculateFrom) || (BeginDate > objEmployee.DOR))
                                        {
                                            BeginDate = BeginDate.AddMonths(1);
                                            continue;
                                        }

                                        // The month's row for this employee and earning; with no
                                        // row, nothing is added.
                                        DataRow dr3 = dtAdditionalEarnings.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + BeginDate.ToString("yyyy-MM-dd") + "' and AdditionalEarningId=" + AdditionalEarningId.ToString()).FirstOrDefault();
                                        if (dr3 != null)
                                        {
                                            decimal FBPAmount = Convert.ToDecimal(dr3["Amount"]);
                                            AmountInMonth = AmountInMonth + FBPAmount;
                                            IdemnityAmount = IdemnityAmount + FBPAmount;
                                        }

                                        BeginDate = BeginDate.AddMonths(1);
                                    }
                                }

                            }


                        }

                        #endregion

                        #endregion

                        // The year is reused as a number in the standard deduction queries.
                        int intFinancialYear = Convert.ToInt32(drpTaxableYear);
                        decimal dStandardDeductionAmount = 0;
                        string sSQS = "";
                        // The standard deduction table depends on IsZeroITDeduction: the regular
                        // table when false, the new-regime table when true.
                        if (!objEmployee.IsZeroITDeduction)
                        {
                            sSQS = "Select  DeductionAmount from PRoll_TDSStanderedDeduction where EffectiveFinancialYear=" + intFinancialYear.ToString();
                        }
                        else
                        {
                            sSQS = "Select  DeductionAmount from PRoll_TDSStanderedDeduction_NewRegime where EffectiveFinancialYear=" + intFinancialYear.ToString();
                        }
                        

                        // The deduction is read as one scalar for the effective year.
                        dStandardDeductionAmount = SmartOfficePayroll_ExecuteScalarDecimal(sSQS, "");

                        // Gross after PT must be taken after all income (heads, arrears, other
                        // income, previous employer, additional earnings) is added above.
                        decimal GrossAfterPTDeduction = IdemnityAmount - TotalPTDeduction;
                        #region ==================== fetch exemptions ====================

                        // Exemptions, lender and landlord details are gathered only when
                        // IsZeroITDeduction is false; otherwise they all stay zero or blank.
                        if (!objEmployee.IsZeroITDeduction)
                        {
                            // Self-occupied property rows with a non-zero eligible deduction
                            // supply lender 1 only.
                            DataTable dtSelfOccupied = new DataTable();

                            // The house-property tables hold Lender1..3 only, so lender 4 stays
                            // blank.
                            sSQL = @"SELECT     Lender1PANNo,Lender2PANNo,Lender3PANNo,Lender1Name,Lender2Name,Lender3Name from PRoll_EmployeeSelfOccupiedHouseProperty  where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + drpTaxableYear + @"    and TotalEligibleDeduction<>0  ";
                            SmartOfficePayroll_FillDataTable(sSQL, "", dtSelfOccupied);


                            DataTable dtLetOut = new DataTable();
                            // Let-out property rows with a non-zero eligible deduction supply
                            // lenders 1 to 3.
                            sSQL = @"SELECT     Lender1PANNo,Lender2PANNo,Lender3PANNo,Lender1Name,Lender2Name,Lender3Name from PRoll_EmployeeLetOutHouseProperty  where EmployeeId in(" + EmployeeId + ") and FinancialYear=" + drpTaxableYear + @"    and TotalEligibleDeduction<>0  ";
                            SmartOfficePayroll_FillDataTable(sSQL, "", dtLetOut);


                            // Self-occupied rows only set lender 1 and do not increase
                            // CountOfLender; a later row overwrites an earlier one.
                            foreach (DataRow drSelfOccupied in dtSelfOccupied.Rows)
                            {
                                if (drSelfOccupied["Lender1PANNo"] != DBNull.Value && !string.IsNullOrWhiteSpace(drSelfOccupied["Lender1PANNo"].ToString()))
                                {
                                    IsInterestPaidUnderHouse = "Y";
                                    Lender1PANNo = drSelfOccupied["Lender1PANNo"].ToString();
                                    Lender1Name = drSelfOccupied["Lender1Name"].ToString();

                                }

                            }

                            foreach (DataRow dr121 in dtLetOut.Rows)
                            {
                                // Let-out lender 1 is taken only when no lender 1 was found
                                // already, so a self-occupied lender 1 takes precedence.
                                if (string.IsNullOrWhiteSpace(Lender1PANNo) && dr121["Lender1PANNo"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr121["Lender1PANNo"].ToString()))
                                {
                                    CountOfLender++;
                                    IsInterestPaidUnderHouse = "Y";
                                    Lender1PANNo = dr121["Lender1PANNo"].ToString();
                                    Lender1Name = dr121["Lender1Name"].ToString();

                                }

                                // Each let-out row with a lender 2 PAN increments CountOfLender
                                // and overwrites the slot, e.g. two such rows add 2 while only the
                                // later PAN remains.
                                if (dr121["Lender2PANNo"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr121["Lender2PANNo"].ToString()))
                                {
                                    CountOfLender++;
                                    IsInterestPaidUnderHouse = "Y";
                                    Lender2PANNo = dr121["Lender2PANNo"].ToString();
                                    Lender2Name = dr121["Lender2Name"].ToString();

                                }

                                // Lender 3 follows the same rule as lender 2.
                                if (dr121["Lender3PANNo"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr121["Lender3PANNo"].ToString()))
                                {
                                    CountOfLender++;
                                    IsInterestPaidUnderHouse = "Y";
                                    Lender3PANNo = dr121["Lender3PANNo"].ToString();
                                    Lender3Name = dr121["Lender3Name"].ToString();

                                }

                            }

                            //Proll_EmployeeMonthlyRentPaid

                            DataTable dtm = new DataTable();
                            // Only rent rows in the financial year with a positive amount are
                            // read, so zero-rent months add nothing.
                            sSQL = @"SELECT     * from Proll_EmployeeMonthlyRentPaid  where EmployeeId in(" + EmployeeId + ") and RentPaidMonth between #" + FinancialYearFromDate.Date.ToString("yyyy-MM-dd") + "# and #" + FinancialYearToDate.Date.ToString("yyyy-MM-dd") + "# and RentPaidAmount>0  ";
                            SmartOfficePayroll_FillDataTable(sSQL, "", dtm);


                            // Collects distinct landlords in first-seen order.
                            List<LandLordDetails> objIds = new List<LandLordDetails>();


                            foreach (DataRow objDataRow in dtm.Rows)
                            {
                                // A null rent amount counts as zero in the total.
                                TotalRentPaidAmount = TotalRentPaidAmount + (objDataRow["RentPaidAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(objDataRow["RentPaidAmount"]));


                                //Getting Landlord details
                                if (objDataRow["LanlordPANNumber"] != DBNull.Value && !string.IsNullOrWhiteSpace(objDataRow["LanlordPANNumber"].ToString()))
                                {
                                    // A landlord PAN already in the list is not appended again,
                                    // so each landlord appears once however many months are paid.
                                    if (!objIds.Any(objDetails => objDetails.LandLordPANNo == objDataRow["LanlordPANNumber"].ToString()))
                                        objIds.Add(new LandLordDetails { LandLordName = objDataRow["LanlordName"].ToString(), LandLordPANNo = objDataRow["LanlordPANNumber"].ToString() });
                                }

                            }

                            // Tracks the slot position among the distinct landlords.
                            int i = 1;

                            // Only the first four entries fill landlord slots; CountOfLanlord
                            // therefore never exceeds 4 even with more rows.
                            foreach (LandLordDetails objDetails in objIds)
                            {
                                // Each position maps to one slot; positions beyond 4 match no
                                // branch and are ignored.
                                if (i == 1)
                                {
                                    CountOfLanlord++;
                                    LandLord1PANNo = objDetails.LandLordPANNo;
                                    LandLord1Name = objDetails.LandLordName;

                                }
                                if (i == 2)
                                {
                                    CountOfLanlord++;
                                    LandLord2PANNo = objDetails.LandLordPANNo;
                                    LandLord2Name = objDetails.LandLordName;
                                }

                                if (i == 3)
                                {
                                    CountOfLanlord++;
                                    LandLord3PANNo = objDetails.LandLordPANNo;
                                    LandLord3Name = objDetails.LandLordName;

                                }

                                if (i == 4)
                                {
                                    CountOfLanlord++;
                                    LandLord4PANNo = objDetails.LandLordPANNo;
                                    LandLord4Name = objDetails.LandLordName;

                                }

                                // Incremented for every landlord, including those beyond the
                                // fourth.
                                i = i + 1;
                            }






                            // Flag is Y only when annual rent is strictly above 100,000; exactly
                            // 100,000 stays N.
                            if (TotalRentPaidAmount > 100000)
                                IsPaidRentMoreThanoneLakh = "Y";

                            // The first house-property row for this employee supplies the
                            // deductible amount.
                            DataRow drHouseProperty = dtHouseProperty.Select("EmployeeId=" + EmployeeId).FirstOrDefault();
                            // House-property figure is used only when a declared amount is
                            // non-zero; a null DeductibleAmount counts as zero.
                            if (drHouseProperty != null && Convert.ToDecimal(drHouseProperty["DeclaredAmount"]) != 0)
                                IncomeChargableUnderHouseProperty = drHouseProperty["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drHouseProperty["DeductibleAmount"]);

                            // Each distinct section 10 head name is handled once, summing a
                            // monthly exemption across the year.
                            foreach (DataRow drSection10 in dtSection10SalaryHeads.DefaultView.ToTable(true, "SalaryHeadName").Rows)
                            {
                                decimal SalaryHeadExemption = 0;
                                DateTime BeginDate = FinancialYearFromDate;
                                DateTime EndDate = FinancialYearToDate;
                                // Starts at the year begin and moves forward with each paid month,
                                // giving the reference month for unpaid months.
                                DateTime LastPaidMonth = BeginDate;
                                string SalaryHeadName = drSection10["SalaryHeadName"].ToString();
                                SalaryHeadManagement objSalaryHead = new SalaryHeadManagement();
                                // The head id is resolved by name, so section 10 heads are matched
                                // by name throughout this loop.
                                int SalaryHeadId = objSalaryHead.GetSalaryHeadIdBySalaryHeadName(SalaryHeadName);
                                bool IsAcceptDeclaration = false;

                                // Declarations apply only to heads flagged IsFBP; a missing name
                                // row leaves IsAcceptDeclaration false.
                                DataRow drSalaryHeadName = dtSalaryheadNames.Select("SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();
                                if (drSalaryHeadName != null && Convert.ToBoolean(drSalaryHeadName["IsFBP"]))
                                    IsAcceptDeclaration = drSalaryHeadName["IsAcceptDeclaration"] != DBNull.Value && Convert.ToBoolean(drSalaryHeadName["IsAcceptDeclaration"]);

                                while (BeginDate <= EndDate)
                                {
                                    // Months outside SalaryCalculateFrom to DOR add nothing to the
                                    // exemption.
                                    if ((BeginDate < objEmployee.SalaryCalculateFrom) || (BeginDate > objEmployee.DOR))
                                    {
                                        BeginDate = BeginDate.AddMonths(1);
                                        continue;
                                    }

                                    // Structure heads are read with the SalaryStructureId
                                    // parameter, not the employee's own structure, for each
                                    // month's non-taxable limit.
                                    DataTable dtStructureHeads = objEmployee1.GetSalaryStructureHeadsDataTable(SalaryStructureId, BeginDate.ToString("yyyy-MM-dd"), true);

                                    // Stays zero when the head is absent from that month's
                                    // structure, disabling the cap below.
                                    decimal NonTaxableUpperLimit = 0;
                                    DataRow drStructureHead = dtStructureHeads.Select("SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();
                                    if (drStructureHead != null)
                                        NonTaxableUpperLimit = Convert.ToDecimal(drStructureHead["NonTaxableUpperLimit"]);

                                    // Looks for the actual paid amount for this employee, month
                                    // and head name in the section 10 table first.
                                    DataRow drPaid = dtSection10SalaryHeads.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + BeginDate.ToString("yyyy-MM-dd") + "' and SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();
                                    // When no paid row is found for the employee, the
                                    // employee's locked monthly details are tried.
                                    if (drPaid == null)
                                        drPaid = EmployeeMonthlyLockedDetailsdt.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + BeginDate.ToString("yyyy-MM-dd") + "' and SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();

                                    // Stays zero unless a paid row exists and a positive limit
                                    // applies.
                                    decimal LimitedAmount = 0;
                                    if (drPaid != null && NonTaxableUpperLimit > 0)
                                    {
                                        decimal PaidAmount = Convert.ToDecimal(drPaid["SalaryHeadAmount"]);
                                        // The paid amount is capped at the non-taxable upper
                                        // limit, e.g. paid 3,000 with limit 1,600 gives 1,600.
                                        LimitedAmount = PaidAmount > NonTaxableUpperLimit ? NonTaxableUpperLimit : PaidAmount;
                                    }

                                    // Stays zero without an FBP row, and then caps nothing.
                                    decimal FBPAmount = 0;
                                    DataRow drFBP = dtFBPSalaryHeads.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + BeginDate.ToString("yyyy-MM-dd") + "' and SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();
                                    if (drFBP != null)
                                        FBPAmount = Convert.ToDecimal(drFBP["FBPAmount"]);

                                    AssignSalaryHeadsManagement objAssignSal = new AssignSalaryHeadsManagement();
                                    // The manual and carry-forward setting is checked per month
                                    // for the head id resolved by name.
                                    bool IsManualAndNotCarryForward = objAssignSal.IsManulAndNotCarryForward(BeginDate.ToString("yyyy-MM-dd"), SalaryHeadId, objEmployee.SalaryStructureId);

                                    if (drPaid != null)
                                    {
                                        // Starts from the paid amount before any FBP cap.
                                        decimal SalaryHeadAmount = Convert.ToDecimal(drPaid["SalaryHeadAmount"]);

                                        // A positive FBP amount caps the paid amount, but the
                                        // capped value is used only when no upper limit applied.
                                        if (SalaryHeadAmount > FBPAmount && FBPAmount > 0)
                                            SalaryHeadAmount = FBPAmount;

                                        // Example: paid 3,000 with no limit and FBP 2,000 adds
                                        // 2,000, while with a limit of 1,600 it adds 1,600.
                                        if (LimitedAmount != 0)
                                            SalaryHeadExemption = SalaryHeadExemption + LimitedAmount;
                                        else
                                            SalaryHeadExemption = SalaryHeadExemption + SalaryHeadAmount;

                                        // Recording the paid month lets later unpaid months copy
                                        // its FBP or fixed amount.
                                        LastPaidMonth = BeginDate;
                                    }
                                    else
                                    {
                                        // For an unpaid month the exemption repeats the FBP amount
                                        // of the last paid month, falling back to its fixed amount
                                        // for manual non-carry-forward heads.
                                        FBPAmount = 0;
                                        DataRow drLastFBP = dtFBPSalaryHeads.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + LastPaidMonth.ToString("yyyy-MM-dd") + "' and SalaryHeadName='" + SalaryHeadName + "'").FirstOrDefault();
                                        if (drLastFBP != null)
                                            FBPAmount = Convert.ToDecimal(drLastFBP["FBPAmount"]);

                                        if (FBPAmount == 0)
                                        {
                                            // The name must exist in dtSalaryheadNames, since
                                            // element 0 is indexed directly.
                                            string LastSalaryHeadId = dtSalaryheadNames.Select("SalaryHeadName='" + SalaryHeadName + "'")[0]["SalaryHeadId"].ToString();
                                            DataRow drFixed = dtFixedSalaryHeads.Select("EmployeeId=" + EmployeeId + " and SalaryMonthYear='" + LastPaidMonth.ToString("yyyy-MM-dd") + "' and SalaryHeadId=" + LastSalaryHeadId).FirstOrDefault();
                                            // The fixed amount is used only for manual
                                            // non-carry-forward heads; otherwise the month adds
                                            // zero.
                                            if (drFixed != null && IsManualAndNotCarryForward)
                                                FBPAmount = Convert.ToDecimal(drFixed["SalaryHeadAmount"]);
                                        }

                                        SalaryHeadExemption = SalaryHeadExemption + FBPAmount;
                                    }

                                    // Advances for both the paid and unpaid branches.
                                    BeginDate = BeginDate.AddMonths(1);
                                }

                                // Heads accepting declarations replace the whole monthly total
                                // with the yearly declared FBP amount.
                                if (IsAcceptDeclaration)
                                    SalaryHeadExemption = SmartOfficePayroll_ExecuteScalarDecimal("select FBPDeclaredAmount from PRoll_EmployeeFBPMonthly where EmployeeId=" + EmployeeId + " and SalaryHeadId=" + SalaryHeadId.ToString() + " and FinancialYear= " + drpTaxableYear.ToString(), "");

                                // Heads with a zero or negative total get no detail row but still
                                // pass through the total below.
                                if (SalaryHeadExemption > 0)
                                    Section10DtMain.Rows.Add(new object[] { objEmployee.EmployeeCode, objEmployee.EmployeeName, SalaryHeadName, SalaryHeadExemption });

                                Section10Exemption = Section10Exemption + SalaryHeadExemption;
                            }

                            // The first HRA row for the employee supplies its exemption; with none
                            // it stays zero.
                            DataRow drHRAExemption = dtHRAExemption.Select("EmployeeId=" + EmployeeId).FirstOrDefault();
                            if (drHRAExemption != null)
                                HRAExemption = Convert.ToDecimal(drHRAExemption["HRAExemption"]);

                            // HRA exemption is folded into the section 10 total after the per-head
                            // rows are added, so it has no detail row of its own.
                            Section10Exemption = Section10Exemption + HRAExemption;


                            // The 80C group is heads named with the 80C prefix plus PF Deduction
                            // and the pension fund contribution, all sharing one ceiling.
                            DataRow[] drExemption = dtExemption.Select("EmployeeId=" + EmployeeId + " and (ExemptionName like '80C - %' or ExemptionName='PF Deduction' or ExemptionName='80CCC - Contribution to Pension Fund')");
                            decimal TotalMaxExemptionLimit=0;

                            // The 80C ceiling is read from the first of this employee's 80C rows.
                            if(drExemption.Length>0)
                            TotalMaxExemptionLimit = Convert.ToDecimal(drExemption[0]["MaxExemptionLimit"]);


                            foreach (DataRow drExemptions in drExemption)
                            {
                                // A null deductible or actual amount counts as zero.
                                decimal dDeducitibleAmount = drExemptions["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drExemptions["DeductibleAmount"]);
                                decimal dActualAmount = drExemptions["ActualAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drExemptions["ActualAmount"]);

                                // When no deductible amount is stored, the actual amount stands in
                                // for it.
                                if (dDeducitibleAmount == 0)
                                    dDeducitibleAmount = dActualAmount;
                                // Every row's amount is summed before the ceiling is applied.
                                Section80C = Section80C + dDeducitibleAmount;

                                // Only positive amounts get a detail row.
                                if (dDeducitibleAmount > 0)
                                    Section80CDtMain.Rows.Add(new object[] { objEmployee.EmployeeCode, objEmployee.EmployeeName, drExemptions["ExemptionName"].ToString(), dDeducitibleAmount });
                            }

                            // The detail rows show uncapped amounts; only the summary total is
                            // capped at the ceiling.
                            if (Section80C > TotalMaxExemptionLimit)
                                Section80C = TotalMaxExemptionLimit;





                            // Chapter 6A is everything not in the 80C group; each category is
                            // capped at the limit on its first row before being summed.
                            DataRow[] drChapter6A = dtExemption.Select("EmployeeId=" + EmployeeId + " and ExemptionName not like '%80C -%' and ExemptionName not like '%PF Deduction%' and ExemptionName not like '%80CCC - Contribution to Pension Fund%'");
                            if (drChapter6A.Length > 0)
                            {
                                // The length check is required because CopyToDataTable throws when
                                // given no rows.
                                DataTable dtY = drChapter6A.CopyToDataTable();
                                DataView dtView = new DataView(dtY);


                                // The true argument yields each category once, so each category is
                                // capped on its own.
                                foreach (DataRow dr1 in dtView.ToTable(true, "ExemptionCategory").Rows)
                                {
                                    decimal DecChapterAmount = 0;
                                    string ExemptionCategory = dr1["ExemptionCategory"].ToString();
                                    // Category names are embedded in the filter inside single
                                    // quotes.
                                    DataRow[] drChapter6AC = dtY.Select("ExemptionCategory='" + ExemptionCategory + "'");

                                    decimal DecChapterAmountMaxLimit = 0;
                                    // The ceiling is taken from the category's first row only.
                                    if (drChapter6AC.Length > 0)
                                        DecChapterAmountMaxLimit = Convert.ToDecimal(drChapter6AC[0]["MaxExemptionLimit"]);

                                    foreach (DataRow drExemptions in drChapter6AC)
                                    {
                                        decimal dDeducitibleAmount = drExemptions["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(drExemptions["DeductibleAmount"]);
                                        string ExamptionName = drExemptions["ExemptionName"].ToString();
                                        // Unlike 80C, a zero deductible amount is not replaced by
                                        // the actual amount.
                                        DecChapterAmount = DecChapterAmount + dDeducitibleAmount;

                                        // Positive amounts get a detail row before the category
                                        // cap, so detail rows are uncapped.
                                        if (dDeducitibleAmount > 0)
                                            Chapter6ADtMain.Rows.Add(new object[] { objEmployee.EmployeeCode, objEmployee.EmployeeName, drExemptions["ExemptionName"].ToString(), dDeducitibleAmount, ExamptionName });
                                    }

                                    // Example: 30,000 claimed in a category with a limit of 25,000
                                    // adds 25,000.
                                    if (DecChapterAmount > DecChapterAmountMaxLimit)
                                        DecChapterAmount = DecChapterAmountMaxLimit;

                                    // Category totals are summed after capping.
                                    Chapter6AExemption = Chapter6AExemption + DecChapterAmount;
                                }

                            }
                        }



                        #endregion

                        // Gross after section 10 subtracts exemptions, PT, standard deduction and
                        // house property from total gross income.
                        decimal GrossAfterSec10Exemption = IdemnityAmount - Section10Exemption - TotalPTDeduction - dStandardDeductionAmount - IncomeChargableUnderHouseProperty;
                        // Subtracts house property from gross after PT only; section 10 and the
                        // standard deduction are not applied here.
                        decimal GrossAfterPTDeductionPlusLossOnHouseProperty = GrossAfterPTDeduction - IncomeChargableUnderHouseProperty;


                        // With no paid head this year, the sentinel becomes the year end, giving
                        // zero months remaining and no monthly tax.
                        if (FBPCheckMonth.Year == 3000)
                        {
                            FBPCheckMonth = FinancialYearToDate;
                        }

                        // Counts the month interval from the latest paid month to year end with
                        // the shared helper.
                        int DateDiff = CommonFunction.DateDiff_int(DateInterval.Month, FBPCheckMonth, FinancialYearToDate);
                        decimal AnnualBalanceTax = 0;
                        decimal TaxPerMonth = 0;
                        // Balance is tax to be paid less tax deducted this year; it drives only
                        // TaxPerMonth.
                        AnnualBalanceTax = RawTax - TaxPaidTillDate;
                        // At most 12 months can remain in a year.
                        if (DateDiff > 12)
                        { 
                            DateDiff = 12;
                        }

                        // Monthly tax is the remaining balance over months left, capped at 12,
                        // truncated toward zero to a whole number; e.g. 25,000 over 3 months gives
                        // 8,333.
                        if (DateDiff >= 1)
                            TaxPerMonth = Convert.ToInt64(Convert.ToDouble(AnnualBalanceTax) / Convert.ToDouble(DateDiff));

                        // Numbering is assigned only here, just before the row is built.
                        SerialNumber = SerialNumber + 1;
                        DataRow dtMainRow = DtMain.NewRow();

                        // For resigned employees taxable income is recomputed from the figures
                        // above and floored at zero; others keep the stored value.
                        if(objEmployee.Status== "Resigned")
                        {
                            // Example: gross 900,000 less PT 2,500, section 10 50,000, house 0,
                            // chapter 6A 25,000, 80C 150,000 and standard 50,000 gives 622,500.
                            TaxableIncome = IdemnityAmount - (TotalPTDeduction + Section10Exemption + IncomeChargableUnderHouseProperty + Chapter6AExemption + Section80C + dStandardDeductionAmount);

                            if (TaxableIncome < 0)
                                TaxableIncome = 0;
                        }



                        dtMainRow["EmployeCode"] = objEmployee.EmployeeCode;
                        dtMainRow["EmployeeName"] = objEmployee.EmployeeName;
                        dtMainRow["PANNo"] = objEmployee.PANNo;
                        dtMainRow["PANStatus"] = objEmployee.PanStatus;
                        dtMainRow["Gender"] = objEmployee.Gender;
                        dtMainRow["Status"] = objEmployee.Status;
                        // The DateTime goes into a string column, so it is stored in the default
                        // culture's text form.
                        dtMainRow["DOR"] = objEmployee.DOR;

                        dtMainRow["SerialNumber"] = SerialNumber;

                        // Dates are formatted as text with day, abbreviated month and four-digit
                        // year.
                        dtMainRow["EmploymentFromDate"] = FromDate.ToString("dd-MMM-yyyy");
                        dtMainRow["EmploymentToDate"] = ToDate.ToString("dd-MMM-yyyy");
                        // Gross here already includes other income and previous employer income.
                        dtMainRow["TotalGrossIncome"] = IdemnityAmount;
                        dtMainRow["OtherIncomeTotal"] = otherIncome;
                        // Current-employer PT built from stored and projected months; zero for
                        // IsZeroITDeduction employees.
                        dtMainRow["CurrentEmployerPT"] = CurrentPT;
                        dtMainRow["PreviousEmployerPTDeduction"] = decProfTax;
                        dtMainRow["TDSStanderedDeductionAmount"] = dStandardDeductionAmount;
                        dtMainRow["GrossAfterPTDeduction"] = GrossAfterPTDeduction;
                        dtMainRow["GrossAfterPTDeductionPlusLossOnHouseProperty"] = GrossAfterPTDeductionPlusLossOnHouseProperty;
                        dtMainRow["HRAExemption"] = HRAExemption;
                        dtMainRow["Section10And17Exemption"] = Section10Exemption;
                        dtMainRow["GrossAfterSec10Exemption"] = GrossAfterSec10Exemption;
                        // Written as 0 for every row.
                        dtMainRow["AccommodationAndCarPerquisites"] = 0;
                        dtMainRow["IncomeChargableUnderHouseProperty"] = IncomeChargableUnderHouseProperty;
                        dtMainRow["Chapter6A"] = Chapter6AExemption;
                        dtMainRow["Section80C"] = Section80C;
                        // Stored TaxableIncome for most employees, recomputed only for resigned
                        // ones.
                        dtMainRow["NetTaxableIncome"] = TaxableIncome;
                        dtMainRow["RawTax"] = CalculatedRawTax;
                        dtMainRow["TaxPerMonth"] = TaxPerMonth;
                        dtMainRow["RebateAmount"] = RebateAmount;
                        // Computed from CalculatedRawTax minus RebateAmount, both read from the
                        // computation row.
                        dtMainRow["RawTaxAfterRebateAmount"] = TotalTaxAfterRebate;
                        dtMainRow["EducationCess"] = IncomeTax;
                        // Tax deducted across all processed months of the year, not only up to a
                        // given month.
                        dtMainRow["TotalTaxDeductedAsOf"] = TaxPaidTillDate;
                        dtMainRow["TotalIncomeTaxSubmittedToTraces"] = 0;
                        // Example: previous income after exemption 500,000 less previous PT 2,500
                        // gives 497,500.
                        dtMainRow["PreviousEmployerTaxableAmount"] = decIncomeAfterExemption - decProfTax;
                        dtMainRow["PreviousEmployerTaxDeducted"] = decPreTax;
                        // This column shows tax to be paid from the computation row, not the
                        // balance AnnualBalanceTax computed above.
                        dtMainRow["AnnualTaxBalance"] = RawTax;
                        // Zero when no head was paid this year, because the sentinel then moves to
                        // year end.
                        dtMainRow["MonthsRemaining"] = DateDiff;
                        dtMainRow["TotalTaxRefundableAmount"] = TotalTaxRefundableAmount;
                        // Written as 0 for every row.
                        dtMainRow["SurCharge"] = 0;
                        dtMainRow["IsPaidRentMoreThanoneLakh"] = IsPaidRentMoreThanoneLakh;
                        dtMainRow["TotalRentPaidAmount"] = TotalRentPaidAmount;
                        dtMainRow["CountOfPANLandLord"] = CountOfLanlord;
                        dtMainRow["LandLord1PANNo"] = LandLord1PANNo;
                        dtMainRow["LandLord1Name"] = LandLord1Name;
                        dtMainRow["LandLord2PANNo"] = LandLord2PANNo;
                        dtMainRow["LandLord2Name"] = LandLord2Name;
                        dtMainRow["LandLord3PANNo"] = LandLord3PANNo;
                        dtMainRow["LandLord3Name"] = LandLord3Name;
                        dtMainRow["LandLord4PANNo"] = LandLord4PANNo;
                        dtMainRow["LandLord4Name"] = LandLord4Name;
                        dtMainRow["IsInterestPaidUnderHouse"] = IsInterestPaidUnderHouse;
                        dtMainRow["CountOfPANLender"] = CountOfLender;
                        dtMainRow["Lender1PANNo"] = Lender1PANNo;
                        dtMainRow["Lender1Name"] = Lender1Name;
                        dtMainRow["Lender2PANNo"] = Lender2PANNo;
                        dtMainRow["Lender2Name"] = Lender2Name;
                        dtMainRow["Lender3PANNo"] = Lender3PANNo;
                        dtMainRow["Lender3Name"] = Lender3Name;
                        dtMainRow["Lender4PANNo"] = Lender4PANNo;
                        dtMainRow["Lender4Name"] = Lender4Name;


                        // The row is added only after every column has been set.
                        DtMain.Rows.Add(dtMainRow);
                    }
                }




                #endregion



                // Table order is fixed: summary, 80C, chapter 6A, section 10; consumers may read
                // by position.
                dsEmployeeReport.Tables.Add(DtMain);
                dsEmployeeReport.Tables.Add(Section80CDtMain);
                dsEmployeeReport.Tables.Add(Chapter6ADtMain);
                dsEmployeeReport.Tables.Add(Section10DtMain);

                // The set is returned even when no employee qualified, with four tables and no
                // rows.
                return dsEmployeeReport;
            
        }

    }
}
