using System.Collections.Generic;
using System.Data;
using System.Linq;
using TorroTec.DataAccessLayer;
using Xunit;

namespace Tests.TorroTec
{
    /// <summary>
    /// Payroll reports of ReportControllerManagement, run on the payroll test database.
    /// </summary>
    [Collection("Database")]
    public class ReportControllerTests
    {
        /// <summary>
        /// An employee moved from TWPL to NEW after April 2024 (the audit row of the move is
        /// effective from June): April's ESI register shows the company of April, TWPL.
        /// </summary>
        [Fact]
        public void ESIRegister_ShowsTheCompanyBeforeALaterTransfer()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_ESIGroup (ESIGroupName, ESINumber) values (1, '31000123450000999')");
            db.SmartOfficePayroll_ExecuteNonQuery("update Companies set ESIGroupId=(select max(ESIGroupId) from PRoll_ESIGroup)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into EmployeesAudit (EmployeeId, EmployeeName, EmployeeCode, Gender, CompanyId, DepartmentId, CategoryId, EmployeeCodeInDevice, EmployementType, Status, EffectiveFrom) select EmployeeId, EmployeeName, EmployeeCode, Gender, CompanyId, DepartmentId, CategoryId, EmployeeCodeInDevice, 'Permanent', Status, #2024-06-01# from Employees");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into Companies (CompanyFName, CompanySName, RecordStatus, ESIGroupId) values ('New Works Pvt Ltd', 'NEW', 1, (select max(ESIGroupId) from PRoll_ESIGroup))");
            db.SmartOfficePayroll_ExecuteNonQuery("update Employees set IsESINo=1, ESINo='1234567890', ESIDispensary='Pune', CompanyId=(select max(CompanyId) from Companies)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_ActualEmployeePF_ESI_PT_Deductions (EmployeeId, SalaryMonthYear, ESIGrossAmount, EmployeeESIAmount, EmployerESIAmount) values (" + db.EmployeeId + ", #2024-04-01#, 20000, 150, 650)");

            DataSet ds = new RepotManagement().ESIMonthlyReport(db.EmployeeId.ToString(), "2024-04-01", " order by stringCode,NumericCode");
            List<DataTable> dtlist = new ReportControllerManagement().ESIRegister_Click(ds, "2024-04-01");

            Assert.Equal("TWPL", dtlist[1].Rows[0]["CompanySName"]);
        }

        /// <summary>
        /// An employee paid gratuity in two parts gets two rows in the gratuity report, one for
        /// each payment.
        /// </summary>
        [Fact]
        public void GratuityReport_ShowsEachPaymentOnce()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            foreach (string Amount in new[] { "50000", "7692" })
            {
                db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeGratuityDisbrusment (EmployeeId, GratuityAmount, PaymentMode, PayMonth, DateOfPayment, NoOfYears) values (" + db.EmployeeId + ", " + Amount + ", 'Bank', #2024-04-01#, #2024-04-01#, '5')");
            }

            DataSet ds = new RepotManagement().EmployeeGratuityReport("Employees.EmployeeId in(" + db.EmployeeId + ")");
            List<DataTable> dtlist = new ReportControllerManagement().EmployeeGratuityReport_Click(ds);

            Assert.Equal(2, dtlist[0].Rows.Count);
        }

        /// <summary>
        /// An employee who resigned in April 2024 with no supplementary ESI and zero pay days in
        /// April, whose zero-pay-days reason for April is 3, is listed in the supplementary ESI
        /// challan with reason code 3.
        /// </summary>
        [Fact]
        public void ESISuppChallan_ListsALeaverWithZeroPayDaysAndItsReason()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("update Employees set Status='Resigned', DOR=#2024-04-01#, IsESINo=1, ESINo='1234567890'");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeActualPresentDays (EmployeeId, SalaryMonthYear, SalaryPayDays) values (" + db.EmployeeId + ", #2024-04-01#, 0)");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into Proll_EmployeesZeroPayDaysESIReason (EmployeeId, PayrollMonth, ReasonCode) values (" + db.EmployeeId + ", #2024-04-01#, '3')");

            DataSet ds = new RepotManagement().ESISuppChallan(db.EmployeeId.ToString(), "2024-04-01");
            List<DataTable> dtlist = new ReportControllerManagement().ESISuppChallanReport_Click(ds, "0");

            Assert.Equal("3", dtlist[0].Rows.Cast<DataRow>().Single()["ReasonCode"]);
        }

        /// <summary>
        /// An employee of team Alpha with LWF deducted in April 2024 is shown in April's LWF
        /// register under team Alpha.
        /// </summary>
        [Fact]
        public void LWFRegister_ShowsTheEmployeesTeam()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_ESIGroup (ESIGroupName, ESINumber) values (1, '31000123450000999')");
            db.SmartOfficePayroll_ExecuteNonQuery("update Companies set ESIGroupId=(select max(ESIGroupId) from PRoll_ESIGroup)");
            db.SmartOfficePayroll_ExecuteNonQuery("update Employees set Team='Alpha'");
            db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_ActualEmployeePF_ESI_PT_Deductions (EmployeeId, SalaryMonthYear, LWFEmployeeContri, LWFEmployerContri) values (" + db.EmployeeId + ", #2024-04-01#, 6, 12)");

            DataSet ds = new RepotManagement().LWFMonthlyReport(db.EmployeeId.ToString(), "2024-04-01");
            List<DataTable> dtlist = new ReportControllerManagement().LWFRegister_Click(ds, "2024-04-01");

            Assert.Equal("Alpha", dtlist[0].Rows[0]["Team"]);
        }

        /// <summary>
        /// A daily-wage employee with an ESI number who worked 1 and 2 April 2024 and was absent
        /// on 3 April is shown in the daily ESI challan with 2 pay days.
        /// </summary>
        [Fact]
        public void ESIDailyChallan_ShowsTheDaysPaid()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            db.SmartOfficePayroll_ExecuteNonQuery("update Employees set IsESINo=1, ESINo='1234567890'");
            foreach (string Day in new[] { "01", "02", "03" })
            {
                db.SmartOfficePayroll_ExecuteNonQuery("insert into Proll_EmployeeDailyStatuory (EmployeeId, AttendanceDate, ESIGrossAmount) values (" + db.EmployeeId + ", #2024-04-" + Day + "#, 700)");
                db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeDailyActualPresentDays (EmployeeId, AttendanceDate, AbsentDays) values (" + db.EmployeeId + ", #2024-04-" + Day + "#, " + (Day == "03" ? "1" : "0") + ")");
            }

            List<DataTable> dtlist = new ReportControllerManagement().ESIDailyChallanReport_Click(db.EmployeeId.ToString(), "2024-04-01", "2024-04-30");

            Assert.Equal("2", dtlist[0].Rows.Cast<DataRow>().Single()["PayDays"]);
        }
    }
}
