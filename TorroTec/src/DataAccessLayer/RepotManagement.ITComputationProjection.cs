/*
 * Builds the data for one employee's income tax projection across a month range and financial
 * year. It opens a connection and fills a series of tables with string-built queries: salary and
 * deduction rates by month, exempt earning heads, the heads for the first stored month, employee
 * details, declared exemptions, housing loan and other income rows, and the tax slab and rebate
 * rows. Gender and age are read from the employee row before the slab query because that query
 * filters on both. Nine of the tables are added to one DataSet in a fixed order, and the
 * connection is closed in a finally block.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        // -- Get Income tax computation projection like ITcomputationreport
        public DataSet EmployeeITcomputationReportProjection(int EmployeeId, DateTime BeginMonth, DateTime EndMonth, int FinancialYear)
        {

            // The DataSet is created before the try block but is only returned from inside it, so
            // a failing query sends the exception to the caller instead of returning a partial
            // DataSet.
            DataSet ds = new DataSet();
            try
            {
                // Every fill below uses this open connection, so it has to come first; the finally
                // block closes it on every exit.
                OpenConnection();
                // -- Get Exemption details month wise                              
                DataTable dtExemptionDetailsMonthWise = new DataTable();

                DataTable dtSalaryHeadsChallan = new DataTable();

                DataTable dtFBPDetails = new DataTable();

                DataTable dtEmployeeAssignedSalaryStructureCalculationHeads = new DataTable();

                DataTable dtEmployee = new DataTable();

                DataTable dtExemptionDetails = new DataTable();

                DataTable dtTaxSlab = new DataTable();

                DataTable dtTaxRebate = new DataTable();

                DataTable dtTaxComputation = new DataTable();

                DataTable dtOtherIncome = new DataTable();

                DataTable dtInterestOnHousingLoanSelfOccupied = new DataTable();

                DataTable dtinterestOnHousingLoanLetOutForTheYear = new DataTable();

                DataTable dtSalaryHeads = new DataTable();

                DataTable dtFBP = new DataTable();

                DataTable dtCompany = new DataTable();

                DataTable dtMonthlyRent = new DataTable();

                // The #...# delimiters mark date literals in the SQL dialect these queries use.
                // BETWEEN includes both ends, so the rows for BeginMonth and EndMonth are both
                // returned.
                string Qry = "Select * from PRoll_EmployeeTheoriticalFixedDeductionRates  where EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#   order by SalaryMonthYear asc ";
                SmartOfficePayroll_FillDataTable(Qry, "", dtExemptionDetailsMonthWise, "");

                int SalaryStructureId = 0;

                EmployeeManagement obj = new EmployeeManagement();
                // The structure id is used only by the next query, to limit earning heads to the
                // employee's assigned salary structure.
                SalaryStructureId = obj.GetSalaryStructureIdByEmployeeId(EmployeeId);

                // Returns earning heads that link to a TDS reference above 1, are non-taxable, and
                // are marked for the section 10 exemption display, with head 22 left out. There is
                // no month filter, so rows from every stored month for this employee come back.
                Qry = "SELECT PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear, PRoll_TDSRef.TDSRefId "
                   + "FROM ((PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN PRoll_SalaryStructureHeads ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) INNER JOIN PRoll_TDSRef ON PRoll_SalaryStructureHeads.TDSExemptionReferenceId = PRoll_TDSRef.TDSRefId) INNER JOIN PRoll_SalaryHeads ON PRoll_SalaryStructureHeads.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId "
                   + "  where TDSRefId>1 and IsTaxable='false' and IsDisplayInFormSec10Exemption='true' and SalaryStructureId=" + SalaryStructureId.ToString() + "  and PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId Not in (22) and PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataTable(Qry, "", dtSalaryHeadsChallan, "");

                // The inner join to PRoll_SalaryHeads drops any earning rate row whose head has no
                // entry there. Only the rate table's own columns are returned.
                Qry = "select PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.* from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails inner join PRoll_SalaryHeads on    PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId  where EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#   order by SalaryMonthYear asc ";
                SmartOfficePayroll_FillDataTable(Qry, "", dtFBPDetails, "");

                // Picks the earliest stored month in the range. Because of the ascending order
                // with Top 1, data starting in June of a range that begins in April gives June.
                DateTime SalaryDate = SmartOfficePayroll_ExecuteScalarDateTime("Select Top 1 SalaryMonthYear from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId = " + EmployeeId.ToString() + " and SalaryMonthYear between #" + BeginMonth.ToString("yyyy-MM-dd") + "# and #" + EndMonth.ToString("yyyy-MM-dd") + "#  order by SalaryMonthYear asc", "");

                // Reads the structure heads with their PF, ESIC and PT settings for that single
                // month only. Head 22 is left out here as in the exempt-head query.
                Qry = "SELECT PRoll_SalaryStructureHeads.SalaryHeadId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, PRoll_SalaryHeads.SalaryHeadName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount,"
                + " PRoll_SalaryStructureHeads.PFPercentage, PRoll_SalaryStructureHeads.IsPFDependOn, PRoll_SalaryStructureHeads.IsESICDependOn,"
                + " PRoll_SalaryStructureHeads.ESICPercentage, PRoll_SalaryStructureHeads.IsPTDependOn, PRoll_SalaryStructureHeads.CalcType,"
                + " PRoll_SalaryStructureHeads.FormulaId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear FROM PRoll_SalaryHeads INNER JOIN (PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN"
                + " PRoll_SalaryStructureHeads ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId)"
                + " ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId "
                + " where EmployeeId = " + EmployeeId.ToString() + " and SalaryMonthYear = #" + Convert.ToDateTime(SalaryDate).ToString("yyyy-MM-dd") + "#  and PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId Not in (22)";
                SmartOfficePayroll_FillDataTable(Qry, "", dtEmployeeAssignedSalaryStructureCalculationHeads, "");

                // The join to Companies brings in the PT and PF group ids alongside the employee
                // fields.
                Qry = "SELECT Employees.EmployeeId, Employees.IsZeroPT, Companies.PTGroupId, Companies.PFGroupId, Employees.Gender, Employees.DOB, Employees.IsZeroPension , Employees.PANNo FROM Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId where Employees.EmployeeId =" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataTable(Qry, "", dtEmployee, "");

                // These defaults stay in effect when no employee row is returned.
                string Gender = "Male";
                DateTime DOB = DateTime.MinValue;
                int age = 0;

                // If more than one row is returned, the last row read decides DOB and Gender.
                foreach (DataRow dr in dtEmployee.Rows)
                {
                    // A null DOB leaves DOB at DateTime.MinValue, as when no row is returned.
                    if (dr["DOB"] != DBNull.Value)
                        DOB = Convert.ToDateTime(dr["DOB"]);
                    Gender = Convert.ToString(dr["Gender"]);                    
                }

                // Age is measured in completed years to the last day of EndMonth's month, so the
                // slab follows the employee's age in the reported year. With DOB left at
                // DateTime.MinValue, age is very large and matches only a slab whose MaxAge covers
                // it.
                age = CommonFunction.AgeAtMonthEnd(DOB, EndMonth);

                // Only declared exemptions above zero for this financial year, with exemption ids
                // above 1, are returned.
                Qry = "SELECT     ExemptionName, ExemptionCategory,SeprateExemptionLimit,MaxExemptionLimit, DeclaredAmount,ActualAmount,DeductibleAmount  "
                      + "FROM         PRoll_EmployeeTDSExemption INNER JOIN "
                      + " PRoll_TDSExemption ON PRoll_EmployeeTDSExemption.TDSExemptionId = PRoll_TDSExemption.TDSExemptionId where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + " and PRoll_EmployeeTDSExemption.TDSExemptionId>1 "
                      + " and DeclaredAmount>0 ";
                SmartOfficePayroll_FillDataTable(Qry, "", dtExemptionDetails, "");                               

                // Each self-occupied property row is given a fixed name and category so it can
                // share a table with the let-out and other income rows. Rows with zero eligible
                // deduction are left out.
                Qry = "SELECT     'Interest on Housing Loan Self Occupied Property' as ExemptionName, 'B. Deduction Under Section 24' as ExemptionCategory, " +
                                "InterestPaidDuringYear as DeclaredAmount,TotalEligibleDeduction as ActualAmountSelf,TotalEligibleDeduction as DeductibleAmount "
                                + "FROM         PRoll_EmployeeSelfOccupiedHouseProperty  where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + "   " +
                                " and TotalEligibleDeduction<>0  ";
                SmartOfficePayroll_FillDataTable(Qry, "", dtInterestOnHousingLoanSelfOccupied, "");

                // ITDeductionAmount is negated in all three amount columns, so a stored -50000
                // becomes 50000 and a stored 20000 becomes -20000. The actual-amount column is
                // named ActualAmountLet here and ActualAmountSelf in the query above, so the
                // merged table has both columns.
                Qry = "SELECT     'Interest on Housing Loan Let Out Property' as ExemptionName, 'B. Deduction Under Section 24' as ExemptionCategory, "
                                + "-ITDeductionAmount as DeclaredAmount,-ITDeductionAmount as ActualAmountLet,-ITDeductionAmount as DeductibleAmount "
                                + "FROM         PRoll_EmployeeLetOutHouseProperty  where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString() + "   " +
                                " and ITDeductionAmount<>0";
                SmartOfficePayroll_FillDataTable(Qry, "", dtinterestOnHousingLoanLetOutForTheYear, "");

                Qry = "select * from PRoll_EmployeeOtherIncome where EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(Qry, "", dtOtherIncome, "");

                // With no primary key, Merge appends the rows. Columns the target lacks are added,
                // so rows from one source hold nulls in columns that only another source fills.
                dtInterestOnHousingLoanSelfOccupied.Merge(dtinterestOnHousingLoanLetOutForTheYear);
                // The other income rows bring every column of PRoll_EmployeeOtherIncome into the
                // same table, which is added seventh (index 6).
                dtInterestOnHousingLoanSelfOccupied.Merge(dtOtherIncome);   
                
                // The financial year must equal EffectiveFromFinancialYear exactly, and age is
                // tested against inclusive bounds. An age of 60 therefore matches both a row with
                // MaxAge 60 and a row with MinAge 60.
                Qry = "select * from PRoll_ITSlab where " + FinancialYear.ToString() + "=EffectiveFromFinancialYear and Gender='" + Gender.Replace("'", "''") + "' and " + age.ToString() + " between MinAge and MaxAge ";
                SmartOfficePayroll_FillDataTable(Qry, "", dtTaxSlab, "");

                Qry = "select  RebateAmount, RebateMinTaxableAmount, RebateMaxTaxableAmount,EducationCessPercentage  from PRoll_TaxRebate where FinancialYear=" + FinancialYear.ToString();
                SmartOfficePayroll_FillDataTable(Qry, "", dtTaxRebate, "");

                // This query filters on the employee only, so tax computation rows from every
                // financial year are returned.
                Qry = "SELECT     EmployeeCode, EmployeeName, Employees.EmployeeId, Gender, DOB, DOJ,DOC, Designation, PANNo,Location,   TaxableIncome,TotalTaxRefundableAmount, CalculatedRawTax, RebateAmount,  "
                      + " TaxToBePaid, TaxToBePaidRawTax, TaxToBePaidSurcharge,  TaxToBePaidEduCess, TaxPaidTillDateRawTax,TaxPaidTillDateEduCess, TaxPaidTillDateRawTaxPreviousEmployment, TaxPaidTillDateEducationCessPreEmployment,  "
                      + "  TaxPaidTillDateSurChargePreEmployment, BalancePayableRawTax,OtherIncomeTotal, IncomeAfterExemptionDLessEPlusF,GrossSalaryAandC, TotalEmploymentTaxDeductedAsOf,IncomeAfterGLessH,TotalPTDeduction,IncomeAfterIPlusJ,  "
                      + " TotalIncomePreviousEmployment,TotalPFPreviousEmployment,TotalPTPreviousEmployment,TotalExemptedAmount,PreviousEmploymentRawTax,PreviousEmploymentIncomeTax,PreviousEmploymentEducationCess " 
                      +"FROM         PRoll_EmployeeTaxComputation INNER JOIN "
                      + "  Employees ON PRoll_EmployeeTaxComputation.EmployeeId = Employees.EmployeeId  where PRoll_EmployeeTaxComputation.EmployeeId=" + EmployeeId.ToString();
                        SmartOfficePayroll_FillDataTable(Qry, "", dtTaxComputation, "");

                // Rent rows are read for the employee across all years.
                Qry = "SELECT     * FROM         Proll_EmployeeMonthlyRentPaid where EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataTable(Qry, "", dtMonthlyRent, "");

                // All salary heads are read with no filter.
                Qry = "  select * from PRoll_SalaryHeads";
                SmartOfficePayroll_FillDataTable(Qry, "", dtSalaryHeads, "");

                // FBP month-wise rows are read for the employee across all months, joined to head
                // names.
                Qry = "  SELECT     EmployeeFBPMonthWiseId, EmployeeId, LTABlockId, PRoll_EmployeeFBPMonthWise.SalaryHeadId, SalaryMonthYear, FBPAmount,SalaryHeadName FROM  " +
                      "       PRoll_EmployeeFBPMonthWise INNER JOIN " +
                      "  PRoll_SalaryHeads ON PRoll_EmployeeFBPMonthWise.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId  where EmployeeId=" + EmployeeId.ToString();
                SmartOfficePayroll_FillDataTable(Qry, "", dtFBP, "");

                Qry = "   select * from PRoll_MasterCompany";
                SmartOfficePayroll_FillDataTable(Qry, "", dtCompany, "");

                // The order of these Add calls sets each table's index: 0 month-wise deductions, 1
                // exempt heads, 2 earning rates, 3 first-month structure heads, 4 employee, 5
                // exemptions, 6 merged housing and other income, 7 slab, 8 rebate.
                ds.Tables.Add(dtExemptionDetailsMonthWise);
                ds.Tables.Add(dtSalaryHeadsChallan);
                ds.Tables.Add(dtFBPDetails);
                ds.Tables.Add(dtEmployeeAssignedSalaryStructureCalculationHeads);
                ds.Tables.Add(dtEmployee);
                ds.Tables.Add(dtExemptionDetails);
                ds.Tables.Add(dtInterestOnHousingLoanSelfOccupied);
                ds.Tables.Add(dtTaxSlab);
                ds.Tables.Add(dtTaxRebate);

                // Returning inside the try still runs the finally block before control leaves the
                // method.
                return ds;
            }
            finally
            {
                // There is no catch, so a query failure still closes the connection and then
                // propagates to the caller.
                CloseConnection();
            }

        }
    }
}
