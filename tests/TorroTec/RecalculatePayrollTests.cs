/*
 * Runs RecalculatePayroll for a single employee and month on a freshly created payroll test
 * database, then reads the stored results back with plain queries. Most tests first fix April
 * 2024's pay days through OverrideManagement, so earned amounts are the month's rates scaled by
 * days paid over 30. Each test sets up only what it needs: statutory PF and PT through
 * AddStatutory, extra formulas and structure heads, additional earnings, or company settings. The
 * "Database" collection keeps these tests from running at the same time as the other suites
 * sharing that database.
 */
using System;
using System.Data;
using System.Linq;
using TorroTec.DataAccessLayer;
using Xunit;

namespace Tests.TorroTec
{
    /// <summary>
    /// The payroll run for one employee and month, as the earned-salary screen runs it after the
    /// pay days are overridden.
    /// </summary>
    [Collection("Database")]
    public class RecalculatePayrollTests
    {
        /// <summary>
        /// 15 of April's 30 days halve the month's rates: Basic 20000 becomes 10000 and HRA 8000
        /// becomes 4000.
        /// </summary>
        [Fact]
        public void OverriddenPayDays_EarnTheMonthsRatesForTheDaysPaid()
        {
            PayrollDatabase db = PayrollDatabase.Create();

            // Both calls must return an empty string; the test treats any other text as a failure.
            Assert.Equal("", new OverrideManagement().AddOverridePayDays(db.EmployeeId, new DateTime(2024, 4, 1), 15));
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            DataTable dtEarned = db.Rows("select SalaryHeadId, SalaryHeadAmount from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + db.EmployeeId + " and SalaryMonthYear=#2024-04-01# order by SalaryHeadId");
            // Exactly two earned heads, Basic and HRA, are expected; no other head is added in
            // this test.
            Assert.Equal(2, dtEarned.Rows.Count);
            Assert.Equal(10000m, Convert.ToDecimal(dtEarned.Select("SalaryHeadId=" + db.BasicId)[0]["SalaryHeadAmount"]));
            Assert.Equal(4000m, Convert.ToDecimal(dtEarned.Select("SalaryHeadId=" + db.HraId)[0]["SalaryHeadAmount"]));
            // No statutory deductions are set up here, so net earning is expected to equal the
            // gross of 10000 + 4000.
            DataTable dtNet = db.Rows("select GrossTotal, NetEarning from PRoll_EmployeeNetEarnings where EmployeeId=" + db.EmployeeId + " and PayrollMonth=#2024-04-01#");
            Assert.Equal(14000m, Convert.ToDecimal(dtNet.Rows[0]["GrossTotal"]));
            Assert.Equal(14000m, Convert.ToDecimal(dtNet.Rows[0]["NetEarning"]));
        }

        /// <summary>
        /// An additional earning whose formula is empty is skipped; the month's next additional
        /// earning (500) is still paid.
        /// </summary>
        [Fact]
        public void AnAdditionalEarningWithAnEmptyFormulaDoesNotStopTheNextOne()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            // An empty Expression is the case under test; the next statement finds this formula as
            // the highest FormulaId.
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Formula (FormulaName, Expression, Component) values ('Blank', '', '')");
            // The first earning has amount 0 and points at the blank formula; the second pays a
            // fixed 500 with FormulaId 0.
            foreach (string Values in new[] { "1, 0, (select max(FormulaId) from PRoll_Formula)", "2, 500, 0" })
            {
                db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeAdditionalEarnings (EmployeeId, PayMonth, FromMonth, ToMonth, AdditionalEarningId, Amount, FormulaId) values (" + db.EmployeeId + ", #2024-04-01#, #2024-04-01#, #2024-04-01#, " + Values + ")");
            }

            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            DataTable dt = db.Rows("select Amount from PRoll_ActualEmployeeAdditionalEarning where EmployeeId=" + db.EmployeeId + " and SalaryMonthYear=#2024-04-01#");
            // Only a single row is expected, holding 500; the earning with the blank formula
            // writes no row at all.
            Assert.Equal(new[] { 500m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Amount"])));
        }

        /// <summary>
        /// 20 of 30 days: Basic 13333 and HRA 5333. With the incentive, PF gross 13333 + 1667 =
        /// 15000 gives PF 1800 and PT gross 20333 the slab of 200; less the advance of 500, net 16166.
        /// </summary>
        [Fact]
        public void PFAndPTAreWorkedOutAtTheRatesWithTheIncentive()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            // Adds the PF and PT setup that the expected amounts depend on; without it no PF or PT
            // would be worked out.
            db.AddStatutory();

            // 20 of 30 days: 20000 × 20/30 gives Basic 13333 and 8000 × 20/30 gives HRA 5333.
            new OverrideManagement().AddOverridePayDays(db.EmployeeId, new DateTime(2024, 4, 1), 20);
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            DataRow dr = db.Rows("select PFGrossAmount, PF_EmployeePFAmount, PTGrossAmount, PTAmount, NetEarning from PRoll_ActualEmployeePF_ESI_PT_Deductions, PRoll_EmployeeNetEarnings where SalaryMonthYear=#2024-04-01# and PayrollMonth=#2024-04-01#").Rows[0];
            // The expected values follow the selected columns in order: PF gross, employee PF (12%
            // of 15000), PT gross (13333 + 5333 + 1667), PT and net.
            Assert.Equal(new[] { 15000m, 1800m, 20333m, 200m, 16166m }, dr.ItemArray.Select(Convert.ToDecimal));
        }

        /// <summary>
        /// PRoll_MasterCompany.TaxCalculationMonth lists the months in which tax is worked out
        /// (",12," is December only). February must not count as listed in ",12,".
        /// </summary>
        [Fact]
        public void TaxIsWorkedOutOnlyInTheListedMonths()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            // An empty TaxableAmount in February's deduction row means tax was not worked out in
            // that run.
            string strTaxRow = "select TaxableAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + db.EmployeeId + " and SalaryMonthYear=#2025-02-01#";

            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_MasterCompany set TaxCalculationMonth=',12,'");
            new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2025-02-01", 0);
            Assert.Equal(DBNull.Value, db.Rows(strTaxRow).Rows[0]["TaxableAmount"]);

            // The same February run is repeated after February is added to the list, and this time
            // it must fill TaxableAmount.
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_MasterCompany set TaxCalculationMonth=',2,12,'");
            new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2025-02-01", 0);
            Assert.NotEqual(DBNull.Value, db.Rows(strTaxRow).Rows[0]["TaxableAmount"]);
        }

        /// <summary>
        /// An employee with no salary-calculate-from date stored (as the attendance suite adds
        /// them) is paid from joining: for all 30 days, the month's 20000 Basic and 8000 HRA.
        /// </summary>
        [Fact]
        public void AnEmployeeWithoutASalaryStartDateIsPaidFromJoining()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            // Clears the date for every employee in the test database, which holds the one
            // employee being paid.
            db.SmartOfficePayroll_ExecuteNonQuery("update Employees set SalaryCalculateFrom=null");

            // All 30 of April's days are paid, so gross is the full 20000 + 8000 = 28000.
            new OverrideManagement().AddOverridePayDays(db.EmployeeId, new DateTime(2024, 4, 1), 30);
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            Assert.Equal(28000m, Convert.ToDecimal(db.Rows("select GrossTotal from PRoll_EmployeeNetEarnings where EmployeeId=" + db.EmployeeId + " and PayrollMonth=#2024-04-01#").Rows[0][0]));
        }

        /// <summary>
        /// Heads worked out at the payroll run from Component{EmployeePF} and from {PTGross} wait
        /// for them even when another structure's formula names them first. For 20 of 30 days:
        /// PF 1800 gives 1200, PT gross 20333 gives 13555.
        /// </summary>
        [Fact]
        public void HeadsFromThePFAndThePTGrossWaitForThemWhenAnotherStructuresFormulaNamesThem()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.AddStatutory();
            // This formula is not attached to any head; it only names a statutory component before
            // the formula that is attached.
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Formula (FormulaName, Expression, Component) values ('Employer share', 'Component{EmployerPF}', '')");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Formula (FormulaName, Expression, Component) values ('PF refund', 'Component{EmployeePF}', '')");
            int SalaryStructureId = db.SmartOfficePayroll_ExecuteScalarInt("select SalaryStructureId from Employees where EmployeeId=" + db.EmployeeId);
            // The highest FormulaId at this point is the 'PF refund' formula, so this head is
            // worked out from Component{EmployeePF}.
            int RefundId = db.AddHead(SalaryStructureId, "PF Refund", 3, "Formula", db.SmartOfficePayroll_ExecuteScalarInt("select max(FormulaId) from PRoll_Formula"));
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Formula (FormulaName, Expression, Component) values ('Other PT', '{PTGross}*2', '')");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Formula (FormulaName, Expression, Component) values ('PT share', '{PTGross}', '')");
            // The highest FormulaId is now 'PT share', inserted right after 'Other PT', which also
            // names {PTGross}.
            int PTShareId = db.AddHead(SalaryStructureId, "PT Share", 4, "Formula", db.SmartOfficePayroll_ExecuteScalarInt("select max(FormulaId) from PRoll_Formula"));
            // Marks both heads to be worked out during the payroll run and turns off the other
            // calculation modes for them.
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryStructureHeads set IsCalOnPayrollProcess=1, CalcWhilePayrollProcessOrder=1, IsCalculateBasicDaily=0, IsCalculateDAOnSlab=0, IsCalculateShiftAllowance=0, IsCalculateOTCalculation=0 where SalaryHeadId in (" + RefundId + ", " + PTShareId + ")");

            new OverrideManagement().AddOverridePayDays(db.EmployeeId, new DateTime(2024, 4, 1), 20);
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            DataTable dt = db.Rows("select SalaryHeadId, SalaryHeadAmount from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + db.EmployeeId + " and SalaryMonthYear=#2024-04-01# and SalaryHeadId in (" + RefundId + ", " + PTShareId + ") order by SalaryHeadId");
            // 1200 is 1800 × 20/30, and 13555 is 20333 × 20/30 with the fraction dropped. Results
            // are ordered by head id, so the refund head, added first, is expected first.
            Assert.Equal(new[] { 1200m, 13555m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["SalaryHeadAmount"])));
        }
    }
}
