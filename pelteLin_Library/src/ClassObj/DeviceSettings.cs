/*
 * Holds device download settings: the selected device ids in one string, a download interval, and
 * numeric switches for auto download, auto clear, downloading from the beginning and parallel
 * database download.
 */
namespace pelteLin_Library.ClassObj
{
    public class DeviceSettings
    {
        public string CheckedDeviceIds { get; set; }
        public short DownloadInterval { get; set; }
        public short IsAutoClearLogs { get; set; }
        public short IsAutoDownLoading { get; set; }
        public short IsDownLoadingFromBegining { get; set; }
        /// <summary>
        /// Unlike the short switches above, this one is an int.
        /// </summary>
        public int IsParallelDatabaseDownload { get; set; }
    }
}
