/*
 * Builds the placeholder lookup tables used to fill templates, and reads and writes an employee's
 * payroll settings in the payroll database. The two template methods each return a fresh
 * two-column table that pairs a variable name with its macro text wrapped in $$. The document
 * variant also adds a plain macro and an "Annual" macro for every salary head read from the
 * database. The payroll update trims the identifiers, validates the employee, finds the salary
 * structure by name or creates it, then writes one UPDATE keyed on employee code. The remaining
 * methods collect comma-terminated ID lists from filtered joins, look up single IDs, or pass
 * caller-built SQL straight to the SmartOfficePayroll_* executors.
 */
using System.Data;
using System;

namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns a new table of every placeholder a payslip template can contain. Each call
        /// builds a separate instance, so the caller owns it and can change it freely. Rows appear
        /// in the order they are added here, grouped by theme.
        /// </summary>
        public DataTable GetPayslipTemplateTable()
        {
            // VariableName holds the bare field name and MacroName holds the token text to look
            // for in a template. For example, the row ("NetSalary", "$$NetSalary$$") pairs the
            // name with its marker.
            DataTable dtblPayslipTemplate = new DataTable();
            dtblPayslipTemplate.Columns.Add("VariableName", typeof(string));
            dtblPayslipTemplate.Columns.Add("MacroName", typeof(string));

            // Identity and organisational fields come first: month, employee code and name,
            // company, department, category, designation, location, grade and team.
            dtblPayslipTemplate.Rows.Add("PayslipMonthYear", "$$PayslipMonthYear$$");
            dtblPayslipTemplate.Rows.Add("EmployeeCode", "$$EmployeeCode$$");
            dtblPayslipTemplate.Rows.Add("EmployeeName", "$$EmployeeName$$");
            dtblPayslipTemplate.Rows.Add("CompanySName", "$$CompanySName$$");
            dtblPayslipTemplate.Rows.Add("DepartmentSName", "$$DepartmentSName$$");
            dtblPayslipTemplate.Rows.Add("EmployeeCodeInDevice", "$$EmployeeCodeInDevice$$");

            dtblPayslipTemplate.Rows.Add("CategorySName", "$$CategorySName$$");
            dtblPayslipTemplate.Rows.Add("CompanyAddress", "$$CompanyAddress$$");
            dtblPayslipTemplate.Rows.Add("EmployementType", "$$EmployementType$$");
            dtblPayslipTemplate.Rows.Add("Designation", "$$Designation$$");
            dtblPayslipTemplate.Rows.Add("Location", "$$Location$$");
            dtblPayslipTemplate.Rows.Add("Grade", "$$Grade$$");
            dtblPayslipTemplate.Rows.Add("Team", "$$Team$$");

            // Joining, confirmation and relieving dates are grouped here. Status and the bank and
            // statutory identifiers follow, then salary structure, earning and deduction
            // name/amount pairs.
            dtblPayslipTemplate.Rows.Add("DOJ", "$$DOJ$$");
            dtblPayslipTemplate.Rows.Add("DOC", "$$DOC$$");
            dtblPayslipTemplate.Rows.Add("DOR", "$$DOR$$");

            dtblPayslipTemplate.Rows.Add("Status", "$$Status$$");
            dtblPayslipTemplate.Rows.Add("BankName", "$$BankName$$");
            dtblPayslipTemplate.Rows.Add("BankAccountNumber", "$$BankAccountNumber$$");
            dtblPayslipTemplate.Rows.Add("ESINo", "$$ESINo$$");
            dtblPayslipTemplate.Rows.Add("PFNo", "$$PFNo$$");
            dtblPayslipTemplate.Rows.Add("PANNo", "$$PANNo$$");
            dtblPayslipTemplate.Rows.Add("SalaryStructureName", "$$SalaryStructureName$$");
            dtblPayslipTemplate.Rows.Add("EarningName", "$$EarningName$$");
            dtblPayslipTemplate.Rows.Add("EarningAmount", "$$EarningAmount$$");
            dtblPayslipTemplate.Rows.Add("DeductionName", "$$DeductionName$$");
            dtblPayslipTemplate.Rows.Add("DeductionAmount", "$$DeductionAmount$$");

            // Attendance counts come next: overtime, loss-of-pay days, weekly offs, holidays,
            // present days and pay days. Consumed/balance pairs follow for each leave kind, then
            // the loan balance.
            dtblPayslipTemplate.Rows.Add("OTHours", "$$OTHours$$");
            dtblPayslipTemplate.Rows.Add("TotalLOPDays", "$$TotalLOPDays$$");
            dtblPayslipTemplate.Rows.Add("TotalWeeklyOff", "$$TotalWeeklyOff$$");
            dtblPayslipTemplate.Rows.Add("TotalHolidays", "$$TotalHolidays$$");
            dtblPayslipTemplate.Rows.Add("TotalOTDays", "$$TotalOTDays$$");
            dtblPayslipTemplate.Rows.Add("TotalPresentDays", "$$TotalPresentDays$$");
            dtblPayslipTemplate.Rows.Add("TotalPayDays", "$$TotalPayDays$$");
            dtblPayslipTemplate.Rows.Add("PLConsumed", "$$PLConsumed$$");
            dtblPayslipTemplate.Rows.Add("PLBalance", "$$PLBalance$$");
            dtblPayslipTemplate.Rows.Add("CLConsumed", "$$CLConsumed$$");
            dtblPayslipTemplate.Rows.Add("CLBalance", "$$CLBalance$$");
            dtblPayslipTemplate.Rows.Add("SLConsumed", "$$SLConsumed$$");
            dtblPayslipTemplate.Rows.Add("SLBalance", "$$SLBalance$$");
            dtblPayslipTemplate.Rows.Add("OtherLeaveConsumed", "$$OtherLeaveConsumed$$");
            dtblPayslipTemplate.Rows.Add("OtherLeaveBalance", "$$OtherLeaveBalance$$");
            dtblPayslipTemplate.Rows.Add("LoanBalance", "$$LoanBalance$$");

            // Payslip totals, net salary and its spelled-out form come next, then reimbursement
            // lines and totals and the advance balance.
            dtblPayslipTemplate.Rows.Add("TotalLeaveTaken", "$$TotalLeaveTaken$$");
            dtblPayslipTemplate.Rows.Add("TotalEarnings", "$$TotalEarnings$$");
            dtblPayslipTemplate.Rows.Add("TotalDeductions", "$$TotalDeductions$$");
            dtblPayslipTemplate.Rows.Add("NetSalary", "$$NetSalary$$");

            dtblPayslipTemplate.Rows.Add("NetSalaryInWords", "$$NetSalaryInWords$$");

            dtblPayslipTemplate.Rows.Add("ReimbrusmentName", "$$ReimbrusmentName$$");
            dtblPayslipTemplate.Rows.Add("ReimbrusmentAmount", "$$ReimbrusmentAmount$$");
            dtblPayslipTemplate.Rows.Add("TotalReimbrusment", "$$TotalReimbrusment$$");

            dtblPayslipTemplate.Rows.Add("TotalReimbrusmentInWord", "$$TotalReimbrusmentInWord$$");

            dtblPayslipTemplate.Rows.Add("AdvanceBalance", "$$AdvanceBalance$$");

            // Theoretical and arrear earnings each come as a name/amount pair. Further down,
            // company-level head names and head amounts are split into earning, theoretical,
            // arrear and deduction columns.
            dtblPayslipTemplate.Rows.Add("TheoriticalEarningName", "$$TheoriticalEarningName$$");
            dtblPayslipTemplate.Rows.Add("TheoriticalEarningAmount", "$$TheoriticalEarningAmount$$");

            dtblPayslipTemplate.Rows.Add("ArrearEarningName", "$$ArrearEarningName$$");
            dtblPayslipTemplate.Rows.Add("ArrearEarningAmount", "$$ArrearEarningAmount$$");

            dtblPayslipTemplate.Rows.Add("CompanyPFCode", "$$CompanyPFCode$$");
            dtblPayslipTemplate.Rows.Add("CompanyESICode", "$$CompanyESICode$$");
            dtblPayslipTemplate.Rows.Add("CompanyPTCode", "$$CompanyPTCode$$");
            dtblPayslipTemplate.Rows.Add("CompanyLWFCode", "$$CompanyLWFCode$$");

            // Totals for the theoretical and arrear sections sit beside the per-head pairs above.
            // Templates can therefore show both the lines and their sum.
            dtblPayslipTemplate.Rows.Add("TotalTheoriticalAmount", "$$TotalTheoriticalAmount$$");
            dtblPayslipTemplate.Rows.Add("TotalArrearAmount", "$$TotalArrearAmount$$");

            dtblPayslipTemplate.Rows.Add("CompanyEarningHeads", "$$CompanyEarningHeads$$");
            dtblPayslipTemplate.Rows.Add("CompanyDeductionHeads", "$$CompanyDeductionHeads$$");

            dtblPayslipTemplate.Rows.Add("CompanyEarningHeadsAmount", "$$CompanyEarningHeadsAmount$$");
            dtblPayslipTemplate.Rows.Add("CompanyTheoriticalHeadsAmount", "$$CompanyTheoriticalHeadsAmount$$");
            dtblPayslipTemplate.Rows.Add("CompanyArrearHeadsAmount", "$$CompanyArrearHeadsAmount$$");
            dtblPayslipTemplate.Rows.Add("CompanyDeductionHeadsAmount", "$$CompanyDeductionHeadsAmount$$");

            dtblPayslipTemplate.Rows.Add("UANNo", "$$UANNo$$");
            dtblPayslipTemplate.Rows.Add("SalaryCalendarDays", "$$SalaryCalendarDays$$");
            dtblPayslipTemplate.Rows.Add("CompanyLogoPath", "$$CompanyLogoPath$$");

            dtblPayslipTemplate.Rows.Add("PrintEarningName", "$$PrintEarningName$$");
            dtblPayslipTemplate.Rows.Add("PrintDeductionName", "$$PrintDeductionName$$");

            dtblPayslipTemplate.Rows.Add("IsPFNo", "$$IsPFNo$$");
            dtblPayslipTemplate.Rows.Add("IsESINo", "$$IsESINo$$");

            // Year-to-date earning and deduction amounts each have a per-line macro and a total
            // macro. Expense claim lines, their total and its spelled-out form follow.
            dtblPayslipTemplate.Rows.Add("YTDEarningAmount", "$$YTDEarningAmount$$");
            dtblPayslipTemplate.Rows.Add("TotalYTDAmount", "$$TotalYTDAmount$$");
            dtblPayslipTemplate.Rows.Add("YTDDeductionAmount", "$$YTDDeductionAmount$$");
            dtblPayslipTemplate.Rows.Add("TotalYTDDeductionAmount", "$$TotalYTDDeductionAmount$$");

            dtblPayslipTemplate.Rows.Add("ExpenseClaimName", "$$ExpenseClaimName$$");
            dtblPayslipTemplate.Rows.Add("ExpenseClaimAmount", "$$ExpenseClaimAmount$$");
            dtblPayslipTemplate.Rows.Add("TotalExpenseClaim", "$$TotalExpenseClaim$$");

            dtblPayslipTemplate.Rows.Add("TotalExpenseClaimInWord", "$$TotalExpenseClaimInWord$$");

            dtblPayslipTemplate.Rows.Add("GrossSalary", "$$GrossSalary");
            dtblPayslipTemplate.Rows.Add("CTC", "$$CTC$$");

            dtblPayslipTemplate.Rows.Add("LOPArrear", "$$LOPArrear$$");

            dtblPayslipTemplate.Rows.Add("TotalLateByCount", "$$TotalLateByCount$$");
            dtblPayslipTemplate.Rows.Add("TotalMissedPunchCount", "$$TotalMissedPunchCount$$");
            dtblPayslipTemplate.Rows.Add("ShortFallNotice", "$$ShortFallNotice$$");
            dtblPayslipTemplate.Rows.Add("LeaveEncashmentDays", "$$LeaveEncashmentDays$$");

            // The tax computation block runs from gross salary through the section 10 exemptions,
            // the previous-employer income, the section 16 and 24 and Chapter 6A deductions, and
            // the rebate, surcharge and cess. It ends with the tax payable, the tax already
            // deducted and the monthly tax figures. Separate name/amount pairs cover itemised
            // exemptions, other items and Chapter 6A deductions.
            dtblPayslipTemplate.Rows.Add("TaxComputationSalaryHeadName", "$$TaxComputationSalaryHeadName$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSalaryHeadAmount", "$$TaxComputationSalaryHeadAmount$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalGrossSalary", "$$TaxComputationTotalGrossSalary$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSection10HRAExemptionAmount", "$$TaxComputationSection10HRAExemptionAmount$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSection10OtherExemption", "$$TaxComputationSection10OtherExemption$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalSection10Exemption", "$$TaxComputationTotalSection10Exemption$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationPreviousEmployerIncome", "$$TaxComputationPreviousEmployerIncome$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalGrossWithPreviousEmployer", "$$TaxComputationTotalGrossWithPreviousEmployer$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSection16PTDeduction", "$$TaxComputationSection16PTDeduction$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationGrossAfterPTDeduction", "$$TaxComputationGrossAfterPTDeduction$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationOtherIncome", "$$TaxComputationOtherIncome$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSelfOccupiedProperty", "$$TaxComputationSelfOccupiedProperty$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationGrossAfterSection24", "$$TaxComputationGrossAfterSection24$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationChapter6ADeduction", "$$TaxComputationChapter6ADeduction$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationStanderedDeduction", "$$TaxComputationStanderedDeduction$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalTaxableIncome", "$$TaxComputationTotalTaxableIncome$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalRawTaxBeforeRebate", "$$TaxComputationTotalRawTaxBeforeRebate$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationRebate", "$$TaxComputationRebate$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalRawTaxAfterRebate", "$$TaxComputationTotalRawTaxAfterRebate$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalSurcharge", "$$TaxComputationTotalSurcharge$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalEducationCess", "$$TaxComputationTotalEducationCess$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalTaxToBePaid", "$$TaxComputationTotalTaxToBePaid$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalTaxDeductedAsOf", "$$TaxComputationTotalTaxDeductedAsOf$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationPendingTaxAmount", "$$TaxComputationPendingTaxAmount$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTaxPerMonth", "$$TaxComputationTaxPerMonth$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTaxDeductedMonth", "$$TaxComputationTaxDeductedMonth$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTaxDeductedAmount", "$$TaxComputationTaxDeductedAmount$$");
            dtblPayslipTemplate.Rows.Add("Chapter6ADeductionName", "$$Chapter6ADeductionName$$");
            dtblPayslipTemplate.Rows.Add("Chapter6ADeductionAmount", "$$Chapter6ADeductionAmount$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationFinancialYear", "$$TaxComputationFinancialYear$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationOtherItemName", "$$TaxComputationOtherItemName$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationOtherItemAmount", "$$TaxComputationOtherItemAmount$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSection10ExemptionName", "$$TaxComputationSection10ExemptionName$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSection10ExemptionAmount", "$$TaxComputationSection10ExemptionAmount$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSection10DeductionName", "$$TaxComputationSection10DeductionName$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationSection10DeductionAmount", "$$TaxComputationSection10DeductionAmount$$");
            dtblPayslipTemplate.Rows.Add("TaxComputationTotalSection16Deduction", "$$TaxComputationTotalSection16Deduction$$");

            // The table is returned fully populated. No database access happens in this method.
            return dtblPayslipTemplate;
        }

        /// <summary>
        /// Returns the placeholders for general employee documents. It holds a fixed set of
        /// personal, employment, salary-summary and contact fields, plus two macros for every
        /// salary head currently in the database. Unlike the payslip table, its contents depend on
        /// the salary head data at the moment of the call.
        /// </summary>
        public DataTable GetDocumentTemplateTable()
        {
            // It uses the same VariableName/MacroName layout as the payslip table, so code that
            // reads either table can treat them alike.
            DataTable dtblDocumentTemplate = new DataTable();
            dtblDocumentTemplate.Columns.Add("VariableName", typeof(string));
            dtblDocumentTemplate.Columns.Add("MacroName", typeof(string));

            // The fixed rows cover the employee's identity, their dates (joining, confirmation,
            // birth, relieving), their location, department and length of service, and the
            // company's name and address.
            dtblDocumentTemplate.Rows.Add("EmployeeInitial", "$$EmployeeInitial$$");
            dtblDocumentTemplate.Rows.Add("EmployeeName", "$$EmployeeName$$");
            dtblDocumentTemplate.Rows.Add("EmployeeCode", "$$EmployeeCode$$");
            dtblDocumentTemplate.Rows.Add("Designation", "$$Designation$$");
            dtblDocumentTemplate.Rows.Add("DOJ", "$$DOJ$$");
            dtblDocumentTemplate.Rows.Add("DOC", "$$DOC$$");
            dtblDocumentTemplate.Rows.Add("DOB", "$$DOB$$");
            dtblDocumentTemplate.Rows.Add("DOR", "$$DOR$$");
            dtblDocumentTemplate.Rows.Add("Location", "$$Location$$");
            dtblDocumentTemplate.Rows.Add("Department", "$$Department$$");
            dtblDocumentTemplate.Rows.Add("EmploymentCompleted", "$$EmploymentCompleted$$");
            dtblDocumentTemplate.Rows.Add("CompanyNamewithAddress", "$$CompanyNamewithAddress$$");
            dtblDocumentTemplate.Rows.Add("CompanyName", "$$CompanyName$$");
            dtblDocumentTemplate.Rows.Add("FatherName", "$$FatherName$$");
            dtblDocumentTemplate.Rows.Add("CompanyName", "$$CompanyName$$");
            dtblDocumentTemplate.Rows.Add("Grade", "$$Grade$$");
            dtblDocumentTemplate.Rows.Add("Team", "$$Team$$");
            dtblDocumentTemplate.Rows.Add("CompanyAddress", "$$CompanyAddress$$");
            dtblDocumentTemplate.Rows.Add("EmploymentCompletedInYears", "$$EmploymentCompletedInYears$$");
            dtblDocumentTemplate.Rows.Add("PANNo", "$$PANNo$$");
            dtblDocumentTemplate.Rows.Add("GrossSalary", "$$GrossSalary$$");
            dtblDocumentTemplate.Rows.Add("CTC", "$$CTC$$");
            dtblDocumentTemplate.Rows.Add("AnnualGrossSalary", "$$AnnualGrossSalary$$");
            dtblDocumentTemplate.Rows.Add("AnnualCTC", "$$AnnualCTC$$");
            dtblDocumentTemplate.Rows.Add("TotalEmpoyeePFPTESIDeduction", "$$TotalEmpoyeePFPTESIDeduction$$");
            dtblDocumentTemplate.Rows.Add("AnnualTotalEmpoyeePFPTESIDeduction", "$$AnnualTotalEmpoyeePFPTESIDeduction$$");
            dtblDocumentTemplate.Rows.Add("TotalEmpoyerPFPTESIDeduction", "$$TotalEmpoyerPFPTESIDeduction$$");
            dtblDocumentTemplate.Rows.Add("AnnualTotalEmpoyerPFPTESIDeduction", "$$AnnualTotalEmpoyerPFPTESIDeduction$$");
            dtblDocumentTemplate.Rows.Add("ResidentialAddress", "$$ResidentialAddress$$");
            dtblDocumentTemplate.Rows.Add("PermanentAddress", "$$PermanentAddress$$");
            dtblDocumentTemplate.Rows.Add("ReportingManager", "$$ReportingManager$$");

            // Net and gross totals come with spelled-out forms and annual counterparts. The A, B
            // and A+B earnings totals each come with an annual form. Contact details, the
            // candidate link and the creation date follow.
            dtblDocumentTemplate.Rows.Add("NetTotal", "$$NetTotal$$");
            dtblDocumentTemplate.Rows.Add("NetTotalInWords", "$$NetTotalInWords$$");
            dtblDocumentTemplate.Rows.Add("GrossSalaryInWords", "$$GrossSalaryInWords$$");

            dtblDocumentTemplate.Rows.Add("AnnualNetTotal", "$$AnnualNetTotal$$");
            dtblDocumentTemplate.Rows.Add("TotalEarningA", "$$TotalEarningA$$");
            dtblDocumentTemplate.Rows.Add("AnnualTotalEarningA", "$$AnnualTotalEarningA$$");
            dtblDocumentTemplate.Rows.Add("TotalEarningB", "$$TotalEarningB$$");
            dtblDocumentTemplate.Rows.Add("AnnualTotalEarningB", "$$AnnualTotalEarningB$$");
            dtblDocumentTemplate.Rows.Add("TotalEarning(A+B)", "$$TotalEarning(A+B)$$");
            dtblDocumentTemplate.Rows.Add("AnnualTotalEarning(A+B)", "$$AnnualTotalEarning(A+B)$$");

            dtblDocumentTemplate.Rows.Add("ContactNo", "$$ContactNo$$");
            dtblDocumentTemplate.Rows.Add("Email", "$$Email$$");
            dtblDocumentTemplate.Rows.Add("WebCandidateLink", "$$WebCandidateLink$$");
            dtblDocumentTemplate.Rows.Add("Creationdate", "$$Creationdate$$");

            // Salary heads are appended after the fixed rows. A head whose name equals a fixed
            // variable therefore produces a second row with the same VariableName.
            SalaryHeadManagement objSalaryHead = new SalaryHeadManagement();
            // Only the SalaryHeadName column of each returned row is read. Every head yields
            // exactly two rows, so N heads add 2N rows.
            foreach (DataRow dataRow in objSalaryHead.GetSalaryHeadsForUpdate().Rows)
            {
                string strTemplateSalaryHead = dataRow["SalaryHeadName"].ToString();
                string strTemplateMacroCodeSalaryHead = "$$" + dataRow["SalaryHeadName"].ToString() + "$$";

                // The annual variant prefixes the head name with "Annual" both in the variable and
                // inside the macro. For example, the head "Basic" gives the variable AnnualBasic
                // and the macro $$AnnualBasic$$.
                string strTemplateAnnualSalaryHead = "Annual" + dataRow["SalaryHeadName"].ToString();
                string strTemplateMacroCodeAnnualSalaryHead = "$$Annual" + dataRow["SalaryHeadName"].ToString() + "$$";

                // The annual row is added before the plain one. "Basic" therefore appears as
                // ("AnnualBasic", "$$AnnualBasic$$") followed by ("Basic", "$$Basic$$").
                dtblDocumentTemplate.Rows.Add(strTemplateAnnualSalaryHead, strTemplateMacroCodeAnnualSalaryHead);
                dtblDocumentTemplate.Rows.Add(strTemplateSalaryHead, strTemplateMacroCodeSalaryHead);
            }

            return dtblDocumentTemplate;
        }

        /// <summary>
        /// Saves the payroll fields of one employee, matching the Employees row by EmployeeCode. It
        /// changes the passed object itself: identifier fields are trimmed and SalaryStructureId is
        /// replaced with the resolved ID. Every path that completes returns an empty string.
        /// </summary>
        public string UpdateEmployeePayrollDetails(TorroTec.Models.Employee objEmployee)
        {
            // The connection is opened before the lookups and the update below run.
            OpenConnection();
            // Each identifier and phone field is trimmed only when it is not null, because calling
            // Trim on null would throw. Null values are left as they are for validation and for
            // the UPDATE.
            if (objEmployee.PANNo != null)
            {
                objEmployee.PANNo = objEmployee.PANNo.Trim();
            }
            if (objEmployee.PFNo != null)
            {
                objEmployee.PFNo = objEmployee.PFNo.Trim();
            }
            if (objEmployee.ESINo != null)
            {
                objEmployee.ESINo = objEmployee.ESINo.Trim();
            }
            if (objEmployee.AadharCardNo != null)
            {
                objEmployee.AadharCardNo = objEmployee.AadharCardNo.Trim();
            }
            if (objEmployee.UANNo != null)
            {
                objEmployee.UANNo = objEmployee.UANNo.Trim();
            }
            if (objEmployee.UIDNo != null)
            {
                objEmployee.UIDNo = objEmployee.UIDNo.Trim();
            }
            if (objEmployee.OfficialMobile != null)
            {
                objEmployee.OfficialMobile = objEmployee.OfficialMobile.Trim();
            }
            if (objEmployee.OfficialPhone != null)
            {
                objEmployee.OfficialPhone = objEmployee.OfficialPhone.Trim();
            }
            if (objEmployee.ContactNo != null)
            {
                objEmployee.ContactNo = objEmployee.ContactNo.Trim();
            }
            // Validation runs after trimming, so it sees the values without surrounding spaces,
            // and before any database write.
            validateEmployee(objEmployee);

            int intSalaryStructure = 0;
            // The structure is looked up by its exact name, with the name passed through
            // EscapeSqlLiteral before it is placed between quotes. A result of 0 is taken to mean
            // no structure with that name exists yet.
            intSalaryStructure = SmartOfficePayroll_ExecuteScalarInt("select SalaryStructureId from PRoll_SalaryStructure where SalaryStructureName='" + EscapeSqlLiteral(objEmployee.SalaryStructureName) + "'", "");
            // If the name is unknown, a structure is created under that name so the employee
            // always gets a non-zero structure ID when the insert succeeds.
            if (intSalaryStructure == 0)
            {
                SalaryStructureManagement objSalaryStructure = new SalaryStructureManagement();
                // Default settings for a new structure: the rate is defined on gross salary,
                // actual days per month are used, and there are 30 salary calendar days. The other
                // day-count options are set to false. SalaryStructureId 0 marks it as new.
                TorroTec.Models.SalaryStructure objModelSalaryStructure = new TorroTec.Models.SalaryStructure()
                {
                    IsActualDaysPerMonth = true,
                    IsEditableDaysInMonth = false,
                    IsFixed30DaysInMonth = false,
                    IsMidOfMonth = false,
                    IsOnlyWorkingDays = false,
                    IsSalaryRateDefinedOnGross = true,
                    Remarks = "",
                    SalaryCalendarDays = 30,
                    SalaryStructureId = 0,
                    SalaryStructureName = objEmployee.SalaryStructureName
                };
                // The new structure is inserted by the salary structure management class.
                objSalaryStructure.AddSalaryStructure(objModelSalaryStructure);
                // The ID is read again by name because AddSalaryStructure's return value is not
                // used here. The lookup must match the name just inserted.
                intSalaryStructure = SmartOfficePayroll_ExecuteScalarInt("select SalaryStructureId from PRoll_SalaryStructure where SalaryStructureName='" + EscapeSqlLiteral(objEmployee.SalaryStructureName) + "'", "");
            }
            // The resolved ID overwrites whatever ID the caller supplied, so the structure name,
            // not the ID, decides which structure the employee gets.
            objEmployee.SalaryStructureId = intSalaryStructure;

            // One UPDATE sets all payroll columns at once. Text fields go through
            // EscapeSqlLiteral. Boolean flags are written as the .NET strings "True" or "False",
            // and numeric IDs as their decimal text. The date is written as a four-digit year,
            // month and day joined by hyphens. Every value is quoted, including numbers and flags.
            string strUpdate = "UPDATE Employees " +
               " SET    BankAccountNumber = '" + EscapeSqlLiteral(objEmployee.BankAccountNumber) + "'," +
                       " ModeOfPayment = '" + EscapeSqlLiteral(objEmployee.ModeOfPayment) + "', " +
                    "SalaryCalculateFrom = '" + objEmployee.SalaryCalculateFrom.ToString("yyyy-MM-dd") + "'," +
                    "ISESINo = '" + objEmployee.ISESINo.ToString() + "', " +
                  "ESINo = '" + EscapeSqlLiteral(objEmployee.ESINo) + "', " +
                    "IFSCCode = '" + EscapeSqlLiteral(objEmployee.IFSCCode) + "', " +
                    "ESIDispensary = '" + EscapeSqlLiteral(objEmployee.ESIDispensary) + "', " +
                    "ISPFNo = '" + objEmployee.ISPFNo.ToString() + "', " +
                    "PFNo = '" + EscapeSqlLiteral(objEmployee.PFNo) + "', " +
                    "PFNoDeptFile= '" + EscapeSqlLiteral(objEmployee.PFNoDeptFile) + "', " +
                    "IsRestrictPFcontri = '" + objEmployee.IsRestrictPFcontri.ToString() + "', " +
                    "IsZeroPension = '" + objEmployee.IsZeroPension.ToString() + "', " +
                    "IsZeroPT = '" + objEmployee.IsZeroPT.ToString() + "'," +
                    "IsTDSNotApplicable = '" + objEmployee.IsTDSNotApplicable.ToString() + "', " +
                    "WardCircle = '" + EscapeSqlLiteral(objEmployee.WardCircle) + "', " +
                    "SalaryStructureId = '" + objEmployee.SalaryStructureId.ToString() + "'," +
                    "IsMetro='" + objEmployee.IsMetro.ToString() + "'," +
                    "IsEmployerPFRestrict='" + objEmployee.IsEmployerPFRestrict.ToString() + "'," +
                    "IsInternationalWorker='" + objEmployee.IsInternationalWorker.ToString() + "'," +
                    "IsContractEmployee='" + objEmployee.IsContractEmployee.ToString() + "'," +
                    "ISGratuity='" + objEmployee.ISGratuity.ToString() + "'," +
                    "UANNo='" + EscapeSqlLiteral(objEmployee.UANNo) + "'," +
                    "FinancialInstitutionId='" + objEmployee.FinancialInstitutionId.ToString() + "'," +
                    "PANNo='" + EscapeSqlLiteral(objEmployee.PANNo) + "'" +

                " WHERE  EmployeeCode = '" + EscapeSqlLiteral(objEmployee.EmployeeCode) + "'";
            // If no row has this EmployeeCode, the statement changes nothing and the method still
            // returns an empty string.
            SmartOfficePayroll_ExecuteNonQuery(strUpdate, "");
       
            // An empty string is returned on every path that completes. Problems surface only as
            // exceptions from the calls above.
            return "";

        }


        /// <summary>
        /// Maps an employee code to its EmployeeId with a scalar query on the Employees table.
        /// </summary>
        public int GetEmployeeIdByEmployeeCode(string EmployeeCode)
        {
            // EmployeeCode must not be null, because Trim is called on it directly. Spaces around
            // the code are removed, so " E001 " looks up E001.
            return SmartOfficePayroll_ExecuteScalarInt("Select EmployeeId from employees where EmployeeCode='" + EscapeSqlLiteral(EmployeeCode.Trim()) + "'", "");
        }


        /// <summary>
        /// Appends the IDs of matching active single-shift employees to EmployeeIds, and their
        /// department IDs to DepartmentIds. Both strings are passed by ref and extended, not
        /// replaced, so a caller that passes "1," keeps that prefix. filterExpression is inserted
        /// into the WHERE clause as raw SQL.
        /// </summary>
        public void GetEmployeeIdsDepartmentIds(string filterExpression, ref string EmployeeIds, ref string DepartmentIds)
        {
            string strSQL = string.Empty;
            // The company scope is added only in a web request whose session holds an
            // "objSystemUser". Outside that context the filter is used exactly as passed.
            if (System.Web.HttpContext.Current != null)
            {
                if (System.Web.HttpContext.Current.Session["objSystemUser"] != null)
                {
                    pelteLin_Library.ClassObj.SystemUser SysUsr = System.Web.HttpContext.Current.Session["objSystemUser"] as pelteLin_Library.ClassObj.SystemUser;
                    // Every scoped query is limited to active employee records. A non-admin user
                    // is further limited to the companies in strLogedInUserCompanyIds, which must
                    // be a comma-separated list usable inside IN(...).
                    string strCompanyCondition = "Employees.RecordStatus=1";

                    // IsAdmin goes through Convert.ToBoolean, so an admin sees all companies and
                    // gets only the RecordStatus condition.
                    if (!Convert.ToBoolean(SysUsr.IsAdmin))
                    {
                        strCompanyCondition = strCompanyCondition + " and Employees.CompanyId in(" + SysUsr.strLogedInUserCompanyIds + ")";
                    }
                    // The scope is joined to any existing filter with "and". For example, the
                    // filter "DepartmentId=3" from a non-admin in companies 1 and 2 becomes
                    // "DepartmentId=3 and Employees.RecordStatus=1 and Employees.CompanyId
                    // in(1,2)".
                    if (!string.IsNullOrWhiteSpace(filterExpression))
                    {
                        filterExpression = filterExpression + " and " + strCompanyCondition;
                    }
                    else
                    {
                        filterExpression = strCompanyCondition;
                    }
                }
            }
            // An empty filter selects the version of the query without the extra condition. In a
            // session context the filter is never empty here, because the scope was just added.
            if (filterExpression != "")
            {
                // Employees are inner-joined to their companies, so employees without a matching
                // company are excluded. The PT, ESI and PF groups are outer-joined, so a company
                // missing any group still returns its employees, with null group IDs. Rows are
                // ordered by NumericCode and then stringCode, which sets the order of the IDs in
                // both lists.
                strSQL = "SELECT Employees.EmployeeId, Employees.CompanyId, Employees.DepartmentId, PRoll_PTGroup.PTGroupId, PRoll_ESIGroup.ESIGroupId, PRoll_PFGroup.PFGroupId FROM PRoll_PFGroup RIGHT JOIN (((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) LEFT JOIN PRoll_PTGroup ON Companies.PTGroupId = PRoll_PTGroup.PTGroupId) LEFT JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId) ON PRoll_PFGroup.PFGroupId = Companies.PFGroupId where Employees.RecordStatus=1 and ShiftType ='Single Shift in a Day' and " + filterExpression
                    + " order by NumericCode,stringCode";
            }
            else
            {
                strSQL = "SELECT Employees.EmployeeId, Employees.CompanyId, Employees.DepartmentId, PRoll_PTGroup.PTGroupId, PRoll_ESIGroup.ESIGroupId, PRoll_PFGroup.PFGroupId FROM PRoll_PFGroup RIGHT JOIN (((Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) LEFT JOIN PRoll_PTGroup ON Companies.PTGroupId = PRoll_PTGroup.PTGroupId) LEFT JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId) ON PRoll_PFGroup.PFGroupId = Companies.PFGroupId where Employees.RecordStatus=1 and ShiftType ='Single Shift in a Day' order by NumericCode,stringCode";
            }

            // The query runs through SmartOfficePayroll_ReturnDataTable and its rows are walked in
            // result order.
            DataTable dtblEmployee = SmartOfficePayroll_ReturnDataTable(strSQL, "");
            foreach (DataRow dataRow in dtblEmployee.Rows)
            {
                // Each row adds one ID and a comma to each list. The lists stay aligned and always
                // end with a comma, for example "5,7," and "3,3,". A department ID repeats once
                // per employee in it. No rows leaves both strings unchanged.
                EmployeeIds = EmployeeIds + dataRow["EmployeeId"].ToString() + ",";
                DepartmentIds = DepartmentIds + dataRow["DepartmentId"].ToString() + ",";
            }
            // The table is disposed once both lists have been built.
            dtblEmployee.Dispose();
        }



        /// <summary>
        /// Runs caller-built SQL as-is through SmartOfficePayroll_ExecuteNonQuery. This method and
        /// the three below it have the same body. They differ only in name, so the caller must
        /// supply the whole statement.
        /// </summary>
        public void UpdateFinancialInstitution(string StrSQL)
        {
            SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");
        }


        public void UpdateSalaryStructure(string StrSQL)
        {
            SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");
        }

        public void UpdateSalaryCalculateFrom(string StrSQL)
        {
            SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");
        }

        public void UpdatemodeOfPayment(string StrSQL)
        {
            SmartOfficePayroll_ExecuteNonQuery(StrSQL, "");

        }


        /// <summary>
        /// Works like GetEmployeeIdsDepartmentIds but without the session company scope, the
        /// RecordStatus condition and the ordering. Employees of any record status are included, in
        /// whatever order the database returns them.
        /// </summary>
        public void GetEmployeeIdsDepartmentIdsAll(string filterExpression, ref string EmployeeIds, ref string DepartmentIds)
        {
            string strSQL = string.Empty;
            // An empty filter returns every single-shift employee whose company exists. Otherwise
            // the filter is added after the ShiftType condition with "and".
            if (filterExpression != "")
            {
                // Left outer joins keep employees whose company has no PT, PF or ESI group. isnull
                // turns a missing group ID into 0 instead of null.
                strSQL = "SELECT     Employees.EmployeeId, Employees.DepartmentId,Employees.CompanyId, isnull(PRoll_PFGroup.PFGroupId,0) as PFGroupId, isnull(PRoll_ESIGroup.ESIGroupId,0) as ESIGroupId, isnull(PRoll_PTGroup.PTGroupId,0) as PTGroupId FROM   Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId LEFT OUTER JOIN PRoll_PTGroup ON Companies.PTGroupId = PRoll_PTGroup.PTGroupId LEFT OUTER JOIN PRoll_PFGroup ON Companies.PFGroupId = PRoll_PFGroup.PFGroupId LEFT OUTER JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId where  ShiftType ='Single Shift in a Day' and " + filterExpression;
            }
            else
            {
                strSQL = "SELECT     Employees.EmployeeId, Employees.DepartmentId,Employees.CompanyId, isnull(PRoll_PFGroup.PFGroupId,0) as PFGroupId, isnull(PRoll_ESIGroup.ESIGroupId,0) as ESIGroupId, isnull(PRoll_PTGroup.PTGroupId,0) as PTGroupId FROM   Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId LEFT OUTER JOIN PRoll_PTGroup ON Companies.PTGroupId = PRoll_PTGroup.PTGroupId LEFT OUTER JOIN PRoll_PFGroup ON Companies.PFGroupId = PRoll_PFGroup.PFGroupId LEFT OUTER JOIN PRoll_ESIGroup ON Companies.ESIGroupId = PRoll_ESIGroup.ESIGroupId where  ShiftType ='Single Shift in a Day'";
            }

            DataTable dtblEmployee = SmartOfficePayroll_ReturnDataTable(strSQL, "");
            // The lists are built the same way as in the scoped variant: appended to the ref
            // strings, one comma-terminated entry per row, with duplicate department IDs kept.
            foreach (DataRow dataRow in dtblEmployee.Rows)
            {
                EmployeeIds = EmployeeIds + dataRow["EmployeeId"].ToString() + ",";
                DepartmentIds = DepartmentIds + dataRow["DepartmentId"].ToString() + ",";
            }
            dtblEmployee.Dispose();
        }


        /// <summary>
        /// Reads the SalaryStructureId stored on an Employees row. The method opens its own
        /// connection and closes it when it finishes.
        /// </summary>
        public int GetSalaryStructureIdByEmployeeId(int EmployeeId)
        {
            int retValue = 0;

            try
            {
                // The connection is opened inside the try block, so the finally block below runs
                // even if opening or the query throws.
                OpenConnection();
                string SQL = "Select SalaryStructureId " +
                            "   from employees where EmployeeId=" + EmployeeId.ToString();
                // The integer ID is placed into the SQL as plain text with no quotes, so the
                // column is compared as a number.
                retValue = SmartOfficePayroll_ExecuteScalarInt(SQL, "");

            }

            finally
            {
                // CloseConnection runs on both success and failure. Any exception still propagates
                // to the caller after the close, and the return below is then not reached.
                CloseConnection();
            }

            return retValue;

        }

    }
}
