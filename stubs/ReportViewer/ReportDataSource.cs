// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource (report viewer library, not served on
// NuGet and not available under Mono): a named set of rows handed to a report, here a DataView or
// DataTable that the viewer shows in a grid.
namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}
