/*
 * Assembles one employee's annual salary and income-tax report data for one April-to-March
 * financial year and returns it as a DataSet of two tables. The single method opens the connection
 * and reads employer and employee master data. It then walks the twelve months of the year,
 * summing each salary head's earned and arrear amounts into gross salary and collecting per-head
 * exemptions. Next it subtracts exemptions and deductions, adds previous-employment and
 * house-property figures, and reads chapter VI-A declarations and the stored tax computation.
 * Finally it turns every figure into a one-row summary table through a select with no FROM clause,
 * and closes the connection in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        /// <summary>
        /// FinancialYear is the calendar year in which the financial year starts, so 2023 means 1
        /// April 2023 to 31 March 2024. The returned DataSet holds the per-head exemption rows at
        /// table 0 and one row of text columns with every summary figure at table 1. Any failing
        /// query or conversion throws out of the method after the connection is closed, so a caller
        /// never receives a half-filled DataSet.
        /// </summary>
        public DataSet Form16Report(int EmployeeId, int FinancialYear, string ResponsiblePersonName, string ResponsiblePersonFatherName, string ResponsiblePersonDesignation, string Place)
        {
            DataSet ds = new DataSet();

            try
            {

                // Opened before any query and paired with CloseConnection in the finally block at
                // the end.
                OpenConnection();

                #region Variables
                String strCompanyPAN = "";
                String strEmpCode = "";
                String strEmpName = "";
                String strEmpPAN = "";
                String strCompanyAddress = "";
                DateTime dtmEmpDOJ = DateTime.MinValue;
                DateTime dtmEmpDOR = DateTime.MinValue;
                Int32 intSalaryStructureId = 0;
                DataTable dtbl = new DataTable();

                String strEmployerCompanyName = "";
                String strEmployerCompanyTANno = "";
                String strEmployerCompanyAddress = "";
                String strEmpAddress = "";

                // These flags default to false. An employee row that is missing, or that holds
                // null in a flag column, therefore keeps the matching report section.
                Boolean IsZeroSection10Exemption = false;
                Boolean IsZeroPTDeduction = false;
                Boolean IsZeroHRADeduction = false;
                Boolean IsZeroITDeduction = false;

                #endregion
                #region Company Details
                //EmployerDetails 

                string masterCompanyName = "";
                // The employer-level name, PAN, TAN status and address come from the master
                // company record rather than from the employee's own company row. The employee's
                // company address is read separately from the joined Companies row below.
                MasterCompanyManagement mcm = new MasterCompanyManagement();
                MasterCompany masterCompany = mcm.GetMasterCompanyDetails();
                masterCompanyName = masterCompany.MasterCompanyName;
                strCompanyPAN = masterCompany.Panno;
                strEmployerCompanyTANno = masterCompany.TANStatus;
                strCompanyAddress = masterCompany.MasterCompanyAddress;


                // Because of the inner joins, an employee without a matching Companies or
                // Departments row yields no row. In that case every employee field keeps its empty
                // default, DOJ and DOR stay DateTime.MinValue, and the report is still built.
                string strSql = "SELECT Employees.*, Companies.CompanySName, Companies.CompanyAddress, Departments.DepartmentSName " +
                                "FROM (Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) " +
                                "INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataTable(strSql, "", dtbl, "");
                // Structure ids are converted through Int16, so a stored id above 32767 raises
                // OverflowException. A null id leaves 0, which the monthly salary-history lookup
                // below may replace.
                if (dtbl.Rows.Count > 0)
                {
                    //EmployerDetails 
                    //PAN No
                    strEmpPAN = Convert.ToString(dtbl.Rows[0]["PANNo"]);
                    //EmployeeCode
                    strEmpCode = Convert.ToString(dtbl.Rows[0]["EmployeeCode"]);
                    //EmployeeName
                    strEmpName = Convert.ToString(dtbl.Rows[0]["EmployeeName"]);
                    //Status
                    String strEmpStatus = Convert.ToString(dtbl.Rows[0]["Status"]);
                    //SalaryStructureId
                    if (dtbl.Rows[0]["SalaryStructureId"] != DBNull.Value)
                        intSalaryStructureId = Convert.ToInt16(dtbl.Rows[0]["SalaryStructureId"]);
                    else
                        intSalaryStructureId = 0;
                    //EmployeeAddress
                    strEmployerCompanyAddress = Convert.ToString(dtbl.Rows[0]["CompanyAddress"]);
                    //Employee's DOJ
                    dtmEmpDOJ = dtbl.Rows[0]["DOJ"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dtbl.Rows[0]["DOJ"].ToString());
                    //Employee's DOR
                    dtmEmpDOR = dtbl.Rows[0]["DOR"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dtbl.Rows[0]["DOR"].ToString());
                    // A null residential address becomes an empty string, so the summary row shows
                    // blank text rather than failing.
                    strEmpAddress = dtbl.Rows[0]["ResidentialAddress"] == DBNull.Value ? "" : Convert.ToString(dtbl.Rows[0]["ResidentialAddress"]);

                    // A flag counts as set only when its column is non-null and converts to true.
                    // Each set flag suppresses one part of the report: IsZeroSection10Exemption
                    // the per-head exemptions, IsZeroPTDeduction the professional tax, IsZeroHRA
                    // the HRA row, and IsZeroITDeduction the chapter VI-A and house-property
                    // reads.
                    IsZeroSection10Exemption = (dtbl.Rows[0]["IsZeroSection10Exemption"] != DBNull.Value) && Convert.ToBoolean(dtbl.Rows[0]["IsZeroSection10Exemption"]);
                    IsZeroPTDeduction = (dtbl.Rows[0]["IsZeroPTDeduction"] != DBNull.Value) && Convert.ToBoolean(dtbl.Rows[0]["IsZeroPTDeduction"]);
                    IsZeroHRADeduction = (dtbl.Rows[0]["IsZeroHRA"] != DBNull.Value) && Convert.ToBoolean(dtbl.Rows[0]["IsZeroHRA"]);
                    IsZeroITDeduction = (dtbl.Rows[0]["IsZeroITDeduction"] != DBNull.Value) && Convert.ToBoolean(dtbl.Rows[0]["IsZeroITDeduction"]);
                }
                #endregion
                #region Get_FY_StartEndDate
                Int16 intFinYear = Convert.ToInt16(dtmEmpDOJ.Year);
                DateTime FYEndDate = DateTime.MinValue;
                DateTime FYStartDate = DateTime.MinValue;
                // FinancialYear 2023 gives FYStartDate 1 April 2023, FYEndDate 31 March 2024 and,
                // below, an AssessmentYear of "2024 - 2025". The yyyy-MM-dd strings parse the same
                // way whatever the current culture.
                FYStartDate = Convert.ToDateTime(FinancialYear.ToString() + "-04-01");

                FYEndDate = Convert.ToDateTime((FinancialYear + 1).ToString() + "-03-31");


                // These dd-MM-yyyy period strings are for display only; they are embedded as text
                // in the summary row.
                String StartDateForFrom = FYStartDate.ToString("dd-MM-yyyy");
                String EndDateForTo = FYEndDate.ToString("dd-MM-yyyy");

                // A joining date on or after the year start replaces the period start, so DOJ 15
                // July 2023 with FinancialYear 2023 gives "15-07-2023". A missing DOJ is
                // DateTime.MinValue and so never replaces it. Only the lower bound is compared, so
                // a DOJ after the year end also replaces it.
                if (dtmEmpDOJ >= FYStartDate)
                {
                    StartDateForFrom = dtmEmpDOJ.ToString("dd-MM-yyyy");
                }

                // The relieving date shortens the period only when it is present and not after 31
                // March. A DOR of 10 January 2024 gives "10-01-2024", while a DOR in a later year
                // leaves "31-03-2024".
                if (dtmEmpDOR != DateTime.MinValue && dtmEmpDOR <= FYEndDate)
                {
                    EndDateForTo = dtmEmpDOR.ToString("dd-MM-yyyy");
                }

                // The assessment year is built from FYEndDate's year and the next year, with
                // spaces around the hyphen.
                string AssessmentYear = Convert.ToString(FYEndDate.Year) + " - " + Convert.ToString((FYEndDate.Year + 1));

                if (string.IsNullOrWhiteSpace(masterCompanyName))
                    masterCompanyName = strEmployerCompanyName;

                // The employer label is the master company name, then " & ", then the address of
                // the employee's own company from the joined Companies row. That address is empty
                // when no employee row was found.
                strEmployerCompanyName = masterCompanyName + " & " + strEmployerCompanyAddress;
                #endregion

                #region Allowences
                // GrossSalarySection17_2, GrossSalarySection17_3 and the four AllowenceExempted
                // values keep 0 throughout and are written to the summary as zeros.
                // TotalGrossSalary repeats GrossSalarySection17.
                Decimal GrossSalarySection17 = 0;
                Decimal GrossSalarySection17_2 = 0;
                Decimal GrossSalarySection17_3 = 0;
                Decimal AllowenceExemptedHRA = 0;
                Decimal AllowenceExemptedLTA = 0;
                Decimal AllowenceExemptedConveyance = 0;
                Decimal AllowenceExemptedMedical = 0;
                Decimal BalanceGrossLessAllowence = 0;
                Decimal DeductionUnderEntertainmentAllowence = 0;
                Decimal DeductionUnderProfessionalTax = 0;
                Decimal TotalDeduction = 0;
                Decimal IncomeAfterTotalDeduction = 0;
                Decimal GrossTotalAfterTotalIncome = 0;
                Decimal TaxPayableInVerification = 0;

                // Of the string fields in this group, only Section80EDeductibleAmount and
                // Section80EEDeductibleAmount are assigned later; the others reach the summary row
                // as empty text. The numeric totals declared further down carry the per-section
                // figures.
                String Section80CName = "";
                String Section80CGrossAmount = "";
                String Section80CQualifyingAmount = "";
                Decimal Section80CDeductibleAmount = 0;

                String Section80CCCName = "";
                String Section80CCCGrossAmount = "";
                String Section80CCCQualifyingAmount = "";
                String Section80CCCDeductibleAmount = "";

                String Section80CCGName = "";
                String Section80CCGGrossAmount = "";
                String Section80CCGQualifyingAmount = "";
                Decimal Section80CCGDeductibleAmount = 0;

                String Section80DName = "";
                Decimal Section80DDeductibleAmount = 0;

                String Section80EName = "";
                String Section80EGrossAmount = "";
                String Section80EQualifyingAmount = "";
                String Section80EDeductibleAmount = "";
                String Section80EEDeductibleAmount = "";

                String Section80DDName = "";
                String Section80DDGrossAmount = "";
                String Section80DDQualifyingAmount = "";
                String Section80DDDeductibleAmount = "";

                Decimal Section80CCDDeductibleAmount = 0;

                String Section80GName = "";
                String Section80GGrossAmount = "";
                String Section80GQualifyingAmount = "";
                String Section80GDeductibleAmount = "";

                String Section80GGCName = "";
                String Section80GGCGrossAmount = "";
                String Section80GGCQualifyingAmount = "";
                String Section80GGCDeductibleAmount = "";

                String Section80UName = "";
                String Section80UGrossAmount = "";
                String Section80UQualifyingAmount = "";
                String Section80UDeductibleAmount = "";

                String Section80DDBName = "";
                String Section80DDBGrossAmount = "";
                String Section80DDBQualifyingAmount = "";
                String Section80DDBDeductibleAmount = "";

                Decimal TotalDeductibleAmountUnderChapterV1A = 0;
                Decimal TotalIncomeAfterDeductibleAmountUnderChapterV1A = 0;

                Decimal TaxOnTotalIncome = 0;
                Decimal TaxAfterRebate = 0;
                Decimal EducationCessAmount = 0;
                Decimal TaxPayableFinalAmount = 0;
                Decimal Section80CTotalQualifiedAmount = 0;
                Decimal Section80CTotalGrossAmount = 0;
                Decimal Section80CTotalDeductibleAmount = 0;
                Decimal Section80CCCTotalQualifiedAmount = 0;
                Decimal Section80CCCTotalGrossdAmount = 0;
                Decimal Section80CCCTotalDeducitibleAmount = 0;
                Decimal Section80CCGTotalQualifiedAmount = 0;
                Decimal Section80CCGTotalGrossdAmount = 0;
                Decimal Section80CCGTotalDeductibleAmount = 0;
                Decimal Section80DTotalQualifiedAmount = 0;
                Decimal Section80DTotalGrossAmount = 0;
                Decimal Section80DTotalDeductibleAmount = 0;
                Decimal Section80ETotalQualifiedAmount = 0;
                Decimal Section80ETotalGrossAmount = 0;
                Decimal Section80ETotalDeductibleAmount = 0;
                Decimal Section80EETotalQualifiedAmount = 0;
                Decimal Section80EETotalGrossAmount = 0;
                Decimal Section80EETotalDeductibleAmount = 0;
                Decimal Section80DDTotalQualifiedAmount = 0;
                Decimal Section80DDTotalGrossAmount = 0;
                Decimal Section80DDTotalDeductibleAmount = 0;
                Decimal Section80GTotalQualifiedAmount = 0;
                Decimal Section80GTotalGrossAmount = 0;
                Decimal Section80GTotalDeductibleAmount = 0;
                Decimal Section80GGCTotalQualifiedAmount = 0;
                Decimal Section80GGCTotalGrossAmount = 0;
                Decimal Section80GGCTotalDeductibleAmount = 0;
                Decimal Section80UTotalQualifiedAmount = 0;
                Decimal Section80UTotalGrossAmount = 0;
                Decimal Section80UTotalDeductibleAmount = 0;
                Decimal Section80DDBTotalQualifiedAmount = 0;
                Decimal DeductionUnderSection24SelfOccupied = 0;
                Decimal Section80DDBTotalGrossAmount = 0;
                Decimal RebateAmount = 0;
                Decimal TaxableIncome = 0;
                Decimal Section80DDBTotalDeductibleAmount = 0;


                // dtbl2 is the per-head exemption breakdown and is returned as the DataSet's first
                // table. Its column order matches the Rows.Add calls that fill it.
                DataTable dtbl2 = new DataTable();
                dtbl2.Columns.Add("SalaryHeadId", typeof(Int32));
                dtbl2.Columns.Add("AllowanceName", typeof(String));
                dtbl2.Columns.Add("ExemptedAmount", typeof(Decimal));
                #region Date
                String StFDate = FinancialYear.ToString() + "-04-01";
                // The month-level queries and the month loop use the range 1 April to 30 March.
                // The tax computation query further down uses FYStartDate to FYEndDate instead.
                String EnDate = (FinancialYear + 1).ToString() + "-03-30";

                DateTime frmDate = Convert.ToDateTime(StFDate);
                DateTime toDate = Convert.ToDateTime(EnDate);
                #endregion

                #region EmployeeActualEarningSalaryHeads

                strSql = "select top 1 SalaryMonthYear from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + EmployeeId.ToString()
                        + " order by SalaryMonthYear desc";
                Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(strSql, ""));


                // Each year-wide table is loaded once and then filtered in memory per month with
                // DataTable.Select. This keeps the month loop to lookups rather than one query per
                // amount. The #-delimited values are date literals for the between filter.
                strSql = "SELECT  PRoll_EmployeeActualEarningSalaryHeads.*,PRoll_SalaryHeads.SalaryHeadName FROM PRoll_EmployeeActualEarningSalaryHeads " +
                            " INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualEarningSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                            " where EmployeeId=" + EmployeeId.ToString()
                            + " and SalaryMonthYear between #" + StFDate + "# and #" + EnDate + "#";

                DataTable DTSalaryStructureHeadsAmounts = new DataTable();
                SmartOfficePayroll_FillDataTable(strSql, "", DTSalaryStructureHeadsAmounts, "");

                // Arrears are keyed by the month they were earned in (ArrearEarnedMonth), not the
                // month they were paid, and are matched on that month in the loop.
                strSql = "SELECT  PRoll_EmployeeArrearAmount.*,PRoll_SalaryHeads.SalaryHeadName FROM PRoll_EmployeeArrearAmount " +
                            " INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeArrearAmount.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                            " where EmployeeId=" + EmployeeId.ToString()
                            + " and ArrearEarnedMonth between #" + StFDate + "# and #" + EnDate + "#";

                DataTable dtblArrear = new DataTable();
                SmartOfficePayroll_FillDataTable(strSql, "", dtblArrear, "");

                strSql = "select  PRoll_EmployeeActualDeductionSalaryHeads.*,PRoll_SalaryHeads.SalaryHeadName " +
                            " FROM PRoll_EmployeeActualDeductionSalaryHeads " +
                            " INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeActualDeductionSalaryHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId " +
                            " where EmployeeId=" + EmployeeId.ToString()
                            + " and SalaryMonthYear between #" + StFDate + "# and #" + EnDate + "#";
                DataTable DTSalaryStructureHeadsDeductions = new DataTable();
                SmartOfficePayroll_FillDataTable(strSql, "", DTSalaryStructureHeadsDeductions, "");

                strSql = "select *  from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId.ToString()
                            + " and SalaryMonthYear between #" + StFDate + "# and #" + EnDate + "#";
                DataTable DTEmployeeEPFESIPT = new DataTable();
                SmartOfficePayroll_FillDataTable(strSql, "", DTEmployeeEPFESIPT, "");

                DataTable DTFBPDetails = new DataTable();

                // FBPAmount is renamed SalaryHeadAmount so that rows from this table and from the
                // actual-earnings table can be summed by the same code in the gross step.
                strSql = " select FBPAmount as SalaryHeadAmount,SalaryMonthYear,SalaryHeadName,Proll_SalaryHeads.SalaryHeadId from PRoll_EmployeeEarnedFBPMonthWise " +
                        " inner join Proll_SalaryHeads on PRoll_EmployeeEarnedFBPMonthWise.SalaryHeadId=Proll_SalaryHeads.SalaryHeadId " +
                        "  where EmployeeId=" + EmployeeId.ToString()
                            + " and SalaryMonthYear between #" + StFDate + "# and #" + EnDate + "#" +
                            " order by SalaryMonthYear asc";
                SmartOfficePayroll_FillDataTable(strSql, "", DTFBPDetails, "");

                EmployeeManagement objEmployeeMan = new EmployeeManagement();
                // dtblExemptions ends up with one row per head holding its year total, built from
                // the monthly rows gathered in dtbFBPExemptions.
                DataTable dtblExemptions = new DataTable();
                dtblExemptions.Columns.Add("SalaryHeadId", typeof(Int32));
                dtblExemptions.Columns.Add("AllowanceName", typeof(String));
                dtblExemptions.Columns.Add("ExemptedAmount", typeof(Decimal));


                // dtbFBPExemptions receives at most one row per head per month inside the loop;
                // rows for the same head are merged after the loop.
                DataTable dtbFBPExemptions = new DataTable();
                dtbFBPExemptions.Columns.Add("SalaryHeadId", typeof(Int32));
                dtbFBPExemptions.Columns.Add("AllowanceName", typeof(String));
                dtbFBPExemptions.Columns.Add("ExemptedAmount", typeof(Decimal));


                // The loop starts at 1 April and steps one month at a time while the date is not
                // after 30 March. It therefore visits the first of each month from April to March,
                // twelve iterations for any year.
                while (frmDate <= toDate)
                {

                    // A positive id from the salary history for this month replaces the structure
                    // id. The replacement stays in force for later months until another positive
                    // id arrives, while 0 or less keeps the previous id, starting from the
                    // employee row's own id.
                    Int32 intSalaryHistoryUpdateSalaryStructureId = objEmployeeMan.GetSalaryStructureIdByPayrollProcessMonth(EmployeeId, frmDate.ToString("yyyy-MM-dd"));
                    if (intSalaryHistoryUpdateSalaryStructureId > 0)
                    {
                        intSalaryStructureId = intSalaryHistoryUpdateSalaryStructureId;
                    }

                    // Because the structure id can change between months, each month may use a
                    // different list of heads.
                    DataTable dtblHeads = objEmployeeMan.GetSalaryStructureHeadsDataTable(intSalaryStructureId, frmDate.ToString("yyyy-MM-dd"), true);
                    foreach (DataRow dr in dtblHeads.Rows)
                    {
                        // These Int16 conversions throw OverflowException above 32767, and
                        // Convert.ToBoolean throws if IsFBP is null.
                        // IsPayRemainingAmountTaxableAtEnd is the only flag read here with a null
                        // check.
                        Int32 intSalaryStructureHeadsId = Convert.ToInt16(dr["SalaryStructureHeadsId"]);

                        Int32 intSalaryHeadId = Convert.ToInt16(dr["SalaryHeadId"]);
                        Int32 intTDSExemptionReferenceId = Convert.ToInt16(dr["TDSExemptionReferenceId"]);
                        Int32 intNonTaxableUpperLimit = Convert.ToInt32(dr["NonTaxableUpperLimit"]);
                        Boolean blnIsFBP = Convert.ToBoolean(dr["IsFBP"]);
                        Boolean blnIsPayRemainingAmountTaxableAtEnd = dr["IsPayRemainingAmountTaxableAtEnd"] != DBNull.Value && Convert.ToBoolean(dr["IsPayRemainingAmountTaxableAtEnd"]);
                        String SalHeadName = Convert.ToString(dr["SalaryHeadName"]);
                        #region I.Gross
                        // Both TDS-reference lookups run once per head per month. With 20 heads
                        // that is 20 x 12 x 2 = 480 scalar queries for the year, plus the FBP
                        // declaration query for each exempt head.
                        strSql = "select 1 from PRoll_TDSRef where IsDisplayInForm16Gross=1 and TDSRefId=" + intTDSExemptionReferenceId.ToString();
                        if (SmartOfficePayroll_ExecuteScalarInt(strSql, "") == 1)
                        {
                            // When the gross flag is set, head 15 is left out of gross. The
                            // continue also skips the exemption step below for that head in that
                            // month.
                            if (intSalaryHeadId == 15)
                                continue;
                            DataRow[] drs;
                            // A head that is FBP and pays its remaining amount taxable at the end
                            // takes this month's FBP amount. Every other head takes this month's
                            // actually earned amount.
                            if (blnIsFBP && blnIsPayRemainingAmountTaxableAtEnd)
                            {
                                drs = DTFBPDetails.Select("SalaryHeadId=" + intSalaryHeadId.ToString() + " and SalaryMonthYear='" + frmDate.ToString("yyyy-MM-dd") + "'");
                            }
                            else
                            {
                                drs = DTSalaryStructureHeadsAmounts.Select("SalaryHeadId=" + intSalaryHeadId.ToString() + " and SalaryMonthYear='" + frmDate.ToString("yyyy-MM-dd") + "'");
                            }
                            // Arrears earned in this month for the head are added on top,
                            // whichever source supplied the regular amount. For example, earned
                            // 20000 plus an arrear of 3000 adds 23000 to gross.
                            DataRow[] drArrearAmounts = dtblArrear.Select("SalaryHeadId=" + intSalaryHeadId.ToString() + " and ArrearEarnedMonth='" + frmDate.ToString("yyyy-MM-dd") + "'");
                            foreach (DataRow drAmt in drs)
                            {
                                GrossSalarySection17 += Convert.ToDecimal(drAmt["SalaryHeadAmount"]);
                            }
                            foreach (DataRow DrAmt in drArrearAmounts)
                            {
                                GrossSalarySection17 += Convert.ToDecimal(DrAmt["ArrearAmount"]);
                            }
                        }
                        #endregion


                        #region A.Allowences Exemption

                        // The exemption step reads the earned-amount table even for FBP heads. It
                        // runs only when the employee is not flagged to zero section 10
                        // exemptions.
                        strSql = "select 1 from PRoll_TDSRef where IsDisplayInFormSec10Exemption=1 and TDSRefId=" + intTDSExemptionReferenceId.ToString();
                        if (SmartOfficePayroll_ExecuteScalarInt(strSql, "") == 1 && IsZeroSection10Exemption == false)
                        {
                            DataRow[] DTR = DTSalaryStructureHeadsAmounts.Select("SalaryHeadId=" + intSalaryHeadId.ToString()
                                                                    + " and SalaryMonthYear='" + frmDate.ToString("yyyy-MM-dd") + "'");

                            String NameOfSalaryHead = "";
                            Decimal AmountTotal_OfSalaryHead;
                            AmountTotal_OfSalaryHead = 0;

                            //For FBP Exemption
                            strSql = string.Format("select FBPDeclaredAmount from PRoll_EmployeeFBPMonthly where EmployeeId={0} and SalaryHeadId={1} and FinancialYear={2}", EmployeeId, intSalaryHeadId, FinancialYear);
                            // The declared amount is stored per head for the whole financial year,
                            // so the same value is read every month.
                            Decimal deciFBPDeclaredAmount = SmartOfficePayroll_ExecuteScalarDecimal(strSql, "");

                            foreach (DataRow dr1 in DTR)
                            {
                                // When a limit is set, each row counts for at most
                                // NonTaxableUpperLimit. With a limit of 1600, rows of 2000 and
                                // 1200 add 1600 + 1200 = 2800. A limit of 0 or less counts every
                                // row in full.
                                if (intNonTaxableUpperLimit > 0)
                                {
                                    Decimal SalaryEarned_SalHeadAmount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                                    AmountTotal_OfSalaryHead = AmountTotal_OfSalaryHead + (SalaryEarned_SalHeadAmount >= intNonTaxableUpperLimit ? intNonTaxableUpperLimit : SalaryEarned_SalHeadAmount);
                                }
                                else
                                {
                                    AmountTotal_OfSalaryHead = AmountTotal_OfSalaryHead + Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                                }

                                // A positive declared amount overwrites the running total after
                                // each row. Once any row exists, the month's figure is therefore
                                // the declared amount whatever was earned: with 5000 declared,
                                // rows of 2000 and 1200 still give 5000.
                                if (deciFBPDeclaredAmount > 0)
                                {
                                    AmountTotal_OfSalaryHead = deciFBPDeclaredAmount;
                                }

                                NameOfSalaryHead = Convert.ToString(dr1["SalaryHeadName"]);

                            }

                            // A month with no matching earned rows leaves the name empty and adds
                            // no row, so months without pay drop out of the exemption.
                            if (!string.IsNullOrWhiteSpace(NameOfSalaryHead))
                            {
                                dtbFBPExemptions.Rows.Add(intSalaryHeadId, NameOfSalaryHead, AmountTotal_OfSalaryHead);
                            }

                        }
                        #endregion
                    }

                    frmDate = frmDate.AddMonths(1);
                }

                // The monthly rows are grouped by head: ToTable(true, "SalaryHeadId") yields the
                // distinct head ids, and each head is summed across its months. For example,
                // twelve months at 1600 give 19200.
                if (IsZeroSection10Exemption == false)
                {
                    foreach (DataRow drFB in dtbFBPExemptions.DefaultView.ToTable(true, "SalaryHeadId").Rows)
                    {
                        String StrSalHeadID = drFB["SalaryHeadId"].ToString();

                        if (!string.IsNullOrWhiteSpace(StrSalHeadID))
                        {

                            DataRow[] dr = dtbFBPExemptions.Select("SalaryHeadId=" + StrSalHeadID);

                            Decimal TotalAmountForSalHead = 0;

                            String NameOfSalaryHead = "";
                            foreach (DataRow dr1 in dr)
                            {
                                NameOfSalaryHead = dr1["AllowanceName"].ToString();
                                TotalAmountForSalHead = TotalAmountForSalHead + Convert.ToDecimal(dr1["ExemptedAmount"]);
                            }



                            {
                                // A positive YearlyTotalAmount declared for the head replaces the
                                // summed months, so a yearly total of 15000 turns the 19200 above
                                // into 15000.
                                Decimal deciFBPDeclaredAmount = SmartOfficePayroll_ExecuteScalarDecimal("select  YearlyTotalAmount from PRoll_EmployeeFBPMonthly "
                                        + " where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + " and SalaryHeadId=" + StrSalHeadID, "");

                                if (deciFBPDeclaredAmount > 0)
                                {
                                    TotalAmountForSalHead = deciFBPDeclaredAmount;
                                }

                                // The head id is passed as text here; the Int32 column converts it
                                // when the row is inserted.
                                dtblExemptions.Rows.Add(StrSalHeadID, NameOfSalaryHead, TotalAmountForSalHead);
                            }

                        }

                    }
                }
                // Taxable additional earnings paid within the year are summed in one query and
                // added straight to gross salary, with no per-head breakdown.
                strSql = "select SUM (Amount) from PRoll_EmployeeAdditionalEarnings inner join proll_AdditionalEarning" +
                        " on PRoll_EmployeeAdditionalEarnings.AdditionalEarningId=proll_AdditionalEarning.AdditionalEarningId" +
                        " where IsTaxable=true and EmployeeId=" + EmployeeId.ToString() + " and PayMonth between #" + StFDate + "# and #" + EnDate + "#";
                Decimal decFBPDeclaredAmount1 = SmartOfficePayroll_ExecuteScalarDecimal(strSql, "");

                GrossSalarySection17 = GrossSalarySection17 + decFBPDeclaredAmount1;

                // Each head's year exemption is copied into dtbl2. For a head that requires proof
                // and also accepts declarations, the amount is replaced by the head's
                // YearlyTotalAmount, whether that is higher or lower than the summed figure.
                foreach (DataRow dr in dtblExemptions.Rows)
                {
                    Int32 intSalaryHeadId = Convert.ToInt16(dr["SalaryHeadId"]);
                    Decimal ExemptedAmount = Convert.ToDecimal(dr["ExemptedAmount"]);
                    String AllowanceName = Convert.ToString(dr["AllowanceName"]);

                    // Both flag checks compare the column against the text 'true'.
                    strSql = "select 1 from PRoll_SalaryHeads where SalaryHeadId=" + intSalaryHeadId.ToString() + " and IsProfSubmissionRequired='true'";
                    if (SmartOfficePayroll_ExecuteScalarInt(strSql, "") == 1)
                    {
                        strSql = "select sum(SubmittedProffAmount) from PRoll_FBPEmployeeProfSubmissionDetails " +
                                    " where EmployeeId=" + EmployeeId.ToString()
                                    + " and InvoiceDate between #" + StFDate + "# and #" + EnDate + "#"
                                    + " and IsApproved='true' and SalaryHeadId=" + intSalaryHeadId.ToString();
                        // The query text is built against the submission-details table and then
                        // has that table name swapped, so the sum is taken from
                        // PRoll_FBPMonthlyPaidProofDetails.
                        decFBPDeclaredAmount1 = SmartOfficePayroll_ExecuteScalarDecimal(strSql.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "");


                        strSql = "select 1 from PRoll_SalaryHeads where SalaryHeadId=" + intSalaryHeadId.ToString() + " and IsAcceptDeclaration='true'";
                        if (SmartOfficePayroll_ExecuteScalarInt(strSql, "") == 1)
                        {
                            ExemptedAmount = SmartOfficePayroll_ExecuteScalarDecimal("select  YearlyTotalAmount from PRoll_EmployeeFBPMonthly "
                                    + " where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + " and SalaryHeadId=" + intSalaryHeadId.ToString(), "");
                        }
                    }


                    dtbl2.Rows.Add(intSalaryHeadId, AllowanceName, ExemptedAmount);
                }

                // HRA is not a per-head row. Its yearly exemption comes from the employee's HRA
                // tax computation for the year and is added under the fixed id 1000 with the name
                // "HRA Exemption", unless IsZeroHRA is set.
                if (IsZeroHRADeduction == false)
                {
                    strSql = "select HRAExemption from PRoll_EmployeeHRATaxComputation where EmployeeId=" + EmployeeId.ToString()
                            + " and FinancialYear=" + FinancialYear.ToString();
                    Decimal decHRAAmt = SmartOfficePayroll_ExecuteScalarDecimal(strSql, "");

                    dtbl2.Rows.Add(1000, "HRA Exemption", decHRAAmt);
                }

                Decimal deciTotalExemptions = 0;
                // Compute over an empty table returns DBNull, which Convert.ToDecimal rejects. The
                // sum is therefore taken only when rows exist, and with no rows the total stays 0.
                if (dtbl2.Rows.Count > 0)
                {
                    deciTotalExemptions = Convert.ToDecimal(dtbl2.Compute("sum(ExemptedAmount)", ""));

                }
                // For example, gross 600000 less exemptions of 19200 and an HRA of 50000 leaves
                // 530800.
                BalanceGrossLessAllowence = GrossSalarySection17 - deciTotalExemptions;
                #endregion
                #endregion
                DataTable dtblPrevEmployements = new DataTable();
                Decimal decimalPreEmpPTAmt = 0;
                Decimal decimalPreEmpIncome = 0;
                // Previous-employment income and professional tax for the same financial year are
                // read here; the income is added after exemptions and the tax joins the PT
                // deduction later.
                strSql = "select IncomeAfterExemption,ProvidentFund,ProfessionalTax from PRoll_PreviousEmploymentIncomes where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(strSql, "", dtblPrevEmployements, "");

                // Every previous-employment row is added to the totals; with none, both values
                // stay 0.
                foreach (DataRow dr in dtblPrevEmployements.Rows)
                {
                    decimalPreEmpIncome += Convert.ToDecimal(dr["IncomeAfterExemption"]);
                    Convert.ToDecimal(dr["ProvidentFund"]);
                    decimalPreEmpPTAmt += Convert.ToDecimal(dr["ProfessionalTax"]);
                }


                // Previous-employment income is added after the exemptions are subtracted, so it
                // is never reduced by this employer's section 10 amounts: 530800 plus 100000 gives
                // 630800.
                BalanceGrossLessAllowence = BalanceGrossLessAllowence + decimalPreEmpIncome;
                // dtbl2 is added first, so it sits at index 0 of the DataSet; the summary table is
                // added last, at index 1.
                ds.Tables.Add(dtbl2);


                #region II.Taxable
                // The year's rows and any rows with no PayrollMonth are ordered newest first, and
                // only Rows[0] is read. The most recent stored computation therefore supplies
                // every tax figure, and with no rows they all stay 0.
                strSql = "select *  from PRoll_EmployeeTaxComputation where EmployeeId=" + EmployeeId.ToString()
                               + "  and (PayrollMonth between #" + FYStartDate.ToString("yyyy-MM-dd") + "# and #" + FYEndDate.ToString("yyyy-MM-dd") + "# or PayrollMonth is null) order by PayrollMonth desc";
                DataTable DTEmployeeTaxDetails = new DataTable();
                SmartOfficePayroll_FillDataTable(strSql, "", DTEmployeeTaxDetails, "");
                Decimal RawTaxRoundOff = 0;
                Decimal TaxedeductedRoundOff = 0;
                Decimal deciStandardDeductionAmount = 0;
                Decimal deciITDeductionAmount = 0;
                if (DTEmployeeTaxDetails.Rows.Count > 0)
                {
                    // CalculatedRawTax, RebateAmount, TaxToBePaidRawTax, TaxToBePaidEduCess and
                    // TaxToBePaid are read without a null check, so a null in any of them throws.
                    // The remaining columns fall back to 0 when null.
                    RawTaxRoundOff = Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["CalculatedRawTax"]);
                    RebateAmount = Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["RebateAmount"]);
                    TaxOnTotalIncome = Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["TaxToBePaidRawTax"]);
                    EducationCessAmount = Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["TaxToBePaidEduCess"]);
                    TaxAfterRebate = Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["TaxToBePaid"]);
                    // TotalExemptedAmount becomes the chapter VI-A total shown in the report,
                    // after rounding below. It is not built from the per-section deductibles
                    // collected later.
                    TaxedeductedRoundOff = DTEmployeeTaxDetails.Rows[0]["TotalExemptedAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["TotalExemptedAmount"]);
                    TaxPayableInVerification = Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["TaxToBePaid"]);
                    deciStandardDeductionAmount = DTEmployeeTaxDetails.Rows[0]["StanderedDeductionAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["StanderedDeductionAmount"]);
                    // The RebateAmount column is read twice. The first copy is rounded below and
                    // shown as ReliefUnderSection89, while this null-guarded copy is shown
                    // unrounded as RebateAmount.
                    deciITDeductionAmount = DTEmployeeTaxDetails.Rows[0]["RebateAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["RebateAmount"]);
                    TaxableIncome = DTEmployeeTaxDetails.Rows[0]["TaxableIncome"] == DBNull.Value ? 0 : Convert.ToDecimal(DTEmployeeTaxDetails.Rows[0]["TaxableIncome"]);
                }

                // Professional tax is this employer's PTAmount for the year plus the previous
                // employer's. When IsZeroPTDeduction is set it stays 0, including the
                // previous-employment part.
                if (IsZeroPTDeduction == false)
                {
                    strSql = "select sum(PTAmount) from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear between #" + StFDate + "# and #" + EnDate + "#";
                    DeductionUnderProfessionalTax = SmartOfficePayroll_ExecuteScalarDecimal(strSql, "");
                    DeductionUnderProfessionalTax = DeductionUnderProfessionalTax + decimalPreEmpPTAmt;

                }
                // The entertainment allowance part stays 0 in this method, so the total is PT plus
                // the standard deduction, for example 2500 + 50000 = 52500.
                TotalDeduction = DeductionUnderEntertainmentAllowence + DeductionUnderProfessionalTax + deciStandardDeductionAmount;

                #endregion
                // Continuing the example, 630800 - 52500 = 578300.
                IncomeAfterTotalDeduction = BalanceGrossLessAllowence - TotalDeduction;
                strSql = "select (OtherIncome1+OtherIncome2) from PRoll_EmployeeOtherIncome " +
                            " where FinancialYear=" + FinancialYear.ToString() + " and EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_ExecuteScalarDecimal(strSql, "");
                #region Chapter-VIA-Details

                // The chapter VI-A sections are read only when IsZeroITDeduction is not set;
                // otherwise every per-section figure stays 0. Each block filters exemption names
                // by a pattern for the year and sums actual, declared and deductible amounts.
                if (IsZeroITDeduction == false)
                {
                    // The space and hyphen after 80C keep names such as "80CCC -" or "80CCD1 -"
                    // out of this query, and rows named exactly PF Deduction are counted as 80C. A
                    // null ActualAmount throws, while null declared and deductible amounts count
                    // as 0.
                    strSql = "select ExemptionName,DeclaredAmount,ActualAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                        " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName ALIKE '%80C -%' or ExemptionName='PF Deduction')";
                    DataTable dtbl3 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl3, "");
                    foreach (DataRow dr in dtbl3.Rows)
                    {
                        Section80CTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80CTotalGrossAmount += dr["DeclaredAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeclaredAmount"]);
                        Section80CDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    // The summed 80C deductible is capped at 150000, so rows of 120000 and 60000
                    // give 180000, reported as 150000. This capped value reaches the summary only
                    // through the Section80CDeductibleAmount column added at the end;
                    // Section80CTotalDeductibleAmount stays 0.
                    if (Section80CDeductibleAmount > 150000)
                    {
                        Section80CDeductibleAmount = 150000;
                    }
                    #region Section 80D
                    // The pattern '%80D -%' does not match "80DD -" or "80DDB -" names, because
                    // the character after 80D must be a space. The deductible sum goes to
                    // Section80DDeductibleAmount, and Section80DTotalDeductibleAmount stays 0.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80D -%')";
                    DataTable dtbl4 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl4, "");
                    foreach (DataRow dr in dtbl4.Rows)
                    {
                        Section80DTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80DTotalGrossAmount += Convert.ToDecimal(dr["DeclaredAmount"]);
                        Section80DDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }

                    #endregion

                    #region Section 80G
                    // This pattern has no space before the hyphen. Names matching '%80GGC-%' are
                    // picked up both here and by the 80GGC block below, so such rows count in both
                    // sets of totals. Section80GTotalDeductibleAmount stays 0.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + "and   (ExemptionName like '%80G-%' or ExemptionName like '%80GGC-%')";
                    DataTable dtbl5 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl5, "");
                    foreach (DataRow dr in dtbl5.Rows)
                    {
                        Section80GTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        // The 80G gross accumulates each row's actual plus declared amount, and
                        // the deductible sum goes into the 80CCG field, not an 80G one.
                        Section80GTotalGrossAmount += Convert.ToDecimal(dr["ActualAmount"]) + Convert.ToDecimal(dr["DeclaredAmount"]);
                        Section80CCGDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion

                    #region Section 80CCD1
                    // For 80CCD1 only the deductible amount is summed, into
                    // Section80CCDDeductibleAmount.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80CCD1 -%')";
                    DataTable dtbl7 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl7, "");
                    foreach (DataRow dr in dtbl7.Rows)
                    {
                        Section80CCDDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion

                    #region Section 80GGC
                    // The 80GGC, 80U, 80DD and 80DDB blocks add ActualAmount to both the qualified
                    // and the gross totals; DeclaredAmount is selected but not added.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80GGC-%')";
                    DataTable dtbl6 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl6, "");
                    foreach (DataRow dr in dtbl6.Rows)
                    {
                        Section80GGCTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80GGCTotalGrossAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80GGCTotalDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion

                    #region Section 80CCC
                    // As in the 80D, 80CCG, 80E and 80EE blocks, declared amounts go to the gross
                    // total and actual amounts to the qualified total.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80CCC -%')";
                    DataTable dtbl8 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl8, "");
                    foreach (DataRow dr in dtbl8.Rows)
                    {
                        Section80CCCTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80CCCTotalGrossdAmount += Convert.ToDecimal(dr["DeclaredAmount"]);
                        Section80CCCTotalDeducitibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion

                    #region Section 80CCG
                    // This block fills Section80CCGTotalDeductibleAmount, a separate field from
                    // the Section80CCGDeductibleAmount filled by the 80G block.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80CCG -%')";
                    DataTable dtbl9 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl9, "");
                    foreach (DataRow dr in dtbl9.Rows)
                    {
                        Section80CCGTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80CCGTotalGrossdAmount += Convert.ToDecimal(dr["DeclaredAmount"]);
                        Section80CCGTotalDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion

                    #region Section 80E
                    // The pattern '%80E -%' leaves out "80EE -" names, because the character after
                    // 80E must be a space.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80E -%')";
                    DataTable dtbl10 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl10, "");
                    foreach (DataRow dr in dtbl10.Rows)
                    {
                        // Each row's deductible is appended to a text list ending in $, so rows of
                        // 20000 and 15000 give "20000$15000$", with the exact text following the
                        // decimal's scale. This list becomes the Section80EDeductibleAmount
                        // column, alongside the numeric total.
                        Section80EDeductibleAmount = Section80EDeductibleAmount + ((dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"])).ToString() + "$");
                        Section80ETotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80ETotalGrossAmount += Convert.ToDecimal(dr["DeclaredAmount"]);
                        Section80ETotalDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion

                    #region Section 80EE
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80EE -%')";
                    DataTable dtbl11 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl11, "");
                    foreach (DataRow dr in dtbl11.Rows)
                    {
                        Section80EEDeductibleAmount = Section80EEDeductibleAmount + ((dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"])).ToString() + "$");
                        Section80EETotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80EETotalGrossAmount += Convert.ToDecimal(dr["DeclaredAmount"]);
                        Section80EETotalDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion

                    #region Section 80U
                    // The pattern '%80U%' has no hyphen, so any name containing 80U matches.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80U%')";
                    DataTable dtbl12 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl12, "");
                    foreach (DataRow dr in dtbl12.Rows)
                    {
                        Section80UTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80UTotalGrossAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80UTotalDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }

                    #endregion

                    #region Section 80DD
                    // The pattern '%80DD -%' leaves out "80DDB -" names, because B follows 80DD
                    // there.
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80DD -%')";
                    DataTable dtbl13 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl13, "");
                    foreach (DataRow dr in dtbl13.Rows)
                    {
                        Section80DDTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80DDTotalGrossAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80DDTotalDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion

                    #region Section 80DDB
                    strSql = "select ActualAmount,DeclaredAmount,DeductibleAmount " +
                                    " FROM  PRoll_EmployeeTDSExemption INNER JOIN " +
                                    " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId " +
                                    " where EmployeeId=" + EmployeeId.ToString() + " and PRoll_EmployeeTDSExemption.FinancialYear=" + FinancialYear.ToString()
                                    + " and   (ExemptionName like '%80DDB -%')";
                    DataTable dtbl14 = new DataTable();
                    SmartOfficePayroll_FillDataTable(strSql, "", dtbl14, "");
                    foreach (DataRow dr in dtbl14.Rows)
                    {
                        Section80DDBTotalQualifiedAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80DDBTotalGrossAmount += Convert.ToDecimal(dr["ActualAmount"]);
                        Section80DDBTotalDeductibleAmount += dr["DeductibleAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DeductibleAmount"]);
                    }
                    #endregion
                }
                #endregion
                #region House Loan & Self Hose Property Deduction
                Decimal decHouseLoanInterestAmount = 0;
                Decimal decSelfOccupiedIntAmt = 0;
                if (IsZeroITDeduction == false)
                {
                    // The let-out property's ITDeductionAmount is held in decSelfOccupiedIntAmt
                    // and the self-occupied property's TotalEligibleDeduction in
                    // decHouseLoanInterestAmount. Both stay 0 when IsZeroITDeduction is set.
                    strSql = "select ITDeductionAmount from PRoll_EmployeeLetOutHouseProperty where EmployeeId=" + EmployeeId.ToString()
                            + " and FinancialYear=" + FinancialYear.ToString();

                    decSelfOccupiedIntAmt = SmartOfficePayroll_ExecuteScalarDecimal(strSql, "");

                    strSql = "select TotalEligibleDeduction from PRoll_EmployeeSelfOccupiedHouseProperty where EmployeeId=" + EmployeeId.ToString()
                            + " and FinancialYear=" + FinancialYear.ToString();

                    decHouseLoanInterestAmount = SmartOfficePayroll_ExecuteScalarDecimal(strSql, "");
                }
                #endregion
                #region Other House Loan & Self Hose Property Deduction
                strSql = " select sum(OtherIncome1)+sum(OtherIncome2) from PRoll_EmployeeOtherIncome" +
                            " where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();

                // The value is other income plus the let-out amount minus the self-occupied
                // deduction; other income is read even when IsZeroITDeduction is set. For example,
                // 10000 + 5000 - 200000 = -185000. It is reported as OtherIncomedByEmployee, while
                // the self-occupied amount itself is reported as
                // DeductionUnderSection24SelfOccupied.
                DeductionUnderSection24SelfOccupied = SmartOfficePayroll_ExecuteScalarDecimal(strSql, "") + decSelfOccupiedIntAmt - decHouseLoanInterestAmount;
                #endregion
                // Continuing the example, 578300 + (-185000) = 393300.
                GrossTotalAfterTotalIncome = IncomeAfterTotalDeduction + DeductionUnderSection24SelfOccupied;
                // Convert.ToInt64 on a decimal rounds to the nearest whole number with ties to
                // even, so 1234.5 becomes 1234 and 1235.5 becomes 1236. Converting back to decimal
                // keeps the value whole for display.
                TotalDeductibleAmountUnderChapterV1A = Convert.ToDecimal(Convert.ToInt64(TaxedeductedRoundOff));

                // Continuing the example with a chapter VI-A total of 150000, 393300 - 150000 =
                // 243300, which is then rounded the same way.
                TotalIncomeAfterDeductibleAmountUnderChapterV1A = GrossTotalAfterTotalIncome - TotalDeductibleAmountUnderChapterV1A;
                TotalIncomeAfterDeductibleAmountUnderChapterV1A = Convert.ToDecimal(Convert.ToInt64(TotalIncomeAfterDeductibleAmountUnderChapterV1A));

                // The raw tax, rebate, cess and tax-to-be-paid figures are rounded the same way;
                // TaxOnTotalIncome and TaxPayableInVerification are left unrounded.
                RawTaxRoundOff = Convert.ToDecimal(Convert.ToInt64(RawTaxRoundOff));
                RebateAmount = Convert.ToDecimal(Convert.ToInt64(RebateAmount));
                EducationCessAmount = Convert.ToDecimal(Convert.ToInt64(EducationCessAmount));
                TaxAfterRebate = Convert.ToDecimal(Convert.ToInt64(TaxAfterRebate));

                // Periodwiththeemployer joins the two period strings, for example "01-04-2023 to
                // 31-03-2024".
                String strAddress = StartDateForFrom + " to " + EndDateForTo;
                // The summary row comes from a select with no FROM clause whose columns are all
                // quoted literals, so every column arrives as text. Free-text values pass through
                // EscapeForm16SqlText, and numbers use the current culture's decimal separator.
                // Some columns carry a differently named variable: RawTaxRoundOff as
                // TaxOnTotalIncome, TaxOnTotalIncome as TaxAfterRebate, TaxAfterRebate as
                // TotalTaxPayable and RebateAmount as ReliefUnderSection89, while
                // TaxPayableFinalAmount is 0.
                strSql = "select   '" + EmployeeId.ToString() + "' as EmployeeId" +
                ",'" + EscapeForm16SqlText(masterCompanyName) + "' as MasterCompanyName" +
                ", '" + StartDateForFrom + "' as PeriodOfEmploymentYearFrom, '" + EndDateForTo + "' as PeriodOfEmploymentYearTo" +
                ", '" + EscapeForm16SqlText(strEmpAddress) + "' as EmployeeAddress, '" + EscapeForm16SqlText(strCompanyAddress) + "' as MasterCompanyAddress, '" + EscapeForm16SqlText(strCompanyPAN) + "' as CompanyPanno" +
                ", '" + EscapeForm16SqlText(strEmployerCompanyTANno) + "' as CompanyTanno, '" + EscapeForm16SqlText(strEmployerCompanyName) + "' as ComapnyNameWithBranchAddress, '" + AssessmentYear + "' as AssessmentYear, '" + strAddress + "' as Periodwiththeemployer " +
                ",  '" + EscapeForm16SqlText(strEmpCode) + "' as EmployeeCode" +
                ",'" + EscapeForm16SqlText(strEmpName) + "' as EmployeeName" +
                ",'" + EscapeForm16SqlText(strEmpPAN) + "' as PANNo" +
                ",'" + GrossSalarySection17.ToString() + "' as GrossSalarySection17" +
                ",'" + GrossSalarySection17_2.ToString() + "' as GrossSalarySection17_2" +
                ",'" + GrossSalarySection17_3.ToString() + "' as GrossSalarySection17_3" +
                ",'" + GrossSalarySection17.ToString() + "' as TotalGrossSalary" +
                ",'" + AllowenceExemptedHRA.ToString() + "' as AllowenceExemptedHRA" +
                ",'" + AllowenceExemptedLTA.ToString() + "' as AllowenceExemptedLTA" +
                ",'" + AllowenceExemptedConveyance.ToString() + "' as AllowenceExemptedConveyance" +
                ",'" + AllowenceExemptedMedical.ToString() + "' as AllowenceExemptedMedical" +
                ",'" + BalanceGrossLessAllowence.ToString() + "' as BalanceGrossLessAllowence" +
                ",'" + decimalPreEmpIncome.ToString() + "' as TotalIncomePreviousEmployment" +
                ",'" + DeductionUnderEntertainmentAllowence.ToString() + "' as DeductionUnderEntertainmentAllowence" +
                ",'" + DeductionUnderProfessionalTax.ToString() + "' as DeductionUnderProfessionalTax" +
                ",'" + TotalDeduction.ToString() + "' as TotalDeduction" +
                ",'" + IncomeAfterTotalDeduction.ToString() + "' as IncomeAfterTotalDeduction" +
                ",'" + DeductionUnderSection24SelfOccupied.ToString() + "' as OtherIncomedByEmployee" +
                ",'" + GrossTotalAfterTotalIncome.ToString() + "' as GrossTotalAfterTotalIncome" +
                ",'" + TaxPayableInVerification + "' as TaxPayableInVerification" +
                ",'" + Section80CCCName + "' as Section80CCCName" +
                ",'" + Section80CCCGrossAmount + "' as Section80CCCGrossAmount" +
                ",'" + Section80CCCQualifyingAmount + "' as Section80CCCQualifyingAmount" +
                ",'" + Section80CCCDeductibleAmount + "' as Section80CCCDeductibleAmount" +
                ",'" + Section80CCGName + "' as Section80CCGName" +
                ",'" + Section80CCGGrossAmount + "' as Section80CCGGrossAmount" +
                ",'" + Section80CCGQualifyingAmount + "' as Section80CCGQualifyingAmount" +
                ",'" + Section80CCGDeductibleAmount.ToString() + "' as Section80CCGDeductibleAmount" +
                ",'" + Section80DName + "' as Section80DName" +
                ",'" + Section80DDeductibleAmount.ToString() + "' as Section80DDeductibleAmount" +
                ",'" + Section80EName + "' as Section80EName" +
                ",'" + Section80EGrossAmount + "' as Section80EGrossAmount" +
                ",'" + Section80EQualifyingAmount + "' as Section80EQualifyingAmount" +
                ",'" + Section80EDeductibleAmount + "' as Section80EDeductibleAmount" +
                ",'" + Section80DDName + "' as Section80DDName" +
                ",'" + Section80DDGrossAmount + "' as Section80DDGrossAmount" +
                ",'" + Section80DDQualifyingAmount + "' as Section80DDQualifyingAmount" +
                ",'" + Section80DDDeductibleAmount + "' as Section80DDDeductibleAmount" +
                ",'" + Section80CCDDeductibleAmount.ToString() + "' as Section80CCDDeductibleAmount" +
                ",'" + Section80GName + "' as Section80GName" +
                ",'" + Section80GGrossAmount + "' as Section80GGrossAmount" +
                ",'" + Section80GQualifyingAmount + "' as Section80GQualifyingAmount" +
                ",'" + Section80GDeductibleAmount + "' as Section80GDeductibleAmount" +
                ",'" + Section80GGCName + "' as Section80GGCName" +
                ",'" + Section80GGCGrossAmount + "' as Section80GGCGrossAmount" +
                ",'" + Section80GGCQualifyingAmount + "' as Section80GGCQualifyingAmount" +
                ",'" + Section80GGCDeductibleAmount + "' as Section80GGCDeductibleAmount" +
                ",'" + Section80UName + "' as Section80UName" +
                ",'" + Section80UGrossAmount + "' as Section80UGrossAmount" +
                ",'" + Section80UQualifyingAmount + "' as Section80UQualifyingAmount" +
                ",'" + Section80UDeductibleAmount + "' as Section80UDeductibleAmount" +
                ",'" + Section80DDBName + "' as Section80DDBName" +
                ",'" + Section80DDBGrossAmount + "' as Section80DDBGrossAmount" +
                ",'" + Section80DDBQualifyingAmount + "' as Section80DDBQualifyingAmount" +
                ",'" + Section80DDBDeductibleAmount + "' as Section80DDBDeductibleAmount" +
                ",'" + TotalDeductibleAmountUnderChapterV1A.ToString() + "' as TotalDeductibleAmountUnderChapterV1A" +
                ",'" + TotalIncomeAfterDeductibleAmountUnderChapterV1A.ToString() + "' as TotalIncomeAfterDeductibleAmountUnderChapterV1A" +
                ",'" + RawTaxRoundOff.ToString() + "' as TaxOnTotalIncome" +
                ",'" + TaxOnTotalIncome.ToString() + "' as TaxAfterRebate" +
                ",'" + EducationCessAmount.ToString() + "' as EducationCessAmount" +
                ",'" + TaxAfterRebate.ToString() + "' as TotalTaxPayable" +
                ",'" + TaxPayableFinalAmount.ToString() + "' as TaxPayableFinalAmount" +
                ",'" + RebateAmount.ToString() + "' as ReliefUnderSection89" +
                ",'" + Section80CTotalGrossAmount.ToString() + "' as Section80CTotalGrossAmount" +
                ",'" + Section80CTotalDeductibleAmount.ToString() + "' as Section80CTotalDeductibleAmount" +
                ",'" + Section80CCCTotalQualifiedAmount.ToString() + "' as Section80CCCTotalQualifiedAmount" +
                ",'" + Section80CCCTotalGrossdAmount.ToString() + "' as Section80CCCTotalGrossdAmount" +
                ",'" + Section80CCCTotalDeducitibleAmount.ToString() + "' as Section80CCCTotalDeducitibleAmount" +
                ",'" + Section80CCGTotalQualifiedAmount.ToString() + "' as Section80CCGTotalQualifiedAmount" +
                ",'" + Section80CCGTotalGrossdAmount.ToString() + "' as Section80CCGTotalGrossdAmount" +
                ",'" + Section80CCGTotalDeductibleAmount.ToString() + "' as Section80CCGTotalDeductibleAmount" +
                ",'" + Section80DTotalQualifiedAmount.ToString() + "' as Section80DTotalQualifiedAmount" +
                ",'" + Section80DTotalGrossAmount.ToString() + "' as Section80DTotalGrossAmount" +
                ",'" + Section80DTotalDeductibleAmount.ToString() + "' as Section80DTotalDeductibleAmount" +
                ",'" + Section80ETotalQualifiedAmount.ToString() + "' as Section80ETotalQualifiedAmount" +
                ",'" + Section80ETotalGrossAmount.ToString() + "' as Section80ETotalGrossAmount" +
                ",'" + Section80ETotalDeductibleAmount.ToString() + "' as Section80ETotalDeductibleAmount" +
                ",'" + Section80EETotalQualifiedAmount.ToString() + "' as Section80EETotalQualifiedAmount" +
                ",'" + Section80EETotalGrossAmount.ToString() + "' as Section80EETotalGrossAmount" +
                ",'" + Section80EETotalDeductibleAmount.ToString() + "' as Section80EETotalDeductibleAmount" +
                ",'" + Section80DDTotalQualifiedAmount.ToString() + "' as Section80DDTotalQualifiedAmount" +
                ",'" + Section80DDTotalGrossAmount.ToString() + "' as Section80DDTotalGrossAmount" +
                ",'" + Section80DDTotalDeductibleAmount.ToString() + "' as Section80DDTotalDeductibleAmount" +
                ",'" + Section80GTotalQualifiedAmount.ToString() + "' as Section80GTotalQualifiedAmount" +
                ",'" + Section80GTotalGrossAmount.ToString() + "' as Section80GTotalGrossAmount" +
                ",'" + Section80GTotalDeductibleAmount.ToString() + "' as Section80GTotalDeductibleAmount" +
                ",'" + Section80GGCTotalQualifiedAmount.ToString() + "' as Section80GGCTotalQualifiedAmount" +
                ",'" + Section80GGCTotalGrossAmount.ToString() + "' as Section80GGCTotalGrossAmount" +
                ",'" + Section80GGCTotalDeductibleAmount.ToString() + "' as Section80GGCTotalDeductibleAmount" +
                ",'" + Section80UTotalQualifiedAmount.ToString() + "' as Section80UTotalQualifiedAmount" +
                ",'" + Section80UTotalGrossAmount.ToString() + "' as Section80UTotalGrossAmount" +
                ",'" + Section80UTotalDeductibleAmount.ToString() + "' as Section80UTotalDeductibleAmount " +
                ",'" + Section80DDBTotalQualifiedAmount.ToString() + "' as Section80DDBTotalQualifiedAmount" +
                ",'" + decHouseLoanInterestAmount.ToString() + "' as DeductionUnderSection24SelfOccupied" +
                ",'" + Section80DDBTotalGrossAmount.ToString() + "' as Section80DDBTotalGrossAmount" +
                ",'" + deciITDeductionAmount.ToString() + "' as RebateAmount" +
                ",'" + TaxableIncome.ToString() + "' as TaxableIncome" +
                ",'" + Section80DDBTotalDeductibleAmount.ToString() + "' as Section80DDBTotalDeductibleAmount";
                DataTable dtbl1 = new DataTable();
                // The Rows[0] assignments below rely on this select returning its single row.
                SmartOfficePayroll_FillDataTable(strSql, "", dtbl1, "");

                // The four 80C columns are added afterwards as string columns and filled on the
                // one row. The capped decimal is converted to text when assigned.
                dtbl1.Columns.Add("Section80CName");
                dtbl1.Columns.Add("Section80CGrossAmount");
                dtbl1.Columns.Add("Section80CQualifyingAmount");
                dtbl1.Columns.Add("Section80CDeductibleAmount");

                dtbl1.Rows[0]["Section80CName"] = Section80CName;
                dtbl1.Rows[0]["Section80CGrossAmount"] = Section80CGrossAmount;
                dtbl1.Rows[0]["Section80CQualifyingAmount"] = Section80CQualifyingAmount;
                dtbl1.Rows[0]["Section80CDeductibleAmount"] = Section80CDeductibleAmount;
                ds.Tables.Add(dtbl1);


            }
            finally
            {
                // Runs on success and on any exception, so the connection opened at the start is
                // released. An exception still propagates, and ds is not returned in that case.
                CloseConnection();
            }

            return ds;
        }

        /// <summary>
        /// Doubles every single quote so that text can sit inside the quoted literals of the
        /// summary select: "it's" becomes "it''s". A null value becomes an empty string.
        /// </summary>
        private static String EscapeForm16SqlText(String Value)
        {
            return Value == null ? "" : Value.Replace("'", "''");
        }
    }
}
