/*
 * Checks the PT register screen. The test seeds a state, a PT group and a slab rate for the seeded
 * company, plus one deduction row for the seeded employee in the open month. It then clicks the PT
 * button with the screen's own defaults and catches the report viewer it opens through
 * PayrollScreen. The assertions read the three data sources of that report.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SmartOfficePayroll.Reports;
using Tests.Payroll;
using Xunit;

namespace Tests.Reports
{
    [Collection("Database")]
    public class PayrollReportViewerTests
    {
        /// <summary>
        /// The PT register of one employee in a 15000-20000 slab: the payroll viewer opens on the
        /// register's report with the three tables the screen computed.
        /// </summary>
        [Fact]
        public void PTRegisterOpensTheViewerWithItsThreeTables()
        {
            PayrollDatabase db = PayrollDatabase.New();
            // The master company's name and responsible person are what the company table is
            // expected to show.
            db.Exec("update PRoll_MasterCompany set MasterCompanyName=?, ResponsiblePerosnName=?", "Master", "Ravi");
            int StateId = db.Insert("insert into PRoll_States(StateName) values(?)", "Telangana");
            int PTGroupId = db.Insert("insert into PRoll_PTGroup(PTGroupName,CertificateNo,StateId) values(?,?,?)", "PT", "PTC-7", StateId);
            db.Exec("update Companies set PTGroupId=?, StateId=? where CompanyId=?", PTGroupId, StateId, db.CompanyId);
            // The slab runs from 15000 to 20000 with a PT of 150 for all genders, effective well
            // before the month.
            int PTGroupRateId = db.Insert("insert into PRoll_PTGroupRate(PTGroupId,MiniumSlab,MaxiumSlab,PTRate,Gender,EffectiveFrom) values(?,15000,20000,150,?,?)", PTGroupId, "All", new DateTime(2020, 1, 1));
            // The gross of 18000 lies inside that slab, and the row is dated in
            // PayrollDatabase.Month so that the screen's default month finds it.
            db.Exec("insert into PRoll_ActualEmployeePF_ESI_PT_Deductions(EmployeeId,SalaryMonthYear,PTGrossAmount,PTAmount,PTGroupRateId) values(?,?,18000,150,?)", db.EmployeeId, PayrollDatabase.Month, PTGroupRateId);
            PayrollScreen screen = new PayrollScreen();
            LocalReport objReport = null;
            screen.OnDialog = viewer =>
            {
                objReport = ((ReportViewer)viewer.Controls.Find("reportViewer1", true).Single()).LocalReport;
                viewer.Close();
            };

            screen.Run(() =>
            {
                frm_StatutoryRegister frm = PayrollScreen.Show(new frm_StatutoryRegister());
                // No filter is set on the screen before the click.
                PayrollScreen.Click(frm, "btn_Generate_PT_Click");
                for (int i = 0; i < 50 && objReport == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                frm.Close();
            });

            Assert.Empty(screen.Messages);
            Assert.IsType<frmReportViewer>(Assert.Single(screen.Dialogs));
            Assert.EndsWith("Reports/PTRegister.rdlc", objReport.ReportPath);
            Assert.Equal(new[] { "CompanyPTInformation", "MonthlyPTReport", "EmployeePTSummary" }, objReport.DataSources.Select(d => d.Name));
            DataRow drCompany = ((DataView)objReport.DataSources[0].Value).ToTable().Rows.Cast<DataRow>().Single();
            Assert.Equal("Master", drCompany["EstablishmentName"]);
            Assert.Equal("Ravi", drCompany["ResponsiblePerosnName"]);
            DataRow drEmployee = ((DataView)objReport.DataSources[1].Value).ToTable().Rows.Cast<DataRow>().Single();
            Assert.Equal("E101", drEmployee["EmployeeCode"]);
            Assert.Equal("PTC-7", drEmployee["CompanyPTCode"]);
            // Amounts come back as decimal, hence the m suffix.
            Assert.Equal(18000m, drEmployee["PTGrossAmount"]);
            Assert.Equal(150m, drEmployee["PTAmount"]);
            DataRow drSlab = ((DataView)objReport.DataSources[2].Value).ToTable().Rows.Cast<DataRow>().Single();
            // The slab label is built from the rate's minimum and maximum.
            Assert.Equal("Salary> 15000 and <=20000", drSlab["PTSlab"]);
            // One employee in the slab gives a count of 1 and a total of 150.
            Assert.Equal(1, drSlab["TotalEmployeeCount"]);
            Assert.Equal(150m, drSlab["TotalPT"]);
        }
    }
}
