using System;
using System.Data;
using System.Linq;
using TorroTec.DataAccessLayer;
using Xunit;

namespace Tests.TorroTec
{
    /// <summary>
    /// The arrear worked out by the payroll run (arrear head 15 on the structure) for an employee
    /// flagged for zero pension, the employee's theoretical rates for a month and the month's
    /// figures of the earned salary.
    /// </summary>
    [Collection("Database")]
    public class SalaryCalculationTests
    {
        /// <summary>
        /// An arrear for March 2024 paid in April: April's Basic (20000) for all 31 days of March,
        /// counted for PF (March was paid on the same structure, which puts Basic under PF, and
        /// had no PF). The employer pension share (8.33% of the capped 15000) goes to employer PF,
        /// so the arrear's employer PF is the full 12%, 1800, and its pension 0.
        /// </summary>
        [Fact]
        public void ZeroPensionMovesTheArrearPensionShareToEmployerPF()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.AddStatutory();
            db.SmartOfficePayroll_ExecuteNonQuery("update Employees set IsZeroPension=1");
            int ArrearHeadId = db.AddHead(db.SmartOfficePayroll_ExecuteScalarInt("select max(SalaryStructureId) from PRoll_SalaryStructure"), "Arrear", 3, "Fixed", 0);
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryHeads set SalaryHeadId=15 where SalaryHeadId=" + ArrearHeadId);
            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_SalaryStructureHeads set SalaryHeadId=15 where SalaryHeadId=" + ArrearHeadId);
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Arrear (ArrearName, SalaryHeadIds, IsPFDependOn) values ('Revision', " + db.BasicId + ", 1)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeArrear (EmployeeId, ArrearId, PayrollMonth, ArrearFromDate, ArrearToDate, ArrearRefMonth, IsOnDays, ArrearPayDays) values (" + db.EmployeeId + ", (select max(ArrearId) from PRoll_Arrear), #2024-04-01#, #2024-03-01#, #2024-03-01#, #2024-04-01#, 1, 31)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeNetEarnings (EmployeeId, PayrollMonth, SalaryStructureId) select EmployeeId, #2024-03-01#, SalaryStructureId from Employees");

            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            DataRow dr = db.Rows("select EmployerPFGrossAmount, EmployerPFAmount, EmployerPensionFundAmount from PRoll_EmployeeArrearAmount where EmployeeId=" + db.EmployeeId).Rows[0];
            Assert.Equal(new[] { 15000m, 1800m, 0m }, dr.ItemArray.Select(Convert.ToDecimal));
        }

        /// <summary>
        /// A structure of eleven earning heads (Basic 20000, HRA 8000 and nine of 1000) fills
        /// slots 1 to 11 of the employee's theoretical rates; the earning total takes them all.
        /// </summary>
        [Fact]
        public void TheTheoreticalEarningTotalTakesEveryFilledSlot()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            for (int DisplayOrder = 3; DisplayOrder <= 11; DisplayOrder++)
            {
                int SalaryHeadId = db.AddHead(db.SmartOfficePayroll_ExecuteScalarInt("select max(SalaryStructureId) from PRoll_SalaryStructure"), "Head" + DisplayOrder, DisplayOrder, "Fixed", 0);
                db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails (EmployeeId, SalaryMonthYear, SalaryHeadId, SalaryHeadAmount) values (" + db.EmployeeId + ", #2024-04-01#, " + SalaryHeadId + ", 1000)");
            }

            Assert.Equal(37000m, new EmployeeTheoriticalAndActualFixedSalaryHeadManagement().GetEmployeeTheoriticalFixedSalaryRateDetailsByEmployeeId(db.EmployeeId, new DateTime(2024, 4, 1)).EarningTheoriticalTotal);
        }

        /// <summary>
        /// The month's figures of the earned salary: a theoretical deduction of 200 for April
        /// 2024 and an advance of 5000 issued on 1 April, in a paid month, come back in the
        /// theoretical deduction (19th) and advance disbursement (23rd) tables.
        /// </summary>
        [Fact]
        public void TheMonthsFiguresHoldTheTheoreticalDeductionsAndTheAdvancesIssued()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeTheoriticalFixedDeductionRates (EmployeeId, SalaryMonthYear, SalaryHeadId, SalaryHeadAmount) values (" + db.EmployeeId + ", #2024-04-01#, " + db.HraId + ", 200)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_Advance (AdvanceName) values ('Salary Advance')");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeAdvance (EmployeeId, AdvanceId, IssueDate, LumpSum) values (" + db.EmployeeId + ", (select max(AdvanceId) from PRoll_Advance), #2024-04-01#, 5000)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeNetEarnings (EmployeeId, PayrollMonth, SalaryStructureId) select EmployeeId, #2024-04-01#, SalaryStructureId from Employees");

            DataSet ds = new EmployeeTheoriticalAndActualFixedSalaryHeadManagement().GetEmployeeActualFixedSalaryRateDetailsDataSet(0, "2024-04-01", "Employees.EmployeeId in (" + db.EmployeeId + ")", true);

            Assert.Equal(new[] { 200m, 5000m }, new[] { ds.Tables[18].AsEnumerable().Sum(r => Convert.ToDecimal(r["SalaryHeadAmount"])), ds.Tables[22].AsEnumerable().Sum(r => Convert.ToDecimal(r["LumpSum"])) });
        }
    }
}
