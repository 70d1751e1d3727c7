/*
 * Builds payroll reports and exports from the payroll database. It stores and reads per-employee
 * payslips, builds a bank journal-voucher table from PF, salary and advance-recovery data, and
 * turns stored header and footer cell definitions into an Excel export model. It also pivots
 * salary revisions into one row per employee and fetches paid-out salary rows for a dashboard.
 * Each method that queries opens the inherited connection inside a try and closes it in finally,
 * so the connection is released even when a query or conversion throws. Id lists pass through
 * SafeIdList before being spliced into SQL text, and month strings are parsed and rewritten as
 * yyyy-MM-dd, mostly inside # date delimiters.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;

namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        /// <summary>
        /// Keeps only digits, commas, spaces and hyphens from a comma-separated id list, so "12,
        /// 7;x" becomes "12, 7", and the result is placed inside IN (...) clauses or equality
        /// filters. Null is returned unchanged and an empty string stays empty.
        /// </summary>
        private static string SafeIdList(string Ids)
        {
            if (Ids == null)
            {
                return Ids;
            }
            return new string(Ids.Where(c => char.IsDigit(c) || c == ',' || c == ' ' || c == '-').ToArray());
        }
        /// <summary>
        /// DataTable.Compute("Sum(col)", "") yields DBNull when no row contributes a value, for
        /// example on an empty table; this maps that, and null, to 0 so the caller can format the
        /// total directly, and otherwise converts the value to decimal.
        /// </summary>
        private static decimal SumOrZero(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }
        /// <summary>
        /// Replaces the stored payslip text for one employee and month by deleting the matching row
        /// and then inserting a new one, so a repeated save for the same employee and month does
        /// not add a second row beside the earlier one.
        /// </summary>
        public void SavePayslipBase64(string EmployeeId, string PayrollMonth, string PayslipBase64)
        {
            try
            {
                OpenConnection();
                EmployeeId = SafeIdList(EmployeeId);
                // Single quotes are doubled so the payslip text can sit inside a quoted SQL
                // literal; a null payslip is passed through as null.
                PayslipBase64 = PayslipBase64 == null ? PayslipBase64 : PayslipBase64.Replace("'", "''");
                // PayrollMonth is parsed while this statement is built, before either statement
                // runs, so an unparseable month throws before anything is deleted.
                string strSql = "Delete from Proll_EmployeePayslips where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(strSql, "");
                strSql = "Insert into Proll_EmployeePayslips(EmployeeId,PayrollMonth,Payslip) values('" + EmployeeId + "','" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "','" + PayslipBase64 + "')";
                SmartOfficePayroll_ExecuteNonQuery(strSql, "");
            }
            finally
            {
                CloseConnection();
            }

        }
        /// <summary>
        /// Reads back the text saved by SavePayslipBase64, using the same id filtering and
        /// yyyy-MM-dd month form, so both methods address the same row for the same inputs.
        /// </summary>
        public string GetPayslipBase64(string EmployeeId, string PayrollMonth)
        {
            try
            {
                OpenConnection();
                EmployeeId = SafeIdList(EmployeeId);
                string strSql = "Select  Payslip from Proll_EmployeePayslips where EmployeeId=" + EmployeeId + " and PayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "#";
                SmartOfficePayroll_ExecuteNonQuery(strSql, "");
                return SmartOfficePayroll_ExecuteScalarString(strSql, "");
            }
            finally
            {
                CloseConnection();
            }

        }
        /// <summary>
        /// Returns a four-column text table of journal rows. Each amount has 19 zero-padded integer
        /// digits, two decimals and a literal trailing letter, so 1234.5 with
        /// "0000000000000000000.00C" gives "0000000000000001234.50C". Rows are added in this order:
        /// EDLI and EPS totals, advance recoveries, one SB row per salary record, per-department
        /// gross and PF rows ending in D, and finally the PT, admin, tax, insurance and two STAFPRO
        /// totals.
        /// </summary>
        public System.Data.DataTable GetGALSARENBankJVFormat(string PayrollMonth, string EmployeeIds)
        {   
            DataTable dt = new DataTable();
            dt.Columns.Add("BranchCode");
            dt.Columns.Add("ProductCode");
            dt.Columns.Add("Accountnumber");
            dt.Columns.Add("Amount");
            try
            {
                OpenConnection();
                EmployeeIds = SafeIdList(EmployeeIds);
                PayrollMonth = Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd");
                MasterCompanyManagement objMasterCompanyManagement = new MasterCompanyManagement();
                // The master company record supplies the summary and establishment account numbers
                // written into the rows below.
                Models.MasterCompany objMasterCompany = objMasterCompanyManagement.GetMasterCompanyDetails();

                string strSql = "";
                string strAmount = "";
                DataTable dtPf = new DataTable();
                // Loads the month's deduction records for the listed employees, joined to
                // employee, company and department. The aliases EPS, EPF, PF and EDLIAmount are
                // the column names the Compute calls below sum.
                strSql = "select PFEmployeerPensionFundAmount as EPS,EmprPFContri as EPF,PF_EmployeePFAmount as PF,AccNo21Amount as EDLIAmount,PTAmount,TotalTaxDeducted,BankAccountNumber,CompanyRemarks,DepartmentTemarks,Departments.DepartmentId,Departments.DepartmentPayAccountNumber,Departments.EPFAccountNumber,Departments.EPSAccountNumber,Departments.PFAminChargeAccountNumber,Employees.CompanyId from PRoll_ActualEmployeePF_ESI_PT_Deductions inner join employees on PRoll_ActualEmployeePF_ESI_PT_Deductions.employeeid=employees.employeeid inner join companies on employees.CompanyId=Companies.CompanyId  inner join Departments on employees.DepartmentId=Departments.DepartmentId where  SalaryMonthYear=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in (" + EmployeeIds + ")";
                dtPf = SmartOfficePayroll_ReturnDataTable(strSql, "");

                DataTable dtSalary = new DataTable();
                // Loads one row per net-earnings record for the month. These rows drive the SB
                // rows and the per-department gross totals.
                strSql = "select employees.DepartmentId,DepartmentTemarks,DepartmentPayAccountNumber,NetEarning,GrossTotal,TotalDeduction,BankAccountNumber,CompanyRemarks,EstablishmentPayAccountNumber,EPFAccountNumber,EPSAccountNumber,PFAminChargeAccountNumber,Companies.CompanyId from PRoll_EmployeeNetEarnings inner join employees on PRoll_EmployeeNetEarnings.employeeid=employees.employeeid inner join companies on employees.CompanyId=Companies.CompanyId  inner join Departments on employees.DepartmentId=Departments.DepartmentId where  PayrollMonth=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in (" + EmployeeIds + ")";
                dtSalary = SmartOfficePayroll_ReturnDataTable(strSql, "");

                DataView dvSalaryView = new DataView(dtSalary);
                DataTable dtDistinctCompany = dvSalaryView.ToTable(true, "CompanyId");
                // Distinct departments are taken from the salary rows only. A department that
                // appears in dtPf but has no salary row therefore gets no EPF, EPS or EDLI rows in
                // the department loop.
                DataTable dtDistinctDepartment = dvSalaryView.ToTable(true, "DepartmentId");

                DataTable dtAdvanceRecovery = new DataTable();
                // Loads advance instalments whose recovery month equals the payroll month, with
                // the account number stored on the employee's advance record.
                strSql = "SELECT PRoll_EmployeeAdvancePaymentDetails.AmountToRecover, PRoll_EmployeeAdvance.AccountNumber, Employees.EmployeeId, Companies.CompanyRemarks, PRoll_Advance.AdvanceCode, PRoll_Advance.AdvanceName FROM     PRoll_EmployeeAdvancePaymentDetails INNER JOIN PRoll_EmployeeAdvance ON PRoll_EmployeeAdvancePaymentDetails.EmployeeAdvanceId = PRoll_EmployeeAdvance.EmployeeAdvanceId AND PRoll_EmployeeAdvancePaymentDetails.EmployeeId = PRoll_EmployeeAdvance.EmployeeId INNER JOIN  Employees ON PRoll_EmployeeAdvancePaymentDetails.EmployeeId = Employees.EmployeeId INNER JOIN  Companies ON Companies.CompanyId = Employees.CompanyId INNER JOIN PRoll_Advance ON PRoll_EmployeeAdvancePaymentDetails.AdvanceId = PRoll_Advance.AdvanceId AND PRoll_Advance.AdvanceId = PRoll_EmployeeAdvance.AdvanceId where  RecoverMontYear=#" + Convert.ToDateTime(PayrollMonth).ToString("yyyy-MM-dd") + "# and Employees.EmployeeId in (" + EmployeeIds + ")";
                dtAdvanceRecovery = SmartOfficePayroll_ReturnDataTable(strSql, "");
                   // The EDLI total across all deduction rows becomes the first row, under branch
                   // "000001" and product "DEPLINK"; with no rows it is 0.
                   decimal EDLIPanIndiaAmount = SumOrZero(dtPf.Compute("Sum(EDLIAmount)", ""));
                   strAmount = EDLIPanIndiaAmount.ToString("0000000000000000000.00C");
                   dt.Rows.Add("000001", "DEPLINK", objMasterCompany.EDLIPanIndiaAccountNumber, strAmount);

             
                   // The EPS total is the second row, sent to the master company's EPS summary
                   // account.
                   decimal EPSPanIndiaAmount = SumOrZero(dtPf.Compute("Sum(EPS)", ""));
                   strAmount = EPSPanIndiaAmount.ToString("0000000000000000000.00C");
                   dt.Rows.Add("000001", "EMPPEN", objMasterCompany.EPSPanIndiaAccountNumber, strAmount);
               //--Start Advance Recovery--------
                foreach (DataRow drAdvance in dtAdvanceRecovery.Rows)
                {
                    // For each advance instalment, the AdvanceCode fills the ProductCode column
                    // and the advance's own account number fills the account column. A missing
                    // code or account becomes "" and a missing amount becomes 0.
                    string CompanySName = drAdvance["CompanyRemarks"].ToString();
                    string AdvanceSName = drAdvance["AdvanceCode"] == DBNull.Value ? "" : drAdvance["AdvanceCode"].ToString();
                    string AdvanceName =drAdvance["AdvanceName"] == DBNull.Value ? "" : drAdvance["AdvanceName"].ToString();
                    string CompanyAccountNumber = drAdvance["AccountNumber"] == DBNull.Value ? "" : drAdvance["AccountNumber"].ToString();
                    decimal AmountToRecover = drAdvance["AmountToRecover"] == DBNull.Value ? 0 : Convert.ToDecimal(drAdvance["AmountToRecover"]);
                    strAmount = AmountToRecover.ToString("0000000000000000000.00C");
                    dt.Rows.Add("000001", AdvanceSName, CompanyAccountNumber, strAmount);
                }
               //--End Advance Recovery--------

               //--------Start Company Salary Account Number-------------------
                foreach (DataRow drCompanySalary in dtSalary.Rows)
                {
                    // Adds one SB row per salary record, with the company's CompanyRemarks text in
                    // the BranchCode column and the employee's bank account number. A null net
                    // earning counts as 0, and an employee with two salary rows for the month gets
                    // two rows.
                    string CompanySName = drCompanySalary["CompanyRemarks"].ToString();
                    string paramm = "SB";
                    string CompanyAccountNumber = drCompanySalary["BankAccountNumber"] == DBNull.Value ? "" : drCompanySalary["BankAccountNumber"].ToString();
                    decimal NetEarning = drCompanySalary["NetEarning"] == DBNull.Value ? 0 : Convert.ToDecimal(drCompanySalary["NetEarning"]);
                    strAmount = NetEarning.ToString("0000000000000000000.00C");
                    dt.Rows.Add(CompanySName, paramm, CompanyAccountNumber, strAmount);
                }
               //--------End Company Salary Account Number-------------------
               //Start Department Salary Pay account Number
                foreach (DataRow drDepartment in dtDistinctDepartment.Rows)
                {
                  // The id is spliced unquoted into the DataTable filter, for example
                  // "DepartmentId=4", so the match is a numeric comparison against the column.
                  string DepartmentId =  drDepartment["DepartmentId"].ToString();
                  DataRow[] drDepartmentDetails = dtSalary.Select("DepartmentId=" + DepartmentId);
                  // This check keeps CopyToDataTable, which needs at least one row, from being
                  // called on an empty selection.
                  if (drDepartmentDetails != null && drDepartmentDetails.Length > 0)
                  {
                      string CompanySName = drDepartmentDetails[0]["DepartmentTemarks"].ToString();
                      string paramm = "PL";
                      string DepartmentBankAccountNumber = drDepartmentDetails[0]["DepartmentPayAccountNumber"] == DBNull.Value ? "" : drDepartmentDetails[0]["DepartmentPayAccountNumber"].ToString();
                      // Sums GrossTotal over the department's salary rows. The row is written with
                      // the department remark text and the master company's
                      // EstablishmentPayAccountNumber.
                      decimal DepartmentTotal = Convert.ToDecimal(drDepartmentDetails.CopyToDataTable().Compute("Sum(GrossTotal)", ""));
                      strAmount = DepartmentTotal.ToString("0000000000000000000.00D");
                      dt.Rows.Add(CompanySName, paramm, objMasterCompany.EstablishmentPayAccountNumber, strAmount);
                  }
                }
               //End Department Salary Pay account Number
               //--------Start Department Account Number-------------------
                foreach (DataRow drDepartment in dtDistinctDepartment.Rows)
                {
                    string DepartmentId = drDepartment["DepartmentId"].ToString();
                    // Selects the department's deduction rows from dtPf. Each department that has
                    // such rows gets three D-suffixed rows, in the order EPF, EPS and EDLI, posted
                    // to the master company's EPF, EPS and PF admin charge accounts.
                    DataRow[] drDepartmentDetails = dtPf.Select("DepartmentId=" + DepartmentId);
                    if (drDepartmentDetails != null && drDepartmentDetails.Length > 0)
                    {
                        string CompanySName = drDepartmentDetails[0]["DepartmentTemarks"].ToString();
                        string paramm = "PL";
                        // Each Compute call works on its own fresh copy of the selected rows, so
                        // the rows are copied three times per department.
                        decimal DepartmentPF = Convert.ToDecimal(drDepartmentDetails.CopyToDataTable().Compute("Sum(EPF)", ""));
                        decimal DepartmentEPS = Convert.ToDecimal(drDepartmentDetails.CopyToDataTable().Compute("Sum(EPS)", ""));
                        decimal DepartmentEDLIAmount = Convert.ToDecimal(drDepartmentDetails.CopyToDataTable().Compute("Sum(EDLIAmount)", ""));
                        //PF
                        strAmount = DepartmentPF.ToString("0000000000000000000.00D");
                        dt.Rows.Add(CompanySName, paramm, objMasterCompany.EPFAccountNumber, strAmount);

                        strAmount = DepartmentEPS.ToString("0000000000000000000.00D");
                        dt.Rows.Add(CompanySName, paramm, objMasterCompany.EPSAccountNumber, strAmount);

                        strAmount = DepartmentEDLIAmount.ToString("0000000000000000000.00D");
                        dt.Rows.Add(CompanySName, paramm,  objMasterCompany.PFAminChargeAccountNumber, strAmount);
                    }
                }
               //--------End Department Account Number-------------------

                decimal PTAmount = SumOrZero(dtPf.Compute("Sum(PTAmount)", ""));
                strAmount = PTAmount.ToString("0000000000000000000.00C");
                dt.Rows.Add("000001", "SPTAX", objMasterCompany.PTPanIndiaAccountNumber, strAmount);

                decimal AdminChargesAmount = SumOrZero(dtPf.Compute("Sum(EDLIAmount)", ""));
                strAmount = AdminChargesAmount.ToString("0000000000000000000.00C");
                dt.Rows.Add("000001", "STAFADM", objMasterCompany.PFAminPanIndiaAccountNumber, strAmount);

                // Sums the income tax deducted column into the STAFINC row.
                decimal TotalTaxDeducted = SumOrZero(dtPf.Compute("Sum(TotalTaxDeducted)", ""));
                strAmount = TotalTaxDeducted.ToString("0000000000000000000.00C");
                dt.Rows.Add("000001", "STAFINC", objMasterCompany.StaffITPanIndiaAccountNumber, strAmount);

                // The insurance total comes from a separate SQL sum over additional deductions for
                // the listed employees. It matches PayMonth against the quoted yyyy-MM-dd string
                // rather than a # delimited date.
                string strSqlInsurance="select sum(Amount) from PRoll_EmployeeAdditionalDeductions inner join PRoll_AdditionalDeductions on PRoll_EmployeeAdditionalDeductions.AdditionalDeductionId=PRoll_AdditionalDeductions.AdditionalDeductionId where EmployeeId in ("+EmployeeIds+") and PayMonth='"+PayrollMonth+"'";

                decimal InsuranceAmount = SmartOfficePayroll_ExecuteScalarDecimal(strSqlInsurance,"");
                strAmount = InsuranceAmount.ToString("0000000000000000000.00C");
                dt.Rows.Add("000001", "STAFINS", objMasterCompany.StaffInsurancePanIndiaAccountNumber, strAmount);

                decimal PFAmount = SumOrZero(dtPf.Compute("Sum(EPF)", ""));
                strAmount = PFAmount.ToString("0000000000000000000.00C");
                dt.Rows.Add("000001", "STAFPRO", objMasterCompany.StaffPanIndiaAccountNumber, strAmount);

                decimal StaffPFAmount = SumOrZero(dtPf.Compute("Sum(PF)", ""));
                strAmount = StaffPFAmount.ToString("0000000000000000000.00C");
                dt.Rows.Add("000001", "STAFPRO", objMasterCompany.StaffPanIndiaAccountNumber, strAmount);

                
            }
            finally
            {
                CloseConnection();
            }
            // The table is returned only when every step succeeds. An exception propagates after
            // the connection is closed.
            return dt;
        }
        /// <summary>
        /// Builds the export model's header rows, footer rows and column-sum slots from the stored
        /// cell definitions of one customised report. The lookups before the try supply placeholder
        /// text: the staff name only when StaffCode is not blank, and the department and company
        /// short names only when those filters are not "0"; otherwise the text stays "". The month
        /// record supplies SalaryCalendayDays.
        /// </summary>
        public KendoExcelExportModel GetKendoExcelHeaderList(int CustomizePayrollReportId, string PayRollMonth, string StaffCode, string Company, string Department)
        {
            KendoExcelExportModel objKendoExcelExportModel = new KendoExcelExportModel();
            PayRollMonth = Convert.ToDateTime(PayRollMonth).ToString("yyyy-MM-dd");
            objKendoExcelExportModel.objKnedoColumnSumList = new List<KnedoColumnSum>();
            List<KendoExcelHeader> objKendoExcelHeader = new List<KendoExcelHeader>();
            List<KendoExcelHeader> objKendoExcelFooter = new List<KendoExcelHeader>();
            PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
            PRoll_Month objPRoll_Month = objPRoll_MonthManagement.GetPRoll_MonthDetailsByMonth(PayRollMonth);
            string StaffName = "";
            string Companies = "";
            string Departments = "";
            if (!string.IsNullOrWhiteSpace(StaffCode))
            {
                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                StaffName = objEmployeeManagement.GetEmployeeDetailsByEmployeeCode(StaffCode).EmployeeName;
            }
            if (Department != "0")
            {
                Departments = new pelteLin_Library.Data_Access_Layler.DepartmentManagement().getDepartmentSNameByDepartmentId(Department);
            }
            if (Company != "0")
            {
                Companies = new pelteLin_Library.Data_Access_Layler.CompanyDAL().getCompanySNameByCompanyId(Company);
            }
            try
            {
                OpenConnection();

                string strSql = "Select  * from PayrollCustomizeReport_Header where CustomizePayrollReportId=" + CustomizePayrollReportId.ToString() + " order by HeaderType desc";
                DataTable dtHeader = SmartOfficePayroll_ReturnDataTable(strSql, "");
                foreach (DataRow dr1 in dtHeader.AsDataView().ToTable(true, "HeaderType").Rows)
                {
                    string HeaderType = dr1["HeaderType"].ToString();
                    // A HeaderType such as "header3" or "Footer2" has its word removed, leaving 3
                    // or 2 as the row order. Any other leftover text makes Convert.ToInt16 throw.
                    int HeaderOrder = Convert.ToInt16(HeaderType.Replace("header", "").Replace("Footer", ""));
                    // Cells of one row are taken in CellNumber order, which is the order they are
                    // added to the cell list.
                    DataRow[] dtCellList = dtHeader.Select("HeaderType='" + HeaderType + "'", "CellNumber");
                    KendoExcelHeader objKendoExcelHeaderdtl = new KendoExcelHeader();
                    objKendoExcelHeaderdtl.objKendoExcelCellList = new List<KendoExcelCell>();
                    // The Contains check is case-sensitive, so only types containing lowercase
                    // "header" are headers; all others, such as "Footer1", go to the footer list.
                    objKendoExcelHeaderdtl.IsHeader = HeaderType.Contains("header") ? true : false;
                    objKendoExcelHeaderdtl.HeaderOrder = HeaderOrder;
                    foreach (DataRow dr in dtCellList)
                    {
                        // Height is assigned on every cell, so the last cell in CellNumber order
                        // sets the row height.
                        objKendoExcelHeaderdtl.height = Convert.ToInt16(dr["CellHeight"]);
                        KendoExcelCell objKendoExcelCell = new KendoExcelCell();
                        objKendoExcelCell.colSpan = Convert.ToInt16(dr["CellMergeColumns"]);
                        objKendoExcelCell.fontSize = Convert.ToInt16(dr["CellFontSize"]);
                        objKendoExcelCell.HeaderType = HeaderType;
                        // Replaces placeholders in the cell text. The payroll month is shown as
                        // MMM-yyyy, and {CurrentDateTime} uses the server's local clock at the
                        // moment the model is built.
                        objKendoExcelCell.value = Convert.ToString(dr["CellValue"]).Replace("{SalaryCalendayDays}", objPRoll_Month.SalaryCalendayDays.ToString()).Replace("{EmployeeName}", StaffName).Replace("{DepartmentName}", Departments).Replace("{CompanyName}", Companies).Replace("{CurrentDateTime}", DateTime.Now.ToString("dd/MMM/yyyy HH:mm")).Replace("{PayrollMonth}", Convert.ToDateTime(PayRollMonth).ToString("MMM-yyyy"));
                        // After substitution, a cell reading "ColumnSum" plus a number registers a
                        // sum slot. For example, "ColumnSum5" gives CellNumber 5, the name
                        // "ColumnSum5" and a starting sum of 0. Text around the marker makes
                        // Convert.ToInt16 throw, and the cell keeps the marker as its value.
                        if (objKendoExcelCell.value.Contains("ColumnSum"))
                        {
                            KnedoColumnSum objKnedoColumnSum = new KnedoColumnSum();
                            objKnedoColumnSum.CellNumber = Convert.ToInt16(objKendoExcelCell.value.Replace("ColumnSum", ""));
                            objKnedoColumnSum.ColumnSum = 0;
                            objKnedoColumnSum.ColumnSumName = "ColumnSum" + objKnedoColumnSum.CellNumber.ToString();
                            objKendoExcelExportModel.objKnedoColumnSumList.Add(objKnedoColumnSum);
                        }
                        objKendoExcelCell.textAlign = Convert.ToString(dr["CellTextAlign"]);
                        objKendoExcelCell.bold = Convert.ToBoolean(dr["bold"]);
                        objKendoExcelCell.italic = Convert.ToBoolean(dr["italic"]);
                        objKendoExcelCell.color = Convert.ToString(dr["color"]);
                        objKendoExcelCell.background = Convert.ToString(dr["background"]);
                        objKendoExcelCell.fontName = Convert.ToString(dr["fontName"]);
                        objKendoExcelCell.hAlign = Convert.ToString(dr["hAlign"]);
                        // A null IsShowBorder is read as no border; the other style fields are
                        // converted directly from the row.
                        objKendoExcelCell.IsShowBorder = dr["IsShowBorder"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsShowBorder"]);
                        objKendoExcelCell.vAlign = Convert.ToString(dr["vAlign"]);
                        objKendoExcelHeaderdtl.objKendoExcelCellList.Add(objKendoExcelCell);
                    }
                    if (objKendoExcelHeaderdtl.IsHeader)
                    {
                        objKendoExcelHeader.Add(objKendoExcelHeaderdtl);
                    }
                    else
                    {
                        objKendoExcelFooter.Add(objKendoExcelHeaderdtl);
                    }
                }
            }
            finally
            {
                CloseConnection();
            }
            // Both lists are sorted by HeaderOrder descending, so "header2" is placed before
            // "header1" in the model.
            objKendoExcelExportModel.objKendoExcelHeader = objKendoExcelHeader.OrderByDescending(obj => obj.HeaderOrder).ToList();
            objKendoExcelExportModel.objKendoExcelFooter = objKendoExcelFooter.OrderByDescending(obj => obj.HeaderOrder).ToList();
            return objKendoExcelExportModel;
        }
       
        /// <summary>
        /// Returns one row per listed employee with up to nine salary revisions side by side,
        /// newest first. SortBy is appended raw after the WHERE clause; it orders only the fetched
        /// rows, because output rows follow the order of ids in EmployeeIds.
        /// </summary>
        public DataTable EmployeeSalaryRevisionHistory(string EmployeeIds,string SortBy=" order by stringCode,NumericCode")
        {
            try
            { 
                OpenConnection();
                EmployeeIds = SafeIdList(EmployeeIds);
                DataTable dtRevisionHistory = new DataTable();
                dtRevisionHistory.Columns.Add("EmployeeCode",typeof(string));
                dtRevisionHistory.Columns.Add("EmployeeName",typeof(string));
                dtRevisionHistory.Columns.Add("DOJ",typeof(DateTime));
                dtRevisionHistory.Columns.Add("Revision1EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision1UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision1Amount",typeof(string));
                dtRevisionHistory.Columns.Add("Revision2EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision2UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision2Amount",typeof(string));
                dtRevisionHistory.Columns.Add("Revision3EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision3UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision3Amount",typeof(string));
                dtRevisionHistory.Columns.Add("Revision4EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision4UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision4Amount",typeof(string));
                dtRevisionHistory.Columns.Add("Revision5EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision5UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision5Amount",typeof(string));
                dtRevisionHistory.Columns.Add("Revision6EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision6UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision6Amount",typeof(string));
                dtRevisionHistory.Columns.Add("Revision7EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision7UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision7Amount",typeof(string));
                dtRevisionHistory.Columns.Add("Revision8EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision8UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision8Amount",typeof(string));
                dtRevisionHistory.Columns.Add("Revision9EffFrom",typeof(string));
                dtRevisionHistory.Columns.Add("Revision9UpdatedOn",typeof(string));
                dtRevisionHistory.Columns.Add("Revision9Amount",typeof(string));
                string strSql = "select employeesgrossctc.EmployeeId,EmployeeCode,EmployeeName,DOJ,employeesgrossctc.EffectiveFrom,DerivableTotal,GrossSalary,CTC,LastModifiedDate from employeesgrossctc inner join employees on employeesgrossctc.employeeid=employees.employeeid where employeesgrossctc.employeeid in ("+EmployeeIds+") "+SortBy;
                DataTable dtSalary=new DataTable();
                SmartOfficePayroll_FillDataTable(strSql, "", dtSalary, "");
                // The list is split on commas and blank entries are skipped. An id with no
                // gross-CTC rows adds no output row, and a repeated id adds a repeated row.
                foreach (string EmployeeId in EmployeeIds.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(EmployeeId))
                    {
                        // Sorting by EffectiveFrom descending makes index 0 the most recent
                        // revision, which becomes Revision1.
                        DataRow[] drSalary = dtSalary.Select("EmployeeId=" + EmployeeId, "EffectiveFrom desc");
                        if (drSalary.Length > 0)
                        {
                            string EmployeeCode=drSalary[0]["EmployeeCode"].ToString();
                            string EmployeeName = drSalary[0]["EmployeeName"].ToString();
                            // DOJ and EffectiveFrom are converted without a null check. A null
                            // LastModifiedDate or GrossSalary becomes "".
                            DateTime DOJ = Convert.ToDateTime(drSalary[0]["DOJ"]);
                            string Revision1EffFrom = Convert.ToDateTime(drSalary[0]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                            string Revision1UpdatedOn = drSalary[0]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[0]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                            string Revision1Amount = drSalary[0]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[0]["GrossSalary"]).ToString();

                            string Revision2EffFrom = "";
                            string Revision2UpdatedOn = "";
                            string Revision2Amount = "";
                            string Revision3EffFrom = "";
                            string Revision3UpdatedOn = "";
                            string Revision3Amount = "";
                            string Revision4EffFrom = "";
                            string Revision4UpdatedOn = "";
                            string Revision4Amount = "";
                            string Revision5EffFrom = "";
                            string Revision5UpdatedOn = "";
                            string Revision5Amount = "";
                            string Revision6EffFrom = "";
                            string Revision6UpdatedOn = "";
                            string Revision6Amount = "";
                            string Revision7EffFrom = "";
                            string Revision7UpdatedOn = "";
                            string Revision7Amount = "";
                            string Revision8EffFrom = "";
                            string Revision8UpdatedOn = "";
                            string Revision8Amount = "";
                            string Revision9EffFrom = "";
                            string Revision9UpdatedOn = "";
                            string Revision9Amount = "";
                            // Revisions 2 to 9 are filled only while rows exist. With three rows,
                            // revisions 1 to 3 are set and 4 to 9 stay ""; a tenth and older
                            // revision is not shown.
                            if (drSalary.Length > 1)
                            {
                                Revision2EffFrom = Convert.ToDateTime(drSalary[1]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                                Revision2UpdatedOn = drSalary[1]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[1]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                                Revision2Amount = drSalary[1]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[1]["GrossSalary"]).ToString();
                                if (drSalary.Length > 2)
                                {
                                    Revision3EffFrom = Convert.ToDateTime(drSalary[2]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                                    Revision3UpdatedOn = drSalary[2]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[2]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                                    Revision3Amount = drSalary[2]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[2]["GrossSalary"]).ToString();
                                }
                                if (drSalary.Length > 3)
                                {
                                    Revision4EffFrom = Convert.ToDateTime(drSalary[3]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                                    Revision4UpdatedOn = drSalary[3]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[3]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                                    Revision4Amount = drSalary[3]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[3]["GrossSalary"]).ToString();
                                }
                                if (drSalary.Length > 4)
                                {
                                    Revision5EffFrom = Convert.ToDateTime(drSalary[4]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                                    Revision5UpdatedOn = drSalary[4]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[4]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                                    Revision5Amount = drSalary[4]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[4]["GrossSalary"]).ToString();
                                }
                                if (drSalary.Length > 5)
                                {
                                    Revision6EffFrom = Convert.ToDateTime(drSalary[5]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                                    Revision6UpdatedOn = drSalary[5]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[5]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                                    Revision6Amount = drSalary[5]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[5]["GrossSalary"]).ToString();
                                }
                                if (drSalary.Length > 6)
                                {
                                    Revision7EffFrom = Convert.ToDateTime(drSalary[6]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                                    Revision7UpdatedOn = drSalary[6]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[6]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                                    Revision7Amount = drSalary[6]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[6]["GrossSalary"]).ToString();
                                }
                                if (drSalary.Length > 7)
                                {
                                    Revision8EffFrom = Convert.ToDateTime(drSalary[7]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                                    Revision8UpdatedOn = drSalary[7]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[7]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                                    Revision8Amount = drSalary[7]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[7]["GrossSalary"]).ToString();
                                }
                                if (drSalary.Length > 8)
                                {
                                    Revision9EffFrom = Convert.ToDateTime(drSalary[8]["EffectiveFrom"]).ToString("dd-MMM-yyyy");
                                    Revision9UpdatedOn = drSalary[8]["LastModifiedDate"] == DBNull.Value ? "" : Convert.ToDateTime(drSalary[8]["LastModifiedDate"]).ToString("dd-MMM-yyyy HH:mm:ss");
                                    Revision9Amount = drSalary[8]["GrossSalary"] == DBNull.Value ? "" : Convert.ToDecimal(drSalary[8]["GrossSalary"]).ToString();
                                }
                            }
                            // Values are passed in the same order as the 30 columns added above,
                            // which Rows.Add relies on to place them.
                            dtRevisionHistory.Rows.Add(EmployeeCode, EmployeeName, DOJ, Revision1EffFrom, Revision1UpdatedOn, Revision1Amount, Revision2EffFrom, Revision2UpdatedOn, Revision2Amount, Revision3EffFrom, Revision3UpdatedOn, Revision3Amount, Revision4EffFrom, Revision4UpdatedOn, Revision4Amount, Revision5EffFrom, Revision5UpdatedOn, Revision5Amount, Revision6EffFrom, Revision6UpdatedOn, Revision6Amount, Revision7EffFrom, Revision7UpdatedOn, Revision7Amount, Revision8EffFrom, Revision8UpdatedOn, Revision8Amount, Revision9EffFrom, Revision9UpdatedOn, Revision9Amount);
                        }
                    }
                }
                return dtRevisionHistory;
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// Fetches paid-out salary rows whose PayrollMonth lies in the inclusive date range, with
        /// positive net earnings and an active employee, company and department. FilterExpression
        /// is appended as raw SQL after a final "and", so the caller must pass a non-empty
        /// condition, such as "1=1" to add no further restriction.
        /// </summary>
        public DataTable SalaryTransactionDashBoard(string FromDate, string ToDate,string FilterExpression)
        {
            DataTable dt = new DataTable();
            try { 
                OpenConnection();
                // The inner joins drop any employee without a matching department, company,
                // category, location or designation row.
                string strSql = "SELECT         Departments.DepartmentSName, Categories.CategorySName, Companies.CompanySName, PRoll_EmployeeNetEarnings.NetEarning,GrossTotal,TotalDeduction,PRoll_EmployeeNetEarnings.PayrollMonth, Locations.LocationName, Designations.DesignationsName FROM            Employees INNER JOIN PRoll_EmployeeNetEarnings ON Employees.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN Locations ON Employees.Location = Locations.LocationId INNER JOIN Designations ON Employees.Designation = Designations.DesignationId  where  PayrollMonth between   #" + Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd") + "# and #"+Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd")+"# and NetEarning>0 and IsPayOut='true' and Employees.RecordStatus=1 and Companies.RecordStatus=1 and Departments.RecordStatus=1 and "+FilterExpression;
                SmartOfficePayroll_FillDataTable(strSql, "", dt, "");
            }
            finally
            {
                CloseConnection();
            }
            return dt;
        }


    }
}
