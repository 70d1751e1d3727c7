// Typed DataSet Payroll (its .xsd and generated code are not in the repository): the report tables
// that ReportControllerManagement (005) and the payroll report screens (004) fill and hand to the
// report viewer, written by hand with the tables, columns and row members that code uses. The data
// source names the screens give are the table names (CompanyPFInformation is shown as MasterCompanyPFInformation).
using System;
using System.Data;
using System.Globalization;

namespace TorroTec
{
    /// <summary>
    /// Declares no tables or constructor of its own; each nested table is a standalone DataTable
    /// subclass, and an instance joins a Payroll only when a caller adds it to Tables. Every table
    /// follows one pattern: a constructor that names it and adds columns, NewXRow and AddXRow
    /// wrappers, and two overrides that make the table create its own row class, whose properties
    /// read and write columns by name.
    /// </summary>
    public class Payroll : DataSet
    {
        /// <summary>
        /// Two string columns, EstablishmentName and SalaryMonthYear; the names are fixed, so
        /// anything that binds to them must use the same spelling.
        /// </summary>
        public class CompanyESIDetailsDataTable : DataTable
        {
            /// <summary>
            /// Passing the name to the DataTable base constructor sets TableName; Columns.Add with
            /// only a name creates a string column, so both columns take string values.
            /// </summary>
            public CompanyESIDetailsDataTable() : base("CompanyESIDetails")
            {
                Columns.Add("EstablishmentName");
                Columns.Add("SalaryMonthYear");
            }

            /// <summary>
            /// DataTable.NewRow builds the row through the NewRowFromBuilder override below, which
            /// is why this cast cannot fail; the row starts Detached with every column at its
            /// default DBNull.Value until AddCompanyESIDetailsRow attaches it.
            /// </summary>
            public CompanyESIDetailsRow NewCompanyESIDetailsRow() { return (CompanyESIDetailsRow)NewRow(); }

            /// <summary>
            /// Rows.Add attaches the row; it throws ArgumentNullException for null and
            /// ArgumentException if the row already belongs to this or another table, so each row
            /// object is added once.
            /// </summary>
            public void AddCompanyESIDetailsRow(CompanyESIDetailsRow row) { Rows.Add(row); }

            /// <summary>
            /// Tells DataTable which class its rows are; the table uses this type when it creates
            /// row arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(CompanyESIDetailsRow); }

            /// <summary>
            /// The hook DataTable calls whenever it creates a row, so rows from NewRow and rows the
            /// table makes while loading data are all CompanyESIDetailsRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CompanyESIDetailsRow(builder); }
        }

        /// <summary>
        /// Typed view over one row; each property reads or writes the column of the same name
        /// through the DataRow indexer, so it only works on a row of CompanyESIDetailsDataTable.
        /// </summary>
        public class CompanyESIDetailsRow : DataRow
        {
            /// <summary>
            /// Internal, so outside this assembly rows come only from the table's
            /// NewRowFromBuilder, never from new.
            /// </summary>
            internal CompanyESIDetailsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The getter casts the stored object to string; while the column was never set it
            /// holds DBNull.Value and the cast throws InvalidCastException, so set every column
            /// before reading or check IsNull first.
            /// </summary>
            public string EstablishmentName { get { return (string)this["EstablishmentName"]; } set { this["EstablishmentName"] = value; } }

            /// <summary>
            /// Month text is whatever the caller stored; no date parsing happens here.
            /// </summary>
            public string SalaryMonthYear { get { return (string)this["SalaryMonthYear"]; } set { this["SalaryMonthYear"] = value; } }
        }

        /// <summary>
        /// Seven string columns describing an establishment, including the spelling
        /// ResponsiblePerosnName, which every reader and the matching property repeat exactly.
        /// </summary>
        public class CompanyPFInformationDataTable : DataTable
        {
            /// <summary>
            /// Column order here is the ordinal order, so index-based access finds
            /// ResponsiblePerosnName at 0 and StatementMonth at 6.
            /// </summary>
            public CompanyPFInformationDataTable() : base("CompanyPFInformation")
            {
                Columns.Add("ResponsiblePerosnName");
                Columns.Add("EstablishmentName");
                Columns.Add("EstablishmentAddress");
                Columns.Add("EstablishmentCode");
                Columns.Add("GroupCode");
                Columns.Add("MasterCompanyPFNo");
                Columns.Add("StatementMonth");
            }

            /// <summary>
            /// Returns a detached row with all seven columns at DBNull.Value; it is not part of
            /// Rows until AddCompanyPFInformationRow.
            /// </summary>
            public CompanyPFInformationRow NewCompanyPFInformationRow() { return (CompanyPFInformationRow)NewRow(); }

            /// <summary>
            /// Appends at the end of Rows, so row order follows the order of these calls.
            /// </summary>
            public void AddCompanyPFInformationRow(CompanyPFInformationRow row) { Rows.Add(row); }

            /// <summary>
            /// Gives DataTable the row class for the arrays it builds.
            /// </summary>
            protected override Type GetRowType() { return typeof(CompanyPFInformationRow); }

            /// <summary>
            /// Makes every row this table creates a CompanyPFInformationRow, which is what lets
            /// NewCompanyPFInformationRow cast safely.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CompanyPFInformationRow(builder); }
        }

        /// <summary>
        /// Every property is a string, so values such as StatementMonth must be formatted by the
        /// caller before they are set.
        /// </summary>
        public class CompanyPFInformationRow : DataRow
        {
            internal CompanyPFInformationRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Bound to the column name ResponsiblePerosnName; renaming the property alone would
            /// leave the column name unchanged.
            /// </summary>
            public string ResponsiblePerosnName { get { return (string)this["ResponsiblePerosnName"]; } set { this["ResponsiblePerosnName"] = value; } }

            public string EstablishmentName { get { return (string)this["EstablishmentName"]; } set { this["EstablishmentName"] = value; } }

            public string EstablishmentAddress { get { return (string)this["EstablishmentAddress"]; } set { this["EstablishmentAddress"] = value; } }

            public string EstablishmentCode { get { return (string)this["EstablishmentCode"]; } set { this["EstablishmentCode"] = value; } }

            public string GroupCode { get { return (string)this["GroupCode"]; } set { this["GroupCode"] = value; } }

            /// <summary>
            /// Stored as text, so any leading zeros or separators in the number are kept exactly as
            /// given.
            /// </summary>
            public string MasterCompanyPFNo { get { return (string)this["MasterCompanyPFNo"]; } set { this["MasterCompanyPFNo"] = value; } }

            /// <summary>
            /// A string, not a DateTime, so the month text reaches the reader exactly as the caller
            /// formats it.
            /// </summary>
            public string StatementMonth { get { return (string)this["StatementMonth"]; } set { this["StatementMonth"] = value; } }
        }

        /// <summary>
        /// Three string columns with the same names and order as the first three of
        /// CompanyPFInformationDataTable, kept as a separate table with its own TableName.
        /// </summary>
        public class CompanyPTInformationDataTable : DataTable
        {
            /// <summary>
            /// Ordinals 0 to 2 match those of CompanyPFInformationDataTable, so index-based copying
            /// of these three columns between the two tables lines up.
            /// </summary>
            public CompanyPTInformationDataTable() : base("CompanyPTInformation")
            {
                Columns.Add("ResponsiblePerosnName");
                Columns.Add("EstablishmentName");
                Columns.Add("EstablishmentAddress");
            }

            /// <summary>
            /// Detached row with the three columns at DBNull.Value until set.
            /// </summary>
            public CompanyPTInformationRow NewCompanyPTInformationRow() { return (CompanyPTInformationRow)NewRow(); }

            /// <summary>
            /// Adding the same row object twice throws ArgumentException; build a new row for each
            /// entry.
            /// </summary>
            public void AddCompanyPTInformationRow(CompanyPTInformationRow row) { Rows.Add(row); }

            /// <summary>
            /// Row class reported to DataTable for typed row arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(CompanyPTInformationRow); }

            /// <summary>
            /// Ensures rows created by this table, including loaded ones, are
            /// CompanyPTInformationRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CompanyPTInformationRow(builder); }
        }

        /// <summary>
        /// Typed accessors over the three string columns of one row.
        /// </summary>
        public class CompanyPTInformationRow : DataRow
        {
            /// <summary>
            /// Only reachable through NewRowFromBuilder from outside the assembly.
            /// </summary>
            internal CompanyPTInformationRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Reading before the value is set throws InvalidCastException, since the cell holds
            /// DBNull.Value.
            /// </summary>
            public string ResponsiblePerosnName { get { return (string)this["ResponsiblePerosnName"]; } set { this["ResponsiblePerosnName"] = value; } }

            public string EstablishmentName { get { return (string)this["EstablishmentName"]; } set { this["EstablishmentName"] = value; } }

            public string EstablishmentAddress { get { return (string)this["EstablishmentAddress"]; } set { this["EstablishmentAddress"] = value; } }
        }

        /// <summary>
        /// Eight string columns; the day and amount columns PayDays, ESIGross,
        /// SuppEmployeeESIAmount and SuppEmployerESIAmount are text as well, so any sum over them
        /// must parse the strings first.
        /// </summary>
        public class ESIChallanReportDataTable : DataTable
        {
            /// <summary>
            /// No column gets a type, so the typed properties below accept and return strings only.
            /// </summary>
            public ESIChallanReportDataTable() : base("ESIChallanReport")
            {
                Columns.Add("IPNumber");
                Columns.Add("IPName");
                Columns.Add("PayDays");
                Columns.Add("ESIGross");
                Columns.Add("ReasonCode");
                Columns.Add("LastWorkingDay");
                Columns.Add("SuppEmployeeESIAmount");
                Columns.Add("SuppEmployerESIAmount");
            }

            /// <summary>
            /// New rows come back detached with all eight cells at DBNull.Value.
            /// </summary>
            public ESIChallanReportRow NewESIChallanReportRow() { return (ESIChallanReportRow)NewRow(); }

            /// <summary>
            /// The row joins Rows here; until then the table's row count does not include it.
            /// </summary>
            public void AddESIChallanReportRow(ESIChallanReportRow row) { Rows.Add(row); }

            /// <summary>
            /// Reports ESIChallanReportRow as the row type for array creation.
            /// </summary>
            protected override Type GetRowType() { return typeof(ESIChallanReportRow); }

            /// <summary>
            /// Makes NewRow and internal row creation return ESIChallanReportRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ESIChallanReportRow(builder); }
        }

        /// <summary>
        /// String accessors for one challan line; every getter throws while its cell is still
        /// DBNull.Value.
        /// </summary>
        public class ESIChallanReportRow : DataRow
        {
            internal ESIChallanReportRow(DataRowBuilder builder) : base(builder) { }

            public string IPNumber { get { return (string)this["IPNumber"]; } set { this["IPNumber"] = value; } }

            public string IPName { get { return (string)this["IPName"]; } set { this["IPName"] = value; } }

            /// <summary>
            /// Text, not a number; a caller with a decimal count must format it, and that format is
            /// what readers see.
            /// </summary>
            public string PayDays { get { return (string)this["PayDays"]; } set { this["PayDays"] = value; } }

            /// <summary>
            /// Text too, so 1234.50 and 1234.5 are different values here even though they are the
            /// same amount.
            /// </summary>
            public string ESIGross { get { return (string)this["ESIGross"]; } set { this["ESIGross"] = value; } }

            public string ReasonCode { get { return (string)this["ReasonCode"]; } set { this["ReasonCode"] = value; } }

            /// <summary>
            /// An empty string and an unset cell differ: only the unset DBNull.Value makes the
            /// getter throw.
            /// </summary>
            public string LastWorkingDay { get { return (string)this["LastWorkingDay"]; } set { this["LastWorkingDay"] = value; } }

            public string SuppEmployeeESIAmount { get { return (string)this["SuppEmployeeESIAmount"]; } set { this["SuppEmployeeESIAmount"] = value; } }

            /// <summary>
            /// The employer and employee supplementary amounts are separate columns; nothing here
            /// relates them.
            /// </summary>
            public string SuppEmployerESIAmount { get { return (string)this["SuppEmployerESIAmount"]; } set { this["SuppEmployerESIAmount"] = value; } }
        }

        /// <summary>
        /// Ten descriptive string columns plus three decimal columns for each of twelve months,
        /// built in the constructor: 10 + 12 × 3 = 46 columns in all.
        /// </summary>
        public class ESIYearlyReportDataTable : DataTable
        {
            /// <summary>
            /// The ten fixed columns come first, so the first monthly column has ordinal 10.
            /// </summary>
            public ESIYearlyReportDataTable() : base("ESIYearlyReport")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("DepartmentSName");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("Location");
                Columns.Add("CategorySName");
                Columns.Add("EmployementType");
                Columns.Add("Designation");
                // Last fixed column, ordinal 9; the loop below appends the monthly columns after
                // it.
                Columns.Add("ESINumber");
                // One group of columns a month, named by the month's short name in the current culture (as the code builds them).
                for (int month = 0; month < 12; month++)
                {
                    // AbbreviatedMonthNames holds thirteen entries, the last empty for
                    // twelve-month calendars, so indexes 0 to 11 cover the months; under en-US
                    // month 0 gives Jan and the columns JanESIGross, JanESIEEContri and
                    // JanESIERContri.
                    string name = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames[month];
                    // Names depend on the culture current when the table is constructed, so code
                    // reading them back must build the same names under the same culture, or the
                    // indexer throws ArgumentException for a column that does not exist.
                    Columns.Add(name + "ESIGross", typeof(decimal));
                    // If a culture gave two months the same abbreviation, this Columns.Add would
                    // throw DuplicateNameException on the second one.
                    Columns.Add(name + "ESIEEContri", typeof(decimal));
                    // Decimal typed, so an unset monthly cell stays DBNull.Value rather than 0.
                    Columns.Add(name + "ESIERContri", typeof(decimal));
                }
            }

            /// <summary>
            /// Returns a detached row; all 46 cells, monthly ones included, start as DBNull.Value.
            /// </summary>
            public ESIYearlyReportRow NewESIYearlyReportRow() { return (ESIYearlyReportRow)NewRow(); }

            /// <summary>
            /// Attaching the row makes its values visible to anything that reads Rows.
            /// </summary>
            public void AddESIYearlyReportRow(ESIYearlyReportRow row) { Rows.Add(row); }

            /// <summary>
            /// Typed row arrays for this table use ESIYearlyReportRow.
            /// </summary>
            protected override Type GetRowType() { return typeof(ESIYearlyReportRow); }

            /// <summary>
            /// Every row this table creates is an ESIYearlyReportRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ESIYearlyReportRow(builder); }
        }

        /// <summary>
        /// Only the ten fixed columns have properties; monthly values go through the indexer, for
        /// example row["JanESIGross"] = 0m under en-US.
        /// </summary>
        public class ESIYearlyReportRow : DataRow
        {
            /// <summary>
            /// Constructed only through the table's row-creation hook.
            /// </summary>
            internal ESIYearlyReportRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Getter throws InvalidCastException until a string has been stored.
            /// </summary>
            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string CategorySName { get { return (string)this["CategorySName"]; } set { this["CategorySName"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            /// <summary>
            /// ESINumber is text, so any leading zeros are kept.
            /// </summary>
            public string ESINumber { get { return (string)this["ESINumber"]; } set { this["ESINumber"] = value; } }
        }

        /// <summary>
        /// Twenty-six columns of advance data; only PrePayAmount is decimal, and amounts such as
        /// PrincipalAmount, InstallmentAmount and ClosingBalance are strings, so they reach the
        /// report as text.
        /// </summary>
        public class EmployeeAdvanceDataTable : DataTable
        {
            /// <summary>
            /// Column order sets ordinals, so PrePayAmount sits at index 18, after Remarks.
            /// </summary>
            public EmployeeAdvanceDataTable() : base("EmployeeAdvance")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("DepartmentSName");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("Location");
                Columns.Add("CategorySName");
                Columns.Add("EmployementType");
                Columns.Add("Designation");
                Columns.Add("AdvanceName");
                Columns.Add("IssueDate");
                Columns.Add("PrincipalAmount");
                Columns.Add("RateOfInterest");
                Columns.Add("RecoverFrom");
                // Stored as a string; the matching property takes no bool.
                Columns.Add("IsNoToRecover");
                Columns.Add("LumpSum");
                Columns.Add("NoOfInstallement");
                Columns.Add("Remarks");
                // The only typed column here: storing and reading PrePayAmount needs a decimal,
                // and an unset cell keeps DBNull.Value.
                Columns.Add("PrePayAmount", typeof(decimal));
                Columns.Add("PrepayAmountUpdatedOn");
                Columns.Add("LastModifiedOn");
                Columns.Add("LastModifiedBy");
                Columns.Add("TotalAmountPaid");
                Columns.Add("TotalInstallmentPaid");
                Columns.Add("InstallmentAmount");
                // Last column, ordinal 25; a new column added after it would take ordinal 26.
                Columns.Add("ClosingBalance");
            }

            /// <summary>
            /// Detached row with all 26 cells at DBNull.Value.
            /// </summary>
            public EmployeeAdvanceRow NewEmployeeAdvanceRow() { return (EmployeeAdvanceRow)NewRow(); }

            /// <summary>
            /// Rows.Add rejects a null row with ArgumentNullException and a row already in a table
            /// with ArgumentException.
            /// </summary>
            public void AddEmployeeAdvanceRow(EmployeeAdvanceRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type used when the table builds arrays of rows.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeAdvanceRow); }

            /// <summary>
            /// Makes NewEmployeeAdvanceRow's cast valid by creating EmployeeAdvanceRow for every
            /// row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeAdvanceRow(builder); }
        }

        /// <summary>
        /// Mostly string accessors; PrePayAmount is the one that unboxes a decimal.
        /// </summary>
        public class EmployeeAdvanceRow : DataRow
        {
            /// <summary>
            /// Only creatable through the table's row hook outside this assembly.
            /// </summary>
            internal EmployeeAdvanceRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string CategorySName { get { return (string)this["CategorySName"]; } set { this["CategorySName"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string AdvanceName { get { return (string)this["AdvanceName"]; } set { this["AdvanceName"] = value; } }

            public string IssueDate { get { return (string)this["IssueDate"]; } set { this["IssueDate"] = value; } }

            /// <summary>
            /// Text, so the report shows the amount as the caller formatted it.
            /// </summary>
            public string PrincipalAmount { get { return (string)this["PrincipalAmount"]; } set { this["PrincipalAmount"] = value; } }

            public string RateOfInterest { get { return (string)this["RateOfInterest"]; } set { this["RateOfInterest"] = value; } }

            public string RecoverFrom { get { return (string)this["RecoverFrom"]; } set { this["RecoverFrom"] = value; } }

            /// <summary>
            /// A string column; whatever flag text the caller stores is shown as is.
            /// </summary>
            public string IsNoToRecover { get { return (string)this["IsNoToRecover"]; } set { this["IsNoToRecover"] = value; } }

            public string LumpSum { get { return (string)this["LumpSum"]; } set { this["LumpSum"] = value; } }

            public string NoOfInstallement { get { return (string)this["NoOfInstallement"]; } set { this["NoOfInstallement"] = value; } }

            public string Remarks { get { return (string)this["Remarks"]; } set { this["Remarks"] = value; } }

            /// <summary>
            /// Unboxes to decimal, which is valid because the column's type is decimal; it throws
            /// InvalidCastException while the cell is DBNull.Value.
            /// </summary>
            public decimal PrePayAmount { get { return (decimal)this["PrePayAmount"]; } set { this["PrePayAmount"] = value; } }

            public string PrepayAmountUpdatedOn { get { return (string)this["PrepayAmountUpdatedOn"]; } set { this["PrepayAmountUpdatedOn"] = value; } }

            public string LastModifiedOn { get { return (string)this["LastModifiedOn"]; } set { this["LastModifiedOn"] = value; } }

            public string LastModifiedBy { get { return (string)this["LastModifiedBy"]; } set { this["LastModifiedBy"] = value; } }

            public string TotalAmountPaid { get { return (string)this["TotalAmountPaid"]; } set { this["TotalAmountPaid"] = value; } }

            public string TotalInstallmentPaid { get { return (string)this["TotalInstallmentPaid"]; } set { this["TotalInstallmentPaid"] = value; } }

            public string InstallmentAmount { get { return (string)this["InstallmentAmount"]; } set { this["InstallmentAmount"] = value; } }

            /// <summary>
            /// Stored as given; the table computes nothing from the other amount columns.
            /// </summary>
            public string ClosingBalance { get { return (string)this["ClosingBalance"]; } set { this["ClosingBalance"] = value; } }
        }

        /// <summary>
        /// Eighteen columns; PrePayAmount is the only decimal and sits right after AdvanceName
        /// here, unlike its later place in EmployeeAdvanceDataTable, so ordinals differ between the
        /// two tables.
        /// </summary>
        public class EmployeeAdvanceTransactionDataTable : DataTable
        {
            /// <summary>
            /// Builds the column set in the order below, which fixes ordinals 0 to 17.
            /// </summary>
            public EmployeeAdvanceTransactionDataTable() : base("EmployeeAdvanceTransaction")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("DepartmentSName");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("Location");
                Columns.Add("CategorySName");
                Columns.Add("EmployementType");
                Columns.Add("Designation");
                Columns.Add("AdvanceName");
                // Ordinal 10 in this table; code that reads by index must not reuse the
                // EmployeeAdvanceDataTable ordinal 18.
                Columns.Add("PrePayAmount", typeof(decimal));
                Columns.Add("IssueDate");
                Columns.Add("PrincipalAmount");
                Columns.Add("RateOfInterest");
                // Spelled RecoverMontYear, the same as in EmployeeLoanTransactionDataTable, so
                // both transaction tables share this column name.
                Columns.Add("RecoverMontYear");
                Columns.Add("AmountRecovered");
                Columns.Add("LastModifiedDate");
                // A string column, not bool.
                Columns.Add("IsRecoveredInFullSettlement");
            }

            /// <summary>
            /// Returns a detached row, all eighteen cells DBNull.Value.
            /// </summary>
            public EmployeeAdvanceTransactionRow NewEmployeeAdvanceTransactionRow() { return (EmployeeAdvanceTransactionRow)NewRow(); }

            /// <summary>
            /// Appends to Rows; order of calls is the order of rows.
            /// </summary>
            public void AddEmployeeAdvanceTransactionRow(EmployeeAdvanceTransactionRow row) { Rows.Add(row); }

            /// <summary>
            /// Tells DataTable to build arrays of EmployeeAdvanceTransactionRow.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeAdvanceTransactionRow); }

            /// <summary>
            /// Row-creation hook returning the typed row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeAdvanceTransactionRow(builder); }
        }

        /// <summary>
        /// Accessors for one advance transaction line; only PrePayAmount is not a string.
        /// </summary>
        public class EmployeeAdvanceTransactionRow : DataRow
        {
            /// <summary>
            /// Reached only through NewRowFromBuilder from outside the assembly.
            /// </summary>
            internal EmployeeAdvanceTransactionRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string CategorySName { get { return (string)this["CategorySName"]; } set { this["CategorySName"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string AdvanceName { get { return (string)this["AdvanceName"]; } set { this["AdvanceName"] = value; } }

            /// <summary>
            /// Decimal unboxing; set a decimal value before reading, or the cast of DBNull.Value
            /// throws.
            /// </summary>
            public decimal PrePayAmount { get { return (decimal)this["PrePayAmount"]; } set { this["PrePayAmount"] = value; } }

            public string IssueDate { get { return (string)this["IssueDate"]; } set { this["IssueDate"] = value; } }

            public string PrincipalAmount { get { return (string)this["PrincipalAmount"]; } set { this["PrincipalAmount"] = value; } }

            public string RateOfInterest { get { return (string)this["RateOfInterest"]; } set { this["RateOfInterest"] = value; } }

            public string RecoverMontYear { get { return (string)this["RecoverMontYear"]; } set { this["RecoverMontYear"] = value; } }

            /// <summary>
            /// Text, so a recovered amount is not summed by the table.
            /// </summary>
            public string AmountRecovered { get { return (string)this["AmountRecovered"]; } set { this["AmountRecovered"] = value; } }

            public string LastModifiedDate { get { return (string)this["LastModifiedDate"]; } set { this["LastModifiedDate"] = value; } }

            /// <summary>
            /// Getter throws until some string is stored, even an empty one.
            /// </summary>
            public string IsRecoveredInFullSettlement { get { return (string)this["IsRecoveredInFullSettlement"]; } set { this["IsRecoveredInFullSettlement"] = value; } }
        }

        /// <summary>
        /// Nine columns: seven strings, EmployeeId among them, and two decimals, AbsentDays and
        /// NetEarning.
        /// </summary>
        public class EmployeeDailyWageNetEarningDataTable : DataTable
        {
            public EmployeeDailyWageNetEarningDataTable() : base("EmployeeDailyWageNetEarning")
            {
                // A string column, so an int id must be converted with ToString before it goes
                // through the typed setter.
                Columns.Add("EmployeeId");
                Columns.Add("EmployeeName");
                Columns.Add("EmployeeCode");
                Columns.Add("Designation");
                Columns.Add("Grade");
                Columns.Add("Team");
                // The date is text, so its format is whatever the caller chose.
                Columns.Add("AttendanceDate");
                // Decimal, which allows half days such as 0.5.
                Columns.Add("AbsentDays", typeof(decimal));
                Columns.Add("NetEarning", typeof(decimal));
            }

            /// <summary>
            /// Detached row; both decimal cells start as DBNull.Value, not 0.
            /// </summary>
            public EmployeeDailyWageNetEarningRow NewEmployeeDailyWageNetEarningRow() { return (EmployeeDailyWageNetEarningRow)NewRow(); }

            /// <summary>
            /// Adds the row to Rows so readers of the table see it.
            /// </summary>
            public void AddEmployeeDailyWageNetEarningRow(EmployeeDailyWageNetEarningRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for array creation.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeDailyWageNetEarningRow); }

            /// <summary>
            /// Creates EmployeeDailyWageNetEarningRow for every row of this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeDailyWageNetEarningRow(builder); }
        }

        /// <summary>
        /// Seven string and two decimal accessors for one line.
        /// </summary>
        public class EmployeeDailyWageNetEarningRow : DataRow
        {
            /// <summary>
            /// Internal; rows come from the table only.
            /// </summary>
            internal EmployeeDailyWageNetEarningRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// EmployeeId is read back as a string, not an int.
            /// </summary>
            public string EmployeeId { get { return (string)this["EmployeeId"]; } set { this["EmployeeId"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string AttendanceDate { get { return (string)this["AttendanceDate"]; } set { this["AttendanceDate"] = value; } }

            /// <summary>
            /// Unboxes to decimal; throws while unset.
            /// </summary>
            public decimal AbsentDays { get { return (decimal)this["AbsentDays"]; } set { this["AbsentDays"] = value; } }

            /// <summary>
            /// NetEarning is stored, not derived from any other column.
            /// </summary>
            public decimal NetEarning { get { return (decimal)this["NetEarning"]; } set { this["NetEarning"] = value; } }
        }

        /// <summary>
        /// Adds no columns, so rows built here carry no fields unless a caller adds columns to the
        /// table first.
        /// </summary>
        public class EmployeeDailyWageStatuoryDataTable : DataTable
        {
            /// <summary>
            /// Only sets TableName to EmployeeDailyWageStatuory.
            /// </summary>
            public EmployeeDailyWageStatuoryDataTable() : base("EmployeeDailyWageStatuory")
            {
            }

            /// <summary>
            /// With no columns, the returned row has no cells to set.
            /// </summary>
            public EmployeeDailyWageStatuoryRow NewEmployeeDailyWageStatuoryRow() { return (EmployeeDailyWageStatuoryRow)NewRow(); }

            /// <summary>
            /// An added row still counts in Rows.Count, though it holds no values.
            /// </summary>
            public void AddEmployeeDailyWageStatuoryRow(EmployeeDailyWageStatuoryRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type reported for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeDailyWageStatuoryRow); }

            /// <summary>
            /// Creates EmployeeDailyWageStatuoryRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeDailyWageStatuoryRow(builder); }
        }

        /// <summary>
        /// No typed properties; any value goes through the indexer after a column has been added to
        /// the table.
        /// </summary>
        public class EmployeeDailyWageStatuoryRow : DataRow
        {
            /// <summary>
            /// Internal constructor used by the table's hook.
            /// </summary>
            internal EmployeeDailyWageStatuoryRow(DataRowBuilder builder) : base(builder) { }
        }

        /// <summary>
        /// Thirteen columns: each row holds the employee fields, NetEarning and one salary head's
        /// name, print name, decimal amount and bool IsEarning.
        /// </summary>
        public class EmployeeDailyWagesDataTable : DataTable
        {
            /// <summary>
            /// Three decimal columns and one bool column are typed; the rest default to string.
            /// </summary>
            public EmployeeDailyWagesDataTable() : base("EmployeeDailyWages")
            {
                Columns.Add("EmployeeId");
                Columns.Add("EmployeeName");
                Columns.Add("EmployeeCode");
                Columns.Add("Designation");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("AttendanceDate");
                Columns.Add("AbsentDays", typeof(decimal));
                // Internal head name, beside SalaryHeadPrintName, which is a separate column.
                Columns.Add("SalaryHeadName");
                Columns.Add("SalaryHeadPrintName");
                // Decimal typed; an unset cell is DBNull.Value, not 0.
                Columns.Add("SalaryHeadAmount", typeof(decimal));
                Columns.Add("NetEarning", typeof(decimal));
                // A bool column; unset, it stays DBNull.Value rather than false, and the typed
                // getter throws.
                Columns.Add("IsEarning", typeof(bool));
            }

            /// <summary>
            /// Detached row with every cell at DBNull.Value, including IsEarning.
            /// </summary>
            public EmployeeDailyWagesRow NewEmployeeDailyWagesRow() { return (EmployeeDailyWagesRow)NewRow(); }

            /// <summary>
            /// Rows.Add rejects null and rows that already belong to a table.
            /// </summary>
            public void AddEmployeeDailyWagesRow(EmployeeDailyWagesRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeDailyWagesRow); }

            /// <summary>
            /// Hook that produces EmployeeDailyWagesRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeDailyWagesRow(builder); }
        }

        /// <summary>
        /// Accessors for one employee-and-head line; three decimal, one bool, the rest string.
        /// </summary>
        public class EmployeeDailyWagesRow : DataRow
        {
            /// <summary>
            /// Constructed only by the table's row hook.
            /// </summary>
            internal EmployeeDailyWagesRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeId { get { return (string)this["EmployeeId"]; } set { this["EmployeeId"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string AttendanceDate { get { return (string)this["AttendanceDate"]; } set { this["AttendanceDate"] = value; } }

            public decimal AbsentDays { get { return (decimal)this["AbsentDays"]; } set { this["AbsentDays"] = value; } }

            public string SalaryHeadName { get { return (string)this["SalaryHeadName"]; } set { this["SalaryHeadName"] = value; } }

            public string SalaryHeadPrintName { get { return (string)this["SalaryHeadPrintName"]; } set { this["SalaryHeadPrintName"] = value; } }

            /// <summary>
            /// Unboxes the decimal; set it before reading.
            /// </summary>
            public decimal SalaryHeadAmount { get { return (decimal)this["SalaryHeadAmount"]; } set { this["SalaryHeadAmount"] = value; } }

            public decimal NetEarning { get { return (decimal)this["NetEarning"]; } set { this["NetEarning"] = value; } }

            /// <summary>
            /// Unboxes to bool; throws InvalidCastException while the cell is DBNull.Value.
            /// </summary>
            public bool IsEarning { get { return (bool)this["IsEarning"]; } set { this["IsEarning"] = value; } }
        }

        /// <summary>
        /// Adds no columns; a row here holds no values unless a caller adds columns to the table.
        /// </summary>
        public class EmployeeDeductionDetailsDataTable : DataTable
        {
            /// <summary>
            /// Sets TableName only.
            /// </summary>
            public EmployeeDeductionDetailsDataTable() : base("EmployeeDeductionDetails")
            {
            }

            /// <summary>
            /// The detached row it returns has no cells.
            /// </summary>
            public EmployeeDeductionDetailsRow NewEmployeeDeductionDetailsRow() { return (EmployeeDeductionDetailsRow)NewRow(); }

            /// <summary>
            /// Adding still appends a row to Rows.
            /// </summary>
            public void AddEmployeeDeductionDetailsRow(EmployeeDeductionDetailsRow row) { Rows.Add(row); }

            /// <summary>
            /// Reports EmployeeDeductionDetailsRow for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeDeductionDetailsRow); }

            /// <summary>
            /// Every row of this table is an EmployeeDeductionDetailsRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeDeductionDetailsRow(builder); }
        }

        /// <summary>
        /// No typed accessors; use the indexer after adding columns.
        /// </summary>
        public class EmployeeDeductionDetailsRow : DataRow
        {
            /// <summary>
            /// Internal constructor reached through NewRowFromBuilder.
            /// </summary>
            internal EmployeeDeductionDetailsRow(DataRowBuilder builder) : base(builder) { }
        }

        /// <summary>
        /// Twenty-two string columns of personal, statutory, bank and company details for an
        /// employee; dates such as DOJ, DOL and DOB are text.
        /// </summary>
        public class EmployeeDetailsDataTable : DataTable
        {
            /// <summary>
            /// All columns untyped, so every value is stored as a string.
            /// </summary>
            public EmployeeDetailsDataTable() : base("EmployeeDetails")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("FatherName");
                Columns.Add("AadharNumber");
                Columns.Add("ESINo");
                Columns.Add("PFNo");
                Columns.Add("Gender");
                Columns.Add("MobileNo");
                Columns.Add("DOJ");
                // A string; the caller decides what to store when there is no such date, and an
                // unset cell is DBNull.Value.
                Columns.Add("DOL");
                Columns.Add("DOB");
                Columns.Add("MaritialStatus");
                Columns.Add("Email");
                Columns.Add("PANNo");
                Columns.Add("BankAccountNumber");
                Columns.Add("IFSCCode");
                Columns.Add("UANNo");
                Columns.Add("DepartmentSName");
                Columns.Add("CompanySName");
                // Spelled ResidentialAddress here but ResidentalAddress in
                // EmployeeEarnedLeaveDataTable, so one mapping by name cannot fill both.
                Columns.Add("ResidentialAddress");
                Columns.Add("PermanentAddress");
                Columns.Add("MasterCompanyName");
            }

            /// <summary>
            /// Detached row with all 22 cells at DBNull.Value.
            /// </summary>
            public EmployeeDetailsRow NewEmployeeDetailsRow() { return (EmployeeDetailsRow)NewRow(); }

            /// <summary>
            /// Attaches the row; adding it twice throws ArgumentException.
            /// </summary>
            public void AddEmployeeDetailsRow(EmployeeDetailsRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for typed arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeDetailsRow); }

            /// <summary>
            /// Makes NewEmployeeDetailsRow's cast valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeDetailsRow(builder); }
        }

        /// <summary>
        /// String accessors for one employee's details; each getter throws while its cell is unset.
        /// </summary>
        public class EmployeeDetailsRow : DataRow
        {
            /// <summary>
            /// Internal; rows come from the table.
            /// </summary>
            internal EmployeeDetailsRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string FatherName { get { return (string)this["FatherName"]; } set { this["FatherName"] = value; } }

            /// <summary>
            /// Text, so the number keeps any spacing or leading zeros the caller gives.
            /// </summary>
            public string AadharNumber { get { return (string)this["AadharNumber"]; } set { this["AadharNumber"] = value; } }

            public string ESINo { get { return (string)this["ESINo"]; } set { this["ESINo"] = value; } }

            public string PFNo { get { return (string)this["PFNo"]; } set { this["PFNo"] = value; } }

            public string Gender { get { return (string)this["Gender"]; } set { this["Gender"] = value; } }

            public string MobileNo { get { return (string)this["MobileNo"]; } set { this["MobileNo"] = value; } }

            public string DOJ { get { return (string)this["DOJ"]; } set { this["DOJ"] = value; } }

            public string DOL { get { return (string)this["DOL"]; } set { this["DOL"] = value; } }

            /// <summary>
            /// Date of birth as text; no date validation happens here.
            /// </summary>
            public string DOB { get { return (string)this["DOB"]; } set { this["DOB"] = value; } }

            public string MaritialStatus { get { return (string)this["MaritialStatus"]; } set { this["MaritialStatus"] = value; } }

            public string Email { get { return (string)this["Email"]; } set { this["Email"] = value; } }

            public string PANNo { get { return (string)this["PANNo"]; } set { this["PANNo"] = value; } }

            /// <summary>
            /// Stored as text, so long digit strings keep every digit and any leading zeros.
            /// </summary>
            public string BankAccountNumber { get { return (string)this["BankAccountNumber"]; } set { this["BankAccountNumber"] = value; } }

            public string IFSCCode { get { return (string)this["IFSCCode"]; } set { this["IFSCCode"] = value; } }

            public string UANNo { get { return (string)this["UANNo"]; } set { this["UANNo"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string ResidentialAddress { get { return (string)this["ResidentialAddress"]; } set { this["ResidentialAddress"] = value; } }

            public string PermanentAddress { get { return (string)this["PermanentAddress"]; } set { this["PermanentAddress"] = value; } }

            /// <summary>
            /// Last column, ordinal 21.
            /// </summary>
            public string MasterCompanyName { get { return (string)this["MasterCompanyName"]; } set { this["MasterCompanyName"] = value; } }
        }

        /// <summary>
        /// Twelve string columns: employee fields, a FromDate–ToDate period with PayDays and
        /// LeaveEarned, and LA_FromDate, LA_Todate and LA_Days.
        /// </summary>
        public class EmployeeEarnedLeaveDataTable : DataTable
        {
            /// <summary>
            /// All columns default to string, including the day counts.
            /// </summary>
            public EmployeeEarnedLeaveDataTable() : base("EmployeeEarnedLeave")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("FatherName");
                Columns.Add("DOJ");
                // Spelled ResidentalAddress, unlike ResidentialAddress in
                // EmployeeDetailsDataTable; code that copies between them must map the names.
                Columns.Add("ResidentalAddress");
                Columns.Add("FromDate");
                Columns.Add("ToDate");
                Columns.Add("PayDays");
                Columns.Add("LeaveEarned");
                Columns.Add("LA_FromDate");
                // Spelled LA_Todate with a lower-case d, unlike ToDate above; lookups must use
                // this spelling.
                Columns.Add("LA_Todate");
                Columns.Add("LA_Days");
            }

            /// <summary>
            /// Detached row, all cells DBNull.Value.
            /// </summary>
            public EmployeeEarnedLeaveRow NewEmployeeEarnedLeaveRow() { return (EmployeeEarnedLeaveRow)NewRow(); }

            /// <summary>
            /// Appends the row to Rows.
            /// </summary>
            public void AddEmployeeEarnedLeaveRow(EmployeeEarnedLeaveRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeEarnedLeaveRow); }

            /// <summary>
            /// Creates EmployeeEarnedLeaveRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeEarnedLeaveRow(builder); }
        }

        /// <summary>
        /// String accessors for one leave line.
        /// </summary>
        public class EmployeeEarnedLeaveRow : DataRow
        {
            /// <summary>
            /// Internal constructor for the table's hook.
            /// </summary>
            internal EmployeeEarnedLeaveRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string FatherName { get { return (string)this["FatherName"]; } set { this["FatherName"] = value; } }

            public string DOJ { get { return (string)this["DOJ"]; } set { this["DOJ"] = value; } }

            public string ResidentalAddress { get { return (string)this["ResidentalAddress"]; } set { this["ResidentalAddress"] = value; } }

            public string FromDate { get { return (string)this["FromDate"]; } set { this["FromDate"] = value; } }

            public string ToDate { get { return (string)this["ToDate"]; } set { this["ToDate"] = value; } }

            /// <summary>
            /// A string, so a fractional count keeps whatever format the caller chose.
            /// </summary>
            public string PayDays { get { return (string)this["PayDays"]; } set { this["PayDays"] = value; } }

            public string LeaveEarned { get { return (string)this["LeaveEarned"]; } set { this["LeaveEarned"] = value; } }

            public string LA_FromDate { get { return (string)this["LA_FromDate"]; } set { this["LA_FromDate"] = value; } }

            public string LA_Todate { get { return (string)this["LA_Todate"]; } set { this["LA_Todate"] = value; } }

            /// <summary>
            /// The getter throws InvalidCastException while the cell is DBNull.Value.
            /// </summary>
            public string LA_Days { get { return (string)this["LA_Days"]; } set { this["LA_Days"] = value; } }
        }

        /// <summary>
        /// Seven columns: SalaryHeadamount is decimal and IsEarning bool, the rest strings.
        /// </summary>
        public class EmployeeEarningsDetailsDataTable : DataTable
        {
            /// <summary>
            /// Two typed columns among the seven; the others default to string.
            /// </summary>
            public EmployeeEarningsDetailsDataTable() : base("EmployeeEarningsDetails")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("CompanySName");
                Columns.Add("DepartmentSName");
                // The column is spelled SalaryHadName; a lookup written SalaryHeadName does not
                // find it.
                Columns.Add("SalaryHadName");
                // Spelled SalaryHeadamount; the DataRow indexer tries an exact name match first
                // and then a case-insensitive one, so row["SalaryHeadAmount"] also resolves to
                // this column.
                Columns.Add("SalaryHeadamount", typeof(decimal));
                Columns.Add("IsEarning", typeof(bool));
            }

            /// <summary>
            /// Detached row; both typed cells start as DBNull.Value.
            /// </summary>
            public EmployeeEarningsDetailsRow NewEmployeeEarningsDetailsRow() { return (EmployeeEarningsDetailsRow)NewRow(); }

            /// <summary>
            /// Adds the row to Rows.
            /// </summary>
            public void AddEmployeeEarningsDetailsRow(EmployeeEarningsDetailsRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for typed arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeEarningsDetailsRow); }

            /// <summary>
            /// Hook that returns EmployeeEarningsDetailsRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeEarningsDetailsRow(builder); }
        }

        /// <summary>
        /// Accessors for one salary-head line of an employee.
        /// </summary>
        public class EmployeeEarningsDetailsRow : DataRow
        {
            /// <summary>
            /// Reached only through the table's hook from outside the assembly.
            /// </summary>
            internal EmployeeEarningsDetailsRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string SalaryHadName { get { return (string)this["SalaryHadName"]; } set { this["SalaryHadName"] = value; } }

            /// <summary>
            /// Unboxes a decimal; throws while unset.
            /// </summary>
            public decimal SalaryHeadamount { get { return (decimal)this["SalaryHeadamount"]; } set { this["SalaryHeadamount"] = value; } }

            /// <summary>
            /// Unboxes a bool; an unset cell is DBNull.Value, not false.
            /// </summary>
            public bool IsEarning { get { return (bool)this["IsEarning"]; } set { this["IsEarning"] = value; } }
        }

        /// <summary>
        /// Eleven columns; LastDrawnSalary and GratuityAmount are decimal, while DateOfPayment,
        /// DOJ, DOR and NoOfYears are text.
        /// </summary>
        public class EmployeeGratuityDataTable : DataTable
        {
            /// <summary>
            /// Two decimal columns; the rest default to string.
            /// </summary>
            public EmployeeGratuityDataTable() : base("EmployeeGratuity")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("CompanyName");
                Columns.Add("Designation");
                Columns.Add("DateOfPayment");
                Columns.Add("DOJ");
                Columns.Add("DOR");
                Columns.Add("LastDrawnSalary", typeof(decimal));
                Columns.Add("PaymentMode");
                // A string, so a fractional service length keeps whatever rounding and format the
                // caller chose.
                Columns.Add("NoOfYears");
                // Stored as given; the table computes it from no other column.
                Columns.Add("GratuityAmount", typeof(decimal));
            }

            /// <summary>
            /// Detached row, all eleven cells DBNull.Value.
            /// </summary>
            public EmployeeGratuityRow NewEmployeeGratuityRow() { return (EmployeeGratuityRow)NewRow(); }

            /// <summary>
            /// Attaches the row; a row from another table is rejected with ArgumentException.
            /// </summary>
            public void AddEmployeeGratuityRow(EmployeeGratuityRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeGratuityRow); }

            /// <summary>
            /// Creates EmployeeGratuityRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeGratuityRow(builder); }
        }

        /// <summary>
        /// Accessors for one gratuity line; two decimal, nine string.
        /// </summary>
        public class EmployeeGratuityRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal EmployeeGratuityRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string CompanyName { get { return (string)this["CompanyName"]; } set { this["CompanyName"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string DateOfPayment { get { return (string)this["DateOfPayment"]; } set { this["DateOfPayment"] = value; } }

            public string DOJ { get { return (string)this["DOJ"]; } set { this["DOJ"] = value; } }

            public string DOR { get { return (string)this["DOR"]; } set { this["DOR"] = value; } }

            /// <summary>
            /// Decimal unboxing; throws InvalidCastException until a decimal is stored.
            /// </summary>
            public decimal LastDrawnSalary { get { return (decimal)this["LastDrawnSalary"]; } set { this["LastDrawnSalary"] = value; } }

            public string PaymentMode { get { return (string)this["PaymentMode"]; } set { this["PaymentMode"] = value; } }

            public string NoOfYears { get { return (string)this["NoOfYears"]; } set { this["NoOfYears"] = value; } }

            /// <summary>
            /// Same rule as LastDrawnSalary: set before reading.
            /// </summary>
            public decimal GratuityAmount { get { return (decimal)this["GratuityAmount"]; } set { this["GratuityAmount"] = value; } }
        }

        /// <summary>
        /// Twenty-three string columns for a loan: employee fields, loan identity and terms, then
        /// totals such as TotalAmountPaid and ClosingBalance, all as text.
        /// </summary>
        public class EmployeeLoanDataTable : DataTable
        {
            /// <summary>
            /// No typed columns, so amounts and dates here are strings.
            /// </summary>
            public EmployeeLoanDataTable() : base("EmployeeLoan")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("DepartmentSName");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("Location");
                Columns.Add("CategorySName");
                Columns.Add("EmployementType");
                Columns.Add("Designation");
                // LoanAccountNo at ordinal 9, before LoanName at 10;
                // EmployeeLoanTransactionDataTable has the reverse order.
                Columns.Add("LoanAccountNo");
                Columns.Add("LoanName");
                Columns.Add("LoanIssueDate");
                Columns.Add("LoanAmount");
                Columns.Add("InterestRateAmount");
                Columns.Add("RecoverFrom");
                // A string column; whatever text the caller stores is shown as is.
                Columns.Add("IsRecoverable");
                Columns.Add("LumpSumAmount");
                Columns.Add("NoOfInstallement");
                Columns.Add("Remarks");
                Columns.Add("TotalAmountPaid");
                Columns.Add("TotalInstallmentPaid");
                Columns.Add("InstallmentAmount");
                Columns.Add("ClosingBalance");
            }

            /// <summary>
            /// Detached row, all 23 cells DBNull.Value.
            /// </summary>
            public EmployeeLoanRow NewEmployeeLoanRow() { return (EmployeeLoanRow)NewRow(); }

            /// <summary>
            /// Appends the row; order of calls sets row order.
            /// </summary>
            public void AddEmployeeLoanRow(EmployeeLoanRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for typed arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeLoanRow); }

            /// <summary>
            /// Returns EmployeeLoanRow for every row created.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeLoanRow(builder); }
        }

        /// <summary>
        /// String accessors for one loan line.
        /// </summary>
        public class EmployeeLoanRow : DataRow
        {
            /// <summary>
            /// Internal constructor used by the hook.
            /// </summary>
            internal EmployeeLoanRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string CategorySName { get { return (string)this["CategorySName"]; } set { this["CategorySName"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string LoanAccountNo { get { return (string)this["LoanAccountNo"]; } set { this["LoanAccountNo"] = value; } }

            public string LoanName { get { return (string)this["LoanName"]; } set { this["LoanName"] = value; } }

            public string LoanIssueDate { get { return (string)this["LoanIssueDate"]; } set { this["LoanIssueDate"] = value; } }

            /// <summary>
            /// Text, so the amount is shown exactly as formatted by the caller.
            /// </summary>
            public string LoanAmount { get { return (string)this["LoanAmount"]; } set { this["LoanAmount"] = value; } }

            public string InterestRateAmount { get { return (string)this["InterestRateAmount"]; } set { this["InterestRateAmount"] = value; } }

            public string RecoverFrom { get { return (string)this["RecoverFrom"]; } set { this["RecoverFrom"] = value; } }

            public string IsRecoverable { get { return (string)this["IsRecoverable"]; } set { this["IsRecoverable"] = value; } }

            public string LumpSumAmount { get { return (string)this["LumpSumAmount"]; } set { this["LumpSumAmount"] = value; } }

            public string NoOfInstallement { get { return (string)this["NoOfInstallement"]; } set { this["NoOfInstallement"] = value; } }

            public string Remarks { get { return (string)this["Remarks"]; } set { this["Remarks"] = value; } }

            public string TotalAmountPaid { get { return (string)this["TotalAmountPaid"]; } set { this["TotalAmountPaid"] = value; } }

            public string TotalInstallmentPaid { get { return (string)this["TotalInstallmentPaid"]; } set { this["TotalInstallmentPaid"] = value; } }

            public string InstallmentAmount { get { return (string)this["InstallmentAmount"]; } set { this["InstallmentAmount"] = value; } }

            /// <summary>
            /// Stored as given; nothing here derives it from the paid totals.
            /// </summary>
            public string ClosingBalance { get { return (string)this["ClosingBalance"]; } set { this["ClosingBalance"] = value; } }
        }

        /// <summary>
        /// Seventeen string columns; LoanName comes before LoanAccountNo here, the reverse of
        /// EmployeeLoanDataTable, so the two tables differ in ordinals at indexes 9 and 10.
        /// </summary>
        public class EmployeeLoanTransactionDataTable : DataTable
        {
            /// <summary>
            /// All columns default to string.
            /// </summary>
            public EmployeeLoanTransactionDataTable() : base("EmployeeLoanTransaction")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("DepartmentSName");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("Location");
                Columns.Add("CategorySName");
                Columns.Add("EmployementType");
                Columns.Add("Designation");
                Columns.Add("LoanName");
                Columns.Add("LoanAccountNo");
                Columns.Add("LoanIssueDate");
                Columns.Add("LoanAmount");
                Columns.Add("InterestRateAmount");
                // Same spelling as in EmployeeAdvanceTransactionDataTable.
                Columns.Add("RecoverMontYear");
                Columns.Add("AmountRecovered");
                Columns.Add("LastModifiedDate");
            }

            /// <summary>
            /// Detached row, all cells DBNull.Value.
            /// </summary>
            public EmployeeLoanTransactionRow NewEmployeeLoanTransactionRow() { return (EmployeeLoanTransactionRow)NewRow(); }

            /// <summary>
            /// Adds the row to Rows.
            /// </summary>
            public void AddEmployeeLoanTransactionRow(EmployeeLoanTransactionRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeeLoanTransactionRow); }

            /// <summary>
            /// Creates EmployeeLoanTransactionRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeeLoanTransactionRow(builder); }
        }

        /// <summary>
        /// String accessors for one loan recovery line.
        /// </summary>
        public class EmployeeLoanTransactionRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal EmployeeLoanTransactionRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string DepartmentSName { get { return (string)this["DepartmentSName"]; } set { this["DepartmentSName"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string Location { get { return (string)this["Location"]; } set { this["Location"] = value; } }

            public string CategorySName { get { return (string)this["CategorySName"]; } set { this["CategorySName"] = value; } }

            public string EmployementType { get { return (string)this["EmployementType"]; } set { this["EmployementType"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string LoanName { get { return (string)this["LoanName"]; } set { this["LoanName"] = value; } }

            public string LoanAccountNo { get { return (string)this["LoanAccountNo"]; } set { this["LoanAccountNo"] = value; } }

            public string LoanIssueDate { get { return (string)this["LoanIssueDate"]; } set { this["LoanIssueDate"] = value; } }

            public string LoanAmount { get { return (string)this["LoanAmount"]; } set { this["LoanAmount"] = value; } }

            public string InterestRateAmount { get { return (string)this["InterestRateAmount"]; } set { this["InterestRateAmount"] = value; } }

            public string RecoverMontYear { get { return (string)this["RecoverMontYear"]; } set { this["RecoverMontYear"] = value; } }

            /// <summary>
            /// Text, so totals over this column need parsing first.
            /// </summary>
            public string AmountRecovered { get { return (string)this["AmountRecovered"]; } set { this["AmountRecovered"] = value; } }

            /// <summary>
            /// Getter throws while the cell is unset.
            /// </summary>
            public string LastModifiedDate { get { return (string)this["LastModifiedDate"]; } set { this["LastModifiedDate"] = value; } }
        }

        /// <summary>
        /// Seven columns of PT totals with PTSlab and Gender as strings; PTAmount, TotalPTGross and
        /// TotalPT are decimal, TotalEmployeeCount is int, and TotalNonZeroPTEmployeeCount is a
        /// string.
        /// </summary>
        public class EmployeePTSummaryDataTable : DataTable
        {
            /// <summary>
            /// Mixed types: three decimal, one int, three string.
            /// </summary>
            public EmployeePTSummaryDataTable() : base("EmployeePTSummary")
            {
                Columns.Add("PTSlab");
                Columns.Add("PTAmount", typeof(decimal));
                Columns.Add("Gender");
                // An int column; its property unboxes to int, so the stored value must be int,
                // which the typed setter guarantees.
                Columns.Add("TotalEmployeeCount", typeof(int));
                // Untyped, so unlike TotalEmployeeCount beside it this count is stored as text; an
                // int must be converted before the typed setter accepts it.
                Columns.Add("TotalNonZeroPTEmployeeCount");
                Columns.Add("TotalPTGross", typeof(decimal));
                // Stored, not summed by the table from other rows.
                Columns.Add("TotalPT", typeof(decimal));
            }

            /// <summary>
            /// Detached row; typed cells start as DBNull.Value.
            /// </summary>
            public EmployeePTSummaryRow NewEmployeePTSummaryRow() { return (EmployeePTSummaryRow)NewRow(); }

            /// <summary>
            /// Appends the summary row.
            /// </summary>
            public void AddEmployeePTSummaryRow(EmployeePTSummaryRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(EmployeePTSummaryRow); }

            /// <summary>
            /// Creates EmployeePTSummaryRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmployeePTSummaryRow(builder); }
        }

        /// <summary>
        /// Accessors for one summary line across the mixed column types.
        /// </summary>
        public class EmployeePTSummaryRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal EmployeePTSummaryRow(DataRowBuilder builder) : base(builder) { }

            public string PTSlab { get { return (string)this["PTSlab"]; } set { this["PTSlab"] = value; } }

            /// <summary>
            /// Decimal unboxing; throws until set.
            /// </summary>
            public decimal PTAmount { get { return (decimal)this["PTAmount"]; } set { this["PTAmount"] = value; } }

            public string Gender { get { return (string)this["Gender"]; } set { this["Gender"] = value; } }

            /// <summary>
            /// Unboxes an int; throws InvalidCastException while the cell is DBNull.Value.
            /// </summary>
            public int TotalEmployeeCount { get { return (int)this["TotalEmployeeCount"]; } set { this["TotalEmployeeCount"] = value; } }

            /// <summary>
            /// A string property, matching its untyped column.
            /// </summary>
            public string TotalNonZeroPTEmployeeCount { get { return (string)this["TotalNonZeroPTEmployeeCount"]; } set { this["TotalNonZeroPTEmployeeCount"] = value; } }

            public decimal TotalPTGross { get { return (decimal)this["TotalPTGross"]; } set { this["TotalPTGross"] = value; } }

            /// <summary>
            /// Decimal unboxing; set before reading.
            /// </summary>
            public decimal TotalPT { get { return (decimal)this["TotalPT"]; } set { this["TotalPT"] = value; } }
        }

        /// <summary>
        /// Seven string columns for the employee followed by four string columns for each of twelve
        /// months: 7 + 12 × 4 = 55 columns.
        /// </summary>
        public class Form14DataTable : DataTable
        {
            /// <summary>
            /// Fixed columns first, so the first monthly column has ordinal 7.
            /// </summary>
            public Form14DataTable() : base("Form14")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("FatherName");
                Columns.Add("DOJ");
                Columns.Add("DOR");
                Columns.Add("Company");
                Columns.Add("Department");
                // One group of columns a month, named by the month's short name in the current culture (as the code builds them).
                for (int month = 0; month < 12; month++)
                {
                    // Same month naming as ESIYearlyReportDataTable; under en-US, month 11 gives
                    // Dec and the columns DecEarnedWage, DecGrossSalary, DecPayDays and
                    // DecLeaveTaken.
                    string name = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames[month];
                    // Monthly columns here get no type, so unlike the ESI yearly ones they hold
                    // strings.
                    Columns.Add(name + "EarnedWage");
                    Columns.Add(name + "GrossSalary");
                    Columns.Add(name + "PayDays");
                    // A culture whose abbreviations repeat would make one of these adds throw
                    // DuplicateNameException.
                    Columns.Add(name + "LeaveTaken");
                }
            }

            /// <summary>
            /// Detached row with all 55 cells at DBNull.Value.
            /// </summary>
            public Form14Row NewForm14Row() { return (Form14Row)NewRow(); }

            /// <summary>
            /// Attaches the row to Rows.
            /// </summary>
            public void AddForm14Row(Form14Row row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(Form14Row); }

            /// <summary>
            /// Creates Form14Row for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Form14Row(builder); }
        }

        /// <summary>
        /// Only the seven fixed columns have properties; monthly values go through the indexer, for
        /// example row["JanPayDays"] under en-US.
        /// </summary>
        public class Form14Row : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal Form14Row(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string FatherName { get { return (string)this["FatherName"]; } set { this["FatherName"] = value; } }

            public string DOJ { get { return (string)this["DOJ"]; } set { this["DOJ"] = value; } }

            /// <summary>
            /// A string, so the date format is the caller's.
            /// </summary>
            public string DOR { get { return (string)this["DOR"]; } set { this["DOR"] = value; } }

            public string Company { get { return (string)this["Company"]; } set { this["Company"] = value; } }

            /// <summary>
            /// Last fixed column, ordinal 6; monthly columns follow it.
            /// </summary>
            public string Department { get { return (string)this["Department"]; } set { this["Department"] = value; } }
        }

        /// <summary>
        /// Sixteen string columns: attendance, hours and leave counts split by men and women,
        /// averages, and factory identity fields.
        /// </summary>
        public class Form21DataTable : DataTable
        {
            /// <summary>
            /// No column is typed, so counts and averages are text.
            /// </summary>
            public Form21DataTable() : base("Form21")
            {
                Columns.Add("TotalMenDaysAttendance");
                Columns.Add("TotalWomenDaysAttendance");
                Columns.Add("TotalHoursWorkedMen");
                Columns.Add("TotalHoursWorkedWomen");
                Columns.Add("TotalWorkersOnLeaveMen");
                Columns.Add("TotalWorkersOnLeaveWomen");
                Columns.Add("TotalResignedEmployee");
                // Averages are text, so the caller fixes their rounding before storing; the
                // spelling Avrage is part of the column name.
                Columns.Add("AvrageDailyMenWorker");
                Columns.Add("AvrageDailyWomenWorker");
                Columns.Add("AvrageWeeklyMenHour");
                Columns.Add("AvrageWeeklyWomenHour");
                Columns.Add("FactoryRegNumber");
                Columns.Add("FactoryName");
                Columns.Add("FactoryAddress");
                Columns.Add("NatureOfIndustry");
                Columns.Add("CodeNo");
            }

            /// <summary>
            /// Detached row, all sixteen cells DBNull.Value.
            /// </summary>
            public Form21Row NewForm21Row() { return (Form21Row)NewRow(); }

            /// <summary>
            /// Adds the row to Rows.
            /// </summary>
            public void AddForm21Row(Form21Row row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(Form21Row); }

            /// <summary>
            /// Creates Form21Row for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Form21Row(builder); }
        }

        /// <summary>
        /// String accessors for one record of counts and factory fields.
        /// </summary>
        public class Form21Row : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal Form21Row(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Getter throws while unset; store a string, even "0", before reading.
            /// </summary>
            public string TotalMenDaysAttendance { get { return (string)this["TotalMenDaysAttendance"]; } set { this["TotalMenDaysAttendance"] = value; } }

            public string TotalWomenDaysAttendance { get { return (string)this["TotalWomenDaysAttendance"]; } set { this["TotalWomenDaysAttendance"] = value; } }

            public string TotalHoursWorkedMen { get { return (string)this["TotalHoursWorkedMen"]; } set { this["TotalHoursWorkedMen"] = value; } }

            public string TotalHoursWorkedWomen { get { return (string)this["TotalHoursWorkedWomen"]; } set { this["TotalHoursWorkedWomen"] = value; } }

            public string TotalWorkersOnLeaveMen { get { return (string)this["TotalWorkersOnLeaveMen"]; } set { this["TotalWorkersOnLeaveMen"] = value; } }

            public string TotalWorkersOnLeaveWomen { get { return (string)this["TotalWorkersOnLeaveWomen"]; } set { this["TotalWorkersOnLeaveWomen"] = value; } }

            public string TotalResignedEmployee { get { return (string)this["TotalResignedEmployee"]; } set { this["TotalResignedEmployee"] = value; } }

            public string AvrageDailyMenWorker { get { return (string)this["AvrageDailyMenWorker"]; } set { this["AvrageDailyMenWorker"] = value; } }

            public string AvrageDailyWomenWorker { get { return (string)this["AvrageDailyWomenWorker"]; } set { this["AvrageDailyWomenWorker"] = value; } }

            public string AvrageWeeklyMenHour { get { return (string)this["AvrageWeeklyMenHour"]; } set { this["AvrageWeeklyMenHour"] = value; } }

            public string AvrageWeeklyWomenHour { get { return (string)this["AvrageWeeklyWomenHour"]; } set { this["AvrageWeeklyWomenHour"] = value; } }

            public string FactoryRegNumber { get { return (string)this["FactoryRegNumber"]; } set { this["FactoryRegNumber"] = value; } }

            public string FactoryName { get { return (string)this["FactoryName"]; } set { this["FactoryName"] = value; } }

            public string FactoryAddress { get { return (string)this["FactoryAddress"]; } set { this["FactoryAddress"] = value; } }

            public string NatureOfIndustry { get { return (string)this["NatureOfIndustry"]; } set { this["NatureOfIndustry"] = value; } }

            /// <summary>
            /// Last column, ordinal 15.
            /// </summary>
            public string CodeNo { get { return (string)this["CodeNo"]; } set { this["CodeNo"] = value; } }
        }

        /// <summary>
        /// Twenty-one string columns: company name, address and email, a responsible person block,
        /// a manager block, and counts and salary totals split by men and women.
        /// </summary>
        public class FormUDataTable : DataTable
        {
            /// <summary>
            /// All columns default to string.
            /// </summary>
            public FormUDataTable() : base("FormU")
            {
                Columns.Add("MasterCompanyName");
                Columns.Add("MasterCompanyAddress");
                Columns.Add("Email");
                // Same spelling ResponsiblePerosnName as in the PF and PT information tables, so a
                // shared mapping by name works for this column.
                Columns.Add("ResponsiblePerosnName");
                Columns.Add("ResPersonDesignation");
                Columns.Add("ResPersonAddress");
                Columns.Add("ResPersonEmail");
                Columns.Add("ResPersonMobileNumber");
                Columns.Add("ManagerDesignation");
                Columns.Add("ManagerAddress");
                Columns.Add("ManagerEmail");
                Columns.Add("ManagerMobileNumber");
                Columns.Add("ManagerName");
                Columns.Add("ResignedEmployeeCount");
                Columns.Add("MenCount");
                Columns.Add("FemaleCount");
                Columns.Add("NoOfDayCompanyWorked");
                Columns.Add("NoOfMenDaysWorked");
                Columns.Add("NoOfWomenDaysWorked");
                // Salary totals are strings; the caller formats the amount it stores.
                Columns.Add("TotalamountOfSalaryForMen");
                Columns.Add("TotalamountOfSalaryForWomen");
            }

            /// <summary>
            /// Detached row, all 21 cells DBNull.Value.
            /// </summary>
            public FormURow NewFormURow() { return (FormURow)NewRow(); }

            /// <summary>
            /// Appends the row.
            /// </summary>
            public void AddFormURow(FormURow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(FormURow); }

            /// <summary>
            /// Creates FormURow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FormURow(builder); }
        }

        /// <summary>
        /// String accessors for one record.
        /// </summary>
        public class FormURow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal FormURow(DataRowBuilder builder) : base(builder) { }

            public string MasterCompanyName { get { return (string)this["MasterCompanyName"]; } set { this["MasterCompanyName"] = value; } }

            public string MasterCompanyAddress { get { return (string)this["MasterCompanyAddress"]; } set { this["MasterCompanyAddress"] = value; } }

            public string Email { get { return (string)this["Email"]; } set { this["Email"] = value; } }

            public string ResponsiblePerosnName { get { return (string)this["ResponsiblePerosnName"]; } set { this["ResponsiblePerosnName"] = value; } }

            public string ResPersonDesignation { get { return (string)this["ResPersonDesignation"]; } set { this["ResPersonDesignation"] = value; } }

            public string ResPersonAddress { get { return (string)this["ResPersonAddress"]; } set { this["ResPersonAddress"] = value; } }

            public string ResPersonEmail { get { return (string)this["ResPersonEmail"]; } set { this["ResPersonEmail"] = value; } }

            public string ResPersonMobileNumber { get { return (string)this["ResPersonMobileNumber"]; } set { this["ResPersonMobileNumber"] = value; } }

            public string ManagerDesignation { get { return (string)this["ManagerDesignation"]; } set { this["ManagerDesignation"] = value; } }

            public string ManagerAddress { get { return (string)this["ManagerAddress"]; } set { this["ManagerAddress"] = value; } }

            public string ManagerEmail { get { return (string)this["ManagerEmail"]; } set { this["ManagerEmail"] = value; } }

            public string ManagerMobileNumber { get { return (string)this["ManagerMobileNumber"]; } set { this["ManagerMobileNumber"] = value; } }

            public string ManagerName { get { return (string)this["ManagerName"]; } set { this["ManagerName"] = value; } }

            /// <summary>
            /// Count stored as text, not int.
            /// </summary>
            public string ResignedEmployeeCount { get { return (string)this["ResignedEmployeeCount"]; } set { this["ResignedEmployeeCount"] = value; } }

            public string MenCount { get { return (string)this["MenCount"]; } set { this["MenCount"] = value; } }

            public string FemaleCount { get { return (string)this["FemaleCount"]; } set { this["FemaleCount"] = value; } }

            public string NoOfDayCompanyWorked { get { return (string)this["NoOfDayCompanyWorked"]; } set { this["NoOfDayCompanyWorked"] = value; } }

            public string NoOfMenDaysWorked { get { return (string)this["NoOfMenDaysWorked"]; } set { this["NoOfMenDaysWorked"] = value; } }

            public string NoOfWomenDaysWorked { get { return (string)this["NoOfWomenDaysWorked"]; } set { this["NoOfWomenDaysWorked"] = value; } }

            public string TotalamountOfSalaryForMen { get { return (string)this["TotalamountOfSalaryForMen"]; } set { this["TotalamountOfSalaryForMen"] = value; } }

            /// <summary>
            /// Getter throws InvalidCastException while unset.
            /// </summary>
            public string TotalamountOfSalaryForWomen { get { return (string)this["TotalamountOfSalaryForWomen"]; } set { this["TotalamountOfSalaryForWomen"] = value; } }
        }

        /// <summary>
        /// Fifteen columns: eleven strings for identity, dates and numbers, then four decimals
        /// GrossWage, EmployeeShare, EmployerShare and TotalAmount.
        /// </summary>
        public class LWFReturnDataTable : DataTable
        {
            /// <summary>
            /// The four decimal columns are last, at ordinals 11 to 14.
            /// </summary>
            public LWFReturnDataTable() : base("LWFReturn")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("DOJ");
                Columns.Add("DOL");
                Columns.Add("DOB");
                Columns.Add("FatherName");
                Columns.Add("AadharNumber");
                Columns.Add("ESINo");
                Columns.Add("EmployeeName");
                Columns.Add("PFNo");
                Columns.Add("Gender");
                Columns.Add("MobileNo");
                Columns.Add("GrossWage", typeof(decimal));
                Columns.Add("EmployeeShare", typeof(decimal));
                Columns.Add("EmployerShare", typeof(decimal));
                // A separate stored column with no Expression set, so the table does not add
                // EmployeeShare and EmployerShare into it; a caller storing shares of 10 and 20
                // must store 30 here itself.
                Columns.Add("TotalAmount", typeof(decimal));
            }

            /// <summary>
            /// Detached row; decimal cells start as DBNull.Value, not 0.
            /// </summary>
            public LWFReturnRow NewLWFReturnRow() { return (LWFReturnRow)NewRow(); }

            /// <summary>
            /// Adds the row to Rows.
            /// </summary>
            public void AddLWFReturnRow(LWFReturnRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(LWFReturnRow); }

            /// <summary>
            /// Creates LWFReturnRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LWFReturnRow(builder); }
        }

        /// <summary>
        /// Accessors for one return line; four decimal, eleven string.
        /// </summary>
        public class LWFReturnRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal LWFReturnRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string DOJ { get { return (string)this["DOJ"]; } set { this["DOJ"] = value; } }

            public string DOL { get { return (string)this["DOL"]; } set { this["DOL"] = value; } }

            public string DOB { get { return (string)this["DOB"]; } set { this["DOB"] = value; } }

            public string FatherName { get { return (string)this["FatherName"]; } set { this["FatherName"] = value; } }

            public string AadharNumber { get { return (string)this["AadharNumber"]; } set { this["AadharNumber"] = value; } }

            public string ESINo { get { return (string)this["ESINo"]; } set { this["ESINo"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string PFNo { get { return (string)this["PFNo"]; } set { this["PFNo"] = value; } }

            public string Gender { get { return (string)this["Gender"]; } set { this["Gender"] = value; } }

            public string MobileNo { get { return (string)this["MobileNo"]; } set { this["MobileNo"] = value; } }

            /// <summary>
            /// Decimal unboxing; throws until set.
            /// </summary>
            public decimal GrossWage { get { return (decimal)this["GrossWage"]; } set { this["GrossWage"] = value; } }

            public decimal EmployeeShare { get { return (decimal)this["EmployeeShare"]; } set { this["EmployeeShare"] = value; } }

            public decimal EmployerShare { get { return (decimal)this["EmployerShare"]; } set { this["EmployerShare"] = value; } }

            /// <summary>
            /// Reads only the stored value; nothing here recomputes it.
            /// </summary>
            public decimal TotalAmount { get { return (decimal)this["TotalAmount"]; } set { this["TotalAmount"] = value; } }
        }

        /// <summary>
        /// Fourteen columns: five decimals (ESIGrossAmount, the two contributions, PayDays and
        /// PresentDays) and nine strings, PayrollMonth among them.
        /// </summary>
        public class MonthlyESIReportDataTable : DataTable
        {
            /// <summary>
            /// Typed columns are ESIGrossAmount, EmployeeESIContri, EmployerESIContri, PayDays and
            /// PresentDays.
            /// </summary>
            public MonthlyESIReportDataTable() : base("MonthlyESIReport")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("CompanyESICode");
                Columns.Add("ESINo");
                Columns.Add("NameofDispencery");
                Columns.Add("ESIGrossAmount", typeof(decimal));
                Columns.Add("EmployeeESIContri", typeof(decimal));
                Columns.Add("EmployerESIContri", typeof(decimal));
                Columns.Add("MasterCompanyName");
                Columns.Add("MasterCompanyAddress");
                Columns.Add("CompanySName");
                // PayrollMonth is text here, not a DateTime.
                Columns.Add("PayrollMonth");
                // Decimal here, while ESIChallanReportDataTable stores PayDays as a string, so a
                // value copied between them needs conversion.
                Columns.Add("PayDays", typeof(decimal));
                Columns.Add("PresentDays", typeof(decimal));
            }

            /// <summary>
            /// Detached row, all cells DBNull.Value.
            /// </summary>
            public MonthlyESIReportRow NewMonthlyESIReportRow() { return (MonthlyESIReportRow)NewRow(); }

            /// <summary>
            /// Attaches the row.
            /// </summary>
            public void AddMonthlyESIReportRow(MonthlyESIReportRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(MonthlyESIReportRow); }

            /// <summary>
            /// Creates MonthlyESIReportRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MonthlyESIReportRow(builder); }
        }

        /// <summary>
        /// Accessors for one monthly ESI line.
        /// </summary>
        public class MonthlyESIReportRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal MonthlyESIReportRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string CompanyESICode { get { return (string)this["CompanyESICode"]; } set { this["CompanyESICode"] = value; } }

            public string ESINo { get { return (string)this["ESINo"]; } set { this["ESINo"] = value; } }

            public string NameofDispencery { get { return (string)this["NameofDispencery"]; } set { this["NameofDispencery"] = value; } }

            /// <summary>
            /// Decimal unboxing; set before reading.
            /// </summary>
            public decimal ESIGrossAmount { get { return (decimal)this["ESIGrossAmount"]; } set { this["ESIGrossAmount"] = value; } }

            public decimal EmployeeESIContri { get { return (decimal)this["EmployeeESIContri"]; } set { this["EmployeeESIContri"] = value; } }

            public decimal EmployerESIContri { get { return (decimal)this["EmployerESIContri"]; } set { this["EmployerESIContri"] = value; } }

            public string MasterCompanyName { get { return (string)this["MasterCompanyName"]; } set { this["MasterCompanyName"] = value; } }

            public string MasterCompanyAddress { get { return (string)this["MasterCompanyAddress"]; } set { this["MasterCompanyAddress"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string PayrollMonth { get { return (string)this["PayrollMonth"]; } set { this["PayrollMonth"] = value; } }

            public decimal PayDays { get { return (decimal)this["PayDays"]; } set { this["PayDays"] = value; } }

            /// <summary>
            /// Decimal; throws InvalidCastException while unset.
            /// </summary>
            public decimal PresentDays { get { return (decimal)this["PresentDays"]; } set { this["PresentDays"] = value; } }
        }

        /// <summary>
        /// Thirteen columns; EmployeeShare, EmployerShare, PayDays and PresentDays are decimal, the
        /// rest strings.
        /// </summary>
        public class MonthlyLWFReportDataTable : DataTable
        {
            /// <summary>
            /// Four typed columns; PayrollMonth stays a string.
            /// </summary>
            public MonthlyLWFReportDataTable() : base("MonthlyLWFReport")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeeName");
                Columns.Add("Grade");
                Columns.Add("Team");
                Columns.Add("Designation");
                Columns.Add("MasterCompanyName");
                Columns.Add("MasterCompanyAddress");
                Columns.Add("EmployeeShare", typeof(decimal));
                Columns.Add("EmployerShare", typeof(decimal));
                Columns.Add("CompanySName");
                Columns.Add("PayrollMonth");
                Columns.Add("PayDays", typeof(decimal));
                Columns.Add("PresentDays", typeof(decimal));
            }

            /// <summary>
            /// Detached row, all cells DBNull.Value.
            /// </summary>
            public MonthlyLWFReportRow NewMonthlyLWFReportRow() { return (MonthlyLWFReportRow)NewRow(); }

            /// <summary>
            /// Appends the row to Rows.
            /// </summary>
            public void AddMonthlyLWFReportRow(MonthlyLWFReportRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(MonthlyLWFReportRow); }

            /// <summary>
            /// Creates MonthlyLWFReportRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MonthlyLWFReportRow(builder); }
        }

        /// <summary>
        /// Accessors for one monthly LWF line.
        /// </summary>
        public class MonthlyLWFReportRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal MonthlyLWFReportRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string Grade { get { return (string)this["Grade"]; } set { this["Grade"] = value; } }

            public string Team { get { return (string)this["Team"]; } set { this["Team"] = value; } }

            public string Designation { get { return (string)this["Designation"]; } set { this["Designation"] = value; } }

            public string MasterCompanyName { get { return (string)this["MasterCompanyName"]; } set { this["MasterCompanyName"] = value; } }

            public string MasterCompanyAddress { get { return (string)this["MasterCompanyAddress"]; } set { this["MasterCompanyAddress"] = value; } }

            /// <summary>
            /// Decimal unboxing; nothing here sums the two shares.
            /// </summary>
            public decimal EmployeeShare { get { return (decimal)this["EmployeeShare"]; } set { this["EmployeeShare"] = value; } }

            public decimal EmployerShare { get { return (decimal)this["EmployerShare"]; } set { this["EmployerShare"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string PayrollMonth { get { return (string)this["PayrollMonth"]; } set { this["PayrollMonth"] = value; } }

            public decimal PayDays { get { return (decimal)this["PayDays"]; } set { this["PayDays"] = value; } }

            /// <summary>
            /// Decimal; throws while unset.
            /// </summary>
            public decimal PresentDays { get { return (decimal)this["PresentDays"]; } set { this["PresentDays"] = value; } }
        }

        /// <summary>
        /// Ten columns with PTGrossAmount and PTAmount as decimals; StatementMonth and SalaryMonth
        /// are separate strings.
        /// </summary>
        public class MonthlyPTReportDataTable : DataTable
        {
            /// <summary>
            /// Two decimal columns; the other eight default to string.
            /// </summary>
            public MonthlyPTReportDataTable() : base("MonthlyPTReport")
            {
                Columns.Add("EmployeeCode");
                Columns.Add("CompanyPTCode");
                Columns.Add("CompanySName");
                Columns.Add("EmployeeName");
                Columns.Add("StatementMonth");
                Columns.Add("SalaryMonth");
                Columns.Add("PTGrossAmount", typeof(decimal));
                Columns.Add("PTAmount", typeof(decimal));
                Columns.Add("MasterCompanyName");
                Columns.Add("MasterCompanyAddress");
            }

            /// <summary>
            /// Detached row, all ten cells DBNull.Value.
            /// </summary>
            public MonthlyPTReportRow NewMonthlyPTReportRow() { return (MonthlyPTReportRow)NewRow(); }

            /// <summary>
            /// Attaches the row.
            /// </summary>
            public void AddMonthlyPTReportRow(MonthlyPTReportRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(MonthlyPTReportRow); }

            /// <summary>
            /// Creates MonthlyPTReportRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MonthlyPTReportRow(builder); }
        }

        /// <summary>
        /// Accessors for one monthly PT line.
        /// </summary>
        public class MonthlyPTReportRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal MonthlyPTReportRow(DataRowBuilder builder) : base(builder) { }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            public string CompanyPTCode { get { return (string)this["CompanyPTCode"]; } set { this["CompanyPTCode"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string StatementMonth { get { return (string)this["StatementMonth"]; } set { this["StatementMonth"] = value; } }

            /// <summary>
            /// Separate from StatementMonth; the two strings are not kept in step here.
            /// </summary>
            public string SalaryMonth { get { return (string)this["SalaryMonth"]; } set { this["SalaryMonth"] = value; } }

            public decimal PTGrossAmount { get { return (decimal)this["PTGrossAmount"]; } set { this["PTGrossAmount"] = value; } }

            /// <summary>
            /// Decimal unboxing; throws until set.
            /// </summary>
            public decimal PTAmount { get { return (decimal)this["PTAmount"]; } set { this["PTAmount"] = value; } }

            public string MasterCompanyName { get { return (string)this["MasterCompanyName"]; } set { this["MasterCompanyName"] = value; } }

            public string MasterCompanyAddress { get { return (string)this["MasterCompanyAddress"]; } set { this["MasterCompanyAddress"] = value; } }
        }

        /// <summary>
        /// Thirty columns: twelve strings for member identity and dates, then eighteen int columns
        /// for wages, contributions, NCPDays and arrears, so every amount here is a whole number.
        /// </summary>
        public class PFChallanReportDataTable : DataTable
        {
            /// <summary>
            /// Column order fixes ordinals 0 to 29; the int columns start at ordinal 12.
            /// </summary>
            public PFChallanReportDataTable() : base("PFChallanReport")
            {
                Columns.Add("MemberID");
                Columns.Add("UANNo");
                Columns.Add("MemberName");
                Columns.Add("Gender");
                Columns.Add("FatherHusbandName");
                Columns.Add("RelationWithMember");
                Columns.Add("DOB");
                Columns.Add("DateOfJoiningEPF");
                Columns.Add("DateOfJoiningEPS");
                Columns.Add("DateOfExitingEPF");
                Columns.Add("DateOfExitingEPS");
                Columns.Add("ReasonForLeaving");
                // From here on every column is int; a decimal amount must be converted first, and
                // the typed setters accept only int.
                Columns.Add("GrossSalaryChallan", typeof(int));
                Columns.Add("EPFWage", typeof(int));
                Columns.Add("EPSWage", typeof(int));
                Columns.Add("EDLIWage", typeof(int));
                Columns.Add("EPFContriRemitt", typeof(int));
                Columns.Add("EPSContriRemitt", typeof(int));
                Columns.Add("EPF_EPS_DiffContri", typeof(int));
                Columns.Add("VolPFContri", typeof(int));
                Columns.Add("EmprPFContri", typeof(int));
                Columns.Add("AccNo21Amount", typeof(int));
                Columns.Add("EmployerEPFContriDue", typeof(int));
                Columns.Add("EmployerEPFContriRemitt", typeof(int));
                // Days as int, so a half day cannot be stored.
                Columns.Add("NCPDays", typeof(int));
                Columns.Add("RefundOfAdvance", typeof(int));
                Columns.Add("ArrearEPFWage", typeof(int));
                Columns.Add("ArrearEPFEEShare", typeof(int));
                Columns.Add("ArrearEPFERShare", typeof(int));
                Columns.Add("ArrearEPSShare", typeof(int));
            }

            /// <summary>
            /// Detached row; all thirty cells start as DBNull.Value, including the int ones.
            /// </summary>
            public PFChallanReportRow NewPFChallanReportRow() { return (PFChallanReportRow)NewRow(); }

            /// <summary>
            /// Appends the row to Rows.
            /// </summary>
            public void AddPFChallanReportRow(PFChallanReportRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(PFChallanReportRow); }

            /// <summary>
            /// Creates PFChallanReportRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PFChallanReportRow(builder); }
        }

        /// <summary>
        /// Accessors for one member line; twelve string, eighteen int.
        /// </summary>
        public class PFChallanReportRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal PFChallanReportRow(DataRowBuilder builder) : base(builder) { }

            public string MemberID { get { return (string)this["MemberID"]; } set { this["MemberID"] = value; } }

            public string UANNo { get { return (string)this["UANNo"]; } set { this["UANNo"] = value; } }

            public string MemberName { get { return (string)this["MemberName"]; } set { this["MemberName"] = value; } }

            public string Gender { get { return (string)this["Gender"]; } set { this["Gender"] = value; } }

            public string FatherHusbandName { get { return (string)this["FatherHusbandName"]; } set { this["FatherHusbandName"] = value; } }

            public string RelationWithMember { get { return (string)this["RelationWithMember"]; } set { this["RelationWithMember"] = value; } }

            public string DOB { get { return (string)this["DOB"]; } set { this["DOB"] = value; } }

            public string DateOfJoiningEPF { get { return (string)this["DateOfJoiningEPF"]; } set { this["DateOfJoiningEPF"] = value; } }

            public string DateOfJoiningEPS { get { return (string)this["DateOfJoiningEPS"]; } set { this["DateOfJoiningEPS"] = value; } }

            public string DateOfExitingEPF { get { return (string)this["DateOfExitingEPF"]; } set { this["DateOfExitingEPF"] = value; } }

            public string DateOfExitingEPS { get { return (string)this["DateOfExitingEPS"]; } set { this["DateOfExitingEPS"] = value; } }

            public string ReasonForLeaving { get { return (string)this["ReasonForLeaving"]; } set { this["ReasonForLeaving"] = value; } }

            /// <summary>
            /// Unboxes to int; the column's int type is what makes this cast valid, and an unset
            /// cell throws InvalidCastException.
            /// </summary>
            public int GrossSalaryChallan { get { return (int)this["GrossSalaryChallan"]; } set { this["GrossSalaryChallan"] = value; } }

            public int EPFWage { get { return (int)this["EPFWage"]; } set { this["EPFWage"] = value; } }

            public int EPSWage { get { return (int)this["EPSWage"]; } set { this["EPSWage"] = value; } }

            public int EDLIWage { get { return (int)this["EDLIWage"]; } set { this["EDLIWage"] = value; } }

            public int EPFContriRemitt { get { return (int)this["EPFContriRemitt"]; } set { this["EPFContriRemitt"] = value; } }

            public int EPSContriRemitt { get { return (int)this["EPSContriRemitt"]; } set { this["EPSContriRemitt"] = value; } }

            public int EPF_EPS_DiffContri { get { return (int)this["EPF_EPS_DiffContri"]; } set { this["EPF_EPS_DiffContri"] = value; } }

            public int VolPFContri { get { return (int)this["VolPFContri"]; } set { this["VolPFContri"] = value; } }

            public int EmprPFContri { get { return (int)this["EmprPFContri"]; } set { this["EmprPFContri"] = value; } }

            public int AccNo21Amount { get { return (int)this["AccNo21Amount"]; } set { this["AccNo21Amount"] = value; } }

            public int EmployerEPFContriDue { get { return (int)this["EmployerEPFContriDue"]; } set { this["EmployerEPFContriDue"] = value; } }

            public int EmployerEPFContriRemitt { get { return (int)this["EmployerEPFContriRemitt"]; } set { this["EmployerEPFContriRemitt"] = value; } }

            public int NCPDays { get { return (int)this["NCPDays"]; } set { this["NCPDays"] = value; } }

            public int RefundOfAdvance { get { return (int)this["RefundOfAdvance"]; } set { this["RefundOfAdvance"] = value; } }

            public int ArrearEPFWage { get { return (int)this["ArrearEPFWage"]; } set { this["ArrearEPFWage"] = value; } }

            public int ArrearEPFEEShare { get { return (int)this["ArrearEPFEEShare"]; } set { this["ArrearEPFEEShare"] = value; } }

            public int ArrearEPFERShare { get { return (int)this["ArrearEPFERShare"]; } set { this["ArrearEPFERShare"] = value; } }

            /// <summary>
            /// Last column, ordinal 29; int unboxing as above.
            /// </summary>
            public int ArrearEPSShare { get { return (int)this["ArrearEPSShare"]; } set { this["ArrearEPSShare"] = value; } }
        }

        /// <summary>
        /// Twenty-two columns: employee and company strings, int PF amounts, a decimal
        /// EmployerContritEPF, a DateTime SalaryMonth, a decimal AbsentDays, and five long columns
        /// added in a loop.
        /// </summary>
        public class PFMonthlyReportDataTable : DataTable
        {
            /// <summary>
            /// Seventeen named columns are added first, then the five long ones.
            /// </summary>
            public PFMonthlyReportDataTable() : base("PFMonthlyReport")
            {
                Columns.Add("CompanyPFNumber");
                Columns.Add("CompanySName");
                Columns.Add("EmployeePFNumber");
                Columns.Add("EmployeeName");
                Columns.Add("EmployeeCode");
                Columns.Add("EmployeePFGross", typeof(int));
                Columns.Add("EmployerPFGross", typeof(int));
                Columns.Add("EmployeeContriEPF", typeof(int));
                // The only decimal among the PF amounts in this table; the columns beside it are
                // int.
                Columns.Add("EmployerContritEPF", typeof(decimal));
                Columns.Add("EmployerContritEPS", typeof(int));
                Columns.Add("VPFAmount", typeof(int));
                Columns.Add("EPSWage", typeof(int));
                Columns.Add("UANNo");
                // A DateTime column, unlike the string month columns elsewhere, so the value keeps
                // its date type.
                Columns.Add("SalaryMonth", typeof(DateTime));
                Columns.Add("MasterCompanyName");
                Columns.Add("MasterCompanyAddress");
                Columns.Add("AbsentDays", typeof(decimal));
                // Company totals a month, written on the first row.
                foreach (string account in new[] { "1", "2", "10", "21", "22" })
                {
                    // Produces CompleteAcc1Amount, CompleteAcc2Amount, CompleteAcc10Amount,
                    // CompleteAcc21Amount and CompleteAcc22Amount, each long, at ordinals 17 to
                    // 21; they have no typed properties.
                    Columns.Add("CompleteAcc" + account + "Amount", typeof(long));
                }
            }

            /// <summary>
            /// Detached row; all 22 cells start as DBNull.Value.
            /// </summary>
            public PFMonthlyReportRow NewPFMonthlyReportRow() { return (PFMonthlyReportRow)NewRow(); }

            /// <summary>
            /// Attaches the row to Rows.
            /// </summary>
            public void AddPFMonthlyReportRow(PFMonthlyReportRow row) { Rows.Add(row); }

            /// <summary>
            /// Row type for arrays.
            /// </summary>
            protected override Type GetRowType() { return typeof(PFMonthlyReportRow); }

            /// <summary>
            /// Creates PFMonthlyReportRow for each row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PFMonthlyReportRow(builder); }
        }

        /// <summary>
        /// The five CompleteAcc columns have no properties; use row["CompleteAcc1Amount"] and check
        /// IsNull first, since an unset cell is DBNull.Value.
        /// </summary>
        public class PFMonthlyReportRow : DataRow
        {
            /// <summary>
            /// Internal constructor.
            /// </summary>
            internal PFMonthlyReportRow(DataRowBuilder builder) : base(builder) { }

            public string CompanyPFNumber { get { return (string)this["CompanyPFNumber"]; } set { this["CompanyPFNumber"] = value; } }

            public string CompanySName { get { return (string)this["CompanySName"]; } set { this["CompanySName"] = value; } }

            public string EmployeePFNumber { get { return (string)this["EmployeePFNumber"]; } set { this["EmployeePFNumber"] = value; } }

            public string EmployeeName { get { return (string)this["EmployeeName"]; } set { this["EmployeeName"] = value; } }

            public string EmployeeCode { get { return (string)this["EmployeeCode"]; } set { this["EmployeeCode"] = value; } }

            /// <summary>
            /// Unboxes an int; throws while unset.
            /// </summary>
            public int EmployeePFGross { get { return (int)this["EmployeePFGross"]; } set { this["EmployeePFGross"] = value; } }

            public int EmployerPFGross { get { return (int)this["EmployerPFGross"]; } set { this["EmployerPFGross"] = value; } }

            public int EmployeeContriEPF { get { return (int)this["EmployeeContriEPF"]; } set { this["EmployeeContriEPF"] = value; } }

            /// <summary>
            /// Decimal here, so assigning through this property needs a decimal, not an int.
            /// </summary>
            public decimal EmployerContritEPF { get { return (decimal)this["EmployerContritEPF"]; } set { this["EmployerContritEPF"] = value; } }

            public int EmployerContritEPS { get { return (int)this["EmployerContritEPS"]; } set { this["EmployerContritEPS"] = value; } }

            public int VPFAmount { get { return (int)this["VPFAmount"]; } set { this["VPFAmount"] = value; } }

            public int EPSWage { get { return (int)this["EPSWage"]; } set { this["EPSWage"] = value; } }

            public string UANNo { get { return (string)this["UANNo"]; } set { this["UANNo"] = value; } }

            /// <summary>
            /// Unboxes a DateTime; throws InvalidCastException while the cell is DBNull.Value.
            /// </summary>
            public DateTime SalaryMonth { get { return (DateTime)this["SalaryMonth"]; } set { this["SalaryMonth"] = value; } }

            public string MasterCompanyName { get { return (string)this["MasterCompanyName"]; } set { this["MasterCompanyName"] = value; } }

            public string MasterCompanyAddress { get { return (string)this["MasterCompanyAddress"]; } set { this["MasterCompanyAddress"] = value; } }

            /// <summary>
            /// Decimal, allowing fractional days; set before reading.
            /// </summary>
            public decimal AbsentDays { get { return (decimal)this["AbsentDays"]; } set { this["AbsentDays"] = value; } }
        }
    }
}
