/*
 * Builds the data behind the supplementary PF and ESI challans, the regular ESI challan, the
 * employee pay-out statement and a Factory Act employee register. The DataSet methods each open a
 * connection and fill several DataTables through SmartOfficePayroll_FillDataTable. They add the
 * tables to a DataSet in a fixed order and close the connection in a finally block, so callers
 * read the results by table index. Comma-separated employee ID lists go through
 * SanitizeEmployeeIdList before they are spliced into IN clauses. FactoryAct works differently: it
 * runs one query per employee and builds a single flat table of strings, without calling
 * OpenConnection or CloseConnection itself.
 */
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
using MoreLinq;
using NCalc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;

namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        /// <summary>
        /// Rebuilds a comma-separated ID list so that it holds only entries that parse as integers,
        /// for splicing into SQL IN clauses. For example, " 12, abc,007,-3" becomes "12,7,-3".
        /// </summary>
        private static string SanitizeEmployeeIdList(string EmployeeIds)
        {
            // Null or empty input gives an empty string, and the loop below never runs.
            if (string.IsNullOrEmpty(EmployeeIds))
                return "";

            List<string> ids = new List<string>();
            foreach (string id in EmployeeIds.Split(','))
            {
                int value;
                // Each piece is trimmed and parsed, and an entry that is not an integer is
                // silently dropped. The ID is written back through int.ToString, so only canonical
                // digits, with an optional minus sign, reach the query.
                if (int.TryParse(id.Trim(), out value))
                    ids.Add(value.ToString());
            }
            // Joining with no spaces means that if every entry was rejected, the result is an
            // empty string.
            return string.Join(",", ids);
        }

        /// <summary>
        /// Returns three tables in this order: PF-eligible employee details, their supplementary PF
        /// amounts for the month, and all companies. SortBy is appended verbatim to the end of the
        /// first query only, so it must be a complete ORDER BY clause with a leading space.
        /// </summary>
        public DataSet SupplimentryPFReport(string EmployeeIds, string SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet table = new DataSet();
            try
            {
                // The connection is opened before any query runs, and the finally block closes it
                // even when a date conversion or query throws. If SalaryMonth cannot be parsed,
                // Convert.ToDateTime throws FormatException.
                OpenConnection();
                EmployeeIds = SanitizeEmployeeIdList(EmployeeIds);
                DataTable dtEmployeeDetail = new DataTable();
                DataTable dtSuppPFAmounts = new DataTable();
                DataTable dtCompany = new DataTable();

                // Takes employees flagged ISPFNo=1 whose DOR is on or after the salary month date.
                // It joins Companies to PRoll_PFGroup so that each row carries the PF group's
                // PFNumber as well as the employee's own PFNo. The #...# delimiters form date
                // literals in the database's SQL dialect.
                string strQuery = @"SELECT Employees.EmployeeId, Employees.CompanyId, Employees.PFNo, Employees.Status, Employees.EmployeeCode, Employees.EmployeeName, Employees.UANNo, Employees.FatherName, Employees.HusbandName, Employees.DOR,Employees.DOJ, Employees.DateOfJoiningPF, Employees.DateOfExitPF, Employees.ReasonForLeaving, Employees.DOB, Employees.Gender, Companies.CompanySName, PRoll_PFGroup.PFNumber FROM     Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN  PRoll_PFGroup ON Companies.PFGroupId = PRoll_PFGroup.PFGroupId  where EmployeeId in (" + EmployeeIds + ") and DOR>=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# and ISPFNo=1 " + SortBy;
                SmartOfficePayroll_FillDataTable(strQuery, "", dtEmployeeDetail, "");

                // Takes only deduction rows whose SalaryMonthYear equals the given date exactly
                // and whose employee supplementary PF is positive. PFGrossAmount is renamed
                // EmployeePFGross for the caller.
                strQuery = @"SELECT PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear,PFGrossAmount as EmployeePFGross, PRoll_ActualEmployeePF_ESI_PT_Deductions.SupplementaryEmployeePFAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.SupplementaryEmployerPFAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.SupplementaryEmployerPensionFundPFAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.EmprPFContri, PRoll_ActualEmployeePF_ESI_PT_Deductions.EPF_EPS_DiffContri  FROM PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# and SupplementaryEmployeePFAmount>0";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtSuppPFAmounts, "");

                // The whole companies table is returned so that the caller can look up details by
                // the CompanyId on each employee row.
                strQuery = @"select * from companies   ";
                SmartOfficePayroll_FillDataTable(strQuery, "", dtCompany, "");

                // Table order is the contract: index 0 is employees, 1 is supplementary amounts
                // and 2 is companies.
                table.Tables.Add(dtEmployeeDetail);
                table.Tables.Add(dtSuppPFAmounts);
                table.Tables.Add(dtCompany);
            }
            finally
            {
                CloseConnection();
            }
            return table;
        }

        /// <summary>
        /// Returns six tables. Index 0 is the joined pay-out rows, then exemption proofs,
        /// salary-paid expense claims, non-void bank transfers, independent earnings and cash
        /// advances paid in payroll, all for the given month. ModeOfPayment chooses the employee
        /// query, and CompanyFilterExpression is spliced in as a raw SQL condition.
        /// </summary>
        public DataSet GetEmployeePayOutStatement(string PayrollMonth, string ModeOfPayment, string CompanyFilterExpression)
        {
            DataSet dsAllTables = new DataSet();
            try
            {
                OpenConnection();

                // Keeps net earnings above zero for the month, excluding employees whose salary is
                // stopped (0 or null). It also excludes employees with a hold whose
                // HoldPayrollMonth is this month.
                string strQuery = @"SELECT PRoll_EmployeeNetEarnings.*  from PRoll_EmployeeNetEarnings where PayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and NetEarning>0  and (IsSalaryOnStop=0 or IsSalaryOnStop is null) and EmployeeId not in (Select EmployeeId from PRoll_HoldEmployeesSalary where  HoldPayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "#)";
                DataTable dtNetEarning = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtNetEarning, "");


                // Brings back held salaries that were released in this same month by bank
                // transfer. The join condition PayrollMonth=HoldPayrollMonth limits these to holds
                // placed and released in one month, which the first query excluded.
                strQuery =
                "SELECT PRoll_EmployeeNetEarnings.*  from PRoll_EmployeeNetEarnings inner join PRoll_HoldEmployeesSalary on PRoll_EmployeeNetEarnings.EmployeeId=PRoll_HoldEmployeesSalary.EmployeeId    where ReleasePayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and ReleaseMode='BankTransfer'  and PayrollMonth=HoldPayrollMonth";


                DataTable dtNetEarningOfReleaseOfHoldInSamePayrollMonth = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtNetEarningOfReleaseOfHoldInSamePayrollMonth, "");

                // Merging puts the released-hold rows into the main net-earnings table, so both
                // kinds of row go through the employee join below.
                dtNetEarning.Merge(dtNetEarningOfReleaseOfHoldInSamePayrollMonth);

                // The bank-transfer query inner-joins PRoll_FinancialInstitution, so an employee
                // without a matching institution drops out. The other branch returns the same
                // column names with 0 or empty placeholders, so the projection below works for
                // either mode.
                if (ModeOfPayment == "BankTransfer")
                {
                    // CompanyFilterExpression follows "and", so it must be a complete, valid
                    // condition on the joined tables.
                    strQuery = "SELECT Employees.BankAccountNumber, PRoll_FinancialInstitution.FinancialInstitutionId,PRoll_FinancialInstitution.IFSCCode as FinancialInstitutionIFSCCode, PRoll_FinancialInstitution.FinancialInstitutionName, Employees.EmployeeName, Employees.EmployeeCode,Employees.IFSCCode as EmployeeIFSCCode, Companies.CompanySName, Departments.DepartmentSName, Employees.ModeOfPayment, Employees.EmployeeId FROM ((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_FinancialInstitution ON Employees.FinancialInstitutionId = PRoll_FinancialInstitution.FinancialInstitutionId where Employees.RecordStatus=1 and " + CompanyFilterExpression;
                }
                else
                {
                    strQuery = "SELECT Employees.BankAccountNumber,0 as FinancialInstitutionId,'' as FinancialInstitutionIFSCCode,'' as FinancialInstitutionName,  Employees.EmployeeName, Employees.EmployeeCode,'' as EmployeeIFSCCode, Companies.CompanySName, Departments.DepartmentSName, Employees.ModeOfPayment, Employees.EmployeeId FROM (Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where Employees.RecordStatus=1 and " + CompanyFilterExpression;
                }

                DataTable dtEmployeeDetail = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtEmployeeDetail, "");
                DataTable dt = new DataTable();

                // An in-memory inner join on EmployeeId. Net-earning rows whose employee is
                // inactive or outside the company filter are dropped. The keys are boxed column
                // values compared with Equals, so both EmployeeId columns must come back with the
                // same CLR type to match.
                var efficientSource1 = from table1 in dtNetEarning.AsEnumerable()
                                       join table2 in dtEmployeeDetail.AsEnumerable()
                                       on table1["EmployeeId"] equals table2["EmployeeId"]
                                       select new
                                       {
                                           // The ID and month fields are converted to typed
                                           // values, and NetEarning stays as the raw column
                                           // object. The payment flags and cheque number are
                                           // turned into strings, so a DBNull becomes an empty
                                           // string.
                                           EmployeeNetEarningId = Convert.ToInt32(table1["EmployeeNetEarningId"]),
                                           EmployeeId = Convert.ToInt32(table1["EmployeeId"]),
                                           PayrollMonth = Convert.ToDateTime(table1["PayrollMonth"]),
                                           NetEarning = table1["NetEarning"],
                                           EmployeeBankAccountNo = table2["BankAccountNumber"].ToString(),
                                           FinancialInstitutionIFSCCode = table2["FinancialInstitutionIFSCCode"].ToString(),
                                           EmployeeIFSCCode = table2["EmployeeIFSCCode"].ToString(),
                                           FinancialInstitutionId = table2["FinancialInstitutionId"].ToString(),
                                           FinancialInstitutionName = table2["FinancialInstitutionName"].ToString(),
                                           IsPaidByCash = table1["IsPaidByCash"].ToString(),
                                           IsPaidByBankTransfer = table1["IsPaidByBankTransfer"].ToString(),
                                           IsPaidByCheque = table1["IsPaidByCheque"].ToString(),
                                           ChequeNumber = table1["ChequeNumber"].ToString(),



                                           EmployeeName = table2["EmployeeName"].ToString(),
                                           EmployeeCode = table2["EmployeeCode"].ToString(),
                                           CompanySName = table2["CompanySName"].ToString(),
                                           DepartmentSName = table2["DepartmentSName"].ToString(),
                                           ModeOfPayment = table2["ModeOfPayment"].ToString()


                                       };

                // MoreLinq's ToDataTable builds the table's columns from the anonymous type's
                // property names, so index 0 of the result has exactly the projected fields.
                if (efficientSource1 != null)
                    dt = efficientSource1.ToDataTable();

                // The text is written against PRoll_FBPEmployeeProfSubmissionDetails, but the
                // Replace on the next call swaps in PRoll_FBPMonthlyPaidProofDetails. The query
                // that runs therefore reads approved monthly paid proofs whose PaidInMonth
                // matches.
                strQuery = "select * from PRoll_FBPEmployeeProfSubmissionDetails where PaidInMonth= #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and IsApproved='true'";
                DataTable dtExemptionAmount = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery.Replace("PRoll_FBPEmployeeProfSubmissionDetails", "PRoll_FBPMonthlyPaidProofDetails"), "", dtExemptionAmount, "");


                // Only approved expense claims whose subcategory is marked IsPaidInSalary=1 for
                // this payroll month are included.
                strQuery = "select PRoll_EmployeeExpenseClaim.*,PRoll_ExpenseSubCategory.IsPaidInSalary from PRoll_EmployeeExpenseClaim inner join PRoll_ExpenseSubCategory on PRoll_EmployeeExpenseClaim.ExpenseSubCategoryId=PRoll_ExpenseSubCategory.ExpenseSubCategoryId  where IsPaidInSalary=1 and   PayrollMonth= #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and IsApproved='true'";
                DataTable dtAdditionalEarningAmount = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtAdditionalEarningAmount, "");

                // Voided transfers (IsVoidTransfer non-zero) are filtered out.
                strQuery = "select * from PRoll_BankTransferDetails where PayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and IsVoidTransfer=0";

                DataTable dtBankTransferDetail = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtBankTransferDetail, "");

                strQuery = "select * from Proll_EmployeeIndependentEarnings where PayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "#";
                DataTable dtArrearAmount = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtArrearAmount, "");

                // Only approved cash advances settled through the payroll in this month are
                // included. ModeOfPayment and AdvanceType must match these exact strings.
                strQuery = "select * from PRoll_EmployeeExpenseAdvance where ModeOfPayment='in the Payroll' and AdvanceType='Cash' and PayrollMonth= #" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and IsApproved='true'";
                DataTable dtSalaryEmployeeAdvance = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtSalaryEmployeeAdvance, "");

                // The order of these Add calls fixes the table indexes that callers rely on.
                dsAllTables.Tables.Add(dt);
                dsAllTables.Tables.Add(dtExemptionAmount);
                dsAllTables.Tables.Add(dtAdditionalEarningAmount);
                dsAllTables.Tables.Add(dtBankTransferDetail);
                dsAllTables.Tables.Add(dtArrearAmount);
                dsAllTables.Tables.Add(dtSalaryEmployeeAdvance);
            }
            finally
            {
                CloseConnection();
            }


            return dsAllTables;
        }

        /// <summary>
        /// Returns four tables in this order: ESI-eligible employees, monthly ESI gross and
        /// contributions, salary pay days, and all companies. The amount and pay-day queries match
        /// the exact SalaryMonth date. SortBy orders only the employee table.
        /// </summary>
        public DataSet ESIChallan(string EmployeeIds, string SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet table = new DataSet();

            try
            {
                OpenConnection();
                EmployeeIds = SanitizeEmployeeIdList(EmployeeIds);

                // The employee cut-off is one calendar month before SalaryMonth, on the same day.
                // As a result, employees whose DOR falls in the previous month still appear.
                DateTime EndMonthofESINo = Convert.ToDateTime(SalaryMonth).AddMonths(-1);

                // Takes only employees flagged ISESINo=1 whose DOR is on or after that earlier
                // cut-off.
                string strQuery = @"select EmployeeId,CompanyId,ESINo,Status,EmployeeName,FatherName,HusbandName,DOR,DateOfJoiningPF,DateOfExitPF,ReasonForLeaving,DOB,Gender  from Employees where EmployeeId in (" + EmployeeIds + ") and DOR>=#" + EndMonthofESINo.ToString("yyyy-MM-dd") + "# and ISESINo=1 " + SortBy;
                DataTable dt = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dt, "");

                strQuery = "select EmployeeId,ESIGrossAmount,EmployeeESIAmount,EmployerESIAmount,SalaryMonthYear  from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#";
                DataTable dtMonthlyESI = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtMonthlyESI, "");

                // Pay days come from the actual present-days table for the same month, keyed by
                // EmployeeId for the caller to match against the ESI rows.
                strQuery = "select EmployeeId,SalaryPayDays  from PRoll_EmployeeActualPresentDays where EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "#";
                DataTable dtPayDays = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtPayDays, "");

                strQuery = @"select * from companies ";
                DataTable dtCompany = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtCompany, "");

                table.Tables.Add(dt);
                table.Tables.Add(dtMonthlyESI);
                table.Tables.Add(dtPayDays);
                table.Tables.Add(dtCompany);
            }
            finally
            {
                CloseConnection();
            }

            return table;
        }


        /// <summary>
        /// Mirrors ESIChallan, with the same DOR cut-off one month back. The second table holds
        /// only rows with a positive supplementary employee ESI amount. The pay-days table also
        /// carries SalaryMonthYear.
        /// </summary>
        public DataSet ESISuppChallan(string EmployeeIds, string SalaryMonth, string SortBy = " order by stringCode,NumericCode")
        {
            DataSet table = new DataSet();

            try
            {
                OpenConnection();
                EmployeeIds = SanitizeEmployeeIdList(EmployeeIds);

                DateTime EndMonthofESINo = Convert.ToDateTime(SalaryMonth).AddMonths(-1);

                string strQuery = @"select EmployeeId,CompanyId,ESINo,Status,EmployeeName,FatherName,HusbandName,DOR,DateOfJoiningPF,DateOfExitPF,ReasonForLeaving,DOB,Gender  from Employees where EmployeeId in (" + EmployeeIds + ") and DOR>=#" + EndMonthofESINo.ToString("yyyy-MM-dd") + "# and ISESINo=1 " + SortBy;
                DataTable dt = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dt, "");

                // The supplementary columns are aliased SuppEmployeeESIAmount and
                // SuppEmployerESIAmount, and callers read them by those aliases rather than the
                // stored names.
                strQuery = "select EmployeeId,ESIGrossAmount,SupplementaryEmployeeESIAmount as 'SuppEmployeeESIAmount',SupplementaryEmployerESIAmount as 'SuppEmployerESIAmount',SalaryMonthYear   from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# and SupplementaryEmployeeESIAmount>0";
                DataTable dtSuppESI = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtSuppESI, "");



                strQuery = "select EmployeeId,SalaryPayDays,SalaryMonthYear  from PRoll_EmployeeActualPresentDays where EmployeeId in (" + EmployeeIds + ") and SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonth).ToString("yyyy-MM-dd") + "# ";
                DataTable dtPayDays = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtPayDays, "");

                strQuery = @"select * from companies ";
                DataTable dtCompany = new DataTable();
                SmartOfficePayroll_FillDataTable(strQuery, "", dtCompany, "");

                table.Tables.Add(dt);
                table.Tables.Add(dtSuppESI);
                table.Tables.Add(dtPayDays);
                table.Tables.Add(dtCompany);
            }
            finally
            {
                CloseConnection();
            }

            return table;
        }


        /// <summary>
        /// Builds one register row per valid employee ID, with every value stored as a string, and
        /// stamps each row with the supplied factory name, act and state. Rows follow the order of
        /// the IDs in the input.
        /// </summary>
        public DataTable FactoryAct(string EmployeeIds, string SalaryMonthYear, string FactoryName, string FactoryAct, string State, string SortBy = " order by stringCode,NumericCode")
        {
            DataTable dtAllEmployees = new DataTable();

            // The 23 columns are added in the exact positional order used by Rows.Add below.
            // Adding, removing or reordering a column means changing that call to match.
            dtAllEmployees.Columns.Add("EmployeeName", typeof(string));
            dtAllEmployees.Columns.Add("EmployeeCode", typeof(string));
            dtAllEmployees.Columns.Add("SalaryMonth", typeof(string));
            dtAllEmployees.Columns.Add("FactoryName", typeof(string));
            dtAllEmployees.Columns.Add("FactoryAct", typeof(string));
            dtAllEmployees.Columns.Add("State", typeof(string));
            dtAllEmployees.Columns.Add("DOJ", typeof(string));
            dtAllEmployees.Columns.Add("DOB", typeof(string));
            dtAllEmployees.Columns.Add("DOC", typeof(string));
            dtAllEmployees.Columns.Add("FatherName", typeof(string));
            dtAllEmployees.Columns.Add("ResidentialAddress", typeof(string));
            dtAllEmployees.Columns.Add("Gender", typeof(string));
            dtAllEmployees.Columns.Add("PFNo", typeof(string));
            dtAllEmployees.Columns.Add("ESINo", typeof(string));
            dtAllEmployees.Columns.Add("OfficialMobile", typeof(string));
            dtAllEmployees.Columns.Add("CompanyName", typeof(string));
            dtAllEmployees.Columns.Add("BranchAddress", typeof(string));
            dtAllEmployees.Columns.Add("ComapnyNameWithBranchAddress", typeof(string));
            dtAllEmployees.Columns.Add("EmployeeAge", typeof(string));
            dtAllEmployees.Columns.Add("Designation", typeof(string));
            dtAllEmployees.Columns.Add("WomenCount", typeof(string));
            dtAllEmployees.Columns.Add("MenCount", typeof(string));
            dtAllEmployees.Columns.Add("TotalWorkers", typeof(string));

            // The master company name comes from MasterCompanyManagement and is repeated on every
            // row, both alone and combined with the branch address.
            string MasterCompanyName = "";
            MasterCompanyManagement objMasterCompanyManagement = new MasterCompanyManagement();
            MasterCompanyName = objMasterCompanyManagement.GetMasterCompanyDetails().MasterCompanyName;

            // The counts cover all active employees (RecordStatus=1), not just the selected IDs,
            // and the same three totals are written on every row. Gender must equal 'Female' or
            // 'Male' exactly to be counted.
            int womenCount = SmartOfficePayroll_ExecuteScalarInt("Select Count(*)  from Employees where  Gender = 'Female' and RecordStatus = 1 ", "");
            int menCount = SmartOfficePayroll_ExecuteScalarInt("Select Count(*)  from Employees where  Gender = 'Male' and RecordStatus = 1 ", "");
            int totalWorkers = SmartOfficePayroll_ExecuteScalarInt("Select Count(*)  from Employees where RecordStatus = 1 ", "");
            SmartOfficePayroll_ExecuteScalarInt("Select Count(*)  from Employees where RecordStatus = 1 ", "");
            SmartOfficePayroll_ExecuteScalarInt("Select Count(*)  from Employees where RecordStatus = 1 ", "");


            // Each ID runs its own detail query, so the cost grows with the length of the list.
            foreach (string Ids in EmployeeIds.Split(','))
            {
                DataSet ds = new DataSet();
                DataTable dtEmployeeDetail = new DataTable();

                int employeeId;
                // Blank or non-integer entries are skipped. For example, " 12" becomes 12, while
                // "x" or "" moves on to the next entry.
                if (string.IsNullOrWhiteSpace(Ids) || !int.TryParse(Ids.Trim(), out employeeId))
                    continue;
                else
                {
                    // The inner joins to Companies and Departments mean that an employee without
                    // both rows returns nothing. Such an employee is skipped by the count check
                    // that follows.
                    string strQuery = @"SELECT Employees.*, Companies.CompanySName, Companies.CompanyAddress , Departments.DepartmentSName FROM (Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where EmployeeId=" + employeeId;
                    SmartOfficePayroll_FillDataTable(strQuery, "", dtEmployeeDetail, "");
                    if (dtEmployeeDetail.Rows.Count == 0)
                        continue;

                    // The age comes from CommonFunction.AgeAtMonthEnd using DOB and the salary
                    // month. DOB must be present, because unlike DOJ and DOC it is not checked for
                    // DBNull before conversion.
                    int EmployeeAge = CommonFunction.AgeAtMonthEnd(Convert.ToDateTime(dtEmployeeDetail.Rows[0]["DOB"]), Convert.ToDateTime(SalaryMonthYear));

                    // Null DOJ and DOC become empty strings, and the dates are formatted as
                    // dd-MMM-yyyy. The combined column is written as "master name & company
                    // address".
                    dtAllEmployees.Rows.Add(dtEmployeeDetail.Rows[0]["EmployeeName"], dtEmployeeDetail.Rows[0]["EmployeeCode"], Convert.ToDateTime(SalaryMonthYear).ToString("dd-MMM-yyyy"), FactoryName, FactoryAct, State, dtEmployeeDetail.Rows[0]["DOJ"] == DBNull.Value ? "" : Convert.ToDateTime(dtEmployeeDetail.Rows[0]["DOJ"]).ToString("dd-MMM-yyyy"),
                        Convert.ToDateTime(dtEmployeeDetail.Rows[0]["DOB"]).ToString("dd-MMM-yyyy"), dtEmployeeDetail.Rows[0]["DOC"] == DBNull.Value ? "" : Convert.ToDateTime(dtEmployeeDetail.Rows[0]["DOC"]).ToString("dd-MMM-yyyy"), dtEmployeeDetail.Rows[0]["FatherName"], dtEmployeeDetail.Rows[0]["ResidentialAddress"], dtEmployeeDetail.Rows[0]["Gender"],
                        dtEmployeeDetail.Rows[0]["PFNo"], dtEmployeeDetail.Rows[0]["ESINo"], dtEmployeeDetail.Rows[0]["OfficialMobile"], MasterCompanyName, dtEmployeeDetail.Rows[0]["CompanyAddress"],
                        MasterCompanyName + " & " + dtEmployeeDetail.Rows[0]["CompanyAddress"]?.ToString(), EmployeeAge, dtEmployeeDetail.Rows[0]["Designation"], womenCount, menCount, totalWorkers);
                }
            }
            // The returned table has one row per matched employee; if no ID was valid or found, it
            // has only the columns.
            return dtAllEmployees;
        }
    }
}
