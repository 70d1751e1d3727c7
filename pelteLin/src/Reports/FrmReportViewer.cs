/*
 * Displays locally processed RDLC reports in a maximized Windows Forms window. A caller constructs
 * frmReportViewer, fills its public fields with a report name, two data sources and any report
 * parameters, then shows it. The Load handler turns the name into a .rdlc file under the
 * application's Reports folder, attaches ReportDataSource1 and ReportDataSource2, applies every
 * non-null parameter and renders. The constructor hides the export button for non-admin users
 * unless they hold a specific permission id. On closing, the form releases the viewer's sandbox
 * app domain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin.Reports
{
    /// <summary>
    /// Inputs are public fields, not constructor arguments. They must be assigned after
    /// construction and before the form is shown, because they are only read when the Load event
    /// fires.
    /// </summary>
    public class frmReportViewer : Form
    {
        /// <summary>
        /// Attached to LocalReport.DataSources in Load. Each must carry the dataset name that the
        /// chosen .rdlc file declares, or the report cannot bind its data.
        /// </summary>
        public ReportDataSource ReportDataSource1;
        public ReportDataSource ReportDataSource2;
        public ReportDataSource ReportDataSource3;
        /// <summary>
        /// Chooses the .rdlc file in Load by exact, case-sensitive comparison with the switch
        /// labels. Punctuation must match too, such as the single run-time backslash in the
        /// LateBy/EarlyBy label and the en dash in the Present/Absent labels.
        /// </summary>
        public string ReportName;
        /// <summary>
        /// Applied in one SetParameters call, right after objReportParameter; a null list is simply
        /// skipped.
        /// </summary>
        public List<ReportParameter> objReportParameterList;
        public ReportParameter objReportParameter;
        /// <summary>
        /// Optional header-caption parameters. Each non-null one is passed to SetParameters on its
        /// own in Load, so its Name must match a parameter declared in the selected report
        /// definition.
        /// </summary>
        public ReportParameter RpEmployeeHeaderText;
        public ReportParameter RpEmpCodeHeaderText;
        public ReportParameter RpEmpNameHeaderText;
        public ReportParameter RpCompanyHeaderText;
        public ReportParameter RpDepartmentHeaderText;
        public ReportParameter RpCategoryHeaderText;
        public ReportParameter RpGradeHeaderText;
        public ReportParameter RpTeamHeaderText;
        public ReportParameter RpEmploymentTypeHeaderText;
        public ReportParameter RpDesignationHeaderText;
        public ReportParameter RpPercentageText;
        /// <summary>
        /// Generic optional parameters, applied after RpEmployeeHeaderText and before the remaining
        /// header-text fields; null ones are skipped.
        /// </summary>
        public ReportParameter ReportParameter1;
        public ReportParameter ReportParameter2;
        public ReportParameter ReportParameter3;
        public ReportParameter ReportParameter4;
        public ReportParameter ReportParameter5;
        public ReportParameter ReportParameter6;

        /// <summary>
        /// Designer container, disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent. The permission check, Load and FormClosing all
        /// dereference it, so it must exist before any of them runs.
        /// </summary>
        private ReportViewer reportViewer1;

        /// <summary>
        /// Builds the controls first, because the permission check writes to reportViewer1, which
        /// stays null until InitializeComponent has run.
        /// </summary>
        public frmReportViewer()
        {
            InitializeComponent();
            // Users whose IsAdmin converts to true skip the check, so the export button keeps the
            // viewer's default visibility for them.
            if (!Convert.ToBoolean(User.objSystemUser.IsAdmin))
            {
                CheclLoginUserPermission();
            }
        }

        /// <summary>
        /// Hides the export button, then turns it back on if any id in the current user's
        /// PermissionIds equals 84 after a cast to short. The loop does not stop at a match, but
        /// nothing inside it sets the flag back to false, so later ids cannot hide it again. An
        /// empty collection leaves export hidden. Example: ids {12, 84, 90} end with the button
        /// shown; {12, 90} end with it hidden.
        /// </summary>
        private void CheclLoginUserPermission()
        {
            reportViewer1.ShowExportButton = false;
            foreach (var item in User.objSystemUser.PermissionIds)
            {
                if ((short)item == 84)
                {
                    reportViewer1.ShowExportButton = true;
                }
            }
        }

        /// <summary>
        /// Runs once when the form is first shown, in a fixed order: choose the report file, reset
        /// and attach data, apply parameters, then render. The path has to be set before
        /// SetParameters, because parameters are resolved against the definition that the path
        /// loads.
        /// </summary>
        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            // Local mode makes the viewer read the .rdlc file and process the supplied data in
            // this process, which is what ReportPath and DataSources below rely on.
            this.reportViewer1.ProcessingMode = ProcessingMode.Local;
            // Maps each display name to a file under the application base directory's Reports
            // folder, so those files must be deployed beside the executable. A name that matches
            // no label leaves ReportPath unchanged, and no branch reports it. Example: "Muster
            // Roll Report" loads Reports/MusterRoleReport.rdlc.
            switch (ReportName)
            {
                case "Daily Basic Attendance Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_BasicReport.rdlc";
                    break;
                case "Daily Detailed Attendance Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_DetailedReport.rdlc";
                    break;
                case "OS Personal Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/WeeklyReport.rdlc";
                    break;
                case "Daily Summary Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_SummaryReport.rdlc";
                    break;
                case "Daily Detailed Summary Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/WorkDurationReport.rdlc";
                    break;
                case "In Out Duration Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/EmployeeInOutDuration.rdlc";
                    break;
                case "LateBy\\EarlyBy Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_LateByEarlyByReport.rdlc";
                    break;
                case "Summary Report Single Page":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_SummaryReportSinglePage.rdlc";
                    break;
                case "In Out Punch Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_InOutPunchReport.rdlc";
                    break;
                case "Daily Detailed Status Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_DetailedStatusReport.rdlc";
                    break;
                case "Log Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/LogReport.rdlc";
                    break;
                case "Device Log Duration Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DeviceLogDurationReport.rdlc";
                    break;
                case "DailyCustomizeReport1Name":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyCustomizeReport1Name.rdlc";
                    break;
                case "DailyCustomizeReport2Name":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyCustomizeReport2Name.rdlc";
                    break;
                case "DailyCustomizeReport3Name":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyCustomizeReport3Name.rdlc";
                    break;
                case "Daily Basic Attendance Report Employee Wise":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_BasicReport_EmployeeWise.rdlc";
                    break;
                case "Daily Detailed Attendance Report Employee Wise":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_DetailedReport_EmployeeWise.rdlc";
                    break;
                case "Daily Summary Report Employee Wise":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_SummaryReport_EmployeeWise.rdlc";
                    break;
                case "Daily Detailed Summary Report Employee Wise":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/WorkDurationReport_EmployeeWise.rdlc";
                    break;
                case "In Out Duration Report Employee Wise":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/EmployeeInOutDuration_EmployeeWise.rdlc";
                    break;
                case "In Out Punch Report Employee Wise":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_InOutPunchReport_EmployeeWise.rdlc";
                    break;
                case "Monthly Basic Attendance Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/Monthly_BasicReport.rdlc";
                    break;
                case "Monthly Detailed Attendance Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/Monthly_DetailedReport.rdlc";
                    break;
                case "Monthly Summary Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/Monthly_SummaryReport.rdlc";
                    break;
                case "Work Duration Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/Monthly_WorkDurationReport.rdlc";
                    break;
                case "Monthly Period Wise Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/Monthly_PeriodWiseReport.rdlc";
                    break;
                case "OT Summary Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/Monthly_OTSummaryReport.rdlc";
                    break;
                case "OT1 OT2 Summary Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/Monthly_OT1OT2SummaryReport.rdlc";
                    break;
                case "MonthlyCustomizeReport1Name":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/MonthlyCustomizeReport1Name.rdlc";
                    break;
                case "MonthlyCustomizeReport2Name":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/MonthlyCustomizeReport2Name.rdlc";
                    break;
                case "MonthlyCustomizeReport3Name":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/MonthlyCustomizeReport3Name.rdlc";
                    break;
                case "Yearly Summary Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/Yearly_SummaryReport.rdlc";
                    break;
                // The three leave, restricted-holiday and comp-off entry names share
                // LeaveEntriesReport.rdlc. Any difference between them has to come from the data
                // sources and parameters the caller passes in.
                case "Employee Leave Entries":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/LeaveEntriesReport.rdlc";
                    break;
                case "Employees Restricted Holiday Entries":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/LeaveEntriesReport.rdlc";
                    break;
                case "Employees Comp Off Entries":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/LeaveEntriesReport.rdlc";
                    break;
                case "Employee Leave Summary":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/EmployeeLeaveSummaryReport.rdlc";
                    break;
                case "Employee Out Door Entries":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/OutDoorEntriesReport.rdlc";
                    break;
                case "Random Check Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/EmployeeRandomCheckReport.rdlc";
                    break;
                case "Continuous Abnormality Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/ContinuousAbnormalityReport.rdlc";
                    break;
                case "Employee Graph Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/EmployeeGraph.rdlc";
                    break;
                case "Department Graph Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DepartmentGraph.rdlc";
                    break;
                case "Company Graph Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/CompanyGraph.rdlc";
                    break;
                case "GenerateMemoSummary":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/GenerateMemoSummary.rdlc";
                    break;
                case "GenerateMemoIndividual":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/GenerateMemoIndividual.rdlc";
                    break;
                // Working and resigned employee details load the same file,
                // EmployeeDetails_Reports.rdlc. The two differ only in what the caller supplies.
                case "Employee Details Report(Working)":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/EmployeeDetails_Reports.rdlc";
                    break;
                case "Employee Details Report(Resigned)":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/EmployeeDetails_Reports.rdlc";
                    break;
                case "Employee Customize Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_CustomizeReport.rdlc";
                    break;
                case "Employee Customize Report Group1":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendance_CustomizeReportGroup1.rdlc";
                    break;
                case "Classified Aggregate Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/ClassifiedAggregateReport.rdlc";
                    break;
                case "Daily Attendance Multi Shift Detailed Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendanceMultiShift_DetailedReport.rdlc";
                    break;
                case "Daily Attendance Multi Shift Basic Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendanceMultiShift_BasicReport.rdlc";
                    break;
                case "Daily Attendance Multi Shift Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/DailyAttendanceMultiShiftReport.rdlc";
                    break;
                // These labels contain a backslash and an en dash, not a hyphen. Callers must pass
                // identical characters for a match.
                case "Present\\Absent Count – Daily":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/MultiShiftDailyAttendance_PresentCountReport.rdlc";
                    break;
                case "Present\\Absent Count – Weekly":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/MultiShiftWeeklyPresentAbsentCountReport.rdlc";
                    break;
                case "Present\\Absent Count – Monthly":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/MultiShiftMonthlyPresentAbsentCountReport.rdlc";
                    break;
                case "WeeklyOff Holiday Present Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/WeeklyOffHolidayPresentReport.rdlc";
                    break;
                case "Shift Group Wise Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/ShiftGroupWiseMultiShiftReport.rdlc";
                    break;
                case "Form J Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/FormJReport.rdlc";
                    break;
                case "Muster Roll Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/MusterRoleReport.rdlc";
                    break;
                case "Monthly Matrix Report":
                    reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/MonthlyMatrixReport.rdlc";
                    break;
            }            
            // Clearing first ensures that only the two sources added below are attached, in the
            // order ReportDataSource1 then ReportDataSource2.
            reportViewer1.LocalReport.DataSources.Clear();
            // LocalReport has external images and hyperlinks off by default. Enabling them lets
            // report definitions reference images outside the report and render clickable links.
            this.reportViewer1.LocalReport.EnableExternalImages = true;
            this.reportViewer1.LocalReport.EnableHyperlinks = true;
            reportViewer1.LocalReport.DataSources.Add(ReportDataSource1);
            reportViewer1.LocalReport.DataSources.Add(ReportDataSource2);
            // Each non-null parameter field gets its own SetParameters call and null fields are
            // skipped, so callers set only the parameters their chosen report declares.
            if (objReportParameter != null)
            {
                reportViewer1.LocalReport.SetParameters(objReportParameter);
            }
            if (objReportParameterList != null)
            {
                reportViewer1.LocalReport.SetParameters(objReportParameterList);
            }

            if (RpEmployeeHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpEmployeeHeaderText);
            }
            if (ReportParameter1 != null)
            {
                reportViewer1.LocalReport.SetParameters(ReportParameter1);
            }
            if (ReportParameter2 != null)
            {
                reportViewer1.LocalReport.SetParameters(ReportParameter2);
            }
            if (ReportParameter3 != null)
            {
                reportViewer1.LocalReport.SetParameters(ReportParameter3);
            }
            if (ReportParameter4 != null)
            {
                reportViewer1.LocalReport.SetParameters(ReportParameter4);
            }
            if (ReportParameter5 != null)
            {
                reportViewer1.LocalReport.SetParameters(ReportParameter5);
            }
            if (ReportParameter6 != null)
            {
                reportViewer1.LocalReport.SetParameters(ReportParameter6);
            }

            // The remaining header-caption fields follow, each skipped when null, with
            // RpPercentageText applied last.
            if (RpEmpCodeHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpEmpCodeHeaderText);
            }
            if (RpEmpNameHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpEmpNameHeaderText);
            }
            if (RpCompanyHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpCompanyHeaderText);
            }
            if (RpDepartmentHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpDepartmentHeaderText);
            }
            if (RpCategoryHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpCategoryHeaderText);
            }
            if (RpTeamHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpTeamHeaderText);
            }
            if (RpGradeHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpGradeHeaderText);
            }
            if (RpEmploymentTypeHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpEmploymentTypeHeaderText);
            }
            if (RpDesignationHeaderText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpDesignationHeaderText);
            }
            if (RpPercentageText != null)
            {
                reportViewer1.LocalReport.SetParameters(RpPercentageText);
            }
            // Rendering starts only here, once the path, data sources and parameters are all in
            // place.
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Releases the sandbox AppDomain that local report processing uses. This frees what the
        /// report engine loaded when the window closes, rather than holding it for the life of the
        /// process.
        /// </summary>
        private void frmReportViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose (disposing true) when the
        /// container exists. It then lets Form release its own resources, including child controls
        /// such as reportViewer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the viewer docked to fill the form and wires Load and FormClosing to the
        /// handlers above; without these subscriptions no report would ever be loaded or released.
        /// The 284x262 size only applies before the window opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer1 = new ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(284, 262);
            this.reportViewer1.TabIndex = 0;
            // 
            // frmReportViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(284, 262);
            this.Controls.Add(this.reportViewer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmReportViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Smart Office- Report Viewer";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.frmReportViewer_FormClosing);
            this.Load += new EventHandler(this.frmReportViewer_Load);
            this.ResumeLayout(false);
        }
    }
}
