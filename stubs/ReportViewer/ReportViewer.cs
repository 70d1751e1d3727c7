// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (the report viewer control; its library is
// not served on NuGet and does not run under Mono). It renders no report layout: RefreshReport
// shows the report file name and the parameters as text, and each data source's rows in a grid,
// one tab per data source, so a report screen opens and shows what the code computed.
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly TextBox txt_Parameters;
        private readonly TabControl tab_DataSources;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ShowExportButton = true;
            txt_Parameters = new TextBox
            {
                Name = "txt_Parameters",
                Dock = DockStyle.Top,
                Height = 90,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical
            };
            tab_DataSources = new TabControl { Name = "tab_DataSources", Dock = DockStyle.Fill };
            Controls.Add(tab_DataSources);
            Controls.Add(txt_Parameters);
        }

        public LocalReport LocalReport { get; }

        public ProcessingMode ProcessingMode { get; set; }

        /// <summary>Kept as set; the stand-in has no export.</summary>
        public bool ShowExportButton { get; set; }

        public void RefreshReport()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Report: " + (string.IsNullOrEmpty(LocalReport.ReportPath) ? "(no report definition set)" : Path.GetFileName(LocalReport.ReportPath)));
            foreach (ReportParameter parameter in LocalReport.Parameters)
            {
                text.AppendLine(parameter.Name + " = " + parameter.Value);
            }
            txt_Parameters.Text = text.ToString();

            tab_DataSources.TabPages.Clear();
            foreach (ReportDataSource dataSource in LocalReport.DataSources)
            {
                // A screen may add a data source slot it left empty; there is nothing to show.
                if (dataSource == null)
                {
                    continue;
                }
                DataGridView grid = new DataGridView
                {
                    Name = "dg_" + dataSource.Name,
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false
                };
                TabPage page = new TabPage(dataSource.Name) { Name = dataSource.Name };
                page.Controls.Add(grid);
                tab_DataSources.TabPages.Add(page);
                grid.DataSource = dataSource.Value;
            }
        }
    }
}
