/*
 * Builds the maximized MDI main window's menus, toolbar and status bar, and wires item clicks to
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace pelteLin
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Layout stays suspended while items are added, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.adminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.mailSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memoSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.logOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MasterSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textSMSSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_shiftGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftRosterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MultiShift = new System.Windows.Forms.ToolStripMenuItem();
            this.multiShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeMultiShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentMultiShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyMultiShiftReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presentAbsentCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presentAbsentCountWeeklyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presentAbsentCountMonthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftGroupWiseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.WorkCodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.publicHolidayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.employmentTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.employeeRestrictedHolidaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.departmentShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.OutDoorEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.EmployeeManualSMStoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSmsLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.employeeLeaveSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.EmployeeLeaveEntrytoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1_EmployeeCompOffAccrual = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeCompOffEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeLeaveManualEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CarryForwardEmpLeave = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUsersFromDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.yearStartEmployeesLeavesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.importDeviceLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupLogRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreLogRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.parallelDatabaseExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ParallelAttDataExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.migrationFromThirdPartyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customHeaderTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reminderForReportingManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceRTEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmParallelDatabaseImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.canteenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.canteenItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.canteenTimingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importEmployeeDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportEmployeeDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.importEmployeeOtherDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportEmployeeOtherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.importLeaveBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportEmployeeLeaveSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.importEmployeeShiftMonthWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_ImportEmployeeLoginDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.importEmployeeShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportEmpManualEntries_toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportEmployeeManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importEmployeeManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recalculateAttendanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyAttendanceReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basicReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deailedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inOutReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.absentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lateGoingReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.earlyComingReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.missedOutPunchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortWorkedRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outDoorRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVExportReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeReport1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeReport2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeReport3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyAttendanceReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basicReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.detailedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.periodWiseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workDurationReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oTSummaryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVExportReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeReport1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeReport2ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeReport3ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_Seprator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_WeeklyAttendance = new System.Windows.Forms.ToolStripMenuItem();
            this.yearlySummaryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_Seprator2 = new System.Windows.Forms.ToolStripSeparator();
            this.leaveEntriesReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restrictedHolidaysEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compOffEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWeeklyHolidayPresent = new System.Windows.Forms.ToolStripMenuItem();
            this.specialEntryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveSummaryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_Seprator3 = new System.Windows.Forms.ToolStripSeparator();
            this.generateMemoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphicReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_Seprator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_DeviceLogDuration = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyLogReportMatrixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.randomCheckReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFlatFileFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.abnormalityReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_DailyCustomizedReport = new System.Windows.Forms.ToolStripMenuItem();
            this.ClassifiedAggregateReport = new System.Windows.Forms.ToolStripMenuItem();
            this.detailedStatusReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeDetailsReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resignedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceLogsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceLogsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceLogMatrixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CustomizeStatusCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutAlvovoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportFAQsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partnerDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lMSLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContactUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queryTriggeringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eBioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restAPIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_systemUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Company = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Department = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Employees = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_shift = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_employeeShift = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DepartmentShift = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EmpLeaveEntries = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EmployeeODEntries = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Devices = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DeviceLogs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_DailyAtt = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_monthlyAtt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_LoginUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRole = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_LoginTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.drp_DeviceType = new System.Windows.Forms.ComboBox();
            this.lnk_Help = new System.Windows.Forms.LinkLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adminToolStripMenuItem,
            this.masterToolStripMenuItem,
            this.toolStripMenuItem12,
            this.monitorToolStripMenuItem,
            this.utilitesToolStripMenuItem,
            this.canteenToolStripMenuItem,
            this.importExportToolStripMenuItem,
            this.payrollToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.windowsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1599, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // adminToolStripMenuItem
            // 
            this.adminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemUserToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.optionSettingsToolStripMenuItem,
            this.toolStripSeparator21,
            this.mailSettingsToolStripMenuItem,
            this.memoSettingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.logOffToolStripMenuItem});
            this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            this.adminToolStripMenuItem.Size = new System.Drawing.Size(67, 24);
            this.adminToolStripMenuItem.Text = "Admin";
            // 
            // systemUserToolStripMenuItem
            // 
            this.systemUserToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("systemUserToolStripMenuItem.Image")));
            this.systemUserToolStripMenuItem.Name = "systemUserToolStripMenuItem";
            this.systemUserToolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.systemUserToolStripMenuItem.Text = "System User";
            this.systemUserToolStripMenuItem.Click += new System.EventHandler(this.systemUserToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("changePasswordToolStripMenuItem.Image")));
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // optionSettingsToolStripMenuItem
            // 
            this.optionSettingsToolStripMenuItem.Name = "optionSettingsToolStripMenuItem";
            this.optionSettingsToolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.optionSettingsToolStripMenuItem.Text = "Option Settings";
            this.optionSettingsToolStripMenuItem.Click += new System.EventHandler(this.optionSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(204, 6);
            // 
            // mailSettingsToolStripMenuItem
            // 
            this.mailSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mailSettingsToolStripMenuItem.Image")));
            this.mailSettingsToolStripMenuItem.Name = "mailSettingsToolStripMenuItem";
            this.mailSettingsToolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.mailSettingsToolStripMenuItem.Text = "Mail Settings";
            this.mailSettingsToolStripMenuItem.Visible = false;
            this.mailSettingsToolStripMenuItem.Click += new System.EventHandler(this.mailSettingsToolStripMenuItem_Click);
            // 
            // memoSettingsToolStripMenuItem
            // 
            this.memoSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("memoSettingsToolStripMenuItem.Image")));
            this.memoSettingsToolStripMenuItem.Name = "memoSettingsToolStripMenuItem";
            this.memoSettingsToolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.memoSettingsToolStripMenuItem.Text = "Memo Settings";
            this.memoSettingsToolStripMenuItem.Visible = false;
            this.memoSettingsToolStripMenuItem.Click += new System.EventHandler(this.memoSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // logOffToolStripMenuItem
            // 
            this.logOffToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("logOffToolStripMenuItem.Image")));
            this.logOffToolStripMenuItem.Name = "logOffToolStripMenuItem";
            this.logOffToolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.logOffToolStripMenuItem.Text = "Log Off";
            this.logOffToolStripMenuItem.Click += new System.EventHandler(this.logOffToolStripMenuItem_Click);
            // 
            // masterToolStripMenuItem
            // 
            this.masterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MasterSettingsToolStripMenuItem,
            this.textSMSSettingsToolStripMenuItem,
            this.companyToolStripMenuItem1,
            this.departmentToolStripMenuItem,
            this.categoryToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItem_shiftGroup,
            this.leaveTypeToolStripMenuItem,
            this.shiftsToolStripMenuItem,
            this.shiftRosterToolStripMenuItem,
            this.toolStripMenuItem_MultiShift,
            this.toolStripSeparator3,
            this.WorkCodeMenuItem,
            this.toolStripMenuItemLocation,
            this.toolStripMenuItem6,
            this.publicHolidayToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItem13,
            this.employeesToolStripMenuItem,
            this.employeeShiftToolStripMenuItem,
            this.toolStripSeparator26,
            this.employeeRestrictedHolidaysToolStripMenuItem,
            this.toolStripSeparator5,
            this.departmentShiftToolStripMenuItem,
            this.toolStripSeparator6,
            this.OutDoorEntryToolStripMenuItem,
            this.attendanceRegisterToolStripMenuItem,
            this.toolStripMenuItem10,
            this.EmployeeManualSMStoolStripMenuItem,
            this.toolStripMenuItemSmsLogs,
            this.attendanceLogsToolStripMenuItem,
            this.toolStripSeparator11,
            this.employeeLeaveSummaryToolStripMenuItem});
            this.masterToolStripMenuItem.Name = "masterToolStripMenuItem";
            this.masterToolStripMenuItem.Size = new System.Drawing.Size(68, 24);
            this.masterToolStripMenuItem.Text = "Master";
            // 
            // MasterSettingsToolStripMenuItem
            // 
            this.MasterSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MasterSettingsToolStripMenuItem.Image")));
            this.MasterSettingsToolStripMenuItem.Name = "MasterSettingsToolStripMenuItem";
            this.MasterSettingsToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.MasterSettingsToolStripMenuItem.Text = "Master Settings";
            this.MasterSettingsToolStripMenuItem.Visible = false;
            this.MasterSettingsToolStripMenuItem.Click += new System.EventHandler(this.MasterSettingsToolStripMenuItem_Click);
            // 
            // textSMSSettingsToolStripMenuItem
            // 
            this.textSMSSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("textSMSSettingsToolStripMenuItem.Image")));
            this.textSMSSettingsToolStripMenuItem.Name = "textSMSSettingsToolStripMenuItem";
            this.textSMSSettingsToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.textSMSSettingsToolStripMenuItem.Text = "Text SMS Settings";
            this.textSMSSettingsToolStripMenuItem.Visible = false;
            this.textSMSSettingsToolStripMenuItem.Click += new System.EventHandler(this.textSMSSettingsToolStripMenuItem_Click);
            // 
            // companyToolStripMenuItem1
            // 
            this.companyToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("companyToolStripMenuItem1.Image")));
            this.companyToolStripMenuItem1.Name = "companyToolStripMenuItem1";
            this.companyToolStripMenuItem1.Size = new System.Drawing.Size(302, 26);
            this.companyToolStripMenuItem1.Text = "Company";
            this.companyToolStripMenuItem1.Click += new System.EventHandler(this.companyToolStripMenuItem_Click);
            // 
            // departmentToolStripMenuItem
            // 
            this.departmentToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("departmentToolStripMenuItem.Image")));
            this.departmentToolStripMenuItem.Name = "departmentToolStripMenuItem";
            this.departmentToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.departmentToolStripMenuItem.Text = "Department";
            this.departmentToolStripMenuItem.Click += new System.EventHandler(this.departmentToolStripMenuItem_Click);
            // 
            // categoryToolStripMenuItem
            // 
            this.categoryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("categoryToolStripMenuItem.Image")));
            this.categoryToolStripMenuItem.Name = "categoryToolStripMenuItem";
            this.categoryToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.categoryToolStripMenuItem.Text = "Category";
            this.categoryToolStripMenuItem.Click += new System.EventHandler(this.categoryToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(299, 6);
            // 
            // toolStripMenuItem_shiftGroup
            // 
            this.toolStripMenuItem_shiftGroup.Name = "toolStripMenuItem_shiftGroup";
            this.toolStripMenuItem_shiftGroup.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItem_shiftGroup.Text = "Shift Group";
            this.toolStripMenuItem_shiftGroup.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // leaveTypeToolStripMenuItem
            // 
            this.leaveTypeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("leaveTypeToolStripMenuItem.Image")));
            this.leaveTypeToolStripMenuItem.Name = "leaveTypeToolStripMenuItem";
            this.leaveTypeToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.leaveTypeToolStripMenuItem.Text = "Leave Type";
            this.leaveTypeToolStripMenuItem.Click += new System.EventHandler(this.leaveTypeToolStripMenuItem_Click);
            // 
            // shiftsToolStripMenuItem
            // 
            this.shiftsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("shiftsToolStripMenuItem.Image")));
            this.shiftsToolStripMenuItem.Name = "shiftsToolStripMenuItem";
            this.shiftsToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.shiftsToolStripMenuItem.Text = "Shifts";
            this.shiftsToolStripMenuItem.Click += new System.EventHandler(this.shiftsToolStripMenuItem_Click);
            // 
            // shiftRosterToolStripMenuItem
            // 
            this.shiftRosterToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("shiftRosterToolStripMenuItem.Image")));
            this.shiftRosterToolStripMenuItem.Name = "shiftRosterToolStripMenuItem";
            this.shiftRosterToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.shiftRosterToolStripMenuItem.Text = "Shift Roster";
            this.shiftRosterToolStripMenuItem.Click += new System.EventHandler(this.shiftRosterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_MultiShift
            // 
            this.toolStripMenuItem_MultiShift.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multiShiftToolStripMenuItem,
            this.shiftGroupToolStripMenuItem,
            this.employeeMultiShiftToolStripMenuItem,
            this.departmentMultiShiftToolStripMenuItem,
            this.reportsToolStripMenuItem1});
            this.toolStripMenuItem_MultiShift.Name = "toolStripMenuItem_MultiShift";
            this.toolStripMenuItem_MultiShift.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItem_MultiShift.Text = "Multi Shift";
            // 
            // multiShiftToolStripMenuItem
            // 
            this.multiShiftToolStripMenuItem.Name = "multiShiftToolStripMenuItem";
            this.multiShiftToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.multiShiftToolStripMenuItem.Text = "Multi Shift";
            this.multiShiftToolStripMenuItem.Click += new System.EventHandler(this.multiShiftToolStripMenuItem_Click);
            // 
            // shiftGroupToolStripMenuItem
            // 
            this.shiftGroupToolStripMenuItem.Name = "shiftGroupToolStripMenuItem";
            this.shiftGroupToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.shiftGroupToolStripMenuItem.Text = "Shift Group";
            this.shiftGroupToolStripMenuItem.Click += new System.EventHandler(this.shiftGroupToolStripMenuItem_Click);
            // 
            // employeeMultiShiftToolStripMenuItem
            // 
            this.employeeMultiShiftToolStripMenuItem.Name = "employeeMultiShiftToolStripMenuItem";
            this.employeeMultiShiftToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.employeeMultiShiftToolStripMenuItem.Text = "Employee Multi Shift";
            this.employeeMultiShiftToolStripMenuItem.Click += new System.EventHandler(this.employeeMultiShiftToolStripMenuItem_Click);
            // 
            // departmentMultiShiftToolStripMenuItem
            // 
            this.departmentMultiShiftToolStripMenuItem.Name = "departmentMultiShiftToolStripMenuItem";
            this.departmentMultiShiftToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.departmentMultiShiftToolStripMenuItem.Text = "Department Multi Shift";
            this.departmentMultiShiftToolStripMenuItem.Click += new System.EventHandler(this.departmentMultiShiftToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem1
            // 
            this.reportsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dailyMultiShiftReportToolStripMenuItem,
            this.presentAbsentCountToolStripMenuItem,
            this.presentAbsentCountWeeklyToolStripMenuItem,
            this.presentAbsentCountMonthlyToolStripMenuItem,
            this.shiftGroupWiseReportToolStripMenuItem});
            this.reportsToolStripMenuItem1.Name = "reportsToolStripMenuItem1";
            this.reportsToolStripMenuItem1.Size = new System.Drawing.Size(244, 26);
            this.reportsToolStripMenuItem1.Text = "Reports";
            // 
            // dailyMultiShiftReportToolStripMenuItem
            // 
            this.dailyMultiShiftReportToolStripMenuItem.Name = "dailyMultiShiftReportToolStripMenuItem";
            this.dailyMultiShiftReportToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.dailyMultiShiftReportToolStripMenuItem.Text = "Daily Multi Shift Report";
            this.dailyMultiShiftReportToolStripMenuItem.Click += new System.EventHandler(this.dailyMultiShiftReportToolStripMenuItem_Click);
            // 
            // presentAbsentCountToolStripMenuItem
            // 
            this.presentAbsentCountToolStripMenuItem.Name = "presentAbsentCountToolStripMenuItem";
            this.presentAbsentCountToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.presentAbsentCountToolStripMenuItem.Text = "Present\\Absent Count - Daily";
            this.presentAbsentCountToolStripMenuItem.Click += new System.EventHandler(this.presentAbsentCountToolStripMenuItem_Click);
            // 
            // presentAbsentCountWeeklyToolStripMenuItem
            // 
            this.presentAbsentCountWeeklyToolStripMenuItem.Name = "presentAbsentCountWeeklyToolStripMenuItem";
            this.presentAbsentCountWeeklyToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.presentAbsentCountWeeklyToolStripMenuItem.Text = "Present\\Absent Count - Weekly";
            this.presentAbsentCountWeeklyToolStripMenuItem.Visible = false;
            this.presentAbsentCountWeeklyToolStripMenuItem.Click += new System.EventHandler(this.presentAbsentCountWeeklyToolStripMenuItem_Click);
            // 
            // presentAbsentCountMonthlyToolStripMenuItem
            // 
            this.presentAbsentCountMonthlyToolStripMenuItem.Name = "presentAbsentCountMonthlyToolStripMenuItem";
            this.presentAbsentCountMonthlyToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.presentAbsentCountMonthlyToolStripMenuItem.Text = "Present\\Absent Count - Monthly";
            this.presentAbsentCountMonthlyToolStripMenuItem.Visible = false;
            this.presentAbsentCountMonthlyToolStripMenuItem.Click += new System.EventHandler(this.presentAbsentCountMonthlyToolStripMenuItem_Click);
            // 
            // shiftGroupWiseReportToolStripMenuItem
            // 
            this.shiftGroupWiseReportToolStripMenuItem.Name = "shiftGroupWiseReportToolStripMenuItem";
            this.shiftGroupWiseReportToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.shiftGroupWiseReportToolStripMenuItem.Text = "Shift Group Wise – Report";
            this.shiftGroupWiseReportToolStripMenuItem.Click += new System.EventHandler(this.shiftGroupWiseReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(299, 6);
            // 
            // WorkCodeMenuItem
            // 
            this.WorkCodeMenuItem.Name = "WorkCodeMenuItem";
            this.WorkCodeMenuItem.Size = new System.Drawing.Size(302, 26);
            this.WorkCodeMenuItem.Text = "Work Code";
            this.WorkCodeMenuItem.Click += new System.EventHandler(this.WorkCodeMenuItem_Click);
            // 
            // toolStripMenuItemLocation
            // 
            this.toolStripMenuItemLocation.Name = "toolStripMenuItemLocation";
            this.toolStripMenuItemLocation.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItemLocation.Text = "Location";
            this.toolStripMenuItemLocation.Click += new System.EventHandler(this.toolStripMenuItemLocation_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItem6.Text = "Holiday Group";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // publicHolidayToolStripMenuItem
            // 
            this.publicHolidayToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("publicHolidayToolStripMenuItem.Image")));
            this.publicHolidayToolStripMenuItem.Name = "publicHolidayToolStripMenuItem";
            this.publicHolidayToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.publicHolidayToolStripMenuItem.Text = "Public Holiday";
            this.publicHolidayToolStripMenuItem.Click += new System.EventHandler(this.publicHolidayToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(299, 6);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.employmentTypeToolStripMenuItem,
            this.gradeToolStripMenuItem,
            this.teamToolStripMenuItem,
            this.designationToolStripMenuItem});
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItem13.Text = "Employment Master";
            // 
            // employmentTypeToolStripMenuItem
            // 
            this.employmentTypeToolStripMenuItem.Name = "employmentTypeToolStripMenuItem";
            this.employmentTypeToolStripMenuItem.Size = new System.Drawing.Size(211, 26);
            this.employmentTypeToolStripMenuItem.Text = "Employment Type";
            this.employmentTypeToolStripMenuItem.Click += new System.EventHandler(this.employmentTypeToolStripMenuItem_Click);
            // 
            // gradeToolStripMenuItem
            // 
            this.gradeToolStripMenuItem.Name = "gradeToolStripMenuItem";
            this.gradeToolStripMenuItem.Size = new System.Drawing.Size(211, 26);
            this.gradeToolStripMenuItem.Text = "Grade";
            this.gradeToolStripMenuItem.Click += new System.EventHandler(this.gradeToolStripMenuItem_Click);
            // 
            // teamToolStripMenuItem
            // 
            this.teamToolStripMenuItem.Name = "teamToolStripMenuItem";
            this.teamToolStripMenuItem.Size = new System.Drawing.Size(211, 26);
            this.teamToolStripMenuItem.Text = "Team";
            this.teamToolStripMenuItem.Click += new System.EventHandler(this.teamToolStripMenuItem_Click);
            // 
            // designationToolStripMenuItem
            // 
            this.designationToolStripMenuItem.Name = "designationToolStripMenuItem";
            this.designationToolStripMenuItem.Size = new System.Drawing.Size(211, 26);
            this.designationToolStripMenuItem.Text = "Designation";
            this.designationToolStripMenuItem.Click += new System.EventHandler(this.designationToolStripMenuItem_Click);
            // 
            // employeesToolStripMenuItem
            // 
            this.employeesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("employeesToolStripMenuItem.Image")));
            this.employeesToolStripMenuItem.Name = "employeesToolStripMenuItem";
            this.employeesToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.employeesToolStripMenuItem.Text = "Employees";
            this.employeesToolStripMenuItem.Click += new System.EventHandler(this.employeesToolStripMenuItem_Click);
            // 
            // employeeShiftToolStripMenuItem
            // 
            this.employeeShiftToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("employeeShiftToolStripMenuItem.Image")));
            this.employeeShiftToolStripMenuItem.Name = "employeeShiftToolStripMenuItem";
            this.employeeShiftToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.employeeShiftToolStripMenuItem.Text = "Employee Shift";
            this.employeeShiftToolStripMenuItem.Click += new System.EventHandler(this.employeeShiftToolStripMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(299, 6);
            // 
            // employeeRestrictedHolidaysToolStripMenuItem
            // 
            this.employeeRestrictedHolidaysToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("employeeRestrictedHolidaysToolStripMenuItem.Image")));
            this.employeeRestrictedHolidaysToolStripMenuItem.Name = "employeeRestrictedHolidaysToolStripMenuItem";
            this.employeeRestrictedHolidaysToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.employeeRestrictedHolidaysToolStripMenuItem.Text = "Employee Restricted Holidays";
            this.employeeRestrictedHolidaysToolStripMenuItem.Click += new System.EventHandler(this.employeeRestrictedHolidaysToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(299, 6);
            // 
            // departmentShiftToolStripMenuItem
            // 
            this.departmentShiftToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("departmentShiftToolStripMenuItem.Image")));
            this.departmentShiftToolStripMenuItem.Name = "departmentShiftToolStripMenuItem";
            this.departmentShiftToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.departmentShiftToolStripMenuItem.Text = "Department Shift";
            this.departmentShiftToolStripMenuItem.Click += new System.EventHandler(this.departmentShiftToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(299, 6);
            // 
            // OutDoorEntryToolStripMenuItem
            // 
            this.OutDoorEntryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OutDoorEntryToolStripMenuItem.Image")));
            this.OutDoorEntryToolStripMenuItem.Name = "OutDoorEntryToolStripMenuItem";
            this.OutDoorEntryToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.OutDoorEntryToolStripMenuItem.Text = "Employee OutDoor Entries";
            this.OutDoorEntryToolStripMenuItem.Click += new System.EventHandler(this.specialEntryToolStripMenuItem_Click);
            // 
            // attendanceRegisterToolStripMenuItem
            // 
            this.attendanceRegisterToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("attendanceRegisterToolStripMenuItem.Image")));
            this.attendanceRegisterToolStripMenuItem.Name = "attendanceRegisterToolStripMenuItem";
            this.attendanceRegisterToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.attendanceRegisterToolStripMenuItem.Text = "Attendance Register";
            this.attendanceRegisterToolStripMenuItem.Click += new System.EventHandler(this.attendanceRegisterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItem10.Text = "Shift Register";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // EmployeeManualSMStoolStripMenuItem
            // 
            this.EmployeeManualSMStoolStripMenuItem.Image = global::pelteLin.Properties.Resources.text_SMS_settings;
            this.EmployeeManualSMStoolStripMenuItem.Name = "EmployeeManualSMStoolStripMenuItem";
            this.EmployeeManualSMStoolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.EmployeeManualSMStoolStripMenuItem.Text = "Send Employee SMS - Manually";
            this.EmployeeManualSMStoolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItemSmsLogs
            // 
            this.toolStripMenuItemSmsLogs.Image = global::pelteLin.Properties.Resources.text_SMS_settings;
            this.toolStripMenuItemSmsLogs.Name = "toolStripMenuItemSmsLogs";
            this.toolStripMenuItemSmsLogs.Size = new System.Drawing.Size(302, 26);
            this.toolStripMenuItemSmsLogs.Text = "SMS Logs";
            this.toolStripMenuItemSmsLogs.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // attendanceLogsToolStripMenuItem
            // 
            this.attendanceLogsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("attendanceLogsToolStripMenuItem.Image")));
            this.attendanceLogsToolStripMenuItem.Name = "attendanceLogsToolStripMenuItem";
            this.attendanceLogsToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.attendanceLogsToolStripMenuItem.Text = "Attendance Logs";
            this.attendanceLogsToolStripMenuItem.Click += new System.EventHandler(this.attendanceLogsToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(299, 6);
            // 
            // employeeLeaveSummaryToolStripMenuItem
            // 
            this.employeeLeaveSummaryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("employeeLeaveSummaryToolStripMenuItem.Image")));
            this.employeeLeaveSummaryToolStripMenuItem.Name = "employeeLeaveSummaryToolStripMenuItem";
            this.employeeLeaveSummaryToolStripMenuItem.Size = new System.Drawing.Size(302, 26);
            this.employeeLeaveSummaryToolStripMenuItem.Text = "Employee Leave summary";
            this.employeeLeaveSummaryToolStripMenuItem.Click += new System.EventHandler(this.employeeLeaveSummaryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EmployeeLeaveEntrytoolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem1_EmployeeCompOffAccrual,
            this.employeeCompOffEntriesToolStripMenuItem,
            this.employeeLeaveManualEntryToolStripMenuItem,
            this.ToolStripMenuItem_CarryForwardEmpLeave});
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(153, 24);
            this.toolStripMenuItem12.Text = "Leave Management";
            // 
            // EmployeeLeaveEntrytoolStripMenuItem
            // 
            this.EmployeeLeaveEntrytoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("EmployeeLeaveEntrytoolStripMenuItem.Image")));
            this.EmployeeLeaveEntrytoolStripMenuItem.Name = "EmployeeLeaveEntrytoolStripMenuItem";
            this.EmployeeLeaveEntrytoolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.EmployeeLeaveEntrytoolStripMenuItem.Text = "Employee Leave Entry";
            this.EmployeeLeaveEntrytoolStripMenuItem.Click += new System.EventHandler(this.EmployeeLeaveEntrytoolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(296, 26);
            this.toolStripMenuItem1.Text = "Employee Leave Credit History";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click_2);
            // 
            // toolStripMenuItem1_EmployeeCompOffAccrual
            // 
            this.toolStripMenuItem1_EmployeeCompOffAccrual.Name = "toolStripMenuItem1_EmployeeCompOffAccrual";
            this.toolStripMenuItem1_EmployeeCompOffAccrual.Size = new System.Drawing.Size(296, 26);
            this.toolStripMenuItem1_EmployeeCompOffAccrual.Text = "Employee CompOff Accrual";
            this.toolStripMenuItem1_EmployeeCompOffAccrual.Visible = false;
            this.toolStripMenuItem1_EmployeeCompOffAccrual.Click += new System.EventHandler(this.toolStripMenuItem1_EmployeeCompOffAccrual_Click);
            // 
            // employeeCompOffEntriesToolStripMenuItem
            // 
            this.employeeCompOffEntriesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("employeeCompOffEntriesToolStripMenuItem.Image")));
            this.employeeCompOffEntriesToolStripMenuItem.Name = "employeeCompOffEntriesToolStripMenuItem";
            this.employeeCompOffEntriesToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.employeeCompOffEntriesToolStripMenuItem.Text = "Employee Comp off Entries";
            this.employeeCompOffEntriesToolStripMenuItem.Visible = false;
            this.employeeCompOffEntriesToolStripMenuItem.Click += new System.EventHandler(this.employeeCompOffEntriesToolStripMenuItem_Click_1);
            // 
            // employeeLeaveManualEntryToolStripMenuItem
            // 
            this.employeeLeaveManualEntryToolStripMenuItem.Name = "employeeLeaveManualEntryToolStripMenuItem";
            this.employeeLeaveManualEntryToolStripMenuItem.Size = new System.Drawing.Size(296, 26);
            this.employeeLeaveManualEntryToolStripMenuItem.Text = "Employee Leave Manual Entry";
            this.employeeLeaveManualEntryToolStripMenuItem.Click += new System.EventHandler(this.employeeLeaveManualEntryToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_CarryForwardEmpLeave
            // 
            this.ToolStripMenuItem_CarryForwardEmpLeave.Name = "ToolStripMenuItem_CarryForwardEmpLeave";
            this.ToolStripMenuItem_CarryForwardEmpLeave.Size = new System.Drawing.Size(296, 26);
            this.ToolStripMenuItem_CarryForwardEmpLeave.Text = "Carry Forward Employee Leave";
            this.ToolStripMenuItem_CarryForwardEmpLeave.Visible = false;
            this.ToolStripMenuItem_CarryForwardEmpLeave.Click += new System.EventHandler(this.ToolStripMenuItem_CarryForwardEmpLeave_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(76, 24);
            this.monitorToolStripMenuItem.Text = "Monitor";
            this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
            // 
            // utilitesToolStripMenuItem
            // 
            this.utilitesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.devicesToolStripMenuItem,
            this.deviceLogsToolStripMenuItem,
            this.toolStripMenuItem9,
            this.deleteUsersFromDeviceToolStripMenuItem,
            this.toolStripSeparator7,
            this.yearStartEmployeesLeavesToolStripMenuItem,
            this.toolStripSeparator10,
            this.importDeviceLogsToolStripMenuItem,
            this.backupLogRecordsToolStripMenuItem,
            this.restoreLogRecordsToolStripMenuItem,
            this.toolStripSeparator22,
            this.toolStripMenuItem8,
            this.toolStripMenuItem7,
            this.toolStripMenuItem3,
            this.parallelDatabaseExportToolStripMenuItem,
            this.toolStripMenuItem_ParallelAttDataExport,
            this.toolStripMenuItem11,
            this.migrationFromThirdPartyToolStripMenuItem,
            this.customHeaderTextToolStripMenuItem,
            this.reminderForReportingManagerToolStripMenuItem,
            this.deviceRTEventsToolStripMenuItem,
            this.frmParallelDatabaseImportToolStripMenuItem});
            this.utilitesToolStripMenuItem.Name = "utilitesToolStripMenuItem";
            this.utilitesToolStripMenuItem.Size = new System.Drawing.Size(73, 24);
            this.utilitesToolStripMenuItem.Text = "Utilities";
            // 
            // devicesToolStripMenuItem
            // 
            this.devicesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("devicesToolStripMenuItem.Image")));
            this.devicesToolStripMenuItem.Name = "devicesToolStripMenuItem";
            this.devicesToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.devicesToolStripMenuItem.Text = "Devices";
            this.devicesToolStripMenuItem.Click += new System.EventHandler(this.devicesToolStripMenuItem_Click);
            // 
            // deviceLogsToolStripMenuItem
            // 
            this.deviceLogsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deviceLogsToolStripMenuItem.Image")));
            this.deviceLogsToolStripMenuItem.Name = "deviceLogsToolStripMenuItem";
            this.deviceLogsToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.deviceLogsToolStripMenuItem.Text = "Device Logs";
            this.deviceLogsToolStripMenuItem.Click += new System.EventHandler(this.deviceLogsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(312, 26);
            this.toolStripMenuItem9.Text = "Device Logs with AttPhoto";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // deleteUsersFromDeviceToolStripMenuItem
            // 
            this.deleteUsersFromDeviceToolStripMenuItem.Name = "deleteUsersFromDeviceToolStripMenuItem";
            this.deleteUsersFromDeviceToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.deleteUsersFromDeviceToolStripMenuItem.Text = "Delete Users From Device";
            this.deleteUsersFromDeviceToolStripMenuItem.Visible = false;
            this.deleteUsersFromDeviceToolStripMenuItem.Click += new System.EventHandler(this.deleteUsersFromDeviceToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(309, 6);
            // 
            // yearStartEmployeesLeavesToolStripMenuItem
            // 
            this.yearStartEmployeesLeavesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("yearStartEmployeesLeavesToolStripMenuItem.Image")));
            this.yearStartEmployeesLeavesToolStripMenuItem.Name = "yearStartEmployeesLeavesToolStripMenuItem";
            this.yearStartEmployeesLeavesToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.yearStartEmployeesLeavesToolStripMenuItem.Text = "Carry Forward Employee Leave";
            this.yearStartEmployeesLeavesToolStripMenuItem.Click += new System.EventHandler(this.yearStartEmployeesLeavesToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(309, 6);
            // 
            // importDeviceLogsToolStripMenuItem
            // 
            this.importDeviceLogsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importDeviceLogsToolStripMenuItem.Image")));
            this.importDeviceLogsToolStripMenuItem.Name = "importDeviceLogsToolStripMenuItem";
            this.importDeviceLogsToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.importDeviceLogsToolStripMenuItem.Text = "Import Device Logs";
            this.importDeviceLogsToolStripMenuItem.Click += new System.EventHandler(this.importDeviceLogsToolStripMenuItem_Click);
            // 
            // backupLogRecordsToolStripMenuItem
            // 
            this.backupLogRecordsToolStripMenuItem.Image = global::pelteLin.Properties.Resources.Backup;
            this.backupLogRecordsToolStripMenuItem.Name = "backupLogRecordsToolStripMenuItem";
            this.backupLogRecordsToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.backupLogRecordsToolStripMenuItem.Text = "Backup and Clear Log Records";
            this.backupLogRecordsToolStripMenuItem.Click += new System.EventHandler(this.backupLogRecordsToolStripMenuItem_Click);
            // 
            // restoreLogRecordsToolStripMenuItem
            // 
            this.restoreLogRecordsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("restoreLogRecordsToolStripMenuItem.Image")));
            this.restoreLogRecordsToolStripMenuItem.Name = "restoreLogRecordsToolStripMenuItem";
            this.restoreLogRecordsToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.restoreLogRecordsToolStripMenuItem.Text = "Restore Log Records";
            this.restoreLogRecordsToolStripMenuItem.Visible = false;
            this.restoreLogRecordsToolStripMenuItem.Click += new System.EventHandler(this.restoreLogRecordsToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(309, 6);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(312, 26);
            this.toolStripMenuItem8.Text = "Data Collector Service";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.frm_DataCollectorService_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(312, 26);
            this.toolStripMenuItem7.Text = "Delete Device Logs";
            this.toolStripMenuItem7.Visible = false;
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click_2);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(312, 26);
            this.toolStripMenuItem3.Text = "Override Leave Balance";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // parallelDatabaseExportToolStripMenuItem
            // 
            this.parallelDatabaseExportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("parallelDatabaseExportToolStripMenuItem.Image")));
            this.parallelDatabaseExportToolStripMenuItem.Name = "parallelDatabaseExportToolStripMenuItem";
            this.parallelDatabaseExportToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.parallelDatabaseExportToolStripMenuItem.Text = "Parallel Database Export";
            this.parallelDatabaseExportToolStripMenuItem.Click += new System.EventHandler(this.parallelDatabaseExportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_ParallelAttDataExport
            // 
            this.toolStripMenuItem_ParallelAttDataExport.Image = global::pelteLin.Properties.Resources.parallel;
            this.toolStripMenuItem_ParallelAttDataExport.Name = "toolStripMenuItem_ParallelAttDataExport";
            this.toolStripMenuItem_ParallelAttDataExport.Size = new System.Drawing.Size(312, 26);
            this.toolStripMenuItem_ParallelAttDataExport.Text = "Parallel Attedance Data Export";
            this.toolStripMenuItem_ParallelAttDataExport.Visible = false;
            this.toolStripMenuItem_ParallelAttDataExport.Click += new System.EventHandler(this.toolStripMenuItem_ParallelAttDataExport_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(312, 26);
            this.toolStripMenuItem11.Text = "Fetch Controller Logs";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // migrationFromThirdPartyToolStripMenuItem
            // 
            this.migrationFromThirdPartyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("migrationFromThirdPartyToolStripMenuItem.Image")));
            this.migrationFromThirdPartyToolStripMenuItem.Name = "migrationFromThirdPartyToolStripMenuItem";
            this.migrationFromThirdPartyToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.migrationFromThirdPartyToolStripMenuItem.Text = "Migration from ThirdParty";
            this.migrationFromThirdPartyToolStripMenuItem.Visible = false;
            this.migrationFromThirdPartyToolStripMenuItem.Click += new System.EventHandler(this.migrationFromThirdPartyToolStripMenuItem_Click);
            // 
            // customHeaderTextToolStripMenuItem
            // 
            this.customHeaderTextToolStripMenuItem.Name = "customHeaderTextToolStripMenuItem";
            this.customHeaderTextToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.customHeaderTextToolStripMenuItem.Text = "Custom Header Text";
            this.customHeaderTextToolStripMenuItem.Click += new System.EventHandler(this.customHeaderTextToolStripMenuItem_Click);
            // 
            // reminderForReportingManagerToolStripMenuItem
            // 
            this.reminderForReportingManagerToolStripMenuItem.Name = "reminderForReportingManagerToolStripMenuItem";
            this.reminderForReportingManagerToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.reminderForReportingManagerToolStripMenuItem.Text = "Reminder for Reporting Manager";
            this.reminderForReportingManagerToolStripMenuItem.Click += new System.EventHandler(this.reminderForReportingManagerToolStripMenuItem_Click);
            // 
            // deviceRTEventsToolStripMenuItem
            // 
            this.deviceRTEventsToolStripMenuItem.Name = "deviceRTEventsToolStripMenuItem";
            this.deviceRTEventsToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.deviceRTEventsToolStripMenuItem.Text = "Device RT Events";
            this.deviceRTEventsToolStripMenuItem.Visible = false;
            this.deviceRTEventsToolStripMenuItem.Click += new System.EventHandler(this.deviceRTEventsToolStripMenuItem_Click);
            // 
            // frmParallelDatabaseImportToolStripMenuItem
            // 
            this.frmParallelDatabaseImportToolStripMenuItem.Name = "frmParallelDatabaseImportToolStripMenuItem";
            this.frmParallelDatabaseImportToolStripMenuItem.Size = new System.Drawing.Size(312, 26);
            this.frmParallelDatabaseImportToolStripMenuItem.Text = "ParallelDatabaseImport";
            this.frmParallelDatabaseImportToolStripMenuItem.Click += new System.EventHandler(this.frmParallelDatabaseImportToolStripMenuItem_Click);
            // 
            // canteenToolStripMenuItem
            // 
            this.canteenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.canteenItemToolStripMenuItem,
            this.canteenTimingsToolStripMenuItem});
            this.canteenToolStripMenuItem.Name = "canteenToolStripMenuItem";
            this.canteenToolStripMenuItem.Size = new System.Drawing.Size(77, 24);
            this.canteenToolStripMenuItem.Text = "Canteen";
            this.canteenToolStripMenuItem.Visible = false;
            // 
            // canteenItemToolStripMenuItem
            // 
            this.canteenItemToolStripMenuItem.Name = "canteenItemToolStripMenuItem";
            this.canteenItemToolStripMenuItem.Size = new System.Drawing.Size(202, 26);
            this.canteenItemToolStripMenuItem.Text = "Canteen Item";
            this.canteenItemToolStripMenuItem.Click += new System.EventHandler(this.canteenItemToolStripMenuItem_Click);
            // 
            // canteenTimingsToolStripMenuItem
            // 
            this.canteenTimingsToolStripMenuItem.Name = "canteenTimingsToolStripMenuItem";
            this.canteenTimingsToolStripMenuItem.Size = new System.Drawing.Size(202, 26);
            this.canteenTimingsToolStripMenuItem.Text = "Canteen Timings";
            this.canteenTimingsToolStripMenuItem.Click += new System.EventHandler(this.canteenTimingsToolStripMenuItem_Click);
            // 
            // importExportToolStripMenuItem
            // 
            this.importExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importEmployeeDetailsToolStripMenuItem,
            this.exportEmployeeDetailsToolStripMenuItem,
            this.toolStripSeparator12,
            this.importEmployeeOtherDetailsToolStripMenuItem,
            this.ExportEmployeeOtherToolStripMenuItem,
            this.toolStripSeparator13,
            this.importLeaveBalanceToolStripMenuItem,
            this.exportEmployeeLeaveSummaryToolStripMenuItem,
            this.toolStripSeparator23,
            this.importEmployeeShiftMonthWiseToolStripMenuItem,
            this.toolStripSeparator24,
            this.toolStripSeparator27,
            this.toolStripMenuItem_ImportEmployeeLoginDetails,
            this.importEmployeeShiftToolStripMenuItem,
            this.toolStripMenuItem5,
            this.ImportEmpManualEntries_toolStripMenuItem13,
            this.toolStripMenuItem4,
            this.exportEmployeeManagerToolStripMenuItem,
            this.importEmployeeManagerToolStripMenuItem});
            this.importExportToolStripMenuItem.Name = "importExportToolStripMenuItem";
            this.importExportToolStripMenuItem.Size = new System.Drawing.Size(117, 24);
            this.importExportToolStripMenuItem.Text = "Import/Export";
            // 
            // importEmployeeDetailsToolStripMenuItem
            // 
            this.importEmployeeDetailsToolStripMenuItem.Name = "importEmployeeDetailsToolStripMenuItem";
            this.importEmployeeDetailsToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.importEmployeeDetailsToolStripMenuItem.Text = "Import Employee Details";
            this.importEmployeeDetailsToolStripMenuItem.Click += new System.EventHandler(this.importEmployeeDetailsToolStripMenuItem_Click_1);
            // 
            // exportEmployeeDetailsToolStripMenuItem
            // 
            this.exportEmployeeDetailsToolStripMenuItem.Name = "exportEmployeeDetailsToolStripMenuItem";
            this.exportEmployeeDetailsToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.exportEmployeeDetailsToolStripMenuItem.Text = "Export Employee Details";
            this.exportEmployeeDetailsToolStripMenuItem.Click += new System.EventHandler(this.exportEmployeeDetailsToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(321, 6);
            // 
            // importEmployeeOtherDetailsToolStripMenuItem
            // 
            this.importEmployeeOtherDetailsToolStripMenuItem.Name = "importEmployeeOtherDetailsToolStripMenuItem";
            this.importEmployeeOtherDetailsToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.importEmployeeOtherDetailsToolStripMenuItem.Text = "Import Employee Other Details";
            this.importEmployeeOtherDetailsToolStripMenuItem.Click += new System.EventHandler(this.importEmployeeOtherDetailsToolStripMenuItem_Click);
            // 
            // ExportEmployeeOtherToolStripMenuItem
            // 
            this.ExportEmployeeOtherToolStripMenuItem.Name = "ExportEmployeeOtherToolStripMenuItem";
            this.ExportEmployeeOtherToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.ExportEmployeeOtherToolStripMenuItem.Text = "Export Employee Other Details";
            this.ExportEmployeeOtherToolStripMenuItem.Click += new System.EventHandler(this.ExportEmployeeOtherToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(321, 6);
            // 
            // importLeaveBalanceToolStripMenuItem
            // 
            this.importLeaveBalanceToolStripMenuItem.Name = "importLeaveBalanceToolStripMenuItem";
            this.importLeaveBalanceToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.importLeaveBalanceToolStripMenuItem.Text = "Import Employee Leave Balance";
            this.importLeaveBalanceToolStripMenuItem.Click += new System.EventHandler(this.importLeaveBalanceToolStripMenuItem_Click);
            // 
            // exportEmployeeLeaveSummaryToolStripMenuItem
            // 
            this.exportEmployeeLeaveSummaryToolStripMenuItem.Name = "exportEmployeeLeaveSummaryToolStripMenuItem";
            this.exportEmployeeLeaveSummaryToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.exportEmployeeLeaveSummaryToolStripMenuItem.Text = "Export Employee Leave Balance";
            this.exportEmployeeLeaveSummaryToolStripMenuItem.Click += new System.EventHandler(this.exportEmployeeLeaveSummaryToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(321, 6);
            // 
            // importEmployeeShiftMonthWiseToolStripMenuItem
            // 
            this.importEmployeeShiftMonthWiseToolStripMenuItem.Name = "importEmployeeShiftMonthWiseToolStripMenuItem";
            this.importEmployeeShiftMonthWiseToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.importEmployeeShiftMonthWiseToolStripMenuItem.Text = "Import Employee Shift Month Wise";
            this.importEmployeeShiftMonthWiseToolStripMenuItem.Click += new System.EventHandler(this.importEmployeeShiftMonthWiseToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(321, 6);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(321, 6);
            // 
            // toolStripMenuItem_ImportEmployeeLoginDetails
            // 
            this.toolStripMenuItem_ImportEmployeeLoginDetails.Name = "toolStripMenuItem_ImportEmployeeLoginDetails";
            this.toolStripMenuItem_ImportEmployeeLoginDetails.Size = new System.Drawing.Size(324, 26);
            this.toolStripMenuItem_ImportEmployeeLoginDetails.Text = "Import Employee Login Details";
            this.toolStripMenuItem_ImportEmployeeLoginDetails.Click += new System.EventHandler(this.toolStripMenuItem_ImportEmployeeLoginDetails_Click);
            // 
            // importEmployeeShiftToolStripMenuItem
            // 
            this.importEmployeeShiftToolStripMenuItem.Name = "importEmployeeShiftToolStripMenuItem";
            this.importEmployeeShiftToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.importEmployeeShiftToolStripMenuItem.Text = "Import Employee Shift";
            this.importEmployeeShiftToolStripMenuItem.Visible = false;
            this.importEmployeeShiftToolStripMenuItem.Click += new System.EventHandler(this.importEmployeeShiftToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(324, 26);
            this.toolStripMenuItem5.Text = "Import Employee OutDoor Entries";
            this.toolStripMenuItem5.Visible = false;
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click_1);
            // 
            // ImportEmpManualEntries_toolStripMenuItem13
            // 
            this.ImportEmpManualEntries_toolStripMenuItem13.Name = "ImportEmpManualEntries_toolStripMenuItem13";
            this.ImportEmpManualEntries_toolStripMenuItem13.Size = new System.Drawing.Size(324, 26);
            this.ImportEmpManualEntries_toolStripMenuItem13.Text = "Import Employee Manual Entries";
            this.ImportEmpManualEntries_toolStripMenuItem13.Visible = false;
            this.ImportEmpManualEntries_toolStripMenuItem13.Click += new System.EventHandler(this.ImportEmpManualEntries_toolStripMenuItem13_Click_1);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(324, 26);
            this.toolStripMenuItem4.Text = "Import Employee Leave Entries";
            this.toolStripMenuItem4.Visible = false;
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click_2);
            // 
            // exportEmployeeManagerToolStripMenuItem
            // 
            this.exportEmployeeManagerToolStripMenuItem.Name = "exportEmployeeManagerToolStripMenuItem";
            this.exportEmployeeManagerToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.exportEmployeeManagerToolStripMenuItem.Text = "Export Employee Manager";
            this.exportEmployeeManagerToolStripMenuItem.Visible = false;
            this.exportEmployeeManagerToolStripMenuItem.Click += new System.EventHandler(this.exportEmployeeManagerToolStripMenuItem_Click);
            // 
            // importEmployeeManagerToolStripMenuItem
            // 
            this.importEmployeeManagerToolStripMenuItem.Name = "importEmployeeManagerToolStripMenuItem";
            this.importEmployeeManagerToolStripMenuItem.Size = new System.Drawing.Size(324, 26);
            this.importEmployeeManagerToolStripMenuItem.Text = "Import Employee Manager";
            this.importEmployeeManagerToolStripMenuItem.Visible = false;
            this.importEmployeeManagerToolStripMenuItem.Click += new System.EventHandler(this.importEmployeeManagerToolStripMenuItem_Click);
            // 
            // payrollToolStripMenuItem
            // 
            this.payrollToolStripMenuItem.Name = "payrollToolStripMenuItem";
            this.payrollToolStripMenuItem.Size = new System.Drawing.Size(67, 24);
            this.payrollToolStripMenuItem.Text = "Payroll";
            this.payrollToolStripMenuItem.Click += new System.EventHandler(this.payrollToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recalculateAttendanceToolStripMenuItem,
            this.dailyAttendanceReportToolStripMenuItem,
            this.monthlyAttendanceReportToolStripMenuItem,
            this.toolStripSeparator_Seprator1,
            this.toolStripMenuItem_WeeklyAttendance,
            this.yearlySummaryReportToolStripMenuItem,
            this.toolStripSeparator_Seprator2,
            this.leaveEntriesReportToolStripMenuItem,
            this.restrictedHolidaysEntriesToolStripMenuItem,
            this.compOffEntriesToolStripMenuItem,
            this.toolStripMenuItemWeeklyHolidayPresent,
            this.specialEntryReportToolStripMenuItem,
            this.leaveSummaryReportToolStripMenuItem,
            this.toolStripSeparator_Seprator3,
            this.generateMemoToolStripMenuItem,
            this.graphicReportToolStripMenuItem,
            this.toolStripSeparator_Seprator4,
            this.toolStripMenuItem_DeviceLogDuration,
            this.dailyLogReportMatrixToolStripMenuItem,
            this.logReportToolStripMenuItem,
            this.toolStripSeparator25,
            this.randomCheckReportToolStripMenuItem,
            this.toolStripMenuItemFlatFileFormat,
            this.abnormalityReportToolStripMenuItem,
            this.toolStripSeparator14,
            this.toolStripMenuItem_DailyCustomizedReport,
            this.ClassifiedAggregateReport,
            this.detailedStatusReportToolStripMenuItem,
            this.employeeDetailsReportToolStripMenuItem,
            this.customizeReportToolStripMenuItem,
            this.exportToExcelToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(74, 24);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // recalculateAttendanceToolStripMenuItem
            // 
            this.recalculateAttendanceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("recalculateAttendanceToolStripMenuItem.Image")));
            this.recalculateAttendanceToolStripMenuItem.Name = "recalculateAttendanceToolStripMenuItem";
            this.recalculateAttendanceToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.recalculateAttendanceToolStripMenuItem.Text = "Recalculate Attendance";
            this.recalculateAttendanceToolStripMenuItem.Click += new System.EventHandler(this.recalculateAttendanceToolStripMenuItem_Click);
            // 
            // dailyAttendanceReportToolStripMenuItem
            // 
            this.dailyAttendanceReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.basicReportToolStripMenuItem,
            this.deailedReportToolStripMenuItem,
            this.summaryReportToolStripMenuItem,
            this.inOutReportToolStripMenuItem,
            this.inToolStripMenuItem,
            this.presentReportToolStripMenuItem,
            this.absentReportToolStripMenuItem,
            this.lateGoingReportToolStripMenuItem,
            this.earlyComingReportToolStripMenuItem,
            this.missedOutPunchToolStripMenuItem,
            this.shortWorkedRecordsToolStripMenuItem,
            this.leaveRecordsToolStripMenuItem,
            this.outDoorRecordsToolStripMenuItem,
            this.cSVExportReportToolStripMenuItem,
            this.customizeReport1ToolStripMenuItem,
            this.customizeReport2ToolStripMenuItem,
            this.customizeReport3ToolStripMenuItem});
            this.dailyAttendanceReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dailyAttendanceReportToolStripMenuItem.Image")));
            this.dailyAttendanceReportToolStripMenuItem.Name = "dailyAttendanceReportToolStripMenuItem";
            this.dailyAttendanceReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.dailyAttendanceReportToolStripMenuItem.Text = "Daily Attendance Report";
            this.dailyAttendanceReportToolStripMenuItem.Click += new System.EventHandler(this.dailyAttendanceReportToolStripMenuItem_Click);
            // 
            // basicReportToolStripMenuItem
            // 
            this.basicReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("basicReportToolStripMenuItem.Image")));
            this.basicReportToolStripMenuItem.Name = "basicReportToolStripMenuItem";
            this.basicReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.basicReportToolStripMenuItem.Text = "Basic Report";
            this.basicReportToolStripMenuItem.Click += new System.EventHandler(this.basicReportToolStripMenuItem_Click);
            // 
            // deailedReportToolStripMenuItem
            // 
            this.deailedReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deailedReportToolStripMenuItem.Image")));
            this.deailedReportToolStripMenuItem.Name = "deailedReportToolStripMenuItem";
            this.deailedReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.deailedReportToolStripMenuItem.Text = "Detailed Report";
            this.deailedReportToolStripMenuItem.Click += new System.EventHandler(this.deailedReportToolStripMenuItem_Click);
            // 
            // summaryReportToolStripMenuItem
            // 
            this.summaryReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("summaryReportToolStripMenuItem.Image")));
            this.summaryReportToolStripMenuItem.Name = "summaryReportToolStripMenuItem";
            this.summaryReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.summaryReportToolStripMenuItem.Text = "Summary Report";
            this.summaryReportToolStripMenuItem.Click += new System.EventHandler(this.summaryReportToolStripMenuItem_Click);
            // 
            // inOutReportToolStripMenuItem
            // 
            this.inOutReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("inOutReportToolStripMenuItem.Image")));
            this.inOutReportToolStripMenuItem.Name = "inOutReportToolStripMenuItem";
            this.inOutReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.inOutReportToolStripMenuItem.Text = "In out Report";
            this.inOutReportToolStripMenuItem.Visible = false;
            this.inOutReportToolStripMenuItem.Click += new System.EventHandler(this.inOutReportToolStripMenuItem_Click);
            // 
            // inToolStripMenuItem
            // 
            this.inToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("inToolStripMenuItem.Image")));
            this.inToolStripMenuItem.Name = "inToolStripMenuItem";
            this.inToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.inToolStripMenuItem.Text = "In out Duration Report";
            this.inToolStripMenuItem.Click += new System.EventHandler(this.inToolStripMenuItem_Click);
            // 
            // presentReportToolStripMenuItem
            // 
            this.presentReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("presentReportToolStripMenuItem.Image")));
            this.presentReportToolStripMenuItem.Name = "presentReportToolStripMenuItem";
            this.presentReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.presentReportToolStripMenuItem.Text = "Present Report";
            this.presentReportToolStripMenuItem.Click += new System.EventHandler(this.presentReportToolStripMenuItem_Click);
            // 
            // absentReportToolStripMenuItem
            // 
            this.absentReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("absentReportToolStripMenuItem.Image")));
            this.absentReportToolStripMenuItem.Name = "absentReportToolStripMenuItem";
            this.absentReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.absentReportToolStripMenuItem.Text = "Absent Report";
            this.absentReportToolStripMenuItem.Click += new System.EventHandler(this.absentReportToolStripMenuItem_Click);
            // 
            // lateGoingReportToolStripMenuItem
            // 
            this.lateGoingReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lateGoingReportToolStripMenuItem.Image")));
            this.lateGoingReportToolStripMenuItem.Name = "lateGoingReportToolStripMenuItem";
            this.lateGoingReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.lateGoingReportToolStripMenuItem.Text = "Late Coming Report";
            this.lateGoingReportToolStripMenuItem.Click += new System.EventHandler(this.lateGoingReportToolStripMenuItem_Click);
            // 
            // earlyComingReportToolStripMenuItem
            // 
            this.earlyComingReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("earlyComingReportToolStripMenuItem.Image")));
            this.earlyComingReportToolStripMenuItem.Name = "earlyComingReportToolStripMenuItem";
            this.earlyComingReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.earlyComingReportToolStripMenuItem.Text = "Early Going Report";
            this.earlyComingReportToolStripMenuItem.Click += new System.EventHandler(this.earlyComingReportToolStripMenuItem_Click);
            // 
            // missedOutPunchToolStripMenuItem
            // 
            this.missedOutPunchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("missedOutPunchToolStripMenuItem.Image")));
            this.missedOutPunchToolStripMenuItem.Name = "missedOutPunchToolStripMenuItem";
            this.missedOutPunchToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.missedOutPunchToolStripMenuItem.Text = "Missed Out Punch Report";
            this.missedOutPunchToolStripMenuItem.Click += new System.EventHandler(this.missedOutPunchToolStripMenuItem_Click);
            // 
            // shortWorkedRecordsToolStripMenuItem
            // 
            this.shortWorkedRecordsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("shortWorkedRecordsToolStripMenuItem.Image")));
            this.shortWorkedRecordsToolStripMenuItem.Name = "shortWorkedRecordsToolStripMenuItem";
            this.shortWorkedRecordsToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.shortWorkedRecordsToolStripMenuItem.Text = "Short Worked Records Report";
            this.shortWorkedRecordsToolStripMenuItem.Click += new System.EventHandler(this.shortWorkedRecordsToolStripMenuItem_Click);
            // 
            // leaveRecordsToolStripMenuItem
            // 
            this.leaveRecordsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("leaveRecordsToolStripMenuItem.Image")));
            this.leaveRecordsToolStripMenuItem.Name = "leaveRecordsToolStripMenuItem";
            this.leaveRecordsToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.leaveRecordsToolStripMenuItem.Text = "Leave Records Report";
            this.leaveRecordsToolStripMenuItem.Click += new System.EventHandler(this.leaveRecordsToolStripMenuItem_Click);
            // 
            // outDoorRecordsToolStripMenuItem
            // 
            this.outDoorRecordsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("outDoorRecordsToolStripMenuItem.Image")));
            this.outDoorRecordsToolStripMenuItem.Name = "outDoorRecordsToolStripMenuItem";
            this.outDoorRecordsToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.outDoorRecordsToolStripMenuItem.Text = "Out Door Records Report";
            this.outDoorRecordsToolStripMenuItem.Click += new System.EventHandler(this.outDoorRecordsToolStripMenuItem_Click);
            // 
            // cSVExportReportToolStripMenuItem
            // 
            this.cSVExportReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cSVExportReportToolStripMenuItem.Image")));
            this.cSVExportReportToolStripMenuItem.Name = "cSVExportReportToolStripMenuItem";
            this.cSVExportReportToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.cSVExportReportToolStripMenuItem.Text = "CSV Export Report";
            this.cSVExportReportToolStripMenuItem.Click += new System.EventHandler(this.cSVExportReportToolStripMenuItem_Click);
            // 
            // customizeReport1ToolStripMenuItem
            // 
            this.customizeReport1ToolStripMenuItem.Name = "customizeReport1ToolStripMenuItem";
            this.customizeReport1ToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.customizeReport1ToolStripMenuItem.Text = "CustomizeReport1";
            this.customizeReport1ToolStripMenuItem.Click += new System.EventHandler(this.customizeReport1ToolStripMenuItem_Click);
            // 
            // customizeReport2ToolStripMenuItem
            // 
            this.customizeReport2ToolStripMenuItem.Name = "customizeReport2ToolStripMenuItem";
            this.customizeReport2ToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.customizeReport2ToolStripMenuItem.Text = "CustomizeReport2";
            this.customizeReport2ToolStripMenuItem.Click += new System.EventHandler(this.customizeReport2ToolStripMenuItem_Click);
            // 
            // customizeReport3ToolStripMenuItem
            // 
            this.customizeReport3ToolStripMenuItem.Name = "customizeReport3ToolStripMenuItem";
            this.customizeReport3ToolStripMenuItem.Size = new System.Drawing.Size(288, 26);
            this.customizeReport3ToolStripMenuItem.Text = "CustomizeReport3";
            this.customizeReport3ToolStripMenuItem.Click += new System.EventHandler(this.customizeReport3ToolStripMenuItem_Click);
            // 
            // monthlyAttendanceReportToolStripMenuItem
            // 
            this.monthlyAttendanceReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.basicReportToolStripMenuItem1,
            this.summaryReportToolStripMenuItem1,
            this.detailedReportToolStripMenuItem,
            this.periodWiseReportToolStripMenuItem,
            this.workDurationReportToolStripMenuItem,
            this.oTSummaryReportToolStripMenuItem,
            this.cSVExportReportToolStripMenuItem1,
            this.customizeReport1ToolStripMenuItem1,
            this.customizeReport2ToolStripMenuItem1,
            this.customizeReport3ToolStripMenuItem1});
            this.monthlyAttendanceReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("monthlyAttendanceReportToolStripMenuItem.Image")));
            this.monthlyAttendanceReportToolStripMenuItem.Name = "monthlyAttendanceReportToolStripMenuItem";
            this.monthlyAttendanceReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.monthlyAttendanceReportToolStripMenuItem.Text = "Monthly Attendance Report";
            this.monthlyAttendanceReportToolStripMenuItem.Click += new System.EventHandler(this.monthlyAttendanceReportToolStripMenuItem_Click);
            // 
            // basicReportToolStripMenuItem1
            // 
            this.basicReportToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("basicReportToolStripMenuItem1.Image")));
            this.basicReportToolStripMenuItem1.Name = "basicReportToolStripMenuItem1";
            this.basicReportToolStripMenuItem1.Size = new System.Drawing.Size(237, 26);
            this.basicReportToolStripMenuItem1.Text = "Basic Report";
            this.basicReportToolStripMenuItem1.Click += new System.EventHandler(this.basicReportToolStripMenuItem1_Click);
            // 
            // summaryReportToolStripMenuItem1
            // 
            this.summaryReportToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("summaryReportToolStripMenuItem1.Image")));
            this.summaryReportToolStripMenuItem1.Name = "summaryReportToolStripMenuItem1";
            this.summaryReportToolStripMenuItem1.Size = new System.Drawing.Size(237, 26);
            this.summaryReportToolStripMenuItem1.Text = "Summary Report";
            this.summaryReportToolStripMenuItem1.Click += new System.EventHandler(this.summaryReportToolStripMenuItem1_Click);
            // 
            // detailedReportToolStripMenuItem
            // 
            this.detailedReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("detailedReportToolStripMenuItem.Image")));
            this.detailedReportToolStripMenuItem.Name = "detailedReportToolStripMenuItem";
            this.detailedReportToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.detailedReportToolStripMenuItem.Text = "Detailed Report";
            this.detailedReportToolStripMenuItem.Click += new System.EventHandler(this.detailedReportToolStripMenuItem_Click);
            // 
            // periodWiseReportToolStripMenuItem
            // 
            this.periodWiseReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("periodWiseReportToolStripMenuItem.Image")));
            this.periodWiseReportToolStripMenuItem.Name = "periodWiseReportToolStripMenuItem";
            this.periodWiseReportToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.periodWiseReportToolStripMenuItem.Text = "Period Wise Report";
            this.periodWiseReportToolStripMenuItem.Click += new System.EventHandler(this.periodWiseReportToolStripMenuItem_Click);
            // 
            // workDurationReportToolStripMenuItem
            // 
            this.workDurationReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("workDurationReportToolStripMenuItem.Image")));
            this.workDurationReportToolStripMenuItem.Name = "workDurationReportToolStripMenuItem";
            this.workDurationReportToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.workDurationReportToolStripMenuItem.Text = "Work Duration Report";
            this.workDurationReportToolStripMenuItem.Click += new System.EventHandler(this.workDurationReportToolStripMenuItem_Click);
            // 
            // oTSummaryReportToolStripMenuItem
            // 
            this.oTSummaryReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("oTSummaryReportToolStripMenuItem.Image")));
            this.oTSummaryReportToolStripMenuItem.Name = "oTSummaryReportToolStripMenuItem";
            this.oTSummaryReportToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.oTSummaryReportToolStripMenuItem.Text = "OT Summary Report";
            this.oTSummaryReportToolStripMenuItem.Click += new System.EventHandler(this.oTSummaryReportToolStripMenuItem_Click);
            // 
            // cSVExportReportToolStripMenuItem1
            // 
            this.cSVExportReportToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("cSVExportReportToolStripMenuItem1.Image")));
            this.cSVExportReportToolStripMenuItem1.Name = "cSVExportReportToolStripMenuItem1";
            this.cSVExportReportToolStripMenuItem1.Size = new System.Drawing.Size(237, 26);
            this.cSVExportReportToolStripMenuItem1.Text = "CSV Export Report";
            this.cSVExportReportToolStripMenuItem1.Click += new System.EventHandler(this.cSVExportReportToolStripMenuItem1_Click);
            // 
            // customizeReport1ToolStripMenuItem1
            // 
            this.customizeReport1ToolStripMenuItem1.Name = "customizeReport1ToolStripMenuItem1";
            this.customizeReport1ToolStripMenuItem1.Size = new System.Drawing.Size(237, 26);
            this.customizeReport1ToolStripMenuItem1.Text = "CustomizeReport1";
            this.customizeReport1ToolStripMenuItem1.Click += new System.EventHandler(this.customizeReport1ToolStripMenuItem1_Click);
            // 
            // customizeReport2ToolStripMenuItem1
            // 
            this.customizeReport2ToolStripMenuItem1.Name = "customizeReport2ToolStripMenuItem1";
            this.customizeReport2ToolStripMenuItem1.Size = new System.Drawing.Size(237, 26);
            this.customizeReport2ToolStripMenuItem1.Text = "CustomizeReport2";
            this.customizeReport2ToolStripMenuItem1.Click += new System.EventHandler(this.customizeReport2ToolStripMenuItem1_Click);
            // 
            // customizeReport3ToolStripMenuItem1
            // 
            this.customizeReport3ToolStripMenuItem1.Name = "customizeReport3ToolStripMenuItem1";
            this.customizeReport3ToolStripMenuItem1.Size = new System.Drawing.Size(237, 26);
            this.customizeReport3ToolStripMenuItem1.Text = "CustomizeReport3";
            this.customizeReport3ToolStripMenuItem1.Click += new System.EventHandler(this.customizeReport3ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator_Seprator1
            // 
            this.toolStripSeparator_Seprator1.Name = "toolStripSeparator_Seprator1";
            this.toolStripSeparator_Seprator1.Size = new System.Drawing.Size(407, 6);
            // 
            // toolStripMenuItem_WeeklyAttendance
            // 
            this.toolStripMenuItem_WeeklyAttendance.Name = "toolStripMenuItem_WeeklyAttendance";
            this.toolStripMenuItem_WeeklyAttendance.Size = new System.Drawing.Size(410, 26);
            this.toolStripMenuItem_WeeklyAttendance.Text = "Weekly Attendance Report";
            this.toolStripMenuItem_WeeklyAttendance.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // yearlySummaryReportToolStripMenuItem
            // 
            this.yearlySummaryReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("yearlySummaryReportToolStripMenuItem.Image")));
            this.yearlySummaryReportToolStripMenuItem.Name = "yearlySummaryReportToolStripMenuItem";
            this.yearlySummaryReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.yearlySummaryReportToolStripMenuItem.Text = "Yearly Summary Report";
            this.yearlySummaryReportToolStripMenuItem.Click += new System.EventHandler(this.yearlySummaryReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator_Seprator2
            // 
            this.toolStripSeparator_Seprator2.Name = "toolStripSeparator_Seprator2";
            this.toolStripSeparator_Seprator2.Size = new System.Drawing.Size(407, 6);
            // 
            // leaveEntriesReportToolStripMenuItem
            // 
            this.leaveEntriesReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("leaveEntriesReportToolStripMenuItem.Image")));
            this.leaveEntriesReportToolStripMenuItem.Name = "leaveEntriesReportToolStripMenuItem";
            this.leaveEntriesReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.leaveEntriesReportToolStripMenuItem.Text = "Leave Entries Report";
            this.leaveEntriesReportToolStripMenuItem.Click += new System.EventHandler(this.leaveEntriesReportToolStripMenuItem_Click);
            // 
            // restrictedHolidaysEntriesToolStripMenuItem
            // 
            this.restrictedHolidaysEntriesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("restrictedHolidaysEntriesToolStripMenuItem.Image")));
            this.restrictedHolidaysEntriesToolStripMenuItem.Name = "restrictedHolidaysEntriesToolStripMenuItem";
            this.restrictedHolidaysEntriesToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.restrictedHolidaysEntriesToolStripMenuItem.Text = "Restricted Holidays Entries";
            this.restrictedHolidaysEntriesToolStripMenuItem.Click += new System.EventHandler(this.restrictedHolidaysEntriesToolStripMenuItem_Click);
            // 
            // compOffEntriesToolStripMenuItem
            // 
            this.compOffEntriesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("compOffEntriesToolStripMenuItem.Image")));
            this.compOffEntriesToolStripMenuItem.Name = "compOffEntriesToolStripMenuItem";
            this.compOffEntriesToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.compOffEntriesToolStripMenuItem.Text = "CompOff Entries";
            this.compOffEntriesToolStripMenuItem.Click += new System.EventHandler(this.compOffEntriesToolStripMenuItem_Click);
            // 
            // toolStripMenuItemWeeklyHolidayPresent
            // 
            this.toolStripMenuItemWeeklyHolidayPresent.Image = global::pelteLin.Properties.Resources.reports;
            this.toolStripMenuItemWeeklyHolidayPresent.Name = "toolStripMenuItemWeeklyHolidayPresent";
            this.toolStripMenuItemWeeklyHolidayPresent.Size = new System.Drawing.Size(410, 26);
            this.toolStripMenuItemWeeklyHolidayPresent.Text = "WeeklyOff Holidays Present Entries for CompOff";
            this.toolStripMenuItemWeeklyHolidayPresent.Visible = false;
            this.toolStripMenuItemWeeklyHolidayPresent.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // specialEntryReportToolStripMenuItem
            // 
            this.specialEntryReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("specialEntryReportToolStripMenuItem.Image")));
            this.specialEntryReportToolStripMenuItem.Name = "specialEntryReportToolStripMenuItem";
            this.specialEntryReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.specialEntryReportToolStripMenuItem.Text = "Out Door Entries Report";
            this.specialEntryReportToolStripMenuItem.Click += new System.EventHandler(this.specialEntryReportToolStripMenuItem_Click);
            // 
            // leaveSummaryReportToolStripMenuItem
            // 
            this.leaveSummaryReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("leaveSummaryReportToolStripMenuItem.Image")));
            this.leaveSummaryReportToolStripMenuItem.Name = "leaveSummaryReportToolStripMenuItem";
            this.leaveSummaryReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.leaveSummaryReportToolStripMenuItem.Text = "Leave Summary Report";
            this.leaveSummaryReportToolStripMenuItem.Click += new System.EventHandler(this.leaveSummaryReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator_Seprator3
            // 
            this.toolStripSeparator_Seprator3.Name = "toolStripSeparator_Seprator3";
            this.toolStripSeparator_Seprator3.Size = new System.Drawing.Size(407, 6);
            // 
            // generateMemoToolStripMenuItem
            // 
            this.generateMemoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("generateMemoToolStripMenuItem.Image")));
            this.generateMemoToolStripMenuItem.Name = "generateMemoToolStripMenuItem";
            this.generateMemoToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.generateMemoToolStripMenuItem.Text = "Generate Memo";
            this.generateMemoToolStripMenuItem.Click += new System.EventHandler(this.generateMemoToolStripMenuItem_Click);
            // 
            // graphicReportToolStripMenuItem
            // 
            this.graphicReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.employeeToolStripMenuItem,
            this.departmentReportToolStripMenuItem,
            this.companyReportToolStripMenuItem});
            this.graphicReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphicReportToolStripMenuItem.Image")));
            this.graphicReportToolStripMenuItem.Name = "graphicReportToolStripMenuItem";
            this.graphicReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.graphicReportToolStripMenuItem.Text = "Graphic Report";
            // 
            // employeeToolStripMenuItem
            // 
            this.employeeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("employeeToolStripMenuItem.Image")));
            this.employeeToolStripMenuItem.Name = "employeeToolStripMenuItem";
            this.employeeToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.employeeToolStripMenuItem.Text = "Employee Report";
            this.employeeToolStripMenuItem.Click += new System.EventHandler(this.employeeToolStripMenuItem_Click);
            // 
            // departmentReportToolStripMenuItem
            // 
            this.departmentReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("departmentReportToolStripMenuItem.Image")));
            this.departmentReportToolStripMenuItem.Name = "departmentReportToolStripMenuItem";
            this.departmentReportToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.departmentReportToolStripMenuItem.Text = "Department Report";
            this.departmentReportToolStripMenuItem.Click += new System.EventHandler(this.departmentReportToolStripMenuItem_Click);
            // 
            // companyReportToolStripMenuItem
            // 
            this.companyReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("companyReportToolStripMenuItem.Image")));
            this.companyReportToolStripMenuItem.Name = "companyReportToolStripMenuItem";
            this.companyReportToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.companyReportToolStripMenuItem.Text = "Company Report";
            this.companyReportToolStripMenuItem.Click += new System.EventHandler(this.companyReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator_Seprator4
            // 
            this.toolStripSeparator_Seprator4.Name = "toolStripSeparator_Seprator4";
            this.toolStripSeparator_Seprator4.Size = new System.Drawing.Size(407, 6);
            // 
            // toolStripMenuItem_DeviceLogDuration
            // 
            this.toolStripMenuItem_DeviceLogDuration.Image = global::pelteLin.Properties.Resources.reports;
            this.toolStripMenuItem_DeviceLogDuration.Name = "toolStripMenuItem_DeviceLogDuration";
            this.toolStripMenuItem_DeviceLogDuration.Size = new System.Drawing.Size(410, 26);
            this.toolStripMenuItem_DeviceLogDuration.Text = "Device Log Duration Report";
            this.toolStripMenuItem_DeviceLogDuration.Click += new System.EventHandler(this.toolStripMenuItem_DeviceLogDuration_Click);
            // 
            // dailyLogReportMatrixToolStripMenuItem
            // 
            this.dailyLogReportMatrixToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dailyLogReportMatrixToolStripMenuItem.Image")));
            this.dailyLogReportMatrixToolStripMenuItem.Name = "dailyLogReportMatrixToolStripMenuItem";
            this.dailyLogReportMatrixToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.dailyLogReportMatrixToolStripMenuItem.Text = "Daily Log Report Matrix";
            this.dailyLogReportMatrixToolStripMenuItem.Click += new System.EventHandler(this.dailyLogReportMatrixToolStripMenuItem_Click);
            // 
            // logReportToolStripMenuItem
            // 
            this.logReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("logReportToolStripMenuItem.Image")));
            this.logReportToolStripMenuItem.Name = "logReportToolStripMenuItem";
            this.logReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.logReportToolStripMenuItem.Text = "Log Report";
            this.logReportToolStripMenuItem.Click += new System.EventHandler(this.logReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(407, 6);
            // 
            // randomCheckReportToolStripMenuItem
            // 
            this.randomCheckReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("randomCheckReportToolStripMenuItem.Image")));
            this.randomCheckReportToolStripMenuItem.Name = "randomCheckReportToolStripMenuItem";
            this.randomCheckReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.randomCheckReportToolStripMenuItem.Text = "Random Check Report";
            this.randomCheckReportToolStripMenuItem.Click += new System.EventHandler(this.randomCheckReportToolStripMenuItem_Click);
            // 
            // toolStripMenuItemFlatFileFormat
            // 
            this.toolStripMenuItemFlatFileFormat.Name = "toolStripMenuItemFlatFileFormat";
            this.toolStripMenuItemFlatFileFormat.Size = new System.Drawing.Size(410, 26);
            this.toolStripMenuItemFlatFileFormat.Text = "FlatFileFormat";
            this.toolStripMenuItemFlatFileFormat.Click += new System.EventHandler(this.toolStripMenuItem7_Click_1);
            // 
            // abnormalityReportToolStripMenuItem
            // 
            this.abnormalityReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("abnormalityReportToolStripMenuItem.Image")));
            this.abnormalityReportToolStripMenuItem.Name = "abnormalityReportToolStripMenuItem";
            this.abnormalityReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.abnormalityReportToolStripMenuItem.Text = "Abnormality Report";
            this.abnormalityReportToolStripMenuItem.Click += new System.EventHandler(this.abnormalityReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(407, 6);
            // 
            // toolStripMenuItem_DailyCustomizedReport
            // 
            this.toolStripMenuItem_DailyCustomizedReport.Name = "toolStripMenuItem_DailyCustomizedReport";
            this.toolStripMenuItem_DailyCustomizedReport.Size = new System.Drawing.Size(410, 26);
            this.toolStripMenuItem_DailyCustomizedReport.Text = "Daily Customized Report";
            this.toolStripMenuItem_DailyCustomizedReport.Click += new System.EventHandler(this.toolStripMenuItem_DailyCustomizedReport_Click);
            // 
            // ClassifiedAggregateReport
            // 
            this.ClassifiedAggregateReport.Image = global::pelteLin.Properties.Resources.reports;
            this.ClassifiedAggregateReport.Name = "ClassifiedAggregateReport";
            this.ClassifiedAggregateReport.Size = new System.Drawing.Size(410, 26);
            this.ClassifiedAggregateReport.Text = "ClassifiedAggregateReport";
            this.ClassifiedAggregateReport.Click += new System.EventHandler(this.ClassifiedAggregateReport_Click);
            // 
            // detailedStatusReportToolStripMenuItem
            // 
            this.detailedStatusReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("detailedStatusReportToolStripMenuItem.Image")));
            this.detailedStatusReportToolStripMenuItem.Name = "detailedStatusReportToolStripMenuItem";
            this.detailedStatusReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.detailedStatusReportToolStripMenuItem.Text = "Detailed Status Report";
            this.detailedStatusReportToolStripMenuItem.Click += new System.EventHandler(this.detailedStatusReportToolStripMenuItem_Click);
            // 
            // employeeDetailsReportToolStripMenuItem
            // 
            this.employeeDetailsReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workingToolStripMenuItem,
            this.resignedToolStripMenuItem});
            this.employeeDetailsReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("employeeDetailsReportToolStripMenuItem.Image")));
            this.employeeDetailsReportToolStripMenuItem.Name = "employeeDetailsReportToolStripMenuItem";
            this.employeeDetailsReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.employeeDetailsReportToolStripMenuItem.Text = "Employee Details Report";
            // 
            // workingToolStripMenuItem
            // 
            this.workingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("workingToolStripMenuItem.Image")));
            this.workingToolStripMenuItem.Name = "workingToolStripMenuItem";
            this.workingToolStripMenuItem.Size = new System.Drawing.Size(153, 26);
            this.workingToolStripMenuItem.Text = "Working";
            this.workingToolStripMenuItem.Click += new System.EventHandler(this.workingToolStripMenuItem_Click);
            // 
            // resignedToolStripMenuItem
            // 
            this.resignedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("resignedToolStripMenuItem.Image")));
            this.resignedToolStripMenuItem.Name = "resignedToolStripMenuItem";
            this.resignedToolStripMenuItem.Size = new System.Drawing.Size(153, 26);
            this.resignedToolStripMenuItem.Text = "Resigned";
            this.resignedToolStripMenuItem.Click += new System.EventHandler(this.resignedToolStripMenuItem_Click);
            // 
            // customizeReportToolStripMenuItem
            // 
            this.customizeReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("customizeReportToolStripMenuItem.Image")));
            this.customizeReportToolStripMenuItem.Name = "customizeReportToolStripMenuItem";
            this.customizeReportToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.customizeReportToolStripMenuItem.Text = "Customize Report";
            this.customizeReportToolStripMenuItem.Click += new System.EventHandler(this.customizeReportToolStripMenuItem_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attendanceLogsToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.deviceLogsToolStripMenuItem1,
            this.deviceLogMatrixToolStripMenuItem});
            this.exportToExcelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToExcelToolStripMenuItem.Image")));
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(410, 26);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            // 
            // attendanceLogsToolStripMenuItem1
            // 
            this.attendanceLogsToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("attendanceLogsToolStripMenuItem1.Image")));
            this.attendanceLogsToolStripMenuItem1.Name = "attendanceLogsToolStripMenuItem1";
            this.attendanceLogsToolStripMenuItem1.Size = new System.Drawing.Size(294, 26);
            this.attendanceLogsToolStripMenuItem1.Text = "Attendance Logs";
            this.attendanceLogsToolStripMenuItem1.Click += new System.EventHandler(this.attendanceLogsToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(294, 26);
            this.toolStripMenuItem2.Text = "Customize Device Logs Report";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.frm_CustomizeDeviceLogsReport_Click);
            // 
            // deviceLogsToolStripMenuItem1
            // 
            this.deviceLogsToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("deviceLogsToolStripMenuItem1.Image")));
            this.deviceLogsToolStripMenuItem1.Name = "deviceLogsToolStripMenuItem1";
            this.deviceLogsToolStripMenuItem1.Size = new System.Drawing.Size(294, 26);
            this.deviceLogsToolStripMenuItem1.Text = "Device Logs";
            this.deviceLogsToolStripMenuItem1.Click += new System.EventHandler(this.deviceLogsToolStripMenuItem1_Click);
            // 
            // deviceLogMatrixToolStripMenuItem
            // 
            this.deviceLogMatrixToolStripMenuItem.Name = "deviceLogMatrixToolStripMenuItem";
            this.deviceLogMatrixToolStripMenuItem.Size = new System.Drawing.Size(294, 26);
            this.deviceLogMatrixToolStripMenuItem.Text = "Device Log Matrix";
            this.deviceLogMatrixToolStripMenuItem.Click += new System.EventHandler(this.deviceLogMatrixToolStripMenuItem_Click);
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleHorizontalToolStripMenuItem,
            this.titleVerticalToolStripMenuItem,
            this.arrangeIconToolStripMenuItem,
            this.cascadeToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.CustomizeStatusCodeToolStripMenuItem});
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Size = new System.Drawing.Size(84, 24);
            this.windowsToolStripMenuItem.Text = "Windows";
            this.windowsToolStripMenuItem.Visible = false;
            // 
            // titleHorizontalToolStripMenuItem
            // 
            this.titleHorizontalToolStripMenuItem.Name = "titleHorizontalToolStripMenuItem";
            this.titleHorizontalToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.titleHorizontalToolStripMenuItem.Text = "Title Horizontal";
            this.titleHorizontalToolStripMenuItem.Click += new System.EventHandler(this.titleHorizontalToolStripMenuItem_Click);
            // 
            // titleVerticalToolStripMenuItem
            // 
            this.titleVerticalToolStripMenuItem.Name = "titleVerticalToolStripMenuItem";
            this.titleVerticalToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.titleVerticalToolStripMenuItem.Text = "Title Vertical";
            this.titleVerticalToolStripMenuItem.Click += new System.EventHandler(this.titleVerticalToolStripMenuItem_Click);
            // 
            // arrangeIconToolStripMenuItem
            // 
            this.arrangeIconToolStripMenuItem.Name = "arrangeIconToolStripMenuItem";
            this.arrangeIconToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.arrangeIconToolStripMenuItem.Text = "Arrange Icon";
            this.arrangeIconToolStripMenuItem.Click += new System.EventHandler(this.arrangeIconToolStripMenuItem_Click);
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.cascadeToolStripMenuItem.Text = "Cascade .";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.closeAllToolStripMenuItem.Text = "Close All .";
            this.closeAllToolStripMenuItem.Visible = false;
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            // 
            // CustomizeStatusCodeToolStripMenuItem
            // 
            this.CustomizeStatusCodeToolStripMenuItem.Name = "CustomizeStatusCodeToolStripMenuItem";
            this.CustomizeStatusCodeToolStripMenuItem.Size = new System.Drawing.Size(244, 26);
            this.CustomizeStatusCodeToolStripMenuItem.Text = "Customize Status Code";
            this.CustomizeStatusCodeToolStripMenuItem.Click += new System.EventHandler(this.CustomizeStatusCodeToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutAlvovoToolStripMenuItem,
            this.supportFAQsToolStripMenuItem,
            this.helpManualToolStripMenuItem,
            this.partnerDetailsToolStripMenuItem,
            this.lMSLoginToolStripMenuItem,
            this.ContactUsToolStripMenuItem,
            this.queryTriggeringToolStripMenuItem,
            this.eBioToolStripMenuItem,
            this.restAPIToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutAlvovoToolStripMenuItem
            // 
            this.aboutAlvovoToolStripMenuItem.Name = "aboutAlvovoToolStripMenuItem";
            this.aboutAlvovoToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.aboutAlvovoToolStripMenuItem.Text = "About SmartOffice";
            this.aboutAlvovoToolStripMenuItem.Click += new System.EventHandler(this.aboutAlvovoToolStripMenuItem_Click);
            // 
            // supportFAQsToolStripMenuItem
            // 
            this.supportFAQsToolStripMenuItem.Name = "supportFAQsToolStripMenuItem";
            this.supportFAQsToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.supportFAQsToolStripMenuItem.Text = "Support FAQ\'s";
            this.supportFAQsToolStripMenuItem.Click += new System.EventHandler(this.supportFAQsToolStripMenuItem_Click);
            // 
            // helpManualToolStripMenuItem
            // 
            this.helpManualToolStripMenuItem.Name = "helpManualToolStripMenuItem";
            this.helpManualToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.helpManualToolStripMenuItem.Text = "Help Manual";
            this.helpManualToolStripMenuItem.Click += new System.EventHandler(this.helpManualToolStripMenuItem_Click);
            // 
            // partnerDetailsToolStripMenuItem
            // 
            this.partnerDetailsToolStripMenuItem.Name = "partnerDetailsToolStripMenuItem";
            this.partnerDetailsToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.partnerDetailsToolStripMenuItem.Text = "Partner Details";
            this.partnerDetailsToolStripMenuItem.Click += new System.EventHandler(this.partnerDetailsToolStripMenuItem_Click);
            // 
            // lMSLoginToolStripMenuItem
            // 
            this.lMSLoginToolStripMenuItem.Name = "lMSLoginToolStripMenuItem";
            this.lMSLoginToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.lMSLoginToolStripMenuItem.Text = "LMS Login";
            this.lMSLoginToolStripMenuItem.Visible = false;
            this.lMSLoginToolStripMenuItem.Click += new System.EventHandler(this.lMSLoginToolStripMenuItem_Click);
            // 
            // ContactUsToolStripMenuItem
            // 
            this.ContactUsToolStripMenuItem.Name = "ContactUsToolStripMenuItem";
            this.ContactUsToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.ContactUsToolStripMenuItem.Text = "Contact Us";
            this.ContactUsToolStripMenuItem.Click += new System.EventHandler(this.ContactUsToolStripMenuItem_Click);
            // 
            // queryTriggeringToolStripMenuItem
            // 
            this.queryTriggeringToolStripMenuItem.Name = "queryTriggeringToolStripMenuItem";
            this.queryTriggeringToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.queryTriggeringToolStripMenuItem.Text = "Query Triggering";
            this.queryTriggeringToolStripMenuItem.Visible = false;
            this.queryTriggeringToolStripMenuItem.Click += new System.EventHandler(this.queryTriggeringToolStripMenuItem_Click);
            // 
            // eBioToolStripMenuItem
            // 
            this.eBioToolStripMenuItem.Name = "eBioToolStripMenuItem";
            this.eBioToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.eBioToolStripMenuItem.Text = "eBio";
            this.eBioToolStripMenuItem.Visible = false;
            this.eBioToolStripMenuItem.Click += new System.EventHandler(this.eBioToolStripMenuItem_Click);
            // 
            // restAPIToolStripMenuItem
            // 
            this.restAPIToolStripMenuItem.Name = "restAPIToolStripMenuItem";
            this.restAPIToolStripMenuItem.Size = new System.Drawing.Size(216, 26);
            this.restAPIToolStripMenuItem.Text = "Rest API";
            this.restAPIToolStripMenuItem.Click += new System.EventHandler(this.restAPIToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_systemUser,
            this.toolStripSeparator15,
            this.toolStripButton_Company,
            this.toolStripButton_Department,
            this.toolStripButton_Employees,
            this.toolStripSeparator16,
            this.toolStripButton_shift,
            this.toolStripButton_employeeShift,
            this.toolStripButton_DepartmentShift,
            this.toolStripButton_EmpLeaveEntries,
            this.toolStripButton_EmployeeODEntries,
            this.toolStripSeparator17,
            this.toolStripButton_Devices,
            this.toolStripButton_DeviceLogs,
            this.toolStripSeparator18,
            this.toolStripButton_DailyAtt,
            this.toolStripButton_monthlyAtt,
            this.toolStripSeparator20});
            this.toolStrip1.Location = new System.Drawing.Point(0, 28);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1599, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_systemUser
            // 
            this.toolStripButton_systemUser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_systemUser.Image")));
            this.toolStripButton_systemUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_systemUser.Name = "toolStripButton_systemUser";
            this.toolStripButton_systemUser.Size = new System.Drawing.Size(113, 24);
            this.toolStripButton_systemUser.Text = "System User";
            this.toolStripButton_systemUser.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButton_Company
            // 
            this.toolStripButton_Company.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Company.Image")));
            this.toolStripButton_Company.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Company.Name = "toolStripButton_Company";
            this.toolStripButton_Company.Size = new System.Drawing.Size(96, 24);
            this.toolStripButton_Company.Text = "Company";
            this.toolStripButton_Company.Click += new System.EventHandler(this.toolStripButton_Company_Click);
            // 
            // toolStripButton_Department
            // 
            this.toolStripButton_Department.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Department.Image")));
            this.toolStripButton_Department.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Department.Name = "toolStripButton_Department";
            this.toolStripButton_Department.Size = new System.Drawing.Size(113, 24);
            this.toolStripButton_Department.Text = "Department";
            this.toolStripButton_Department.Click += new System.EventHandler(this.toolStripButton_Department_Click);
            // 
            // toolStripButton_Employees
            // 
            this.toolStripButton_Employees.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Employees.Image")));
            this.toolStripButton_Employees.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Employees.Name = "toolStripButton_Employees";
            this.toolStripButton_Employees.Size = new System.Drawing.Size(105, 24);
            this.toolStripButton_Employees.Text = "Employees";
            this.toolStripButton_Employees.Click += new System.EventHandler(this.toolStripButton_Employees_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButton_shift
            // 
            this.toolStripButton_shift.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_shift.Image")));
            this.toolStripButton_shift.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_shift.Name = "toolStripButton_shift";
            this.toolStripButton_shift.Size = new System.Drawing.Size(63, 24);
            this.toolStripButton_shift.Text = "Shift";
            this.toolStripButton_shift.Click += new System.EventHandler(this.toolStripButton_shift_Click);
            // 
            // toolStripButton_employeeShift
            // 
            this.toolStripButton_employeeShift.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_employeeShift.Image")));
            this.toolStripButton_employeeShift.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_employeeShift.Name = "toolStripButton_employeeShift";
            this.toolStripButton_employeeShift.Size = new System.Drawing.Size(133, 24);
            this.toolStripButton_employeeShift.Text = "Employee Shift";
            this.toolStripButton_employeeShift.Click += new System.EventHandler(this.toolStripButton_employeeShift_Click);
            // 
            // toolStripButton_DepartmentShift
            // 
            this.toolStripButton_DepartmentShift.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_DepartmentShift.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DepartmentShift.Image")));
            this.toolStripButton_DepartmentShift.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DepartmentShift.Name = "toolStripButton_DepartmentShift";
            this.toolStripButton_DepartmentShift.Size = new System.Drawing.Size(29, 24);
            this.toolStripButton_DepartmentShift.Text = "Department Shift";
            this.toolStripButton_DepartmentShift.Click += new System.EventHandler(this.toolStripButton_DepartmentShift_Click);
            // 
            // toolStripButton_EmpLeaveEntries
            // 
            this.toolStripButton_EmpLeaveEntries.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EmpLeaveEntries.Image")));
            this.toolStripButton_EmpLeaveEntries.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_EmpLeaveEntries.Name = "toolStripButton_EmpLeaveEntries";
            this.toolStripButton_EmpLeaveEntries.Size = new System.Drawing.Size(189, 24);
            this.toolStripButton_EmpLeaveEntries.Text = "Employee Leave Entries";
            this.toolStripButton_EmpLeaveEntries.Click += new System.EventHandler(this.toolStripButton_EmpLeaveEntries_Click);
            // 
            // toolStripButton_EmployeeODEntries
            // 
            this.toolStripButton_EmployeeODEntries.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EmployeeODEntries.Image")));
            this.toolStripButton_EmployeeODEntries.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_EmployeeODEntries.Name = "toolStripButton_EmployeeODEntries";
            this.toolStripButton_EmployeeODEntries.Size = new System.Drawing.Size(188, 24);
            this.toolStripButton_EmployeeODEntries.Text = "Employee Special Entry";
            this.toolStripButton_EmployeeODEntries.Click += new System.EventHandler(this.toolStripButton_EmployeeODEntries_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButton_Devices
            // 
            this.toolStripButton_Devices.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Devices.Image")));
            this.toolStripButton_Devices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Devices.Name = "toolStripButton_Devices";
            this.toolStripButton_Devices.Size = new System.Drawing.Size(78, 24);
            this.toolStripButton_Devices.Text = "Device";
            this.toolStripButton_Devices.Click += new System.EventHandler(this.toolStripButton_Devices_Click);
            // 
            // toolStripButton_DeviceLogs
            // 
            this.toolStripButton_DeviceLogs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DeviceLogs.Image")));
            this.toolStripButton_DeviceLogs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DeviceLogs.Name = "toolStripButton_DeviceLogs";
            this.toolStripButton_DeviceLogs.Size = new System.Drawing.Size(113, 24);
            this.toolStripButton_DeviceLogs.Text = "Device Logs";
            this.toolStripButton_DeviceLogs.Click += new System.EventHandler(this.toolStripButton_DeviceLogs_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButton_DailyAtt
            // 
            this.toolStripButton_DailyAtt.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DailyAtt.Image")));
            this.toolStripButton_DailyAtt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DailyAtt.Name = "toolStripButton_DailyAtt";
            this.toolStripButton_DailyAtt.Size = new System.Drawing.Size(140, 24);
            this.toolStripButton_DailyAtt.Text = "Daily Att Report";
            this.toolStripButton_DailyAtt.Click += new System.EventHandler(this.toolStripButton_DailyAtt_Click);
            // 
            // toolStripButton_monthlyAtt
            // 
            this.toolStripButton_monthlyAtt.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_monthlyAtt.Image")));
            this.toolStripButton_monthlyAtt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_monthlyAtt.Name = "toolStripButton_monthlyAtt";
            this.toolStripButton_monthlyAtt.Size = new System.Drawing.Size(160, 24);
            this.toolStripButton_monthlyAtt.Text = "Monthly Att Report";
            this.toolStripButton_monthlyAtt.Click += new System.EventHandler(this.toolStripButton_monthlyAtt_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 27);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel_LoginUser,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabelRole,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel_LoginTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 424);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1599, 26);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(89, 20);
            this.toolStripStatusLabel1.Text = "Login User:";
            // 
            // toolStripStatusLabel_LoginUser
            // 
            this.toolStripStatusLabel_LoginUser.Name = "toolStripStatusLabel_LoginUser";
            this.toolStripStatusLabel_LoginUser.Size = new System.Drawing.Size(201, 20);
            this.toolStripStatusLabel_LoginUser.Text = "                                                ";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusLabel4.Text = "    |    ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(44, 20);
            this.toolStripStatusLabel2.Text = "Role:";
            // 
            // toolStripStatusLabelRole
            // 
            this.toolStripStatusLabelRole.Name = "toolStripStatusLabelRole";
            this.toolStripStatusLabelRole.Size = new System.Drawing.Size(201, 20);
            this.toolStripStatusLabelRole.Text = "                                                ";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusLabel5.Text = "    |    ";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(91, 20);
            this.toolStripStatusLabel3.Text = "Login Time:";
            // 
            // toolStripStatusLabel_LoginTime
            // 
            this.toolStripStatusLabel_LoginTime.Name = "toolStripStatusLabel_LoginTime";
            this.toolStripStatusLabel_LoginTime.Size = new System.Drawing.Size(201, 20);
            this.toolStripStatusLabel_LoginTime.Text = "                                                ";
            // 
            // drp_DeviceType
            // 
            this.drp_DeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_DeviceType.FormattingEnabled = true;
            this.drp_DeviceType.Location = new System.Drawing.Point(1125, 1);
            this.drp_DeviceType.Margin = new System.Windows.Forms.Padding(4);
            this.drp_DeviceType.Name = "drp_DeviceType";
            this.drp_DeviceType.Size = new System.Drawing.Size(160, 24);
            this.drp_DeviceType.TabIndex = 4;
            this.drp_DeviceType.SelectedIndexChanged += new System.EventHandler(this.drp_DeviceType_SelectedIndexChanged);
            // 
            // lnk_Help
            // 
            this.lnk_Help.AutoSize = true;
            this.lnk_Help.Location = new System.Drawing.Point(924, 5);
            this.lnk_Help.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lnk_Help.Name = "lnk_Help";
            this.lnk_Help.Size = new System.Drawing.Size(192, 17);
            this.lnk_Help.TabIndex = 6;
            this.lnk_Help.TabStop = true;
            this.lnk_Help.Text = "Select Biometric Device Type";
            this.lnk_Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_Help_LinkClicked);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1599, 450);
            this.Controls.Add(this.lnk_Help);
            this.Controls.Add(this.drp_DeviceType);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Office Suite 10.1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
