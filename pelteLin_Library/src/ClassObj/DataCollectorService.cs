/*
 * Gathers the settings for a background collector: attendance and device log export files, FTP
 * upload with an optional proxy, scheduled mail and SMS sends, and employee bio sync. Most tasks
 * pair an int switch with a schedule time or interval and a LastRun string. Times, intervals,
 * paths and ports are kept as strings, so parsing them is left to whoever reads them. The class
 * only stores values and has no behaviour.
 */
namespace pelteLin_Library.ClassObj
{
    public class DataCollectorService
    {
        /// <summary>
        /// The Att-prefixed file settings (separator, extension, name format, prefix switch and
        /// prefix text) are a second set beside FieldSeparator, FileExtension, FileNameFormat,
        /// IsPrefix and PrefixText further down. Nothing here ties the two sets together.
        /// </summary>
        public string AttFieldSeparator { get; set; }
        public string AttFileExtension { get; set; }
        public string AttFileNameFormat { get; set; }
        public int AttIsPrefix { get; set; }
        public string AttPrefixText { get; set; }
        public string CheckMisedLogsDays { get; set; }
        public string CheckedDeviceIds { get; set; }
        public int CreateFileLastDownload { get; set; }
        public string DeviceLogsInterval { get; set; }
        public string DeviceLogsLastRun { get; set; }
        public string DeviceLogsScheduledTime { get; set; }
        public string ExportAttlogsPath { get; set; }
        public string ExportDevicelogsPath { get; set; }
        public string FTPAttendanceLogsPath { get; set; }
        public string FTPDeviceLogsPath { get; set; }
        public string FTPPassword { get; set; }
        /// <summary>
        /// The proxy port is a string, not a number. It pairs with FTPProxyServer and the
        /// IsProxyEnable switch.
        /// </summary>
        public string FTPProxyPort { get; set; }
        public string FTPProxyServer { get; set; }
        public string FTPUserName { get; set; }
        public string FieldSeparator { get; set; }
        public string FileExtension { get; set; }
        public string FileNameFormat { get; set; }
        /// <summary>
        /// Switches from here on are int rather than bool, so tests on them must compare numbers.
        /// </summary>
        public int IsCaptureLogs { get; set; }
        public int IsClearAfterDownload { get; set; }
        public int IsCollectDeviceLogs { get; set; }
        public int IsDownloadOnCloud { get; set; }
        public int IsExportLogs { get; set; }
        public int IsFTPUpload { get; set; }
        public int IsPrefix { get; set; }
        public int IsProxyEnable { get; set; }
        public string PrefixText { get; set; }
        public string SendAttLogLastRun { get; set; }
        public string SendAttLogSchedule { get; set; }
        public int SendAttendanceLogs { get; set; }
        public int SendMailAbsent { get; set; }
        public string SendMailAbsentLastRun { get; set; }
        public string SendMailAbsentSchTime { get; set; }
        public int SendMailAll { get; set; }
        public string SendMailAllLastRun { get; set; }
        public string SendMailAllSchedule { get; set; }
        public int SendMailLateEarly { get; set; }
        public string SendMailLateEarlyLastRun { get; set; }
        public string SendMailLateEarlySchTime { get; set; }
        /// <summary>
        /// The all-in-out SMS task has a last-run value and the numeric SendSMSInterval in place of
        /// a scheduled-time string. The first-in, last-out and no-punch tasks use a scheduled time
        /// instead.
        /// </summary>
        public int SendSMSAllInOut { get; set; }
        public string SendSMSFirstInScheduledTime { get; set; }
        public string SendSMSForAllInOutLastRun { get; set; }
        public string SendSMSForFirstInLastRun { get; set; }
        public string SendSMSForLastOutLastRun { get; set; }
        public string SendSMSForNoPunchLastRun { get; set; }
        public int SendSMSInterval { get; set; }
        public int SendSMSIsFirstIn { get; set; }
        public int SendSMSIsLastOut { get; set; }
        public int SendSMSIsNoPunches { get; set; }
        public string SendSMSLastOutScheduledTime { get; set; }
        public string SendSMSNoPunchScheduledTime { get; set; }
        public int StartFromLastRunForAttLogs { get; set; }
        public string SyncEmpBioLastRun { get; set; }
        /// <summary>
        /// SyncEmpInterval is an int while DeviceLogsInterval is a string, so the two intervals
        /// must be read differently.
        /// </summary>
        public int SyncEmpInterval { get; set; }
        public int SyncEmployeeBio { get; set; }
    }
}
