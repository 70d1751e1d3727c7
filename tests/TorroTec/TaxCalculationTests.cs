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
    /// tax), and the income of previous employers.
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
    }
}
