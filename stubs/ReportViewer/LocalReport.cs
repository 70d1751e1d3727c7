// Stand-in for Microsoft.Reporting.WinForms.LocalReport (report viewer library, not served on
// NuGet and not available under Mono). It keeps what the screens hand to a report: the report
// definition path, the data sources and the parameters. The definition file is not read and no
// layout is rendered: ReportViewer.RefreshReport shows the data and parameters as they are.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        public bool EnableExternalImages { get; set; }

        public bool EnableHyperlinks { get; set; }

        /// <summary>The parameters set so far, in the order their names were first set.</summary>
        internal IList<ReportParameter> Parameters => parameters;

        /// <summary>Sets one parameter; a name set again replaces the earlier value.</summary>
        public void SetParameters(ReportParameter parameter)
        {
            int index = parameters.FindIndex(p => p.Name == parameter.Name);
            if (index >= 0)
            {
                parameters[index] = parameter;
            }
            else
            {
                parameters.Add(parameter);
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                SetParameters(parameter);
            }
        }

        /// <summary>
        /// The stand-in runs no report expressions, so it holds no separate domain to release.
        /// </summary>
        public void ReleaseSandboxAppDomain()
        {
        }
    }
}
