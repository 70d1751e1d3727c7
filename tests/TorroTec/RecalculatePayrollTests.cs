using System;
using System.Data;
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
        [Fact]
        public void OverriddenPayDays_EarnTheMonthsRatesForTheDaysPaid()
        {
            PayrollDatabase db = PayrollDatabase.Create();

            Assert.Equal("", new OverrideManagement().AddOverridePayDays(db.EmployeeId, new DateTime(2024, 4, 1), 15));
            Assert.Equal("", new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2024-04-01", 0));

            DataTable dtEarned = db.Rows("select SalaryHeadId, SalaryHeadAmount from PRoll_EmployeeActualEarningSalaryHeads where EmployeeId=" + db.EmployeeId + " and SalaryMonthYear=#2024-04-01# order by SalaryHeadId");
            Assert.Equal(2, dtEarned.Rows.Count);
            Assert.Equal(10000m, Convert.ToDecimal(dtEarned.Select("SalaryHeadId=" + db.BasicId)[0]["SalaryHeadAmount"]));
            Assert.Equal(4000m, Convert.ToDecimal(dtEarned.Select("SalaryHeadId=" + db.HraId)[0]["SalaryHeadAmount"]));
            DataTable dtNet = db.Rows("select GrossTotal, NetEarning from PRoll_EmployeeNetEarnings where EmployeeId=" + db.EmployeeId + " and PayrollMonth=#2024-04-01#");
            Assert.Equal(14000m, Convert.ToDecimal(dtNet.Rows[0]["GrossTotal"]));
            Assert.Equal(14000m, Convert.ToDecimal(dtNet.Rows[0]["NetEarning"]));
        }

        /// <summary>
        /// PRoll_MasterCompany.TaxCalculationMonth lists the months in which tax is worked out
        /// (",12," is December only). February must not count as listed in ",12,".
        /// </summary>
        [Fact]
        public void TaxIsWorkedOutOnlyInTheListedMonths()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            string strTaxRow = "select TaxableAmount from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" + db.EmployeeId + " and SalaryMonthYear=#2025-02-01#";

            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_MasterCompany set TaxCalculationMonth=',12,'");
            new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2025-02-01", 0);
            Assert.Equal(DBNull.Value, db.Rows(strTaxRow).Rows[0]["TaxableAmount"]);

            db.SmartOfficePayroll_ExecuteNonQuery("update PRoll_MasterCompany set TaxCalculationMonth=',2,12,'");
            new RecalculatePayrollManagement().RecalculatePayroll(db.EmployeeId.ToString(), "2025-02-01", 0);
            Assert.NotEqual(DBNull.Value, db.Rows(strTaxRow).Rows[0]["TaxableAmount"]);
        }
    }
}
