/*
 * Plain settings record for a custom report layout, holding nine numbered data-field slots of four
 * strings each, then file-level settings such as separator, extension, header and prefix flags.
 * Every member is a settable property with no logic, so any checks or defaults come from whoever
 * fills it.
 */
namespace pelteLin_Library.ClassObj
{
    public class CustomizeFormatSettingsReport
    {
        public string BreakInText { get; set; }
        public string BreakOutText { get; set; }
        /// <summary>
        /// CreateFileLastDownload and IsCoFirstLatPunch are ints, while IsEtimeTrackLiteFormat,
        /// IsPrefix and ShowHeader are shorts, so code copying these flags must keep each type.
        /// </summary>
        public int CreateFileLastDownload { get; set; }
        /// <summary>
        /// DataField1 to DataField9 each repeat the same four members: the field itself, its
        /// Format, Header and PrefixText. Adding a tenth slot means adding all four.
        /// </summary>
        public string DataField1 { get; set; }
        public string DataField1Format { get; set; }
        public string DataField1Header { get; set; }
        public string DataField1PrefixText { get; set; }
        public string DataField2 { get; set; }
        public string DataField2Format { get; set; }
        public string DataField2Header { get; set; }
        public string DataField2PrefixText { get; set; }
        public string DataField3 { get; set; }
        public string DataField3Format { get; set; }
        public string DataField3Header { get; set; }
        public string DataField3PrefixText { get; set; }
        public string DataField4 { get; set; }
        public string DataField4Format { get; set; }
        public string DataField4Header { get; set; }
        public string DataField4PrefixText { get; set; }
        public string DataField5 { get; set; }
        public string DataField5Format { get; set; }
        public string DataField5Header { get; set; }
        public string DataField5PrefixText { get; set; }
        public string DataField6 { get; set; }
        public string DataField6Format { get; set; }
        public string DataField6Header { get; set; }
        public string DataField6PrefixText { get; set; }
        public string DataField7 { get; set; }
        public string DataField7Format { get; set; }
        public string DataField7Header { get; set; }
        public string DataField7PrefixText { get; set; }
        public string DataField8 { get; set; }
        public string DataField8Format { get; set; }
        public string DataField8Header { get; set; }
        public string DataField8PrefixText { get; set; }
        public string DataField9 { get; set; }
        public string DataField9Format { get; set; }
        public string DataField9Header { get; set; }
        public string DataField9PrefixText { get; set; }
        public string EmpCodeSuffixText { get; set; }
        public string EmpDCodeSuffixText { get; set; }
        public string FieldSeparator { get; set; }
        public string FileExtension { get; set; }
        public string FileNameFormat { get; set; }
        public string InText { get; set; }
        public int IsCoFirstLatPunch { get; set; }
        public short IsEtimeTrackLiteFormat { get; set; }
        public short IsPrefix { get; set; }
        /// <summary>
        /// Held as a string rather than a DateTime, so its format is whatever the code filling it
        /// writes.
        /// </summary>
        public string LastLogDownloadDate { get; set; }
        public string OutText { get; set; }
        public string PrefixText { get; set; }
        public short ShowHeader { get; set; }
    }
}
