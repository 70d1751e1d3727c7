// Stand-in for Microsoft.Reporting.WinForms.ReportParameter (report viewer library, not served on
// NuGet and not available under Mono): one named value handed to a report.
namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }
}
