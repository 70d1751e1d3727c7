namespace TorroTec.Models
{
    /// <summary>
    /// Declares no members, so an instance carries no values.
    /// </summary>
    public class ImportExcelLogs
    {
    }
}
