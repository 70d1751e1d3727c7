/*
 * Hosts the application's menu bar and opens a feature screen for each menu item clicked, building
 * a new form instance on every click. Master setup, import and export, recalculation and report
 * screens open modally through ShowDialog. Record screens such as employees, shifts, entries,
 * attendance and device logs become MDI children of this form and are forced to a maximized state.
 * The daily and monthly report entries reuse frm_DailyAttendance and frm_MonthlyAttendance, and
 * the variants differ only in the ReportType and Status strings assigned before ShowDialog. The
 * devices entry defers to OpenDevicesWindow, which reads the stored device type through
 * SettingsDAL and opens one of five device screens.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;
using log4net;
using System.Data.OleDb;
using RestSharp;

namespace pelteLin
{
    public partial class frmMain : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Menu bar that holds the ToolStripMenuItem fields declared below. Most handlers in this
        /// class are named after the item field they serve plus _Click, so searching for a field
        /// name usually finds its handler.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem adminToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem logOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem masterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MasterSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem companyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem departmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem categoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leaveTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publicHolidayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeShiftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem departmentShiftToolStripMenuItem;
        /// <summary>
        /// No handler in this class is named after this field. specialEntryToolStripMenuItem_Click
        /// opens the form whose title is "Employee OutDoor Entries", which matches this field's
        /// wording.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem OutDoorEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilitesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem devicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recalculateAttendanceToolStripMenuItem;
        /// <summary>
        /// Its handler opens frm_DailyAttendance with neither ReportType nor Status set. The basic,
        /// detailed, summary, in-out and status entries each set at least ReportType.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem dailyAttendanceReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem basicReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deailedReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem summaryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inOutReportToolStripMenuItem;
        /// <summary>
        /// Its handler opens frm_MonthlyAttendance with no ReportType. The monthly basic, summary
        /// and detailed handlers each set one, and their field names either carry a trailing 1 or
        /// are spelled differently from the daily ones.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem monthlyAttendanceReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem basicReportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem summaryReportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem detailedReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leaveSummaryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specialEntryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphicReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem departmentReportToolStripMenuItem;
        /// <summary>
        /// Toolbar that holds the toolStripButton_ fields declared below. Each button is an object
        /// of its own, separate from the menu item with the same purpose, so a change to a menu
        /// entry's text or state does not carry over to its button.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem companyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton_systemUser;
        private System.Windows.Forms.ToolStripButton toolStripButton_Employees;
        private System.Windows.Forms.ToolStripButton toolStripButton_Company;
        private System.Windows.Forms.ToolStripButton toolStripButton_Department;
        private System.Windows.Forms.ToolStripButton toolStripButton_shift;
        private System.Windows.Forms.ToolStripButton toolStripButton_employeeShift;
        private System.Windows.Forms.ToolStripButton toolStripButton_DepartmentShift;
        private System.Windows.Forms.ToolStripButton toolStripButton_EmpLeaveEntries;
        private System.Windows.Forms.ToolStripButton toolStripButton_EmployeeODEntries;
        private System.Windows.Forms.ToolStripButton toolStripButton_Devices;
        private System.Windows.Forms.ToolStripButton toolStripButton_DeviceLogs;
        private System.Windows.Forms.ToolStripButton toolStripButton_DailyAtt;
        private System.Windows.Forms.ToolStripButton toolStripButton_monthlyAtt;
        private System.Windows.Forms.ToolStripMenuItem leaveEntriesReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem absentReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lateGoingReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem earlyComingReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem missedOutPunchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shortWorkedRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leaveRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outDoorRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSVExportReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSVExportReportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem yearStartEmployeesLeavesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeLeaveSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem randomCheckReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abnormalityReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem titleHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem titleVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arrangeIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutAlvovoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_LoginUser;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelRole;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_LoginTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Seprator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Seprator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem detailedStatusReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem mailSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem memoSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreLogRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupLogRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem parallelDatabaseExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textSMSSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oTSummaryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yearlySummaryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Seprator2;
        private System.Windows.Forms.ToolStripMenuItem shiftRosterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateMemoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem periodWiseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workDurationReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Seprator4;
        private System.Windows.Forms.ToolStripMenuItem dailyLogReportMatrixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem employeeDetailsReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resignedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importDeviceLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem employeeRestrictedHolidaysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_MultiShift;
        private System.Windows.Forms.ToolStripMenuItem multiShiftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeMultiShiftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem departmentMultiShiftToolStripMenuItem;
        /// <summary>
        /// A second report menu whose field name differs from reportsToolStripMenuItem only by the
        /// trailing 1. It is declared among the multi-shift items, so check which of the two a
        /// change is meant for.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dailyMultiShiftReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSmsLogs;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceLogsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deviceLogsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem migrationFromThirdPartyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteUsersFromDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceLogMatrixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem restrictedHolidaysEntriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compOffEntriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWeeklyHolidayPresent;
        private System.Windows.Forms.ToolStripMenuItem presentAbsentCountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presentAbsentCountWeeklyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presentAbsentCountMonthlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EmployeeManualSMStoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customHeaderTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftGroupWiseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_shiftGroup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_WeeklyAttendance;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFlatFileFormat;
        private System.Windows.Forms.ToolStripMenuItem customizeReport1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeReport2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeReport3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeReport1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem customizeReport2ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem customizeReport3ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem payrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem ClassifiedAggregateReport;
        private System.Windows.Forms.ToolStripMenuItem partnerDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lMSLoginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem employeeLeaveManualEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EmployeeLeaveEntrytoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1_EmployeeCompOffAccrual;
        private System.Windows.Forms.ToolStripMenuItem employeeCompOffEntriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CustomizeStatusCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ContactUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportFAQsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DeviceLogDuration;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CarryForwardEmpLeave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ParallelAttDataExport;
        private System.Windows.Forms.ToolStripMenuItem queryTriggeringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WorkCodeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem canteenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem canteenItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem canteenTimingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importEmployeeDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportEmployeeDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem importEmployeeOtherDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportEmployeeOtherToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem importLeaveBalanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportEmployeeLeaveSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripMenuItem importEmployeeShiftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importEmployeeShiftMonthWiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem ImportEmpManualEntries_toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripMenuItem importEmployeeManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportEmployeeManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reminderForReportingManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceRTEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eBioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DailyCustomizedReport;
        private System.Windows.Forms.ToolStripMenuItem optionSettingsToolStripMenuItem;
        /// <summary>
        /// A device-type drop-down placed on the main form itself. OpenDevicesWindow does not
        /// consult it and takes the device type from SettingsDAL instead.
        /// </summary>
        private System.Windows.Forms.ComboBox drp_DeviceType;
        private System.Windows.Forms.LinkLabel lnk_Help;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLocation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem employmentTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem teamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem designationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ImportEmployeeLoginDetails;
        private System.Windows.Forms.ToolStripMenuItem frmParallelDatabaseImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restAPIToolStripMenuItem;
        bool IsDLoadDeviceType = true;
        /// <summary>
        /// All controls above are created and wired to their handlers by InitializeComponent, so
        /// nothing here may touch them before that call.
        /// </summary>
        public frmMain()
        {
            // Setup added to this constructor belongs after this call, once the menu and toolbar
            // fields hold their objects.
            InitializeComponent();
        }

        //Method for open system user screen
        private void systemUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // User management opens modally. The main window waits until it closes.
            frmUsers c = new frmUsers();
            // ShowDialog blocks this handler until the user dialog closes. The DialogResult it
            // returns is discarded, so nothing here reacts to how the dialog was closed.
            c.ShowDialog();
        }

        /// <summary>
        /// Passes nothing to frmChangePassword, whose shown constructor sets only its title,
        /// "Change Password". Which password gets changed is not decided in this handler.
        /// </summary>
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The password change runs as a modal dialog.
            frmChangePassword ch = new frmChangePassword();
            ch.ShowDialog();
        }
        //Methods for open master form
        private void companyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The master setup screens from here on open as modal dialogs, not MDI children. Only
            // one of them can be open at a time.
            frmCompany frm = new frmCompany();
            frm.ShowDialog();
        }

        /// <summary>
        /// Department setup follows the same modal pattern as the company screen: a fresh
        /// frmDepartment per click, no owner or data passed in, and the result of ShowDialog
        /// ignored.
        /// </summary>
        private void departmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDepartment frm = new frmDepartment();
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens frmCategory modally with no arguments. Anything it saves must be stored by the
        /// form itself, because this handler reads nothing back after it closes.
        /// </summary>
        private void categoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCategory frm = new frmCategory();
            frm.ShowDialog();
        }

        /// <summary>
        /// Shift definitions open in frmShift as a dialog. The related employee shift and
        /// department shift screens further down open as non-modal MDI children instead.
        /// </summary>
        private void shiftsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmShift frm = new frmShift();
            frm.ShowDialog();
        }
        /// <summary>
        /// frmLeaveTypes is a plain form whose shown constructor only sets the title "Leave Type".
        /// The handler shows it modally and ignores the result.
        /// </summary>
        private void leaveTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLeaveTypes frm = new frmLeaveTypes();
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens the form titled "Public Holiday". The class name frmHolidays and the menu field
        /// publicHolidayToolStripMenuItem refer to that same screen.
        /// </summary>
        private void publicHolidayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHolidays frm = new frmHolidays();
            frm.ShowDialog();
        }

        /// <summary>
        /// First of the handlers that open record screens as MDI children of this form rather than
        /// as dialogs. Each of them repeats the same steps: create the form, set MdiParent, call
        /// Show, then set WindowState twice.
        /// </summary>
        private void employeesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new instance is created on every click, and nothing checks for an open copy.
            // Repeated clicks therefore stack several employee screens inside this window.
            frmEmployees fas = new frmEmployees();
            // Assigning MdiParent before Show makes the child appear inside this window the first
            // time it is displayed. The setter throws ArgumentException if this form is not an MDI
            // container, so every handler using this pattern depends on that setting.
            fas.MdiParent = this;
            // Control comes back to this handler while the employee screen is already open, so the
            // two WindowState assignments below act on a visible child.
            fas.Show();
            // Minimized is set first, then Maximized. The child always ends filling this window's
            // client area. Keep the order, because reversing it would leave the child minimized.
            fas.WindowState = FormWindowState.Minimized;
            fas.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Employee shift assignments open the same way as the employee screen. frmEmployeeShifts
        /// receives no employee or other data from this handler.
        /// </summary>
        private void employeeShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like the employee screen, this is a new non-modal MDI child on each click. Several
            // copies can be open at once.
            frmEmployeeShifts fas = new frmEmployeeShifts();
            fas.MdiParent = this;
            fas.Show();
            fas.WindowState = FormWindowState.Minimized;
            fas.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Department shift assignments open through the same MDI-child steps. The handler passes
        /// no department or other data to frmDepartmentShifts.
        /// </summary>
        private void departmentShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new non-modal MDI child is opened each time and ends maximized after the two state
            // assignments.
            frmDepartmentShifts frm = new frmDepartmentShifts();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Minimized;
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The opened screen's title is "Employee OutDoor Entries", although the handler and class
        /// names speak of special entries. Search for either wording when tracing this feature.
        /// </summary>
        private void specialEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Method for open special entry window
            frmEmployeeSpecialEntries frm = new frmEmployeeSpecialEntries();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Minimized;
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// frmEmployeeAttendanceRegister gets no date range or employee from this handler, and each
        /// click adds another register window.
        /// </summary>
        private void attendanceRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The register opens as a non-modal MDI child and is left maximized by the final state
            // assignment.
            frmEmployeeAttendanceRegister frm = new frmEmployeeAttendanceRegister();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Minimized;
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Attendance logs follow the MDI-child steps with no data passed in. Several log windows
        /// can be open at once, because each click creates a new frmEmployeeAttendanceLogs.
        /// </summary>
        private void attendanceLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The attendance logs open as a non-modal MDI child, maximized by the final
            // assignment.
            frmEmployeeAttendanceLogs frm = new frmEmployeeAttendanceLogs();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Minimized;
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The handler name has a lowercase "toolStripMenuItem" after EmployeeLeaveEntry, matching
        /// its field EmployeeLeaveEntrytoolStripMenuItem. Keep that exact casing when wiring or
        /// searching, because C# names are case-sensitive.
        /// </summary>
        private void EmployeeLeaveEntrytoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Leave entries open as a non-modal MDI child, a new copy per click.
            frmEmployeeLeaveEntries frm = new frmEmployeeLeaveEntries();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Minimized;
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Holds no device logic of its own. The choice of screen lives in OpenDevicesWindow, so a
        /// new device type is added there and not in this handler.
        /// </summary>
        private void devicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
               OpenDevicesWindow();
        }

        /// <summary>
        /// Picks the device screen from the stored device type. Each call reads the setting again,
        /// so a change to the device type applies the next time the menu is used, with no restart.
        /// The fallback screen is frmDevices.
        /// </summary>
        private void OpenDevicesWindow()
        {
                // SettingsDAL is created locally and not kept in a field, so no lookup result
                // survives between clicks. An exception from GetDeviceType propagates out of this
                // method and the click handler, because neither one catches it.
                SettingsDAL oSettingsDAL = new SettingsDAL();
                // The empty string is passed as-is. The comparisons below are exact,
                // case-sensitive string equality, so any value not listed opens the fallback
                // screen. That includes null, other spellings or letter case, and values such as
                // "Smart3".
                string _DetDeviceType = oSettingsDAL.GetDeviceType("");

                // This branch alone opens its screen modally. The main window is blocked until it
                // closes, and only one instance can be open. The other branches open non-modal MDI
                // children instead.
                if (_DetDeviceType == "Smart1")
                {
                    // With ShowDialog and no MdiParent, the Anviz screen opens as a separate
                    // top-level window outside this one. OpenDevicesWindow does not return until
                    // that window closes.
                    frmDevices_AnvizNewSDK frm = new frmDevices_AnvizNewSDK();
                    frm.ShowDialog();

                }
                else if (_DetDeviceType == "Smart2")
                {
                    frmDevices_Hysoon frm = new frmDevices_Hysoon();
                    // Once MdiParent is set, the screen lives inside this window, is clipped to it
                    // and closes with it. Show returns at once, so the menu stays usable.
                    frm.MdiParent = this;
                    frm.Show();
                    // The state is set to Minimized and then Maximized. The last assignment wins,
                    // so the child always ends maximized. This holds whatever start state its own
                    // designer settings give it.
                    frm.WindowState = FormWindowState.Minimized;
                    frm.WindowState = FormWindowState.Maximized;
                }
                else if (_DetDeviceType == "Smart4")
                {
                    // Trace for a stored value of "Smart4": the Smart1 and Smart2 tests fail, this
                    // test matches, and frm_SelvoTroDevice opens as an MDI child. The full
                    // namespace pelteLin.SelvoTro is written out because no using directive
                    // imports it.
                    pelteLin.SelvoTro.frm_SelvoTroDevice frm = new pelteLin.SelvoTro.frm_SelvoTroDevice();
                    frm.MdiParent = this;
                    frm.Show();
                    frm.WindowState = FormWindowState.Minimized;
                    frm.WindowState = FormWindowState.Maximized;
                }
                else if (_DetDeviceType == "Smart5")
                {
                    // Reached only when the value is exactly "Smart5". pelteLin.IndigoFace is
                    // likewise spelled out in full rather than imported.
                    pelteLin.IndigoFace.frmDevices_Indigo frm = new pelteLin.IndigoFace.frmDevices_Indigo();
                    frm.MdiParent = this;
                    frm.Show();
                    frm.WindowState = FormWindowState.Minimized;
                    frm.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    // The fallback covers every device type not matched above.
                    frmDevices frm = new frmDevices();
                    frm.MdiParent = this;
                    frm.Show();
                    frm.WindowState = FormWindowState.Minimized;
                    frm.WindowState = FormWindowState.Maximized;
                }
        }

        /// <summary>
        /// Device logs always open frmEmployeeDeviceLogs, whatever device type is stored. Only the
        /// devices entry branches on the SettingsDAL setting.
        /// </summary>
        private void deviceLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Device logs open as a non-modal MDI child, a new copy per click.
            frmEmployeeDeviceLogs frm = new frmEmployeeDeviceLogs();
            frm.MdiParent = this;
            frm.Show();
            frm.WindowState = FormWindowState.Minimized;
            frm.WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// The import action is named only by the ActionName text. This handler passes no other
        /// input to frm_ImportDetails, so that string is the only thing that sets this import
        /// apart.
        /// </summary>
        private void importEmployeeOtherDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ActionName is set before ShowDialog, because the dialog's own load runs inside
            // ShowDialog. Setting it afterwards would come too late for that run.
            frm_ImportDetails frm = new frm_ImportDetails();
            frm.ActionName = "Import Employees Other Details";
            frm.ShowDialog();
        }
        /// <summary>
        /// ActionName on frmExportEmployeeDetails is a plain public string field, so assigning it
        /// has no side effect of its own. It only stores the text on the instance.
        /// </summary>
        private void ExportEmployeeOtherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window title comes from the constructor and reads "Export Employee Details",
            // whatever ActionName holds.
            frmExportEmployeeDetails frm = new frmExportEmployeeDetails();
            // As with the import, ActionName must be assigned before ShowDialog to be in place
            // while the dialog runs.
            frm.ActionName = "Export Employees Other Details";
            frm.ShowDialog();
        }
        /// <summary>
        /// Leave balances go through their own dialog class rather than frm_ImportDetails, and no
        /// ActionName or other value is set before it opens.
        /// </summary>
        private void importLeaveBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens modally. The main window stays blocked until the import dialog closes.
            frm_ImportEmployeeLeaveBalance frm = new frm_ImportEmployeeLeaveBalance();
            frm.ShowDialog();
        }
        /// <summary>
        /// The _1 suffix sets this handler name apart from its field
        /// exportEmployeeLeaveSummaryToolStripMenuItem. The menu wording says summary, while the
        /// title of the form it opens is "Export Employee Leave Balance".
        /// </summary>
        private void exportEmployeeLeaveSummaryToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmExportEmployeeLeaveBalance frm = new frmExportEmployeeLeaveBalance();
            frm.ShowDialog();
        }
        /// <summary>
        /// No date range or employee is passed to frmReCalculateAttendance. The handler only opens
        /// it and ignores the dialog result.
        /// </summary>
        private void recalculateAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Recalculation runs in a modal dialog, so no other screen can be opened from this
            // menu until it closes.
            frmReCalculateAttendance frm = new frmReCalculateAttendance();
            frm.ShowDialog();
        }

        /// <summary>
        /// Parent daily report entry. It opens the same frm_DailyAttendance class that each daily
        /// sub-entry below uses, but without setting any strings.
        /// </summary>
        private void dailyAttendanceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no ReportType or Status set, the daily form keeps whatever defaults it has of
            // its own.
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ShowDialog();
        }

        private void basicReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every daily report entry reuses one form class. Only the text handed over in
            // ReportType (and Status, where set) tells the entries apart.
            frm_DailyAttendance frm = new frm_DailyAttendance();
            // Sends ReportType alone. The eight status entries further down send this same "Basic
            // Report" text together with a Status.
            frm.ReportType = "Basic Report";
            frm.ShowDialog();
        }

        /// <summary>
        /// Sends "Detailed Report" to the daily form. The monthly handler
        /// detailedReportToolStripMenuItem_Click sends the identical text to frm_MonthlyAttendance,
        /// so the form class, not the string, decides between daily and monthly.
        /// </summary>
        private void deailedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Detailed Report";
            frm.ShowDialog();
        }

        /// <summary>
        /// The monthly counterpart, summaryReportToolStripMenuItem1_Click, passes the same "Summary
        /// Report" text. Its name differs from this handler only by the trailing 1.
        /// </summary>
        private void summaryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Summary Report";
            frm.ShowDialog();
        }

        private void inOutReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            // The text is passed verbatim, including its letter case, as with the other report
            // names here.
            frm.ReportType = "In out Report";
            frm.ShowDialog();
        }

        /// <summary>
        /// The daily entries use five distinct ReportType texts in all: Basic, Detailed, Summary,
        /// In out, and this Detailed Summary Report.
        /// </summary>
        private void detailedSummaryReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Detailed Summary Report";
            frm.ShowDialog();
        }

        /// <summary>
        /// First of eight status entries: Present, Absent, Late Coming, Early Going, Missed
        /// Outpunch, Short Worked, On Leave and On Out Door Duty. Each is paired with "Basic
        /// Report".
        /// </summary>
        private void presentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The status-filtered entries all use ReportType "Basic Report" and differ only in the
            // Status text. Both are set before ShowDialog so they are in place while the dialog
            // runs.
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Basic Report";
            frm.Status = "Present";
            frm.ShowDialog();
        }

        /// <summary>
        /// Trace: a click leaves the form holding ReportType "Basic Report" and Status "Absent"
        /// when ShowDialog starts. Only that Status text sets it apart from the present entry
        /// above.
        /// </summary>
        private void absentReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Basic Report";
            frm.Status = "Absent";
            frm.ShowDialog();
        }

        private void lateGoingReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Basic Report";
            // This handler's name says late going, but the Status text it passes is "Late Coming".
            frm.Status = "Late Coming";
            frm.ShowDialog();
        }

        private void earlyComingReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Basic Report";
            // This handler's name says early coming, but the Status text it passes is "Early
            // Going".
            frm.Status = "Early Going";
            frm.ShowDialog();
        }

        /// <summary>
        /// The Status text is spelled "Missed Outpunch", with a lowercase p, and is passed as
        /// written. The handler name splits the word as missedOutPunch.
        /// </summary>
        private void missedOutPunchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Basic Report";
            frm.Status = "Missed Outpunch";
            frm.ShowDialog();
        }

        private void shortWorkedRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            // Here Status is assigned before ReportType, the reverse of the other entries. Both
            // are still set before ShowDialog.
            frm.Status = "Short Worked";
            frm.ReportType = "Basic Report";
            frm.ShowDialog();
        }

        /// <summary>
        /// The Status text "On Leave" is worded differently from leaveRecords in the handler name.
        /// Match it by the string, not the name.
        /// </summary>
        private void leaveRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Basic Report";
            frm.Status = "On Leave";
            frm.ShowDialog();
        }

        /// <summary>
        /// "On Out Door Duty" is the last of the eight Status texts. Its wording differs both from
        /// outDoorRecords in the handler name and from "OutDoor" in the entries screen title.
        /// </summary>
        private void outDoorRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_DailyAttendance frm = new frm_DailyAttendance();
            frm.ReportType = "Basic Report";
            frm.Status = "On Out Door Duty";
            frm.ShowDialog();
        }

        private void monthlyAttendanceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no ReportType set, the monthly form keeps its own default.
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ShowDialog();
        }

        private void basicReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            // The monthly reports reuse one form class, and only the ReportType text differs
            // between these entries.
            frm.ReportType = "Basic Report";
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens its own frm_MonthlyAttendance instance, so a ReportType set by one monthly entry
        /// never carries into the next click.
        /// </summary>
        private void summaryReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ReportType = "Summary Report";
            frm.ShowDialog();
        }

        /// <summary>
        /// Despite the plain name detailedReport, this handler belongs to the monthly group. The
        /// daily Detailed Report handler is the one spelled deailedReportToolStripMenuItem_Click.
        /// </summary>
        private void detailedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_MonthlyAttendance frm = new frm_MonthlyAttendance();
            frm.ReportType = "Detailed Report";
            frm.ShowDialog();
        }
    }
}
