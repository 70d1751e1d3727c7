using System;
using System.Data;
using System.Linq;
using TorroTec.DataAccessLayer;
using Xunit;

namespace Tests.TorroTec
{
    [Collection("Database")]
    public class FormulaTests
    {
        /// <summary>
        /// The formula screen's check: salary components and the other placeholders are replaced
        /// by sample values and the expression must evaluate.
        /// </summary>
        [Fact]
        public void VerifyFormula_AcceptsAnEvaluableFormulaAndReportsABrokenOne()
        {
            PayrollDatabase.Create();
            var objFormulaManagement = new FormulaManagement();

            Tuple<string, bool, string> good = objFormulaManagement.VerifyFormula("Max(Component{Basic}*0.4, {Gross Salary})", "Component{Basic}$Component{HRA}");
            Assert.True(good.Item2, good.Item1);
            Assert.Equal("Max(1*0.4, 1)", good.Item3);

            Tuple<string, bool, string> broken = objFormulaManagement.VerifyFormula("Component{Basic}*", "Component{Basic}");
            Assert.False(broken.Item2);
        }

        /// <summary>
        /// Allotting an employee's salary evaluates the structure's formula heads; Min takes every
        /// argument, the sixth too.
        /// </summary>
        [Fact]
        public void AllotSalary_FormulaMinTakesItsSixthArgument()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Formula (FormulaName, Expression, Component) values ('Cap', 'Min(50000,40000,30000,20000,10000,{Gross Salary}*0.1)', '')");
            int FormulaId = db.SmartOfficePayroll_ExecuteScalarInt("select max(FormulaId) from PRoll_Formula");
            int SalaryStructureId = db.SmartOfficePayroll_ExecuteScalarInt("select SalaryStructureId from Employees where EmployeeId=" + db.EmployeeId);
            int CapId = db.AddHead(SalaryStructureId, "Cap", 3, "Formula", FormulaId);

            new EmployeeManagement().AllotAmountToSalaryHeadsByEmployeeId(db.EmployeeId, new DateTime(2025, 2, 1), new DateTime(2025, 2, 1), "Salary Structure");

            DataTable dt = db.Rows("select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + db.EmployeeId + " and SalaryMonthYear=#2025-02-01# and SalaryHeadId=" + CapId);
            Assert.Equal(2800m, Convert.ToDecimal(dt.Rows[0]["SalaryHeadAmount"]));
        }

        /// <summary>
        /// A yearly FBP head of 1000 a month, for an employee paid since before the financial
        /// year: allotting February 2025 gives the year 2024-25 an entitlement of 12 months.
        /// </summary>
        [Fact]
        public void AllotSalary_YearlyFBPHeadIsEntitledToTwelveMonthsForAFullFinancialYear()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            int SalaryStructureId = db.SmartOfficePayroll_ExecuteScalarInt("select SalaryStructureId from Employees where EmployeeId=" + db.EmployeeId);
            int FuelId = db.AddHead(SalaryStructureId, "Fuel", 3, "LumpSum", 0);
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryStructureHeads set LumpSum=1000 where SalaryHeadId=" + FuelId);
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryHeads set IsFBP=1, FBPType='Yearly', ApplicableDesignation='0' where SalaryHeadId=" + FuelId);

            new EmployeeManagement().AllotAmountToSalaryHeadsByEmployeeId(db.EmployeeId, new DateTime(2025, 2, 1), new DateTime(2025, 2, 1), "Salary Structure");

            DataTable dt = db.Rows("select YearlyTotalEntitlement from PRoll_EmployeeFBPYearly where EmployeeId=" + db.EmployeeId + " and SalaryHeadId=" + FuelId + " and FinancialYear=2024");
            Assert.Equal(12000m, Convert.ToDecimal(dt.Rows[0]["YearlyTotalEntitlement"]));
        }

        /// <summary>
        /// A monthly FBP head of 1000 on the structure, allotted for the first time in the given
        /// month of the financial year 2024-25: the year's entitlement.
        /// </summary>
        private static decimal MonthlyFBPEntitlementAllottedIn(DateTime Month)
        {
            PayrollDatabase db = PayrollDatabase.Create();
            int SalaryStructureId = db.SmartOfficePayroll_ExecuteScalarInt("select SalaryStructureId from Employees where EmployeeId=" + db.EmployeeId);
            int FuelId = db.AddHead(SalaryStructureId, "Fuel", 3, "LumpSum", 0);
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryStructureHeads set LumpSum=1000 where SalaryHeadId=" + FuelId);
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryHeads set IsFBP=1, FBPType='Monthly', ApplicableDesignation='0' where SalaryHeadId=" + FuelId);

            new EmployeeManagement().AllotAmountToSalaryHeadsByEmployeeId(db.EmployeeId, Month, Month, "Salary Structure");

            DataTable dt = db.Rows("select YearlyTotalEntitlement from PRoll_EmployeeFBPMonthly where EmployeeId=" + db.EmployeeId + " and SalaryHeadId=" + FuelId + " and FinancialYear=2024");
            return Convert.ToDecimal(dt.Rows[0]["YearlyTotalEntitlement"]);
        }

        /// <summary>April 2024's 1000, projected over May to March: 12000.</summary>
        [Fact]
        public void AllotSalary_MonthlyFBPHeadCountsTheMonthAllotted()
        {
            Assert.Equal(12000m, MonthlyFBPEntitlementAllottedIn(new DateTime(2024, 4, 1)));
        }

        /// <summary>February 2025's 1000, projected over March: 2000.</summary>
        [Fact]
        public void AllotSalary_MonthlyFBPHeadAllottedInFebruaryIsProjectedOverMarch()
        {
            Assert.Equal(2000m, MonthlyFBPEntitlementAllottedIn(new DateTime(2025, 2, 1)));
        }

        /// <summary>
        /// An FBP arrear earned in February 2025 raises the entitlement of the financial year
        /// 2024-25 (April to March), not that of 2025-26.
        /// </summary>
        [Fact]
        public void FBPArrearRaisesTheEntitlementOfTheFinancialYearItIsEarnedIn()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            foreach (int FinancialYear in new[] { 2024, 2025 })
            {
                db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeFBPMonthly (EmployeeId, SalaryHeadId, YearlyTotalEntitlement, YearlyTotalAmount, FinancialYear) values (" + db.EmployeeId + ", " + db.HraId + ", 12000, 0, " + FinancialYear + ")");
            }

            new EmployeeFBPDeclarationManagement().InsertEmployeeArrearAmount(db.EmployeeId, db.HraId, 500, new DateTime(2025, 2, 1));

            DataTable dt = db.Rows("select YearlyTotalEntitlement from PRoll_EmployeeFBPMonthly where EmployeeId=" + db.EmployeeId + " order by FinancialYear");
            Assert.Equal(new[] { 12500m, 12000m }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["YearlyTotalEntitlement"])));
        }

        /// <summary>
        /// An FBP arrear entered again for its month (500, then 700) replaces the first: the
        /// entitlement of 12000 is raised by 700.
        /// </summary>
        [Fact]
        public void FBPArrearEnteredAgainForItsMonthReplacesTheFirst()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeFBPMonthly (EmployeeId, SalaryHeadId, YearlyTotalEntitlement, YearlyTotalAmount, FinancialYear) values (" + db.EmployeeId + ", " + db.HraId + ", 12000, 0, 2024)");

            foreach (decimal ArrearAmount in new[] { 500m, 700m })
            {
                new EmployeeFBPDeclarationManagement().InsertEmployeeArrearAmount(db.EmployeeId, db.HraId, ArrearAmount, new DateTime(2024, 6, 1));
            }

            Assert.Equal(12700m, db.SmartOfficePayroll_ExecuteScalarDecimal("select YearlyTotalEntitlement from PRoll_EmployeeFBPMonthly where EmployeeId=" + db.EmployeeId));
        }
    }
}
