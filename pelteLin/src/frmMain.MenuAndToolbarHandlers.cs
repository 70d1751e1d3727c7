/*
 * Routes the main window's menu items and toolbar buttons to the program's screens, and sets up
 * the window when it loads. Nearly every handler builds a new form and opens it modally with
 * ShowDialog. The main window waits until that form closes, and nothing carries over between
 * openings. Many handlers first set a report, action or name string, so one screen class can serve
 * several menu items. Two handlers open their screens as MDI children of this window instead, and
 * the Window menu handlers tile, cascade or close those children. Toolbar buttons pass their
 * clicks on to menu handlers, and the device-type drop-down is filled at load under the
 * IsDLoadDeviceType flag and afterwards writes each change to the settings store.
 */
using pelteLin.Reports;
using pelteLin;
using pelteLin_Library.Data_Access_Layler;
using log4net;
using Microsoft.Reporting.WinForms;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;

namespace pelteLin
{
    public partial class frmMain : Form
    {

        private void deviceRTEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is a local instance that is not kept, so each click starts from a new
            // frm_DeviceRTEvents, and control comes back here only after the user closes it.
            frm_DeviceRTEvents frm = new frm_DeviceRTEvents();
            frm.ShowDialog();
        }

        private void eBioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens frmDevices_Hysoon without looking at the device-type drop-down. The toolbar's
            // Devices button takes a different route, through OpenDevicesWindow.
            frmDevices_Hysoon devform = new frmDevices_Hysoon();
            devform.ShowDialog();
        }

        private void toolStripMenuItem_DailyCustomizedReport_Click(object sender, EventArgs e)
        {
            // The form is named through the Reports namespace in full and opens modally like the
            // others.
            Reports.frm_DailyCustomizedAttendance devform = new Reports.frm_DailyCustomizedAttendance();
            devform.ShowDialog();
        }

        private void optionSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_OptionsSettings frm = new frm_OptionsSettings();
            frm.ShowDialog();
        }

        #region UI Events binding

        private void drp_DeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filling the list and selecting the stored value in frmMain_Load both raise this
            // event, so the guard stops those load-time changes from being saved.
            if (!IsDLoadDeviceType)
            {
                pelteLin_Library.Data_Access_Layler.SettingsDAL objsettingdal = new pelteLin_Library.Data_Access_Layler.SettingsDAL();
                // SelectedValue is the chosen entry itself, because the DataSource is a plain
                // string array. For example, picking Smart4 sends "Smart4" to UpdateSettingsScaler
                // alongside "mastersettings" and "devicetype". The write happens on every
                // selection change with no confirm step, so moving through the list with the arrow
                // keys saves each entry it passes.
                objsettingdal.UpdateSettingsScaler("mastersettings", "devicetype", drp_DeviceType.SelectedValue.ToString(), "");

            }
        }

        private void lnk_Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the shell, so it opens in the system's default
            // browser. If that launch fails, the exception comes out of this handler.
            System.Diagnostics.Process.Start("http://vendor-help.example/biohelp.html");
        }

        #endregion

        private void toolStripMenuItemLocation_Click(object sender, EventArgs e)
        {
            // The Location, EmploymentType, Grade, Team and Designation masters each open their
            // own screen modally in the same way.
            frmLocation frm = new frmLocation();
            frm.ShowDialog();
        }

        private void employmentTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEmploymentType frm = new frmEmploymentType();
            frm.ShowDialog();
        }

        private void gradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGrade frm = new frmGrade();
            frm.ShowDialog();
        }

        private void teamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTeam frm = new frmTeam();
            frm.ShowDialog();
        }

        private void designationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDesignation frm = new frmDesignation();
            frm.ShowDialog();
        }

        private void toolStripMenuItem_ImportEmployeeLoginDetails_Click(object sender, EventArgs e)
        {
        }

        private void frmParallelDatabaseImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the parallel database import. The matching export is opened by
            // parallelDatabaseExportToolStripMenuItem_Click further down.
            frm_ParallelDatabaseImport form = new frm_ParallelDatabaseImport();
            form.ShowDialog();
        }

        private void restAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_RestAPI form = new frm_RestAPI();
            form.ShowDialog();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The device types are the models the Devices menu tells apart; Smart3 and any other
            // value open the fallback screen. The stored type is selected while IsDLoadDeviceType
            // still holds, so loading it is not written back.
            drp_DeviceType.DataSource = new string[] { "Smart1", "Smart2", "Smart3", "Smart4", "Smart5" };
            // The saved device type is read through a new SettingsDAL and matched against the five
            // entries set just above.
            drp_DeviceType.SelectedItem = new SettingsDAL().GetDeviceType("");
            // The flag is cleared only after DataSource and SelectedItem are both set, because
            // either assignment can raise drp_DeviceType_SelectedIndexChanged. Moving this line
            // earlier would write the loaded value straight back to the settings.
            IsDLoadDeviceType = false;

            // The login must have filled User.objSystemUser and User.objMasterDetail before this
            // window loads, since both are read here without a null check.
            toolStripStatusLabel_LoginUser.Text = User.objSystemUser.LoginName;
            // IsAdmin goes through Convert.ToBoolean, so a boolean, a "True"/"False" string or a
            // number is accepted. For a number, 1 shows Admin and 0 shows User.
            toolStripStatusLabelRole.Text = Convert.ToBoolean(User.objSystemUser.IsAdmin) ? "Admin" : "User";
            // This is the time this window loaded, in the current culture's format, not a time
            // read from the login record.
            toolStripStatusLabel_LoginTime.Text = DateTime.Now.ToString();

            // The designer hides these items; the comp-off and SMS ones follow the provisions the
            // login read, the parallel export and the third-party migration are always offered.
            employeeCompOffEntriesToolStripMenuItem.Visible = User.objMasterDetail.CompOffprovision;
            // The accrual item uses the same comp-off flag as the entries item above, so the two
            // appear or hide together.
            toolStripMenuItem1_EmployeeCompOffAccrual.Visible = User.objMasterDetail.CompOffprovision;
            textSMSSettingsToolStripMenuItem.Visible = User.objMasterDetail.SMSprovision;
            toolStripMenuItem_ParallelAttDataExport.Visible = true;
            migrationFromThirdPartyToolStripMenuItem.Visible = true;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole application. Application.Exit tells every
            // message loop to stop and closes the remaining forms, so no dialog or MDI child
            // outlives this window.
            Application.Exit();
        }

        private void mailSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mail, memo, master and SMS settings items each open their own modal screen with
            // no setup beforehand.
            frmMailSettings frm = new frmMailSettings();
            frm.ShowDialog();
        }

        private void memoSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMemoSettings frm = new frmMemoSettings();
            frm.ShowDialog();
        }

        private void MasterSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMasterSettings frm = new frmMasterSettings();
            frm.ShowDialog();
        }

        private void textSMSSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMessageSettings frm = new frmMessageSettings();
            frm.ShowDialog();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // toolStripMenuItem7_Click, toolStripMenuItem7_Click_1 and toolStripMenuItem7_Click_2
            // are separate handlers. They open the shift group, flat file format and delete device
            // logs screens, and only the designer's event wiring shows which menu item calls each
            // one.
            frmShiftGroup frm = new frmShiftGroup();
            frm.ShowDialog();
        }

        private void shiftRosterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_AddEditShiftRoster frm = new frm_AddEditShiftRoster();
            frm.ShowDialog();
        }

        private void multiShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The multi-shift screens for shifts, groups, employees and departments each open as
            // their own modal dialog.
            frmMultiShift frm = new frmMultiShift();
            frm.ShowDialog();
        }

        private void shiftGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMultiShiftGroup frm = new frmMultiShiftGroup();
            frm.ShowDialog();
        }

        private void employeeMultiShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAssignEmployeeMultiShift frm = new frmAssignEmployeeMultiShift();
            frm.ShowDialog();
        }

        private void departmentMultiShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDepartmentMultiShift frm = new frmDepartmentMultiShift();
            frm.ShowDialog();
        }

        private void dailyMultiShiftReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // frm_DailyAttendanceMultiShift opens here with no ReportType set. The three
            // Present/Absent handlers below reuse the same class but assign a ReportType before
            // showing it.
            frm_DailyAttendanceMultiShift frm = new frm_DailyAttendanceMultiShift();
            frm.ShowDialog();
        }

        private void presentAbsentCountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendanceMultiShift frm = new frm_DailyAttendanceMultiShift();
            // The doubled backslash is a C# escape, so the string holds one backslash between
            // Present and Absent. The daily, weekly and monthly handlers differ only in the text
            // after the dash.
            frm.ReportType = "Present\\Absent Count - Daily";
            frm.ShowDialog();
        }

        private void presentAbsentCountWeeklyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendanceMultiShift frm = new frm_DailyAttendanceMultiShift();
            frm.ReportType = "Present\\Absent Count - Weekly";
            frm.ShowDialog();
        }

        private void presentAbsentCountMonthlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendanceMultiShift frm = new frm_DailyAttendanceMultiShift();
            frm.ReportType = "Present\\Absent Count - Monthly";
            frm.ShowDialog();
        }

        private void shiftGroupWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_ShiftRosterWiseMultiShiftReport frm = new frm_ShiftRosterWiseMultiShiftReport();
            frm.ShowDialog();
        }

        private void WorkCodeMenuItem_Click(object sender, EventArgs e)
        {
            frmWorkCode frm = new frmWorkCode();
            frm.ShowDialog();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            frmHolidayGroup frm = new frmHolidayGroup();
            frm.ShowDialog();
        }

        private void employeeRestrictedHolidaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAssignEmployeeRestrictedHoliday frm = new frmAssignEmployeeRestrictedHoliday();
            frm.ShowDialog();
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            frmShiftRegister frm = new frmShiftRegister();
            frm.ShowDialog();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // toolStripMenuItem4_Click and toolStripMenuItem4_Click_2 are unrelated despite their
            // names. This one opens SMS sending, and the other opens the leave entries import.
            frmSendEmployeeSMS frm = new frmSendEmployeeSMS();
            frm.ShowDialog();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            frmSMSLogs frm = new frmSMSLogs();
            frm.ShowDialog();
        }

        private void employeeLeaveSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike most items, the leave summary opens modelessly as an MDI child. This handler
            // returns at once, and the window stays inside the main frame, where the Window menu's
            // tile, cascade and close-all actions reach it.
            frmEmployeesLeaveSummary frm = new frmEmployeesLeaveSummary();
            // Assigning MdiParent succeeds only when this form is an MDI container. WinForms
            // throws otherwise, and it has to be set before Show.
            frm.MdiParent = this;
            frm.Show();
            // The state is set to Minimized and then to Maximized, so the child ends up maximized
            // inside the main window. Each click adds another child, because no open copy is
            // looked up first.
            frm.WindowState = FormWindowState.Minimized;
            frm.WindowState = FormWindowState.Maximized;
        }

        private void toolStripMenuItem1_Click_2(object sender, EventArgs e)
        {
            frmEmployeeLeaveCreditHistory frm = new frmEmployeeLeaveCreditHistory();
            frm.ShowDialog();
        }

        private void toolStripMenuItem1_EmployeeCompOffAccrual_Click(object sender, EventArgs e)
        {
            frmEmployeeCompOffAccrual frm = new frmEmployeeCompOffAccrual();
            frm.ShowDialog();
        }

        private void employeeCompOffEntriesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmEmployeeCompOffEntries frm = new frmEmployeeCompOffEntries();
            // Uses the same MDI child pattern as the leave summary: it opens modelessly, stays
            // inside the main window, and ends up maximized.
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Minimized;
            frm.WindowState = FormWindowState.Maximized;
        }

        private void employeeLeaveManualEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAssignEmployeeLeaveEntry frm = new frmAssignEmployeeLeaveEntry();
            frm.ShowDialog();
        }

        private void ToolStripMenuItem_CarryForwardEmpLeave_Click(object sender, EventArgs e)
        {
            // Opens frmEmployeeAnnualLeaveAccrual, the same screen that
            // yearStartEmployeesLeavesToolStripMenuItem_Click opens, so two menu items lead to one
            // form.
            frmEmployeeAnnualLeaveAccrual frm = new frmEmployeeAnnualLeaveAccrual();
            frm.ShowDialog();
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMonitor frm = new frmMonitor();
            frm.ShowDialog();
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            frmDeviceLogsWithAttPhoto frm = new frmDeviceLogsWithAttPhoto();
            frm.ShowDialog();
        }

        private void deleteUsersFromDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDeleteUsersFromDevice frm = new frmDeleteUsersFromDevice();
            frm.ShowDialog();
        }

        private void yearStartEmployeesLeavesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEmployeeAnnualLeaveAccrual frm = new frmEmployeeAnnualLeaveAccrual();
            frm.ShowDialog();
        }

        private void importDeviceLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmImportDeviceLogs frm = new frmImportDeviceLogs();
            frm.ShowDialog();
        }

        private void backupLogRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Backup and restore of log records are separate screens. Each does its work inside
            // its own modal dialog, and nothing is passed in from here.
            frmBackupLogRecords frm = new frmBackupLogRecords();
            frm.ShowDialog();
        }

        private void restoreLogRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmRestoreLogRecords frm = new frmRestoreLogRecords();
            frm.ShowDialog();
        }

        private void frm_DataCollectorService_Click(object sender, EventArgs e)
        {
            frm_DataCollectorService frm = new frm_DataCollectorService();
            frm.ShowDialog();
        }

        private void toolStripMenuItem7_Click_2(object sender, EventArgs e)
        {
            frmDeleteDeviceLogs frm = new frmDeleteDeviceLogs();
            frm.ShowDialog();
        }

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            frmOverrideLeaveBalance frm = new frmOverrideLeaveBalance();
            frm.ShowDialog();
        }

        private void parallelDatabaseExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_ParallelDatabaseExport frm = new frm_ParallelDatabaseExport();
            frm.ShowDialog();
        }

        private void toolStripMenuItem_ParallelAttDataExport_Click(object sender, EventArgs e)
        {
            frmParallelAttendanceDataExport frm = new frmParallelAttendanceDataExport();
            frm.ShowDialog();
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            frmFetchControllerLogs frm = new frmFetchControllerLogs();
            frm.ShowDialog();
        }

        private void migrationFromThirdPartyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MigrationeThirdPartyFormat frm = new MigrationeThirdPartyFormat();
            frm.ShowDialog();
        }

        private void customHeaderTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCustomHeaderText frm = new frmCustomHeaderText();
            frm.ShowDialog();
        }

        private void reminderForReportingManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReminderForReportingManager frm = new frmReminderForReportingManager();
            frm.ShowDialog();
        }

        private void canteenItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCanteenItem frm = new frmCanteenItem();
            frm.ShowDialog();
        }

        private void canteenTimingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCanteenTimings frm = new frmCanteenTimings();
            frm.ShowDialog();
        }

        private void importEmployeeDetailsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // frm_ImportDetails serves seven menu items, and the ActionName string set before
            // ShowDialog is all that tells them apart from this side. The value is in place before
            // the dialog opens, so any code the form runs as it loads can read it, and changing
            // one of these strings changes what reaches the form.
            frm_ImportDetails frm = new frm_ImportDetails();
            frm.ActionName = "Import Employee Details";
            frm.ShowDialog();
        }

        private void exportEmployeeDetailsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // frmExportEmployeeDetails also takes ActionName. It is used here for the employee
            // details export and further down for the employee manager export.
            frmExportEmployeeDetails frm = new frmExportEmployeeDetails();
            frm.ActionName = "Export Employee Details";
            frm.ShowDialog();
        }

        private void importEmployeeShiftMonthWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_ImportDetails frm = new frm_ImportDetails();
            frm.ActionName = "Import Employee Shift Month Wise";
            frm.ShowDialog();
        }

        private void importEmployeeShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_ImportDetails frm = new frm_ImportDetails();
            frm.ActionName = "Import Employee Shift";
            frm.ShowDialog();
        }

        private void toolStripMenuItem5_Click_1(object sender, EventArgs e)
        {
            frm_ImportDetails frm = new frm_ImportDetails();
            // toolStripMenuItem5_Click_1 is the outdoor entries import. It follows the same
            // ActionName pattern as the other imports.
            frm.ActionName = "Import Employee OutDoor Entries";
            frm.ShowDialog();
        }

        private void ImportEmpManualEntries_toolStripMenuItem13_Click_1(object sender, EventArgs e)
        {
            frm_ImportDetails frm = new frm_ImportDetails();
            frm.ActionName = "Import Employee Manual Entries";
            frm.ShowDialog();
        }

        private void toolStripMenuItem4_Click_2(object sender, EventArgs e)
        {
            frm_ImportDetails frm = new frm_ImportDetails();
            frm.ActionName = "Import Employee Leave Entries";
            frm.ShowDialog();
        }

        private void exportEmployeeManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmExportEmployeeDetails frm = new frmExportEmployeeDetails();
            frm.ActionName = "Export Employee Manager";
            frm.ShowDialog();
        }

        private void importEmployeeManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_ImportDetails frm = new frm_ImportDetails();
            frm.ActionName = "Import Employee Manager";
            frm.ShowDialog();
        }

        private void inToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            // frm_DailyAttendance takes a ReportType key. Six handlers use it: in-out duration,
            // CSV export, the three customize reports, and the detailed status report placed
            // further down.
            frm.ReportType = "In out Duration Report";
            frm.ShowDialog();
        }

        private void cSVExportReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            // The CSV export and CustomizeReport keys are also passed to frm_MonthlyAttendance
            // below. The same text goes to two different form classes, so the daily and monthly
            // versions stay separate screens.
            frm.ReportType = "CSV Export Report";
            frm.ShowDialog();
        }

        private void customizeReport1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "CustomizeReport1";
            frm.ShowDialog();
        }

        private void customizeReport2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "CustomizeReport2";
            frm.ShowDialog();
        }

        private void customizeReport3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "CustomizeReport3";
            frm.ShowDialog();
        }

        private void periodWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            // frm_MonthlyAttendance receives one of seven ReportType keys from this handler and
            // the six that follow.
            frm.ReportType = "Period Wise Report";
            frm.ShowDialog();
        }

        private void workDurationReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ReportType = "Work Duration Report";
            frm.ShowDialog();
        }

        private void oTSummaryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ReportType = "OT Summary Report";
            frm.ShowDialog();
        }

        private void cSVExportReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ReportType = "CSV Export Report";
            frm.ShowDialog();
        }

        private void customizeReport1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ReportType = "CustomizeReport1";
            frm.ShowDialog();
        }

        private void customizeReport2ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ReportType = "CustomizeReport2";
            frm.ShowDialog();
        }

        private void customizeReport3ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ReportType = "CustomizeReport3";
            frm.ShowDialog();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // The weekly and yearly summary screens need no key and open as they are.
            frm_WeeklyAttendance frm = new frm_WeeklyAttendance();
            frm.ShowDialog();
        }

        private void yearlySummaryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_YearlySummaryReport frm = new frm_YearlySummaryReport();
            frm.ShowDialog();
        }

        private void leaveEntriesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_LeaveEntries frm = new frm_LeaveEntries();
            // frm_LeaveEntries takes ReportName rather than ReportType. Five handlers choose leave
            // entries, restricted holidays, comp-off, week-off/holiday presence for comp-off, or
            // out-door entries.
            frm.ReportName = "Leave Entries Report";
            frm.ShowDialog();
        }

        private void restrictedHolidaysEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_LeaveEntries frm = new frm_LeaveEntries();
            frm.ReportName = "Restricted Holidays Entries";
            frm.ShowDialog();
        }

        private void compOffEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_LeaveEntries frm = new frm_LeaveEntries();
            frm.ReportName = "CompOff Entries";
            frm.ShowDialog();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            frm_LeaveEntries frm = new frm_LeaveEntries();
            frm.ReportName = "WeeklyOff Holidays Present Entries for CompOff";
            frm.ShowDialog();
        }

        private void specialEntryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_LeaveEntries frm = new frm_LeaveEntries();
            // The special entry menu item passes the out-door entries report name, so that is the
            // report it opens.
            frm.ReportName = "Out Door Entries Report";
            frm.ShowDialog();
        }

        private void leaveSummaryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_LeaveSummary frm = new frm_LeaveSummary();
            frm.ShowDialog();
        }

        private void generateMemoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_GenerateMemo frm = new frm_GenerateMemo();
            frm.ShowDialog();
        }

        private void employeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_SpecialReport frm = new frm_SpecialReport();
            // frm_SpecialReport shows one of three graph reports, chosen by ReportName: employee,
            // department or company.
            frm.ReportName = "Employee Graph Report";
            frm.ShowDialog();
        }

        private void departmentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_SpecialReport frm = new frm_SpecialReport();
            frm.ReportName = "Department Graph Report";
            frm.ShowDialog();
        }

        private void companyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_SpecialReport frm = new frm_SpecialReport();
            frm.ReportName = "Company Graph Report";
            frm.ShowDialog();
        }

        private void toolStripMenuItem_DeviceLogDuration_Click(object sender, EventArgs e)
        {
            // The device log duration, daily log matrix, log, random check, flat file, abnormality
            // and classified aggregate screens each open without any key.
            frm_DeviceLogDurationReport frm = new frm_DeviceLogDurationReport();
            frm.ShowDialog();
        }

        private void dailyLogReportMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyLogReportMatrix frm = new frm_DailyLogReportMatrix();
            frm.ShowDialog();
        }

        private void logReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_LogReport frm = new frm_LogReport();
            frm.ShowDialog();
        }

        private void randomCheckReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_RandomCheckReport frm = new frm_RandomCheckReport();
            frm.ShowDialog();
        }

        private void toolStripMenuItem7_Click_1(object sender, EventArgs e)
        {
            frm_FlatFileFormat frm = new frm_FlatFileFormat();
            frm.ShowDialog();
        }

        private void abnormalityReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_AbnormalityReport frm = new frm_AbnormalityReport();
            frm.ShowDialog();
        }

        private void ClassifiedAggregateReport_Click(object sender, EventArgs e)
        {
            frm_ClassifiedAggregateReport frm = new frm_ClassifiedAggregateReport();
            frm.ShowDialog();
        }

        private void detailedStatusReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            // This is the sixth caller of frm_DailyAttendance, separate in the file from the other
            // five but using the same ReportType property.
            frm.ReportType = "Detailed Status Report";
            frm.ShowDialog();
        }

        private void workingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_EmployeeDetailsReport frm = new frm_EmployeeDetailsReport();
            // Working and resigned employees share frm_EmployeeDetailsReport and are told apart
            // only by the ReportName text.
            frm.ReportName = "Employee Details Report(Working)";
            frm.ShowDialog();
        }

        private void resignedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_EmployeeDetailsReport frm = new frm_EmployeeDetailsReport();
            frm.ReportName = "Employee Details Report(Resigned)";
            frm.ShowDialog();
        }

        private void customizeReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_CustomizeReport frm = new frm_CustomizeReport();
            frm.ShowDialog();
        }

        private void attendanceLogsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_ExportToExcel frm = new frm_ExportToExcel();
            // frm_ExportToExcel is also driven by ReportName. Three handlers pick attendance logs,
            // device logs or the device log matrix, with frm_CustomizeDeviceLogsReport between
            // them as a separate screen.
            frm.ReportName = "Attendance Logs";
            frm.ShowDialog();
        }

        private void frm_CustomizeDeviceLogsReport_Click(object sender, EventArgs e)
        {
            frm_CustomizeDeviceLogsReport frm = new frm_CustomizeDeviceLogsReport();
            frm.ShowDialog();
        }

        private void deviceLogsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_ExportToExcel frm = new frm_ExportToExcel();
            frm.ReportName = "Device Logs";
            frm.ShowDialog();
        }

        private void deviceLogMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_ExportToExcel frm = new frm_ExportToExcel();
            frm.ReportName = "Device Log Matrix";
            frm.ShowDialog();
        }

        private void CustomizeStatusCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCustomizeStatusCode frm = new frmCustomizeStatusCode();
            frm.ShowDialog();
        }

        private void aboutAlvovoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about, support, help manual, partner, LMS login, contact and query triggering
            // screens all open modally with no setup.
            frmAboutSmartOffice frm = new frmAboutSmartOffice();
            frm.ShowDialog();
        }

        private void supportFAQsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSupportFAQs frm = new frmSupportFAQs();
            frm.ShowDialog();
        }

        private void helpManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHelpManual frm = new frmHelpManual();
            frm.ShowDialog();
        }

        private void partnerDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPartnerDetails frm = new frmPartnerDetails();
            frm.ShowDialog();
        }

        private void lMSLoginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLMSLogin frm = new frmLMSLogin();
            frm.ShowDialog();
        }

        private void ContactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmContactUs frm = new frmContactUs();
            frm.ShowDialog();
        }

        private void queryTriggeringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmQueryTriggering frm = new frmQueryTriggering();
            frm.ShowDialog();
        }

        private void logOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The program starts again at the login.
            Application.Restart();
        }

        /// <summary>
        /// BaseDirectory ends in a directory separator, so plain concatenation builds the full
        /// path. The login name goes as the command-line argument, and if the executable is
        /// missing, Process.Start throws out of this handler.
        /// </summary>
        private void payrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The payroll program stands beside this one and opens for the same user.
            Process.Start(AppDomain.CurrentDomain.BaseDirectory + "SmartOfficePayroll.exe", User.objSystemUser.LoginName);
        }

        private void titleHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These four handlers hand off to LayoutMdi, which arranges only MDI children such as
            // the leave summary and comp-off entries windows, never the modal dialogs.
            // ArrangeIcons lines up only minimized children.
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void titleVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void arrangeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array built at the time of the call, so closing children
            // inside the loop does not disturb it. A child that cancels in its FormClosing handler
            // stays open.
            foreach (Form frm in MdiChildren)
            {
                frm.Close();
            }
        }

        #region Tool bar

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Each toolbar button passes its own sender and event args to a menu handler, so the
            // button and the menu item run the same code. Any change there applies to both.
            systemUserToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_Company_Click(object sender, EventArgs e)
        {
            companyToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_Department_Click(object sender, EventArgs e)
        {
            departmentToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_Employees_Click(object sender, EventArgs e)
        {
            employeesToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_shift_Click(object sender, EventArgs e)
        {
            shiftsToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_employeeShift_Click(object sender, EventArgs e)
        {
            employeeShiftToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_DepartmentShift_Click(object sender, EventArgs e)
        {
            departmentShiftToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_EmpLeaveEntries_Click(object sender, EventArgs e)
        {
            EmployeeLeaveEntrytoolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_EmployeeODEntries_Click(object sender, EventArgs e)
        {
            specialEntryToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_Devices_Click(object sender, EventArgs e)
        {
            // The Devices button calls OpenDevicesWindow instead of a menu handler, so it does not
            // go through eBioToolStripMenuItem_Click.
            OpenDevicesWindow();
        }

        private void toolStripButton_DeviceLogs_Click(object sender, EventArgs e)
        {
            deviceLogsToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_DailyAtt_Click(object sender, EventArgs e)
        {
            dailyAttendanceReportToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton_monthlyAtt_Click(object sender, EventArgs e)
        {
            monthlyAttendanceReportToolStripMenuItem_Click(sender, e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose call. On the
            // finalizer path, disposing is false and it is skipped, while the base call below runs
            // in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
