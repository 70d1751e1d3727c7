using System;
using System.Data;
using System.Linq;
using TorroTec.DataAccessLayer;
using Xunit;

namespace Tests.TorroTec
{
    /// <summary>
    /// The tax steps of the payroll run, as the earned-salary screen runs it: the chapter VI-A
    /// exemptions of the year, taken category by category (February 2025, a month listed for
    /// tax), the income of previous employers, a head's monthly non-taxable limit and the
    /// employer NPS cap of the new regime; and the tax of TestManagement's run in an employee's
    /// last month.
    /// </summary>
    [Collection("Database")]
    public class TaxCalculationTests
    {
        private static PayrollDatabase CreateWithExemptions(params string[] CategoryAndMaxLimit)
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_MasterCompany set TaxCalculationMonth=',2,'");
            foreach (string Values in CategoryAndMaxLimit)
            {
                db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_TDSExemption (ExemptionName, SeprateExemptionLimit, EffectiveFinancialYear, ExemptionCategory, MaxExemptionLimit) values ('Donation', 50000, 2024, " + Values + ")");
            }
            return db;
        }

        /// <summary>A category with no maximum limit stored is not capped; the run still works out the tax.</summary>
        [Fact]
        public void ACategoryWithoutAMaximumLimitDoesNotStopTheTaxRun()
        {
            PayrollDatabase db = CreateWithExemptions("1, null");
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2025-02-01", 0));
        }

        /// <summary>An exemption with no category is taken as a category of its own, beside the others.</summary>
        [Fact]
        public void AnExemptionWithoutACategoryDoesNotStopTheTaxRun()
        {
            PayrollDatabase db = CreateWithExemptions("null, 100000", "1, 100000");
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2025-02-01", 0));
        }

        /// <summary>
        /// The payroll run stores the income, PF and PT of both previous employers in the year.
        /// </summary>
        [Fact]
        public void PayrollStoresTheIncomeOfEveryPreviousEmployer()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            foreach (string Values in new[] { "150000, 10000, 1200", "90000, 6000, 800" })
            {
                db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_PreviousEmploymentIncomes (EmployeeId, FinancialYear, IncomeAfterExemption, ProvidentFund, ProfessionalTax, RawTax, EducationCess, SurCharge) values (" + db.EmployeeId + ", 2024, " + Values + ", 0, 0, 0)");
            }

            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            DataRow dr = db.Rows("select TotalIncomePreviousEmployment, TotalPFPreviousEmployment, TotalPTPreviousEmployment from PRoll_EmployeeTaxComputation where EmployeeId=" + db.EmployeeId).Rows[0];
            Assert.Equal(new[] { 240000m, 16000m, 2000m }, dr.ItemArray.Select(Convert.ToDecimal));
        }

        /// <summary>
        /// Under the new regime a Government company's employer NPS contribution (80CCD(2)) is
        /// capped at the government percentage (stored as 14, like the private one) of the year's
        /// Basic: 14% of 12 × 20000 = 33600.
        /// </summary>
        [Fact]
        public void GovernmentEmployerNPSIsCappedAtTheGovernmentPercentageOfBasic()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_MasterCompany set TaxCalculationMonth=',', MasterCompanyType='Government'");
            db.SmartOfficePayroll_ExecuteNonQuery("update Employees set IsZeroITDeduction=1");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_TDSRef (TDSRef) values ('Tax - Basic')");
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryStructureHeads set TDSExemptionReferenceId=(select max(TDSRefId) from PRoll_TDSRef) where SalaryHeadId=" + db.BasicId);
            db.SmartOfficePayroll_ExecuteNonQuery("insert into proll_NPS80CCDLimit (EffectiveFinancialYear, NPSGovermentPercentage, NPSPrivatePercentage) values (2024, 14, 10)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_TDSExemption (ExemptionName, SeprateExemptionLimit, EffectiveFinancialYear, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit) values ('Employer NPS', 999999, 2024, 'L. 80CCD(2)-Contributions made by the employer towards NPS', '80CCD(2)_EmployerNPSContribution', 999999)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeTDSExemption (EmployeeId, FinancialYear, TDSExemptionId, DeclaredAmount, ActualAmount) values (" + db.EmployeeId + ", 2024, (select max(TDSExemptionId) from PRoll_TDSExemption), 100000, 100000)");

            new OverrideManagement().AddOverridePayDays(db.EmployeeId, new DateTime(2024, 4, 1), 30);
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            Assert.Equal(33600m, Convert.ToDecimal(db.Rows("select DeductibleAmount from PRoll_EmployeeTDSExemption where EmployeeId=" + db.EmployeeId).Rows[0][0]));
        }

        /// <summary>
        /// A Conveyance head of 1000 a month, taxable beyond its first 1600 a month and projected
        /// over the months left, is not taxed at all, in February or in March: February 2025's
        /// taxable income stays the previous employer's 900000, lowered by neither month.
        /// </summary>
        [Fact]
        public void AHeadUnderItsNonTaxableLimitLowersNoOtherIncome()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_MasterCompany set TaxCalculationMonth=',2,'");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_PreviousEmploymentIncomes (EmployeeId, FinancialYear, IncomeAfterExemption, ProvidentFund, ProfessionalTax, RawTax, EducationCess, SurCharge) values (" + db.EmployeeId + ", 2024, 900000, 0, 0, 0, 0, 0)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_TDSRef (TDSRef, IsTaxable) values ('Tax - Conveyance', 1)");
            int ConveyanceId = db.AddHead(db.SmartOfficePayroll_ExecuteScalarInt("select max(SalaryStructureId) from PRoll_SalaryStructure"), "Conveyance", 3, "Fixed", 0);
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryStructureHeads set TDSExemptionReferenceId=(select max(TDSRefId) from PRoll_TDSRef), NonTaxableUpperLimit=1600, IsConsiderFutureTaxProjection=1 where SalaryHeadId=" + ConveyanceId);
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails (EmployeeId, SalaryMonthYear, SalaryHeadId, SalaryHeadAmount) values (" + db.EmployeeId + ", #2025-02-01#, " + ConveyanceId + ", 1000)");

            new OverrideManagement().AddOverridePayDays(db.EmployeeId, new DateTime(2025, 2, 1), 28);
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2025-02-01", 0));

            Assert.Equal(900000m, Convert.ToDecimal(db.Rows("select TaxableIncome from PRoll_EmployeeTaxComputation where EmployeeId=" + db.EmployeeId).Rows[0][0]));
        }

        /// <summary>
        /// TestManagement's run for an employee relieved on 10 February 2025 (resigned, salary
        /// held), taxable through a previous employer's income: no whole month is left after
        /// February, so February bears the tax still due instead of the run dividing by zero.
        /// </summary>
        [Fact]
        public void TestRunTaxesTheMonthOfAnEmployeeRelievedEarlyInIt()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.AddStatutory();
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_PF_ESICRates set AccNo2Percentage=0.5, AccNo22Percentage=0");
            // Head 2 (HRA here) is the overtime head to this run, which needs its formula.
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Formula (FormulaName, Expression, Component) values ('OT', '0', '')");
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryStructureHeads set FormulaId=(select max(FormulaId) from PRoll_Formula) where SalaryHeadId=2");
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_MasterCompany set TaxCalculationMonth=','");
            db.SmartOfficePayroll_ExecuteNonQuery("update Employees set ResignationSubmittedOn=#2025-01-10#, FinalSettlementSalaryHoldFrom=#2025-02-01#, TentativeLeavingDate=#2025-02-10#, DOR=#2025-02-10#");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_PreviousEmploymentIncomes (EmployeeId, FinancialYear, IncomeAfterExemption, ProvidentFund, ProfessionalTax, RawTax, EducationCess, SurCharge) values (" + db.EmployeeId + ", 2024, 900000, 0, 0, 0, 0, 0)");

            Assert.Equal("", new TestManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2025-02-01"));
        }
    }
}
