// Stand-in for Microsoft.Reporting.WinForms.ProcessingMode (report viewer library, not served on
// NuGet and not available under Mono). Only Local is used: reports are processed on this machine.
namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }
}
