/*
 * Generates the leave summary report for E101 and reads what reaches the viewer. The test gives
 * the employee a balance of 7 in leave type 3 for this year and clicks Generate inside
 * Screens.Drive. The callback treats the opened form as frmReportViewer, keeping its report name
 * and its first data source as a DataView. The CL row must then show that balance, with 10 allowed
 * and 0 taken; this test does not store the allowance itself.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using pelteLin;
using Xunit;

namespace Tests.AttendanceScreens
{
    [Collection("Database")]
    public class ReportTests
    {
        [Fact]
        public void LeaveSummaryReportShowsEachLeaveTypeOfTheEmployeeInTheViewer()
        {
            Screens.NewDatabaseWithEmployee();
            Screens.Sql("insert into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(1,3,7," + DateTime.Today.Year + ")");

            DataView report = null;
            string reportName = "";
            using (frm_LeaveSummary frmReport = new frm_LeaveSummary())
            {
                frmReport.Show();
                Screens.Drive(() => Screens.Control<Button>(frmReport, "btn_Generate").PerformClick(), dialog =>
                {
                    pelteLin.Reports.frmReportViewer viewer = (pelteLin.Reports.frmReportViewer)dialog;
                    reportName = viewer.ReportName;
                    report = (DataView)viewer.ReportDataSource1.Value;
                });
            }

            Assert.Equal("Employee Leave Summary", reportName);
            // Single requires exactly one CL row for the employee; the report's values are
            // compared as strings.
            DataRowView cl = report.Cast<DataRowView>().Single(r => r["LeaveType"].ToString() == "CL");
            Assert.Equal("E101", cl["EmployeeCode"]);
            Assert.Equal("7", cl["LeaveTypeBalance"]);
            Assert.Equal("10", cl["LeaveTypeAllowed"]);
            Assert.Equal("0", cl["LeaveTypeTaken"]);
        }
    }
}
