// Typed DataSet Attendance (its .xsd and generated code are not in the repository): the report
// tables that the attendance report screens fill and hand to the report viewer (Reports/frmReportViewer),
// written by hand with the tables, columns and row members those screens use. The data source names the
// screens give are the table names.
using System;
using System.Data;

namespace pelteLin
{
    /// <summary>
    /// Declares eight nested table and row pairs: each table names itself in its constructor and
    /// declares its columns, and each row class wraps the column indexer in typed properties.
    /// Attendance adds none of these tables to its own Tables collection, so a caller constructs
    /// the table it needs directly. The typed rows come from two overrides: DataTable.NewRow calls
    /// NewRowFromBuilder, which builds the nested row class, and GetRowType reports that same
    /// class. A row is filled in three steps: the table's New…Row, then the property setters, then
    /// its Add…Row. Until the Add call, the row is detached and not in Rows.
    /// </summary>
    public class Attendance : DataSet
    {
        /// <summary>
        /// Four columns, all added by name only, so each is a string column. The from and to dates
        /// are kept as text, so a caller formats them before storing them, and nothing here parses
        /// or checks them.
        /// </summary>
        public class ReportHeaderFooterDataTable : DataTable
        {
            /// <summary>
            /// The string given to base becomes TableName, so renaming it changes the name that any
            /// lookup by table name has to match.
            /// </summary>
            public ReportHeaderFooterDataTable() : base("ReportHeaderFooter")
            {
                // Columns.Add with only a name creates a column of type string that allows DBNull,
                // which every new row holds until a value is set.
                Columns.Add("ReportName");
                Columns.Add("ReportFromDate");
                Columns.Add("ReportToDate");
                Columns.Add("LoginName");
            }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder below, so the object is already a
            /// ReportHeaderFooterRow and the cast cannot fail. The row it returns is not yet in
            /// Rows.
            /// </summary>
            public ReportHeaderFooterRow NewReportHeaderFooterRow() { return (ReportHeaderFooterRow)NewRow(); }

            /// <summary>
            /// Rows.Add throws ArgumentException if the row already belongs to this table or to
            /// another one, so each row from NewReportHeaderFooterRow can be added only once.
            /// </summary>
            public void AddReportHeaderFooterRow(ReportHeaderFooterRow row) { Rows.Add(row); }

            /// <summary>
            /// Tells DataTable which row class it holds, matching what NewRowFromBuilder creates.
            /// </summary>
            protected override Type GetRowType() { return typeof(ReportHeaderFooterRow); }

            /// <summary>
            /// Called by DataTable for every new row, which is why the internal row constructor is
            /// enough.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ReportHeaderFooterRow(builder); }
        }

        public class ReportHeaderFooterRow : DataRow
        {
            /// <summary>
            /// Internal, so code outside the assembly cannot create a row directly and goes through
            /// the table's NewReportHeaderFooterRow.
            /// </summary>
            internal ReportHeaderFooterRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The getter casts the stored object to string. A freshly created row holds DBNull
            /// here, so reading before setting throws InvalidCastException;
            /// row.IsNull("ReportName") checks first.
            /// </summary>
            public string ReportName { get { return (string)this["ReportName"]; } set { this["ReportName"] = value; } }

            /// <summary>
            /// Stored as text, so the caller decides the date format; two rows may hold differently
            /// formatted dates.
            /// </summary>
            public string ReportFromDate { get { return (string)this["ReportFromDate"]; } set { this["ReportFromDate"] = value; } }

            public string ReportToDate { get { return (string)this["ReportToDate"]; } set { this["ReportToDate"] = value; } }

            /// <summary>
            /// Same DBNull rule as ReportName: set it before reading it.
            /// </summary>
            public string LoginName { get { return (string)this["LoginName"]; } set { this["LoginName"] = value; } }
        }

        /// <summary>
        /// Eight columns. NumericCode is typed long and the other seven are strings, NoOfTimes
        /// included.
        /// </summary>
        public class ContinuousAbnormalityDataTable : DataTable
        {
            public ContinuousAbnormalityDataTable() : base("ContinuousAbnormality")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("StringCode");
                // The only typed column. A DataView sort on NumericCode orders 9 before 10, while
                // a sort on the string StringCode puts "10" before "9".
                Columns.Add("NumericCode", typeof(long));
                Columns.Add("EmployeeName");
                // Kept as a string like the other untyped columns.
                Columns.Add("CompanyLogo");
                Columns.Add("DepartmentSName");
                Columns.Add("CompanyFName");
                // A string column, so a count is stored as text and a numeric sort or sum needs a
                // conversion first.
                Columns.Add("NoOfTimes");
            }

            /// <summary>
            /// Returns a detached row with DBNull in every column. It takes no part in Rows until
            /// AddContinuousAbnormalityRow.
            /// </summary>
            public ContinuousAbnormalityRow NewContinuousAbnormalityRow() { return (ContinuousAbnormalityRow)NewRow(); }

            /// <summary>
            /// Adds the row to Rows. A second add of the same row throws.
            /// </summary>
            public void AddContinuousAbnormalityRow(ContinuousAbnormalityRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(ContinuousAbnormalityRow); }

            /// <summary>
            /// Creates the typed row that NewRow returns, which makes the cast in
            /// NewContinuousAbnormalityRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContinuousAbnormalityRow(builder); }
        }

        public class ContinuousAbnormalityRow : DataRow
        {
            internal ContinuousAbnormalityRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Throws InvalidCastException if read while the column still holds DBNull.
            /// </summary>
            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string StringCode { get { return (string)this["StringCode"]; } set { this["StringCode"] = value; } }

            /// <summary>
            /// Unboxes to long, so a DBNull value throws on read. There is no nullable form, so
            /// check IsNull("NumericCode") when the value may be unset.
            /// </summary>
            public long NumericCode { get { return (long)this["NumericCode"]; } set { this["NumericCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string CompanyLogo { get { return (string)this["CompanyLogo"]; } set { this["CompanyLogo"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string CompanyFName { get { return (string)this["CompanyFName"]; } set { this["CompanyFName"] = value; } }

            /// <summary>
            /// Returns the text as stored. The table does no counting.
            /// </summary>
            public string NoOfTimes { get { return (string)this["NoOfTimes"]; } set { this["NoOfTimes"] = value; } }
        }

        /// <summary>
        /// Holds one row per employee with fifteen fixed columns and then four columns for each of
        /// fifteen leave slots, 15 + 15 × 4 = 75 columns in all.
        /// </summary>
        public class EmployeeLeaveSummaryDataTable : DataTable
        {
            public EmployeeLeaveSummaryDataTable() : base("EmployeeLeaveSummary")
            {
                // EmployeeId is a string column even though NumericCode beside it is typed long.
                Columns.Add("EmployeeId");
                Columns.Add("EmployeeCode");
                Columns.Add("StringCode");
                Columns.Add("NumericCode", typeof(long));
                Columns.Add("EmployeeName");
                Columns.Add("Designation");
                Columns.Add("EmployementType");
                Columns.Add("Location");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("CategorySName");
                Columns.Add("CompanyFName");
                Columns.Add("CompanySName");
                Columns.Add("DepartmentSName");
                // This column has no typed property in EmployeeLeaveSummaryRow and is reached only
                // through the indexer, row["EmployeeCodeInDevice"].
                Columns.Add("EmployeeCodeInDevice");
                // One group of columns a leave type, for up to 15 leave types.
                for (int i = 1; i <= 15; i++)
                {
                    // The slot number sits before the suffix. For i = 3 the loop adds LeaveType3,
                    // LeaveType3Allowed, LeaveType3Taken and LeaveType3Balance, all strings.
                    Columns.Add("LeaveType" + i);
                    Columns.Add("LeaveType" + i + "Allowed");
                    Columns.Add("LeaveType" + i + "Taken");
                    // A slot with no leave type left unset keeps DBNull in all four of its
                    // columns.
                    Columns.Add("LeaveType" + i + "Balance");
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder creates EmployeeLeaveSummaryRow. The row
            /// has all 75 columns set to DBNull.
            /// </summary>
            public EmployeeLeaveSummaryRow NewEmployeeLeaveSummaryRow() { return (EmployeeLeaveSummaryRow)NewRow(); }

            /// <summary>
            /// The row must come from this table's NewEmployeeLeaveSummaryRow, or Rows.Add throws.
            /// </summary>
            public void AddEmployeeLeaveSummaryRow(EmployeeLeaveSummaryRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(EmployeeLeaveSummaryRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeLeaveSummaryRow(builder); }
        }

        /// <summary>
        /// Exposes 14 of the 75 columns as properties. EmployeeCodeInDevice and the sixty leave
        /// columns are read and written by name, for example row["LeaveType3Taken"] = "2".
        /// </summary>
        public class EmployeeLeaveSummaryRow : DataRow
        {
            internal EmployeeLeaveSummaryRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeId { get { return (string)this["EmployeeId"]; } set { this["EmployeeId"] = value; } }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string StringCode { get { return (string)this["StringCode"]; } set { this["StringCode"] = value; } }

            /// <summary>
            /// Unboxes a long; DBNull throws, as in the other tables.
            /// </summary>
            public long NumericCode { get { return (long)this["NumericCode"]; } set { this["NumericCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string CategorySName { get { return (string)this["CategorySName"]; } set { this["CategorySName"] = value; } }

            public string CompanyFName { get { return (string)this["CompanyFName"]; } set { this["CompanyFName"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            /// <summary>
            /// The last typed property. Any column after it in the table has no property.
            /// </summary>
            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }
        }

        /// <summary>
        /// Holds the same employee columns without EmployeeId and EmployeeCodeInDevice, plus a
        /// single set of four leave columns. Each row carries one leave type, so three leave types
        /// for one employee take three rows that repeat the employee columns.
        /// </summary>
        public class EmployeeLeaveSummary_ReportDataTable : DataTable
        {
            public EmployeeLeaveSummary_ReportDataTable() : base("EmployeeLeaveSummary_Report")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("StringCode");
                Columns.Add("NumericCode", typeof(long));
                Columns.Add("EmployeeName");
                Columns.Add("Designation");
                Columns.Add("EmployementType");
                Columns.Add("Location");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("CategorySName");
                Columns.Add("CompanyFName");
                Columns.Add("CompanySName");
                Columns.Add("DepartmentSName");
                // The four leave columns have no slot number, unlike the LeaveTypeN columns of
                // EmployeeLeaveSummary.
                Columns.Add("LeaveType");
                Columns.Add("LeaveTypeTaken");
                Columns.Add("LeaveTypeBalance");
                Columns.Add("LeaveTypeAllowed");
            }

            /// <summary>
            /// Returns a detached row in which all seventeen columns hold DBNull.
            /// </summary>
            public EmployeeLeaveSummary_ReportRow NewEmployeeLeaveSummary_ReportRow() { return (EmployeeLeaveSummary_ReportRow)NewRow(); }

            public void AddEmployeeLeaveSummary_ReportRow(EmployeeLeaveSummary_ReportRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(EmployeeLeaveSummary_ReportRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeLeaveSummary_ReportRow(builder); }
        }

        /// <summary>
        /// Every column of this table has a property, so no indexer access is needed.
        /// </summary>
        public class EmployeeLeaveSummary_ReportRow : DataRow
        {
            internal EmployeeLeaveSummary_ReportRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string StringCode { get { return (string)this["StringCode"]; } set { this["StringCode"] = value; } }

            public long NumericCode { get { return (long)this["NumericCode"]; } set { this["NumericCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string CategorySName { get { return (string)this["CategorySName"]; } set { this["CategorySName"] = value; } }

            public string CompanyFName { get { return (string)this["CompanyFName"]; } set { this["CompanyFName"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            /// <summary>
            /// Reading throws InvalidCastException while the column holds DBNull.
            /// </summary>
            public string LeaveType { get { return (string)this["LeaveType"]; } set { this["LeaveType"] = value; } }

            public string LeaveTypeTaken { get { return (string)this["LeaveTypeTaken"]; } set { this["LeaveTypeTaken"] = value; } }

            public string LeaveTypeBalance { get { return (string)this["LeaveTypeBalance"]; } set { this["LeaveTypeBalance"] = value; } }

            /// <summary>
            /// Stored as text, so the table does not check that allowed equals taken plus balance.
            /// </summary>
            public string LeaveTypeAllowed { get { return (string)this["LeaveTypeAllowed"]; } set { this["LeaveTypeAllowed"] = value; } }
        }

        /// <summary>
        /// Declares no columns in its constructor, so a row holds no values unless a caller first
        /// adds columns to Columns.
        /// </summary>
        public class EmployeeLeaveorOutDoorEntriesDataTable : DataTable
        {
            public EmployeeLeaveorOutDoorEntriesDataTable() : base("EmployeeLeaveorOutDoorEntries")
            {
            }

            /// <summary>
            /// Without added columns the returned row's ItemArray is empty.
            /// </summary>
            public EmployeeLeaveorOutDoorEntriesRow NewEmployeeLeaveorOutDoorEntriesRow() { return (EmployeeLeaveorOutDoorEntriesRow)NewRow(); }

            /// <summary>
            /// Rows.Add works on a row with no columns, so rows can be counted even when they carry
            /// no fields.
            /// </summary>
            public void AddEmployeeLeaveorOutDoorEntriesRow(EmployeeLeaveorOutDoorEntriesRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(EmployeeLeaveorOutDoorEntriesRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeLeaveorOutDoorEntriesRow(builder); }
        }

        /// <summary>
        /// Has no properties, so any column added later is reached only through the indexer.
        /// </summary>
        public class EmployeeLeaveorOutDoorEntriesRow : DataRow
        {
            internal EmployeeLeaveorOutDoorEntriesRow(DataRowBuilder builder) : base(builder) { }
        }

        /// <summary>
        /// Nine columns. NumericCode is long and the rest, including Status, are strings.
        /// </summary>
        public class EmployeeGraphicalReportDataTable : DataTable
        {
            public EmployeeGraphicalReportDataTable() : base("EmployeeGraphicalReport")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("StringCode");
                Columns.Add("NumericCode", typeof(long));
                Columns.Add("EmployeeName");
                Columns.Add("CompanyFName");
                Columns.Add("CompanySName");
                Columns.Add("DepartmentSName");
                Columns.Add("CompanyLogo");
                // Status is free text with no set of allowed values defined here.
                Columns.Add("Status");
            }

            /// <summary>
            /// Returns a detached row with DBNull in every column.
            /// </summary>
            public EmployeeGraphicalReportRow NewEmployeeGraphicalReportRow() { return (EmployeeGraphicalReportRow)NewRow(); }

            /// <summary>
            /// Each row can be added to the table only once.
            /// </summary>
            public void AddEmployeeGraphicalReportRow(EmployeeGraphicalReportRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(EmployeeGraphicalReportRow); }

            /// <summary>
            /// Creates the typed row, which keeps the cast in NewEmployeeGraphicalReportRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeGraphicalReportRow(builder); }
        }

        public class EmployeeGraphicalReportRow : DataRow
        {
            internal EmployeeGraphicalReportRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string StringCode { get { return (string)this["StringCode"]; } set { this["StringCode"] = value; } }

            /// <summary>
            /// Unboxes a long and throws on DBNull.
            /// </summary>
            public long NumericCode { get { return (long)this["NumericCode"]; } set { this["NumericCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string CompanyFName { get { return (string)this["CompanyFName"]; } set { this["CompanyFName"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string CompanyLogo { get { return (string)this["CompanyLogo"]; } set { this["CompanyLogo"] = value; } }

            /// <summary>
            /// Like the other string properties, this throws on read until a value is set.
            /// </summary>
            public string Status { get { return (string)this["Status"]; } set { this["Status"] = value; } }
        }

        /// <summary>
        /// Each row pairs the employee columns with one MonthName and that month's counts. All 27
        /// columns except NumericCode are strings, the two image columns included.
        /// </summary>
        public class EmployeeYearlySummaryDataTable : DataTable
        {
            public EmployeeYearlySummaryDataTable() : base("EmployeeYearlySummary")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("StringCode");
                Columns.Add("NumericCode", typeof(long));
                Columns.Add("EmployeeName");
                Columns.Add("Designation");
                Columns.Add("EmployementType");
                Columns.Add("Location");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("CategorySName");
                Columns.Add("CompanyFName");
                Columns.Add("CompanySName");
                Columns.Add("DepartmentSName");
                Columns.Add("MonthName");
                // The count columns are strings, so a DataView sort orders "10" before "9", and
                // adding them needs parsing first.
                Columns.Add("PresentCount");
                Columns.Add("AbsentCount");
                Columns.Add("HolidayCount");
                Columns.Add("HolidayPresentCount");
                Columns.Add("WeeklyOffCount");
                Columns.Add("WeeklyOffPresentCount");
                Columns.Add("PLLeaveCount");
                Columns.Add("CLLeaveCount");
                Columns.Add("SLLeaveCount");
                Columns.Add("OtherLeaveCount");
                // This column is not derived from the PL, CL, SL and Other columns; it holds
                // whatever the caller stores, so keeping it equal to their sum is the caller's
                // job.
                Columns.Add("TotalLeaveCount");
                // CompanyLogo and EmployeePhoto are string columns like the others.
                Columns.Add("CompanyLogo");
                Columns.Add("EmployeePhoto");
            }

            /// <summary>
            /// The cast holds because of the NewRowFromBuilder override. The row is detached with
            /// all values DBNull.
            /// </summary>
            public EmployeeYearlySummaryRow NewEmployeeYearlySummaryRow() { return (EmployeeYearlySummaryRow)NewRow(); }

            /// <summary>
            /// Adding the same row twice, or a row from another table, throws ArgumentException.
            /// </summary>
            public void AddEmployeeYearlySummaryRow(EmployeeYearlySummaryRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(EmployeeYearlySummaryRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeYearlySummaryRow(builder); }
        }

        /// <summary>
        /// Every one of the 27 columns has a property. Each getter throws InvalidCastException
        /// while its column holds DBNull.
        /// </summary>
        public class EmployeeYearlySummaryRow : DataRow
        {
            internal EmployeeYearlySummaryRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string StringCode { get { return (string)this["StringCode"]; } set { this["StringCode"] = value; } }

            /// <summary>
            /// Unboxes a long, so an unset value throws on read.
            /// </summary>
            public long NumericCode { get { return (long)this["NumericCode"]; } set { this["NumericCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string CategorySName { get { return (string)this["CategorySName"]; } set { this["CategorySName"] = value; } }

            public string CompanyFName { get { return (string)this["CompanyFName"]; } set { this["CompanyFName"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            /// <summary>
            /// Stored as text, so ordering rows by MonthName is alphabetical, not calendar order.
            /// </summary>
            public string MonthName { get { return (string)this["MonthName"]; } set { this["MonthName"] = value; } }

            public string PresentCount { get { return (string)this["PresentCount"]; } set { this["PresentCount"] = value; } }

            public string AbsentCount { get { return (string)this["AbsentCount"]; } set { this["AbsentCount"] = value; } }

            public string HolidayCount { get { return (string)this["HolidayCount"]; } set { this["HolidayCount"] = value; } }

            public string HolidayPresentCount { get { return (string)this["HolidayPresentCount"]; } set { this["HolidayPresentCount"] = value; } }

            public string WeeklyOffCount { get { return (string)this["WeeklyOffCount"]; } set { this["WeeklyOffCount"] = value; } }

            public string WeeklyOffPresentCount { get { return (string)this["WeeklyOffPresentCount"]; } set { this["WeeklyOffPresentCount"] = value; } }

            public string PLLeaveCount { get { return (string)this["PLLeaveCount"]; } set { this["PLLeaveCount"] = value; } }

            public string CLLeaveCount { get { return (string)this["CLLeaveCount"]; } set { this["CLLeaveCount"] = value; } }

            public string SLLeaveCount { get { return (string)this["SLLeaveCount"]; } set { this["SLLeaveCount"] = value; } }

            public string OtherLeaveCount { get { return (string)this["OtherLeaveCount"]; } set { this["OtherLeaveCount"] = value; } }

            /// <summary>
            /// Returns the stored text. No total is computed on read.
            /// </summary>
            public string TotalLeaveCount { get { return (string)this["TotalLeaveCount"]; } set { this["TotalLeaveCount"] = value; } }

            public string CompanyLogo { get { return (string)this["CompanyLogo"]; } set { this["CompanyLogo"] = value; } }

            /// <summary>
            /// Like CompanyLogo, read and written as a string.
            /// </summary>
            public string EmployeePhoto { get { return (string)this["EmployeePhoto"]; } set { this["EmployeePhoto"] = value; } }
        }

        /// <summary>
        /// Has no StringCode or NumericCode, unlike the other employee tables. It adds 19 named
        /// columns, then 18 in the loop and one total, 38 columns in all, every one a string.
        /// </summary>
        public class ShiftGroupWise_DailyAttendanceReportDataTable : DataTable
        {
            public ShiftGroupWise_DailyAttendanceReportDataTable() : base("ShiftGroupWise_DailyAttendanceReport")
            {
                Columns.Add("ShiftGroupName");
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("Designation");
                Columns.Add("EmployementType");
                Columns.Add("Location");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("CompanyFName");
                Columns.Add("DepartmentSName");
                // MultiShift1 to MultiShift9 are the nine shift slots. The loop below adds the
                // matching per-slot columns.
                Columns.Add("MultiShift1");
                Columns.Add("MultiShift2");
                Columns.Add("MultiShift3");
                Columns.Add("MultiShift4");
                Columns.Add("MultiShift5");
                Columns.Add("MultiShift6");
                Columns.Add("MultiShift7");
                Columns.Add("MultiShift8");
                Columns.Add("MultiShift9");
                // Per shift slot of the group (nine at most): days attended and the share of working days.
                for (int i = 1; i <= 9; i++)
                {
                    // The two names place the number differently. For i = 2 they are
                    // Multishift2Attended, with a lowercase s and the number before the suffix,
                    // and MultiShiftPresentPercent2, with the number at the end; lookups must use
                    // these exact forms.
                    Columns.Add("Multishift" + i + "Attended");
                    Columns.Add("MultiShiftPresentPercent" + i);
                }
                // A single total column, named after slot 1, added once outside the loop rather
                // than once per slot.
                Columns.Add("Multishift1Total");
            }

            /// <summary>
            /// Returns a detached row whose 38 columns all hold DBNull.
            /// </summary>
            public ShiftGroupWise_DailyAttendanceReportRow NewShiftGroupWise_DailyAttendanceReportRow() { return (ShiftGroupWise_DailyAttendanceReportRow)NewRow(); }

            /// <summary>
            /// The row is added once. A second add throws.
            /// </summary>
            public void AddShiftGroupWise_DailyAttendanceReportRow(ShiftGroupWise_DailyAttendanceReportRow row) { Rows.Add(row); }

            protected override Type GetRowType() { return typeof(ShiftGroupWise_DailyAttendanceReportRow); }

            /// <summary>
            /// Builds the typed row, which keeps the cast in
            /// NewShiftGroupWise_DailyAttendanceReportRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShiftGroupWise_DailyAttendanceReportRow(builder); }
        }

        /// <summary>
        /// Exposes only the first 19 columns as properties. The Attended, PresentPercent and Total
        /// columns are reached by name, for example row["Multishift2Attended"].
        /// </summary>
        public class ShiftGroupWise_DailyAttendanceReportRow : DataRow
        {
            internal ShiftGroupWise_DailyAttendanceReportRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Reading throws InvalidCastException until a value is set, since a new row holds
            /// DBNull.
            /// </summary>
            public string ShiftGroupName { get { return (string)this["ShiftGroupName"]; } set { this["ShiftGroupName"] = value; } }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string CompanyFName { get { return (string)this["CompanyFName"]; } set { this["CompanyFName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            /// <summary>
            /// Slot 1 of the nine. Its attended and percent columns are Multishift1Attended and
            /// MultiShiftPresentPercent1.
            /// </summary>
            public string MultiShift1 { get { return (string)this["MultiShift1"]; } set { this["MultiShift1"] = value; } }

            public string MultiShift2 { get { return (string)this["MultiShift2"]; } set { this["MultiShift2"] = value; } }

            public string MultiShift3 { get { return (string)this["MultiShift3"]; } set { this["MultiShift3"] = value; } }

            public string MultiShift4 { get { return (string)this["MultiShift4"]; } set { this["MultiShift4"] = value; } }

            public string MultiShift5 { get { return (string)this["MultiShift5"]; } set { this["MultiShift5"] = value; } }

            public string MultiShift6 { get { return (string)this["MultiShift6"]; } set { this["MultiShift6"] = value; } }

            public string MultiShift7 { get { return (string)this["MultiShift7"]; } set { this["MultiShift7"] = value; } }

            public string MultiShift8 { get { return (string)this["MultiShift8"]; } set { this["MultiShift8"] = value; } }

            /// <summary>
            /// The last typed property. The 19 columns after MultiShift9 have no properties.
            /// </summary>
            public string MultiShift9 { get { return (string)this["MultiShift9"]; } set { this["MultiShift9"] = value; } }
        }
    }
}
