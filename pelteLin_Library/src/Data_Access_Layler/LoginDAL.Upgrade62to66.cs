/*
 * Carries a database schema forward through four consecutive version steps. Each step is a private
 * method that reads the stored version text from MasterSettings and runs its changes only when
 * that text equals its own source version. It then writes the next version text. Every step opens
 * one OleDb transaction on the shared objOleDbConnection, picks MS Access or SQL Server syntax by
 * DatabaseType, and commits or rolls back as a unit. Because each step fires only on an exact
 * source match, calling 62to63, 63to64, 64to65 and 65to66 in that order moves a database from the
 * first source version to the last target in one pass, and a step already passed is skipped. Each
 * step returns an empty string when it did nothing or succeeded, and the exception message when it
 * rolled back.
 */
using pelteLin;
using pelteLin_Library.ClassObj;
using System;
using System.Data.OleDb;
using System.Linq;
namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : DatabaseGlobal
    {
        #region General Functions
        /// <summary>
        /// Upgrades the schema one version step. It adds contact columns to Employees, comp-off
        /// columns and tables, leave, device log and document columns and tables, and repository
        /// paths. It also seeds single-row WebSMSSettings and CustomizeFormatSettings tables and
        /// two permissions. The result is empty both when the stored version is not the source
        /// version and when all statements committed; a non-empty result is the message of the
        /// exception that caused the rollback. Only the Version property of objMasterDetail is
        /// written, and only after every statement of the step ran.
        /// </summary>
        private string OfficeSuite62to63(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strActive = "";
            strSql = "Select Version from MasterSettings";
            // The version check runs outside the try block, before any transaction exists, so a
            // failure of this query reaches the caller as an exception instead of a returned
            // message.
            strActive = eTime_ExecuteScalar(strSql).ToString();
            // string.Equals is an exact, case-sensitive ordinal comparison, so any other stored
            // text, including a later version, skips the whole step and falls through to the empty
            // return.
            if (strActive.Equals("Pelvalio Smart Office Suite 6.2"))
            {
                // OleDb requires every command on a connection with a pending local transaction to
                // carry that transaction, which is why each statement below passes myOleTran; the
                // connection must already be open for BeginTransaction to succeed.
                OleDbTransaction myOleTran = objOleDbConnection.BeginTransaction();
                try
                {
                    // Single quotes in the application folder path are doubled so the path can sit
                    // inside the SQL string literals of the two MasterSettings updates; for
                    // example a base of C:\A'B\ becomes C:\A''B\, which the database stores as
                    // C:\A'B\.
                    string strBaseDirectory = System.AppDomain.CurrentDomain.BaseDirectory.Replace("'", "''");
                    // The comparison is exact: only the text MS Access selects the Access DDL
                    // (TEXT, Double, YesNo, AUTOINCREMENT); every other DatabaseType value gets
                    // the SQL Server syntax in the else branch.
                    if (DatabaseType == "MS Access")
                    {
                        // New columns arrive as null on existing rows, which is why most ALTER ...
                        // ADD statements below are followed by an update that sets a starting
                        // value; these three contact columns are filled with empty text a few
                        // statements later.
                        strSql = "ALTER TABLE Employees ADD OfficialPhone TEXT(50),OfficialMobile TEXT(50),PersonaleMailID TEXT(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE AttendanceLogs ADD CompOff Double";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Sets comp-off to zero on every existing attendance row; the quoted '0'
                        // is converted to the numeric column type by the database.
                        strSql = "Update AttendanceLogs Set CompOff ='0'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update Employees Set OfficialPhone ='',OfficialMobile ='',PersonaleMailID =''";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Adds two YesNo switches and two minute counts per category; the next
                        // update sets all four to 0 on every existing category so none holds null.
                        strSql = "ALTER TABLE Categories ADD IsCalculateHalfCompOff YesNo,IsCalculateNoCompOff YesNo,CalculateHalfCompOffMins Number,CalculateNoCompOffMins Number";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update Categories Set IsCalculateHalfCompOff ='0',IsCalculateNoCompOff ='0',CalculateHalfCompOffMins ='0',CalculateNoCompOffMins ='0'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // AUTOINCREMENT gives each new broker row the next key, starting at 1; the
                        // tab inside the literal is only whitespace to the parser.
                        strSql = "CREATE TABLE EmployeeCompOffBroker(EmployeeCompOffBrokerId " +
                                    " AUTOINCREMENT Not Null Primary key,\t" +
                                    "EmployeeId Number," +
                                    "CompOffDate DateTime)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Reason and Remarks are declared as text without a length here, while the
                        // SQL Server branch caps them at varchar(500).
                        strSql = "CREATE TABLE EmployeeCompOffRequest("
                                    + "EmployeeCompOffRequestId " +
                                        " AUTOINCREMENT Not Null Primary key,"
                                    + "EmployeeId Number,"
                                    + "WOP_HPDate DateTime,"
                                    + "Reason text,"
                                    + "Remarks text,"
                                    + "IsApproved Number,"
                                    + "ApprovedBy Text(50),"
                                    + "LastModifiedBy  Text(50))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Added without a follow-up update, so existing leave entries keep null in
                        // both Reason and ContactNumber.
                        strSql = "ALTER TABLE EmployeeLeaveEntries ADD Reason TEXT(100),ContactNumber TEXT(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Changes only the leave type keyed 2; if no such row exists the update
                        // affects nothing and the step continues.
                        strSql = "Update LeaveTypes Set IsAllowNegativeBalance ='0' where LeaveTypeId=2";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Added with no seed value, so existing report rows hold null in this
                        // column.
                        strSql = "ALTER TABLE ExcelDeviceLogs_Report ADD FieldSeprator Text(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // The next statement marks every existing device log with IsApproved 1, so
                        // logs recorded before this step are not left null.
                        strSql = "ALTER TABLE DeviceLogs ADD IsApproved Number";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update DeviceLogs Set IsApproved ='1'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Each document row gets its own autoincrement key and holds only the
                        // title, upload date, modifier and extension, not the file contents.
                        strSql = "CREATE TABLE EmployeeDocuments("
                                    + "EmployeeDocumentId " +
                                        " AUTOINCREMENT Not Null Primary key,"
                                    + "\tEmployeeId Number,"
                                    + "DocumentTitle Text(200) ,"
                                    + "UploadedDate DateTime,"
                                    + "LastModifiedBy Text(50),"
                                    + "Extension Text(50))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE MasterSettings ADD EmployeePhotoRepository TEXT(200),EmployeeDocumentRepository TEXT(200)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // The update has no WHERE clause, so every MasterSettings row receives
                        // both folder paths. BaseDirectory normally ends with a separator, so a
                        // base of C:\App\ yields C:\App\Employee Photos and
                        // C:\App\EmployeesDocuments.
                        strSql = "Update MasterSettings " +
                                    "Set EmployeePhotoRepository='" + strBaseDirectory + "Employee Photos',EmployeeDocumentRepository='" + strBaseDirectory + "EmployeesDocuments'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // The last-run and schedule columns are text, not dates, so the seed row
                        // below stores them as literal strings.
                        strSql = "CREATE TABLE WebSMSSettings(" +
                                       "IsAllInOut Number," +
                                       "AllInOutStatus Text(50)," +
                                       "AllInOutLastRun Text(50)," +
                                       "IsPresent Number," +
                                       "PresentScheduleTime Text(50)," +
                                       "PresentCurrentStatus Text(50)," +
                                       "PresentLastRun Text(50)," +
                                       "IsAbsent Number," +
                                       "AbsentScheduleTime Text(50)," +
                                       "AbsentCurrentStatus Text(50)," +
                                       "AbsenttLastRun Text(50))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Seeds exactly one row: the three switches at 0, the three statuses at
                        // Not Running, the two schedule times at 00:00 and the three last-run
                        // texts at 1900-01-01 00:00. IsAllInOut gets a bare 0 while IsPresent and
                        // IsAbsent get a quoted '0'; both end up as 0 in the numeric columns.
                        strSql = "Insert into WebSMSSettings(" +
                            "IsAllInOut," +
                            "AllInOutStatus," +
                            "AllInOutLastRun," +
                            "IsPresent," +
                            "PresentScheduleTime," +
                            "PresentCurrentStatus," +
                            "PresentLastRun," +
                            "IsAbsent," +
                            "AbsentScheduleTime," +
                            "AbsentCurrentStatus," +
                            "AbsenttLastRun)" +
                             " values" +
                             "(0," +
                             "'Not Running'," +
                             "'1900-01-01 00:00'," +
                             "'0'," +
                             "'00:00'," +
                             "'Not Running'," +
                             "'1900-01-01 00:00'," +
                             "'0'," +
                             "'00:00'," +
                             "'Not Running'," +
                             "'1900-01-01 00:00')";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Converts the leave balance column to double precision in place, so
                        // balances can hold fractional values; existing values are converted by
                        // the engine.
                        strSql = "ALTER table EmployeesLeavesBalance ALTER column LeaveBalance Double";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // 47 columns in total: one flag, nine data fields, each with a header, a
                        // format and a prefix text, four punch direction texts, and six file
                        // options.
                        strSql = "CREATE TABLE CustomizeFormatSettings(" +
                            "IsEtimeTrackLiteFormat Number," +
                            "DataField1 Text(50)," +
                            "DataField2 Text(50)," +
                            "DataField3 Text(50)," +
                            "DataField4 Text(50)," +
                            "DataField5 Text(50)," +
                            "DataField6 Text(50)," +
                            "DataField7 Text(50)," +
                            "DataField8 Text(50)," +
                            "DataField9 Text(50)," +
                            "DataField1Header Text(50)," +
                            "DataField2Header Text(50)," +
                            "DataField3Header Text(50)," +
                            "DataField4Header Text(50)," +
                            "DataField5Header Text(50)," +
                            "DataField6Header Text(50)," +
                            "DataField7Header Text(50)," +
                            "DataField8Header Text(50)," +
                            "DataField9Header Text(50)," +
                            "DataField1Format Text(50)," +
                            "DataField2Format Text(50)," +
                            "DataField3Format Text(50)," +
                            "DataField4Format Text(50)," +
                            "DataField5Format Text(50)," +
                            "DataField6Format Text(50)," +
                            "DataField7Format Text(50)," +
                            "DataField8Format Text(50)," +
                            "DataField9Format Text(50)," +
                            "DataField1PrefixText Text(50)," +
                            "DataField2PrefixText Text(50)," +
                            "DataField3PrefixText Text(50)," +
                            "DataField4PrefixText Text(50)," +
                            "DataField5PrefixText Text(50)," +
                            "DataField6PrefixText Text(50)," +
                            "DataField7PrefixText Text(50)," +
                            "DataField8PrefixText Text(50)," +
                            "DataField9PrefixText Text(50)," +
                            "InText Text(50)," +
                            "OutText Text(50)," +
                            "BreakInText Text(50)," +
                            "BreakOutText Text(50)," +
                            "ShowHeader Number,FileNameFormat Text(50)," +
                            "IsPrefix Number," +
                            "PrefixText Text(50)," +
                            "FileExtension Text(50)," +
                            "FieldSeparator Text(50))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Seeds the single row positionally, so the values must stay in step with
                        // the 47 listed columns. For example value 20, '8', lands in
                        // DataField1Format. Values 21 and 22 put yyyyMMdd and HH:mm:ss on
                        // DataField2Format and DataField3Format, which line up with the two
                        // LogDate data fields. The last six values set ShowHeader 1,
                        // FileNameFormat yyyyMMdd, IsPrefix 0, PrefixText e, FileExtension csv and
                        // FieldSeparator Tab.
                        strSql = "insert into CustomizeFormatSettings" +
                            "(IsEtimeTrackLiteFormat, DataField1, DataField2, DataField3, DataField4, DataField5, DataField6, DataField7, DataField8, DataField9, DataField1Header, DataField2Header, DataField3Header, DataField4Header, DataField5Header, DataField6Header, DataField7Header, DataField8Header, DataField9Header, DataField1Format, DataField2Format, DataField3Format, DataField4Format, DataField5Format, DataField6Format, DataField7Format, DataField8Format, DataField9Format, DataField1PrefixText, DataField2PrefixText, DataField3PrefixText, DataField4PrefixText, DataField5PrefixText, DataField6PrefixText, DataField7PrefixText, DataField8PrefixText, DataField9PrefixText, InText, OutText, BreakInText, BreakOutText, ShowHeader,FileNameFormat,IsPrefix,PrefixText,FileExtension,FieldSeparator)" +
                            "values" +
                            "(0," +
                            "'EmployeeCode'," +
                            "'LogDate'," +
                            "'LogDate'," +
                            "'Direction'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'EmployeeCode'," +
                            "'LogDate'," +
                            "'Direction'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'8','yyyyMMdd'," +
                            "'HH:mm:ss'," +
                            "'0','0','0','0','0','0','','','','','','','','',''," +
                            "',,P10'," +
                            "',,P20'," +
                            "'2'," +
                            "'3',1,'yyyyMMdd',0,'e','csv','Tab')";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Moves permissions 6 and 7 under ParentId 0, the same parent the two
                        // permissions inserted next receive.
                        strSql = "Update Permissions Set ParentId ='0' where PermissionId in(6,7)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Permission ids 103 and 104 are given explicitly; if either insert fails,
                        // the catch below rolls back the whole step and the version text is not
                        // advanced.
                        strSql = "insert into Permissions(PermissionId,Permission,ParentId)values(103,'MemoSettings',0)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "insert into Permissions(PermissionId,Permission,ParentId)values(104,'EmployeeAnnualLeaveAccrual',0)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    }
                    else
                    {
                        // SQL Server branch: the same changes written with varchar, float, int and
                        // identity(1,1), plus three AttendanceLogs conversions that the Access
                        // branch does not run.
                        strSql = "ALTER TABLE Employees ADD OfficialPhone varchar(50),OfficialMobile varchar(50),PersonaleMailID varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // float is SQL Server's double-precision type, matching Double in the
                        // Access branch.
                        strSql = "ALTER TABLE AttendanceLogs ADD CompOff float";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update AttendanceLogs Set CompOff ='0'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update Employees Set OfficialPhone ='',OfficialMobile ='',PersonaleMailID =''";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Int stands in for the two switches that are YesNo under Access; the
                        // update that follows stores 0 in all four columns.
                        strSql = "ALTER TABLE Categories ADD IsCalculateHalfCompOff Int,IsCalculateNoCompOff Int,CalculateHalfCompOffMins Int,CalculateNoCompOffMins Int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update Categories Set IsCalculateHalfCompOff ='0',IsCalculateNoCompOff ='0',CalculateHalfCompOffMins ='0',CalculateNoCompOffMins ='0'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // identity(1,1) starts keys at 1 and steps by 1, the counterpart of Access
                        // AUTOINCREMENT; the primary key is declared as a named constraint rather
                        // than inline.
                        strSql = "CREATE TABLE EmployeeCompOffBroker(EmployeeCompOffBrokerId Int identity(1,1),\t" +
                             "EmployeeId Int,CompOffDate DateTime," +
                             "CONSTRAINT EmployeeCompOffBroker_PK PRIMARY KEY (EmployeeCompOffBrokerId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Reason and Remarks are capped at 500 characters here, and the key again
                        // uses identity(1,1) with a named primary key constraint.
                        strSql = "CREATE TABLE EmployeeCompOffRequest(" +
                        "EmployeeCompOffRequestId Int identity(1,1)," +
                        "EmployeeId int," +
                        "WOP_HPDate DateTime," +
                        "Reason varchar(500)," +
                        "Remarks varchar(500)," +
                        "IsApproved int," +
                        "ApprovedBy varchar(50)," +
                        "LastModifiedBy  varchar(50)," +
                        "CONSTRAINT EmployeeCompOffRequest_PK PRIMARY KEY (EmployeeCompOffRequestId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE EmployeeLeaveEntries ADD Reason varchar(500),ContactNumber varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update LeaveTypes Set IsAllowNegativeBalance ='0' where LeaveTypeId=2";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE ExcelDeviceLogs_Report ADD FieldSeprator varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE DeviceLogs ADD IsApproved Int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update DeviceLogs Set IsApproved ='1'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "CREATE TABLE EmployeeDocuments(" +
                        "EmployeeDocumentId Int identity(1,1)," +
                        "\tEmployeeId Int," +
                        "DocumentTitle varchar(200)," +
                        "UploadedDate DateTime," +
                        "LastModifiedBy varchar(50)," +
                        "Extension varchar(50)," +
                        "CONSTRAINT EmployeeDocuments_PK PRIMARY KEY (EmployeeDocumentId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // The repository columns are varchar(500) here, against TEXT(200) under
                        // Access.
                        strSql = "ALTER TABLE MasterSettings ADD EmployeePhotoRepository varchar(500),EmployeeDocumentRepository varchar(500)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Same path construction and quote doubling as the Access branch, applied
                        // to every MasterSettings row.
                        strSql = "Update MasterSettings " +
                                    "Set EmployeePhotoRepository='" + strBaseDirectory + "Employee Photos',EmployeeDocumentRepository='" + strBaseDirectory + "EmployeesDocuments'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // These three AttendanceLogs columns are converted to ntext only in this
                        // branch; under Access they keep their existing type.
                        strSql = "ALTER TABLE AttendanceLogs ALTER COLUMN PunchDirections ntext";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE AttendanceLogs ALTER COLUMN PunchDevicesName ntext";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE AttendanceLogs ALTER COLUMN ReportPunchRecords ntext";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Same in-place conversion of LeaveBalance as the Access branch, using
                        // float for double precision.
                        strSql = "alter table EmployeesLeavesBalance alter column LeaveBalance float";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Same single-row settings layout as the Access branch, with int and
                        // varchar(50) columns.
                        strSql = "CREATE TABLE WebSMSSettings(" +
                                        "IsAllInOut int," +
                                        "AllInOutStatus varchar(50)," +
                                        "AllInOutLastRun varchar(50)," +
                                        "IsPresent int," +
                                        "PresentScheduleTime varchar(50)," +
                                        "PresentCurrentStatus varchar(50)," +
                                        "PresentLastRun varchar(50)," +
                                        "IsAbsent int," +
                                        "AbsentScheduleTime varchar(50)," +
                                        "AbsentCurrentStatus varchar(50)," +
                                        "AbsenttLastRun varchar(50))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Identical seed values to the Access branch, so both database types start
                        // with all three switches at 0 and every status at Not Running.
                        strSql = "Insert into WebSMSSettings(" +
                            "IsAllInOut," +
                            "AllInOutStatus," +
                            "AllInOutLastRun," +
                            "IsPresent," +
                            "PresentScheduleTime," +
                            "PresentCurrentStatus," +
                            "PresentLastRun," +
                            "IsAbsent," +
                            "AbsentScheduleTime," +
                            "AbsentCurrentStatus," +
                            "AbsenttLastRun)" +
                             " values" +
                             "(0," +
                             "'Not Running'," +
                             "'1900-01-01 00:00'," +
                             "'0'," +
                             "'00:00'," +
                             "'Not Running'," +
                             "'1900-01-01 00:00'," +
                             "'0'," +
                             "'00:00'," +
                             "'Not Running'," +
                             "'1900-01-01 00:00')";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Same 47-column layout as the Access table; only the column types differ.
                        strSql = "CREATE TABLE CustomizeFormatSettings(" +
                            "IsEtimeTrackLiteFormat int," +
                            "DataField1 varchar(50)," +
                            "DataField2 varchar(50)," +
                            "DataField3 varchar(50)," +
                            "DataField4 varchar(50)," +
                            "DataField5 varchar(50)," +
                            "DataField6 varchar(50)," +
                            "DataField7 varchar(50)," +
                            "DataField8 varchar(50)," +
                            "DataField9 varchar(50)," +
                            "DataField1Header varchar(50)," +
                            "DataField2Header varchar(50)," +
                            "DataField3Header varchar(50)," +
                            "DataField4Header varchar(50)," +
                            "DataField5Header varchar(50)," +
                            "DataField6Header varchar(50)," +
                            "DataField7Header varchar(50)," +
                            "DataField8Header varchar(50)," +
                            "DataField9Header varchar(50)," +
                            "DataField1Format varchar(50)," +
                            "DataField2Format varchar(50)," +
                            "DataField3Format varchar(50)," +
                            "DataField4Format varchar(50)," +
                            "DataField5Format varchar(50)," +
                            "DataField6Format varchar(50)," +
                            "DataField7Format varchar(50)," +
                            "DataField8Format varchar(50)," +
                            "DataField9Format varchar(50)," +
                            "DataField1PrefixText varchar(50)," +
                            "DataField2PrefixText varchar(50)," +
                            "DataField3PrefixText varchar(50)," +
                            "DataField4PrefixText varchar(50)," +
                            "DataField5PrefixText varchar(50)," +
                            "DataField6PrefixText varchar(50)," +
                            "DataField7PrefixText varchar(50)," +
                            "DataField8PrefixText varchar(50)," +
                            "DataField9PrefixText varchar(50)," +
                            "InText varchar(50)," +
                            "OutText varchar(50)," +
                            "BreakInText varchar(50)," +
                            "BreakOutText varchar(50)," +
                            "ShowHeader int,FileNameFormat varchar(50)," +
                            "IsPrefix int,PrefixText varchar(50)," +
                            "FileExtension varchar(50)," +
                            "FieldSeparator varchar(50))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Same positional seed as the Access branch; a change to either insert
                        // needs the same change in the other so both database types start with the
                        // same export settings.
                        strSql = "insert into CustomizeFormatSettings" +
                            "(IsEtimeTrackLiteFormat, DataField1, DataField2, DataField3, DataField4, DataField5, DataField6, DataField7, DataField8, DataField9, DataField1Header, DataField2Header, DataField3Header, DataField4Header, DataField5Header, DataField6Header, DataField7Header, DataField8Header, DataField9Header, DataField1Format, DataField2Format, DataField3Format, DataField4Format, DataField5Format, DataField6Format, DataField7Format, DataField8Format, DataField9Format, DataField1PrefixText, DataField2PrefixText, DataField3PrefixText, DataField4PrefixText, DataField5PrefixText, DataField6PrefixText, DataField7PrefixText, DataField8PrefixText, DataField9PrefixText, InText, OutText, BreakInText, BreakOutText, ShowHeader,FileNameFormat,IsPrefix,PrefixText,FileExtension,FieldSeparator)" +
                            "values" +
                            "(0," +
                            "'EmployeeCode'," +
                            "'LogDate'," +
                            "'LogDate'," +
                            "'Direction'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'EmployeeCode'," +
                            "'LogDate'," +
                            "'Direction'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'None'," +
                            "'8','yyyyMMdd'," +
                            "'HH:mm:ss'," +
                            "'0','0','0','0','0','0','','','','','','','','',''," +
                            "',,P10'," +
                            "',,P20'," +
                            "'2'," +
                            "'3',1,'yyyyMMdd',0,'e','csv','Tab')";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // The permission changes are identical for both database types.
                        strSql = "Update Permissions Set ParentId ='0' where PermissionId in(6,7)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "insert into Permissions(PermissionId,Permission,ParentId)values(103,'MemoSettings',0)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "insert into Permissions(PermissionId,Permission,ParentId)values(104,'EmployeeAnnualLeaveAccrual',0)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    }

                    // Writing the new version text is the last statement inside the transaction,
                    // so it is committed together with the schema changes or discarded with them.
                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.3'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    // The caller's object is updated before Commit so that, on return, it reports
                    // the version the database now holds.
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 6.3";
                    myOleTran.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback discards the transaction, so the version text is not advanced and
                    // this step matches its source version again on its next call.
                    myOleTran.Rollback();
                    // The exception message is the only failure signal; callers can tell failure
                    // from success or skip only by a non-empty result.
                    return ex.Message;
                }
            }
            // Reached both when the stored version did not match and after a successful commit.
            return "";
        }
        /// <summary>
        /// Next step: widens Employees.ReportTo, then advances the stored version. It follows the
        /// same pattern as the previous step: exact version match, one transaction, an empty string
        /// on skip or success, and the exception message on rollback.
        /// </summary>
        private string OfficeSuite63to64(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strActive = "";
            strSql = "Select Version from MasterSettings";
            // The version is read fresh from the database, so after the previous step commits,
            // this check sees the new text and the two steps can run back to back.
            strActive = eTime_ExecuteScalar(strSql).ToString();
            if (strActive.Equals("Pelvalio Smart Office Suite 6.3"))
            {
                OleDbTransaction myOleTran = objOleDbConnection.BeginTransaction();
                try
                {
                    if (DatabaseType == "MS Access")
                    {
                        // ALTER COLUMN changes the existing column in place; only the declared
                        // size differs between branches, 100 characters under Access and 500 under
                        // SQL Server.
                        strSql = "ALTER TABLE Employees ALTER column ReportTo Text(100)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    }
                    else
                    {
                        strSql = "ALTER TABLE Employees ALTER column ReportTo varchar(500)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    }
                    // Same closing sequence as every step: the version text, then the in-memory
                    // version, then Commit.
                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.4'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 6.4";
                    myOleTran.Commit();
                }
                catch (Exception ex)
                {
                    myOleTran.Rollback();
                    return ex.Message;
                }
            }
            return "";
        }
        /// <summary>
        /// Adds SMS result tracking, a no-punch SMS table, export timing columns, device id prefix
        /// columns and a single-row ExcludeSMSDays table, and changes the types of
        /// MessageLogs.LogDate and AttendanceLogs.LeaveStatus. Return values follow the same
        /// empty-or-message rule as the other steps.
        /// </summary>
        private string OfficeSuite64to65(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strActive = "";
            strSql = "Select Version from MasterSettings";
            strActive = eTime_ExecuteScalar(strSql).ToString();
            if (strActive.Equals("Pelvalio Smart Office Suite 6.4"))
            {
                OleDbTransaction myOleTran = objOleDbConnection.BeginTransaction();
                try
                {
                    if (DatabaseType == "MS Access")
                    {
                        // Access accepts the COLUMN keyword after ADD; the SQL Server branch
                        // leaves it out because T-SQL does not allow it there.
                        strSql = "ALTER TABLE MessageLogs Add column IsSuccess Number";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE SMSSettings Add column SuccessStatusValue Text(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // No key or index is declared for this table under Access; the SQL Server
                        // branch adds an index on the same EmployeeId and LogDate columns.
                        strSql = "CREATE TABLE EmployeeNoPunchSMSDetails(EmployeeId Number,LogDate DateTime,SMSFlag Number)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Both new export columns are added without a seed value, so the existing
                        // CustomizeFormatSettings row holds null in them.
                        strSql = "ALTER TABLE CustomizeFormatSettings Add column CreateFileLastDownload Number";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE CustomizeFormatSettings Add column LastLogDownloadDate DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE ParallelDatabaseExportDetails ADD  DeviceIdPrefixLength Number, DeviceIdPrefixText Text(1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Every existing export row gets DeviceIdPrefixLength 1 and an empty
                        // DeviceIdPrefixText, which is declared one character long.
                        strSql = "Update ParallelDatabaseExportDetails set DeviceIdPrefixLength=1, DeviceIdPrefixText=''";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // ExcludeDays is text without a length under Access and nvarchar(1000)
                        // under SQL Server.
                        strSql = "CREATE TABLE ExcludeSMSDays(IsFirstIn Number,IsLastOut Number,IsAllInOut Number,IsNoPunch Number,IsPresent Number,IsAbsent Number,ExcludeDays Text)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Seeds one row with all six flags at 0 and ExcludeDays as empty text.
                        strSql = "insert into ExcludeSMSDays(IsFirstIn,IsLastOut,IsAllInOut,IsNoPunch,IsPresent,IsAbsent,ExcludeDays) values(0,0,0,0,0,0,'')";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // LogDate is dropped and then added again, not altered, so it becomes a
                        // 50-character text column; values held in the old column are discarded,
                        // and every existing message row has a null LogDate afterwards.
                        strSql = "ALTER TABLE MessageLogs drop column LogDate";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE MessageLogs Add LogDate Text(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // LeaveStatus becomes a double-precision number in place, so it can hold
                        // fractional values.
                        strSql = "ALTER table AttendanceLogs ALTER column LeaveStatus Double";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    }
                    else
                    {
                        // Same SMS result columns as the Access branch, written without the COLUMN
                        // keyword.
                        strSql = "ALTER TABLE MessageLogs Add IsSuccess int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE SMSSettings Add SuccessStatusValue varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "CREATE TABLE EmployeeNoPunchSMSDetails(EmployeeId int,LogDate DateTime,SMSFlag int)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // The index orders entries by EmployeeId ascending, then LogDate
                        // descending, so each employee's rows sit with the newest date first in
                        // the index.
                        strSql = "CREATE NONCLUSTERED INDEX IX_EmployeeId_LogDate ON EmployeeNoPunchSMSDetails(EmployeeId ASC,LogDate DESC)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE CustomizeFormatSettings Add CreateFileLastDownload int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE CustomizeFormatSettings Add LastLogDownloadDate DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE ParallelDatabaseExportDetails ADD DeviceIdPrefixLength int, DeviceIdPrefixText varchar(1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update ParallelDatabaseExportDetails set DeviceIdPrefixLength=1, DeviceIdPrefixText=''";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // ExcludeDays is nvarchar(1000) here; the seed row that follows matches
                        // the Access branch.
                        strSql = "CREATE TABLE ExcludeSMSDays(IsFirstIn int,IsLastOut int,IsAllInOut int,IsNoPunch int,IsPresent int,IsAbsent int,ExcludeDays nvarchar(1000))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "insert into ExcludeSMSDays(IsFirstIn,IsLastOut,IsAllInOut,IsNoPunch,IsPresent,IsAbsent,ExcludeDays) values(0,0,0,0,0,0,'')";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Same drop-and-add of LogDate as the Access branch, with the same loss of
                        // existing values.
                        strSql = "ALTER TABLE MessageLogs drop column LogDate";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE MessageLogs Add LogDate varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // float gives LeaveStatus the same double precision as Double under
                        // Access.
                        strSql = "ALTER table AttendanceLogs ALTER column LeaveStatus float";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    }
                    // Advances the stored version inside the same transaction as the changes
                    // above.
                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.5'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 6.5";
                    myOleTran.Commit();
                }
                catch (Exception ex)
                {
                    myOleTran.Rollback();
                    return ex.Message;
                }
            }
            return "";
        }
        /// <summary>
        /// Adds a card issue history table, a ToDate on shift, leave and special entries, and a
        /// reissue count on EmployeesBio. Under Access only, it also adds employee code export
        /// columns; under SQL Server only, it widens two MessageLogs columns to nvarchar(500).
        /// </summary>
        private string OfficeSuite65to66(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strActive = "";
            strSql = "Select Version from MasterSettings";
            strActive = eTime_ExecuteScalar(strSql).ToString();
            // Last step in the chain: once it commits, the stored text matches none of the four
            // source versions, so later calls to any step return empty without touching the
            // schema.
            if (strActive.Equals("Pelvalio Smart Office Suite 6.5"))
            {
                OleDbTransaction myOleTran = objOleDbConnection.BeginTransaction();
                try
                {
                    if (DatabaseType == "MS Access")
                    {
                        // Each card issue becomes a row with its own AUTOINCREMENT key, the
                        // employee, the issue date, a NoOfTime count and the card number.
                        strSql = "CREATE TABLE EmployeeCardIssuedDetails(EmployeeCardIssuedDetailsId  AUTOINCREMENT Not Null Primary key,EmployeeId Number,IssueDate DateTime,NoOfTime Number,CardNumber Text(50))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Each ToDate column must exist before the update that fills it, so the
                        // ALTER statements for EmployeeShift and EmployeeLeaveEntries come first
                        // and their copies follow.
                        strSql = "ALTER TABLE EmployeeShift Add ToDate DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE EmployeeLeaveEntries Add ToDate DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Copying the single date into ToDate turns every existing shift into a
                        // one-day range, whose start and end are the same Shiftdate value.
                        strSql = "Update EmployeeShift set ToDate=Shiftdate";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE EmployeeSpecialEntries Add ToDate DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Existing special entries get ToDate equal to SpecialEntryDate, so each
                        // spans exactly its own date.
                        strSql = "Update EmployeeSpecialEntries set ToDate=SpecialEntryDate";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Existing leave entries likewise get ToDate equal to LeaveDate, a one-day
                        // range.
                        strSql = "Update EmployeeLeaveEntries set ToDate=LeaveDate";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Access only: four employee code export columns are added to
                        // ParallelDatabaseExportDetails.
                        strSql = "ALTER TABLE ParallelDatabaseExportDetails ADD  EmpCodeFieldName Text(50),IsEmpCodePrefixText YesNo ,EmpCodePrefixLength Number, EmpCodePrefixText Text(1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Each existing export row starts with an empty field name, the switch
                        // off, a prefix length of 1 and an empty one-character prefix.
                        strSql = "Update ParallelDatabaseExportDetails set EmpCodeFieldName='',IsEmpCodePrefixText=0,EmpCodePrefixLength=1, EmpCodePrefixText=''";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE EmployeesBio Add RFIDIssuedNoOfTimes Number";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Every existing EmployeesBio row starts with a count of 1 in
                        // RFIDIssuedNoOfTimes.
                        strSql = "Update EmployeesBio set RFIDIssuedNoOfTimes=1";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    }
                    else
                    {
                        // Same card issue table as the Access branch, with an identity(1,1) key
                        // and a named primary key constraint.
                        strSql = "CREATE TABLE EmployeeCardIssuedDetails(EmployeeCardIssuedDetailsId  Int identity(1,1),EmployeeId Int,IssueDate DateTime,NoOfTime Int,CardNumber varchar(50),CONSTRAINT EmployeeCardIssuedDetails_PK PRIMARY KEY (EmployeeCardIssuedDetailsId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE EmployeeShift Add ToDate DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE EmployeeLeaveEntries Add ToDate DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // This branch fills the three ToDate columns in a different order from
                        // Access, but each update still follows the ALTER that created its column.
                        strSql = "Update EmployeeShift set ToDate=Shiftdate";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update EmployeeLeaveEntries set ToDate=LeaveDate";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE EmployeesBio Add RFIDIssuedNoOfTimes int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // Same starting count of 1 for every existing EmployeesBio row as under
                        // Access.
                        strSql = "Update EmployeesBio set RFIDIssuedNoOfTimes=1";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE EmployeeSpecialEntries Add ToDate DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "Update EmployeeSpecialEntries set ToDate=SpecialEntryDate";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        // SQL Server only: Status and MessageText are changed in place to
                        // nvarchar(500).
                        strSql = "ALTER TABLE MessageLogs ALTER column Status nvarchar(500)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                        strSql = "ALTER TABLE MessageLogs ALTER column MessageText nvarchar(500)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    }
                    // Advances the stored version to the final target inside the same transaction
                    // as the changes above.
                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.6'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, myOleTran);
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 6.6";
                    myOleTran.Commit();
                }
                catch (Exception ex)
                {
                    myOleTran.Rollback();
                    return ex.Message;
                }
            }
            // Returned on skip or after commit; a caller cannot tell those two apart from the
            // result alone.
            return "";
        }
        #endregion
    }
}
