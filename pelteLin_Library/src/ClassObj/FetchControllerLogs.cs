/*
 * Holds the connection details for a controller log database together with a set of name strings
 * used when reading it.
 */
namespace pelteLin_Library.ClassObj
{
    public class FetchControllerLogs
    {
        public string Authentication { get; set; }
        public string DatabaseName { get; set; }
        public string DatabasePassword { get; set; }
        public string DatabaseServer { get; set; }
        public string DatabaseType { get; set; }
        /// <summary>
        /// The fetch switch is a bool, and the port is a string rather than a number.
        /// </summary>
        public bool IsFetchContLogs { get; set; }
        public string PortNumber { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// The lowercase properties are all strings, including event_nameExcluded beside
        /// event_name. This class neither reads nor checks them.
        /// </summary>
        public string acc_monitor_log { get; set; }
        public string event_name { get; set; }
        public string event_nameExcluded { get; set; }
        public string event_point_name { get; set; }
        public string pin { get; set; }
        public string state { get; set; }
        public string time { get; set; }
    }
}
