/*
 * Maps attendance results onto a second database. It holds the connection details, the target
 * table, and one MappedField column name for each output value: in and out time, status, late by,
 * early by, overtime, and total and work duration. Several of those values also have a format
 * string, while in and out time have a null-value text and an int switch. Three reserved slots
 * each pair a column name with a fixed value. The class stores only strings and ints, so all
 * conversion is left to its callers.
 */
namespace pelteLin_Library.ClassObj
{
    public class ParallelAttExport
    {
        public string AttendanceDateMappedField { get; set; }
        public string Authentication { get; set; }
        public string DatabaseName { get; set; }
        public string DatabasePassword { get; set; }
        public string DatabaseServer { get; set; }
        public string DatabaseType { get; set; }
        public string EarlyByFormat { get; set; }
        public string EarlyByMappedField { get; set; }
        /// <summary>
        /// EmployeeCodeLength is a string, so it must be parsed before it can be used as a number.
        /// </summary>
        public string EmployeeCodeLength { get; set; }
        public string EmployeeCodeMappedField { get; set; }
        public string EmployeeCodePrefixText { get; set; }
        public string InTimeDateFormat { get; set; }
        public string InTimeMappedField { get; set; }
        public string InTimeNullValue { get; set; }
        /// <summary>
        /// This int switch pairs with EmployeeCodePrefixText.
        /// </summary>
        public int IsEmployeeCodePrefix { get; set; }
        public int IsInTimeDataTime { get; set; }
        public int IsOutTimeDataTime { get; set; }
        public int IsParallelAttExport { get; set; }
        public string LateByFormat { get; set; }
        public string LateByMappedField { get; set; }
        public string OutTimeDateFormat { get; set; }
        public string OutTimeMappedField { get; set; }
        public string OutTimeNullValue { get; set; }
        public string OverTimeFormat { get; set; }
        public string OverTimeMappedField { get; set; }
        public string PortNumber { get; set; }
        /// <summary>
        /// Each reserved slot pairs a column name with a value string, and the three slots are
        /// independent of each other.
        /// </summary>
        public string ReservedField1MappedField { get; set; }
        public string ReservedField1MappedFieldValue { get; set; }
        public string ReservedField2MappedField { get; set; }
        public string ReservedField2MappedFieldValue { get; set; }
        public string ReservedField3MappedField { get; set; }
        public string ReservedField3MappedFieldValue { get; set; }
        public string ServiceName { get; set; }
        public string ShiftBeginTimeMappedField { get; set; }
        public string ShiftCodeMappedField { get; set; }
        public string ShiftEndTimeMappedField { get; set; }
        public string StatusCodeMappedField { get; set; }
        public string StatusMappedField { get; set; }
        public string TableNameMappedField { get; set; }
        public string TotalDurationFormat { get; set; }
        public string TotalDurationMappedField { get; set; }
        public string UserName { get; set; }
        public string WorkDurationFormat { get; set; }
        public string WorkDurationMappedField { get; set; }
    }
}
