/*
 * Runs the continuous-abnormality report screen and checks what it hands to the report viewer. The
 * test makes the database through the suite's login, seeds one employee and writes two punches on
 * the Monday. It then runs the attendance calculation for the week, so the report reads days the
 * calculation made. The screen runs under PayrollScreen on its own STA thread. OnDialog catches
 * the viewer dialog, keeps its LocalReport and closes it, and the assertions read the report's
 * path and data sources after Run returns.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using pelteLin;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using Tests.Library;
using Tests.Payroll;
using Xunit;

namespace Tests.Reports
{
    [Collection("Database")]
    public class AttendanceReportViewerTests
    {
        /// <summary>
        /// One employee present on Monday 3 March 2025 and absent Tuesday to Saturday (Sunday is the
        /// weekly off): asked for runs of two absent days, the abnormality report finds two (4-5
        /// and 6-7 March; the 8th alone is no run) and opens the attendance viewer with them.
        /// </summary>
        [Fact]
        public void AbnormalityReportOpensTheViewerWithTheRunsOfAbsence()
        {
            LoginTests.NewDatabase();
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;
            Assert.Equal("", LoginTests.Login("smart", "smart", ref objSystemUser, ref objMasterDetail));
            // The logged-in user is set on User so that the report header can carry the login name
            // checked at the end.
            User.objSystemUser = objSystemUser;
            SettingsDAL objSettingsDAL = new SettingsDAL();
            objSettingsDAL.ExecuteNonQuery("insert into Companies(CompanyFName,CompanySName,RecordStatus) values('Company','C1',1)");
            objSettingsDAL.ExecuteNonQuery("insert into Departments(DepartmentFName,DepartmentSName,CompanyId,RecordStatus) values('Department','D1',1,1)");
            objSettingsDAL.ExecuteNonQuery("insert into Shifts(ShiftName,ShiftCode,BeginTime,EndTime,ShiftDuration,RecordStatus) values('General','GS','09:00','18:00',540,1)");
            objSettingsDAL.ExecuteNonQuery("insert into Categories(CategoryName,CategorySName,IsWeeklyOff1,WeeklyOff1Day,RecordStatus) values('Category','CAT',1,'Sunday',1)");
            objSettingsDAL.ExecuteNonQuery("insert into Employees(EmployeeCode,StringCode,NumericCode,EmployeeName,EmployeeCodeInDevice,CompanyId,DepartmentId,CategoryId,DOJ,DOR,Status,ShiftType,RecordStatus) values('E101','E',101,'Asha','101',1,1,1,#2020-01-01#,#3000-01-01#,'Working','Single Shift in a Day',1)");
            string EmployeeId = new DataGridDAL().getDataGridRecordsWithSQL("select EmployeeId from Employees where EmployeeCode='E101'").Rows[0]["EmployeeId"].ToString();
            foreach (string LogDate in new[] { "2025-03-03 09:00:00", "2025-03-03 18:00:00" })
            {
                new DeviceDAL().AddDeviceLogs(new Hashtable { { "DownloadDate", LogDate }, { "DeviceId", "1" }, { "UserId", "101" }, { "LogDate", LogDate }, { "Direction", "in" }, { "AttDirection", "in" } }, 1);
            }
            // The week's days must be calculated before the report is asked for runs of absence.
            new CalculateAttendance("2025-03-03 00:00", "2025-03-09 23:59", "1", EmployeeId, "Desktop", "1").CalculateEmployeeAttendance("2025-03-03 00:00", "2025-03-09 23:59", EmployeeId, false);
            PayrollScreen screen = new PayrollScreen();
            LocalReport objReport = null;
            // The viewer opens as a modal dialog; this runs on it through BeginInvoke once a timer
            // tick finds it.
            screen.OnDialog = viewer =>
            {
                objReport = ((ReportViewer)viewer.Controls.Find("reportViewer1", true).Single()).LocalReport;
                viewer.Close();
            };

            screen.Run(() =>
            {
                frm_AbnormalityReport frm = PayrollScreen.Show(new frm_AbnormalityReport());
                PayrollScreen.Control<DateTimePicker>(frm, "dtp_FromDate").Value = new DateTime(2025, 3, 3);
                PayrollScreen.Control<DateTimePicker>(frm, "dtp_ToDate").Value = new DateTime(2025, 3, 9);
                PayrollScreen.Control<NumericUpDown>(frm, "drp_Days").Value = 2;
                // The click handler is invoked directly with the form as sender, not through the
                // button.
                PayrollScreen.Click(frm, "btn_Generate_Click");
                // The dialog is found on a timer tick and then posted, so the loop pumps messages
                // for up to 50 rounds of 20 ms, about a second, until the report is caught.
                for (int i = 0; i < 50 && objReport == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                frm.Close();
            });

            // No message box was raised, and the viewer was the only dialog.
            Assert.Empty(screen.Messages);
            Assert.IsType<pelteLin.Reports.frmReportViewer>(Assert.Single(screen.Dialogs));
            Assert.EndsWith("Reports/ContinuousAbnormalityReport.rdlc", objReport.ReportPath);
            Assert.Equal(new[] { "ContinuousAbnormality", "ReportHeaderFooter" }, objReport.DataSources.Select(d => d.Name));
            // The first source is a DataView; ToTable copies its rows, and Single requires exactly
            // one row, for the one employee.
            DataRow drAbnormality = ((DataView)objReport.DataSources[0].Value).ToTable().Rows.Cast<DataRow>().Single();
            Assert.Equal("E101", drAbnormality["EmployeeCode"]);
            // NoOfTimes comes back as text, not as a number.
            Assert.Equal("2", drAbnormality["NoOfTimes"]);
            DataRow drHeaderFooter = ((DataTable)objReport.DataSources[1].Value).Rows.Cast<DataRow>().Single();
            Assert.Equal("Continuous Abnormality Report", drHeaderFooter["ReportName"]);
            // The header's from-date uses dd-MMM-yyyy in the current culture, so the expected text
            // is built the same way.
            Assert.Equal(new DateTime(2025, 3, 3).ToString("dd-MMM-yyyy"), drHeaderFooter["ReportFromDate"]);
            Assert.Equal("smart", drHeaderFooter["LoginName"]);
        }
    }
}
