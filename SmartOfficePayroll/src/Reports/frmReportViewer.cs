/*
 * Shows one local RDLC report in a maximized viewer. The Load handler reads everything from the
 * static GlobalReportViewerClass: the report file name, ten optional data source slots, a single
 * parameter, a parameter list and thirteen optional header-text and month parameters. It then
 * renders the report. Closing the form releases the viewer's sandbox app domain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace SmartOfficePayroll.Reports
{
    /// <summary>
    /// Full-screen viewer for one local payroll report. The report screens fill
    /// GlobalReportViewerClass (ReportName, data source slots, parameters) and then show this form;
    /// everything is read on Load, so values set after the form is created but before it is shown
    /// are picked up.
    /// </summary>
    public class frmReportViewer : Form
    {
        private IContainer components;
        private ReportViewer reportViewer1;

        public frmReportViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report definition is Reports/&lt;ReportName&gt;.rdlc beside the executable. Only the
        /// data source slots and parameters the screen set are handed on.
        /// </summary>
        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            this.reportViewer1.ProcessingMode = ProcessingMode.Local;
            // BaseDirectory ends with a path separator, so a ReportName of "Gratuity" gives the
            // path <base>Reports/Gratuity.rdlc.
            reportViewer1.LocalReport.ReportPath = AppDomain.CurrentDomain.BaseDirectory + "Reports/" + GlobalReportViewerClass.ReportName + ".rdlc";
            // The source list is emptied before the slots are added, so only the sources set in
            // the slots reach the report.
            reportViewer1.LocalReport.DataSources.Clear();
            this.reportViewer1.LocalReport.EnableExternalImages = true;
            this.reportViewer1.LocalReport.EnableHyperlinks = true;
            // A null slot is skipped. Each source that is set is matched to a dataset of the
            // report by its Name.
            foreach (ReportDataSource dataSource in new[] { GlobalReportViewerClass.ReportDataSource1, GlobalReportViewerClass.ReportDataSource2, GlobalReportViewerClass.ReportDataSource3, GlobalReportViewerClass.ReportDataSource4, GlobalReportViewerClass.ReportDataSource5, GlobalReportViewerClass.ReportDataSource6, GlobalReportViewerClass.ReportDataSource7, GlobalReportViewerClass.ReportDataSource8, GlobalReportViewerClass.ReportDataSource9, GlobalReportViewerClass.ReportDataSource10 })
            {
                if (dataSource != null)
                {
                    reportViewer1.LocalReport.DataSources.Add(dataSource);
                }
            }
            if (GlobalReportViewerClass.objReportParameter != null)
            {
                reportViewer1.LocalReport.SetParameters(GlobalReportViewerClass.objReportParameter);
            }
            // When both the single parameter and the list are set, both are applied, with the
            // single one first.
            if (GlobalReportViewerClass.objReportParameterList != null)
            {
                reportViewer1.LocalReport.SetParameters(GlobalReportViewerClass.objReportParameterList);
            }
            // Each header or month parameter is optional and is applied on its own only when it is
            // set.
            foreach (ReportParameter parameter in new[] { GlobalReportViewerClass.RpEmployeeHeaderText, GlobalReportViewerClass.RpEmpCodeHeaderText, GlobalReportViewerClass.RpEmpNameHeaderText, GlobalReportViewerClass.RpCompanyHeaderText, GlobalReportViewerClass.RpDepartmentHeaderText, GlobalReportViewerClass.RpCategoryHeaderText, GlobalReportViewerClass.RpGradeHeaderText, GlobalReportViewerClass.RpTeamHeaderText, GlobalReportViewerClass.RpEmploymentTypeHeaderText, GlobalReportViewerClass.RpDesignationHeaderText, GlobalReportViewerClass.RpPercentageText, GlobalReportViewerClass.RpFromMonth, GlobalReportViewerClass.RpToMonth })
            {
                if (parameter != null)
                {
                    reportViewer1.LocalReport.SetParameters(parameter);
                }
            }
            // The report is rendered only after all sources and parameters are in place.
            reportViewer1.RefreshReport();
        }

        private void frmReportViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the Load and FormClosing handlers, without which the
        /// report would never load or release its app domain.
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
            this.Name = "frmReportViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Report Viewer";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.frmReportViewer_FormClosing);
            this.Load += new EventHandler(this.frmReportViewer_Load);
            this.ResumeLayout(false);
        }
    }
}
