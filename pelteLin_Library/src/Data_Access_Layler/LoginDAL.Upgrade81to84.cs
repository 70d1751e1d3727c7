/*
 * Moves a database from the 8.1 or 8.2 version string stored in MasterSettings to the 8.4 string
 * by adding tables, columns, indexes and seed rows. The version is read once, and then one of
 * three statement lists runs, picked by DatabaseGlobal.DatabaseType: Access, SQL Server or Oracle.
 * Each list is mostly a long series of try blocks with empty catches. Within a block, a throwing
 * statement skips the statements after it, so data updates sit behind the DDL they depend on.
 * Every statement after the version query is assigned to the shared strSQL and passed to
 * eTime_ExecuteNonQuery. Finally the version rows and objMasterDetail.Version are set to 8.4.
 */
using System;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;

using System.Management;
using pelteLin;


namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : DatabaseGlobal
    {

        /// <summary>
        /// Does at most one upgrade pass per call. The version check gates all work, so a database
        /// already past 8.2 returns at once. The only effects a caller can see are the schema and
        /// data changes, the Version column, and the Version property set on objMasterDetail. No
        /// other member of that object is read or written. The string returned carries no status,
        /// so a caller cannot tell from it which steps ran and which threw and were swallowed.
        /// </summary>
        private string OfficeSuite81to84(ref ClassObj.MasterDetail objMasterDetail)
        {
            // strSQL is reused for every statement in the method and is assigned just before each
            // eTime_ExecuteNonQuery call, so each call runs the text set on the line above it.
            // When a statement throws, strSQL still holds that text inside the empty catch, but
            // nothing there reads it, so the failing statement is not recorded anywhere by this
            // method.
            string strSQL = string.Empty;
            // strVersion starts empty and is overwritten by the scalar query before any
            // comparison, so its first value never takes part in the version test.
            string strVersion = "";
            // The query has no WHERE clause. The final UPDATE has none either, so once an upgrade
            // finishes, every MasterSettings row holds the 8.4 string. After that, the value read
            // here does not depend on which row comes back first.
            strSQL = "Select Version from MasterSettings";
            // The query must return a row. If it returns no row, ExecuteScalar gives null and
            // ToString throws before any step runs. That exception is not caught here, so it
            // leaves the method and the version stays unchanged.
            strVersion = eTime_ExecuteScalar(strSQL).ToString();
            // The match is exact and case-sensitive on the full product string. For any other
            // stored value, including 8.4 after a successful run, the method changes nothing and
            // returns an empty string, so a second call does no work.
            if (strVersion.Equals("Pelvalio Smart Office Suite 8.1") || strVersion.Equals("Pelvalio Smart Office Suite 8.2"))
            {
                // The first two backends are matched by exact string. If DatabaseType is null,
                // neither equality matches and the Oracle test calls ToLower on null, which
                // throws. If DatabaseType is an unrecognised non-null value, no branch runs, but
                // the version is still set to 8.4 below.
                if (pelteLin.DatabaseGlobal.DatabaseType == "MS Access")
                {
                    // Every step sits in its own try with an empty catch, so one failed statement
                    // never stops the upgrade. Inside a single try, a failure skips the rest of
                    // that block. Statements that depend on each other are grouped together for
                    // that reason.
                    try
                    {

                        // If EmployeesDelegate already exists, this CREATE throws. The
                        // ClutureTimeZoneId column below is then never added, because it shares
                        // this block.
                        strSQL = "CREATE TABLE EmployeesDelegate(EmployeeDelegateId   AUTOINCREMENT Not Null Primary key,EmployeeId Int, DelagateEmployeeId Int, FromDate DateTime, ToDate DateTime)";
                        // In Access the delegate table gets an AUTOINCREMENT primary key. The SQL
                        // Server version gets an identity without a key, and the Oracle version
                        // has no id column at all, so code that reads EmployeeDelegateId cannot
                        // count on it across backends. The delegate column is spelled
                        // DelagateEmployeeId here and must be used as written.
                        eTime_ExecuteNonQuery(strSQL);

                        // Take a database where EmployeesDelegate does not exist but
                        // ClutureTimeZoneId already does. The CREATE succeeds, this ALTER throws,
                        // and the reset to 0 below is skipped, so the stored time zone ids are
                        // kept rather than cleared.
                        strSQL = "ALTER TABLE MasterSettings Add ClutureTimeZoneId int";
                        eTime_ExecuteNonQuery(strSQL);
                        // ALTER leaves the new column NULL on existing rows. This update gives
                        // every current MasterSettings row a defined 0.
                        strSQL = "update MasterSettings set ClutureTimeZoneId =0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        // Access ALTER TABLE accepts several columns in one ADD list. If any one
                        // already exists, none of them is added.
                        strSQL = "ALTER TABLE Employees Add AccountHolder Text(50), IFSCCode Text(50)";
                        // Employees gets these two columns as Text(50). PRoll_MasterCompany gets
                        // columns of the same names later in this branch as Text(100), in a block
                        // of its own, so the state of one table never blocks the change to the
                        // other.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        // These two AttendanceLogs columns are added again at line 202. Whichever
                        // runs second fails on the duplicate and is swallowed.
                        strSQL = "ALTER TABLE AttendanceLogs Add IsPreverseOverTimeOverride int,IsOverTimeOverride int";
                        // This list names IsPreverseOverTimeOverride first. The second attempt in
                        // this branch names the two flags in the other order. The order does not
                        // change the outcome, since a statement adds both flags or neither.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Devices Add operationStamp Text(50)";
                        // operationStamp stands alone in its block, so it is added whenever
                        // Devices lacks it, whatever the earlier steps did.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // AccountNo and IsOneTimeTaxapplicable go in together. If
                        // PRoll_MasterCompany already has either one, neither is added, and
                        // nothing later in this branch retries them one at a time.
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add AccountNo Text(50) , IsOneTimeTaxapplicable int";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE UsersFP Add Size Text(50)";
                        // The Access branch adds only Size to UsersFP. The SQL Server and Oracle
                        // branches also add BioType and tag existing rows as FP, so Access
                        // fingerprint rows come out of this method with no BioType column unless
                        // it was already there.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // The two memo columns are 250 characters wide on all three backends. If
                        // this ALTER throws because either column exists, the whole block stops
                        // here. That also skips IsAttShowHeader, its default of 1, and the
                        // SystemUsers insert further down, so all of them hinge on the memo
                        // columns being new.
                        strSQL = "ALTER TABLE MasterSettings Add MemoAllEmpSubject Text(250),MemoAllEmpText Text(250)";
                        eTime_ExecuteNonQuery(strSQL);
                        // The new memo fields start as empty strings rather than NULL, so code
                        // that reads them gets a string.
                        strSQL = "Update MasterSettings set MemoAllEmpSubject='',MemoAllEmpText=''";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE MasterSettings Add IsAttShowHeader Number";
                        // IsAttShowHeader is typed Number here, int in SQL Server and NUMBER(10,0)
                        // in Oracle. Each branch sets it to 1 on existing rows right after adding
                        // it.
                        eTime_ExecuteNonQuery(strSQL);
                        // IsAttShowHeader defaults to 1 on existing rows, so the header stays on
                        // after the upgrade.
                        strSQL = "Update MasterSettings set IsAttShowHeader=1";
                        eTime_ExecuteNonQuery(strSQL);
                        // This insert depends on the three MasterSettings statements before it
                        // succeeding. If either ALTER fails because the column exists, the
                        // SystemUsers row is not inserted. The insert has no existence check, so
                        // running this block again on a database where the ALTERs succeed would
                        // add a second row with the same login name.
                        strSQL = "Insert into SystemUsers(LoginName,LoginPassword,RoleName,IsAdmin,RecordStatus)values('syletia','ENCRYPTED_PASSWORD_PLACEHOLDER','syletia','1','1')";
                        // Every value in this insert is a quoted string, including IsAdmin and
                        // RecordStatus as '1'. The database converts them to the column types. The
                        // login name and the role name are the same literal.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // The two status rows are inserted only when the table is created here. If
                        // the table already exists, the CREATE throws and the inserts are skipped,
                        // so the seed rows are not duplicated.
                        strSQL = "CREATE TABLE EmploymentStatus(Status Text(50))";
                        // EmploymentStatus has one text column and no key, so its rows are told
                        // apart only by their status text. This table is created only in the
                        // Access branch. The SQL Server and Oracle branches have no statement for
                        // it.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert Into EmploymentStatus(Status) values('Working')";
                        // Working is inserted before Resigned. With no key or ordering column, a
                        // reader that needs a fixed order must sort by Status itself rather than
                        // rely on insert order.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert Into EmploymentStatus(Status) values('Resigned')";
                        // Resigned is the last statement in the block, so a table created here
                        // ends with both rows unless one of the two inserts itself throws.
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // The index spans EmployeeId then AttendanceDate, so it serves lookups by
                        // employee, optionally narrowed by date. It fails and is skipped if an
                        // index of that name exists.
                        strSQL = "CREATE  INDEX UIX_EmpIdAttDate ON AttendanceLogs (EmployeeId ASC, AttendanceDate ASC)";
                        // The statement does not say UNIQUE. The index speeds lookups but still
                        // allows two rows with the same EmployeeId and AttendanceDate.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // The three tables share one block. If DeviceOperationLogTypes exists, the
                        // other two CREATEs are skipped here. EmpAutoLeaveAllotHistory gets
                        // another attempt at line 265.
                        strSQL = "CREATE TABLE DeviceOperationLogTypes(OperationLogTypeId AUTOINCREMENT Not Null Primary key, OperationLogTypeCode int , OperationLogTypeName Text(255))";
                        // In Access the operation log type table is created empty. The SQL Server
                        // and Oracle branches insert codes 0 to 32 after creating it, so an Access
                        // database upgraded here has no type names to join against unless it
                        // already held them.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Create table DeviceOperationLogs(DeviceOperationLogsId   AUTOINCREMENT Not Null Primary key, DeviceOperationLogCode Number not null, DeviceOperationLogExecutedOn DateTime not null, SerialNumber Text(50) not null)";
                        // Every data column of DeviceOperationLogs is NOT NULL. Each insert must
                        // supply the code, the execution time and the device serial number, and
                        // only the AUTOINCREMENT key is filled by the database.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Create table EmpAutoLeaveAllotHistory(EmpAutoLeaveAllotHistoryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, LeaveTypeId Number not null, AutoAllotedOn DateTime not null)";
                        // EmpAutoLeaveAllotHistory is the last of the three tables in this block.
                        // If DeviceOperationLogs throws, this table is left to the retry block
                        // further down.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "Create table AppChangeLog(AppChangeLogId   AUTOINCREMENT Not Null Primary key, ChangeDate DateTime not null, Message Text(400) not null, ModifiedBy Text(400) not null, IPAddress Text(400) not null)";
                        // Message, ModifiedBy and IPAddress are all NOT NULL and 400 characters
                        // wide, as is ChangeDate's requirement of a value. A change log row cannot
                        // be written without all four.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // The table has no key column, so duplicate CategoryId/LeaveTypeId rows
                        // are not prevented by the schema.
                        strSQL = "CREATE TABLE LeaveAllotmentByCategoryId(CategoryId Number Not Null,LeaveTypeId Number,IsLeaveEncashment YesNo,LeaveEncashmentMinBalance double,IsLossOfPay YesNo,AllotAfterDaysEmployment Number,IncreaseLeaveBy Float,EmploymentCompleted Number,YearlyLimit Number)";
                        // The two flag columns use the Access YesNo type here. LeaveTypes gets
                        // flags with the same names as int later in this branch, so code that
                        // reads both tables should not assume one representation for them.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // CreditedCycle is declared here. The ALTER at line 253 adds the same name
                        // and fails whenever this CREATE succeeded.
                        strSQL = "Create table EmployeeLeaveCreditHistory(EmployeeLeaveCreditHistoryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, LeaveTypeId Number not null, CreditedDate DateTime not null, CreditedCycle DateTime not null, Credited Double not null)";
                        // Every column after the key is NOT NULL. A credit history row therefore
                        // needs the employee, the leave type, the credit date, the credited cycle
                        // and the credited amount, which is stored as a Double.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // MaxNegativeBalance is set to 0 for existing leave types right after it
                        // is added. If the ALTER fails, the large ALTER at line 168 is skipped
                        // too.
                        strSQL = "ALTER TABLE LeaveTypes Add MaxNegativeBalance float";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update LeaveTypes set MaxNegativeBalance =0";
                        eTime_ExecuteNonQuery(strSQL);

                        // All these LeaveTypes columns are added in one statement. If any of them
                        // already exists, none is added.
                        strSQL = "ALTER TABLE LeaveTypes Add AllotOnMonthDay Text(50),IsLeaveEncashment int,LeaveEncashmentMinBalance float,IsLossOfPay int,LastLeaveCreditedOn DateTime,AllotAfterDaysEmployment int,IncreaseLeaveBy float,EmploymentCompleted int,AvailAfterDaysEmployment int,AvailFrom Text(50),LeaveTypeEffFrom DateTime,GraceDaysForConfirmation int,GraceDaysEmploymentCompleted int";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE LeaveTypes Add AllotmentType Text(50)";
                        // AllotmentType is tried alone, so it is added even when the large
                        // LeaveTypes ALTER in the block above threw because one of its columns
                        // already existed.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Categories Add IsMarkLaEaInWOHO int";
                        eTime_ExecuteNonQuery(strSQL);
                        // Existing categories get IsMarkLaEaInWOHO = 1. The following ALTER runs
                        // only if this column was new.
                        strSQL = "Update Categories set IsMarkLaEaInWOHO =1";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE Categories Add IsConIntrPunchInBreak int";
                        // IsConIntrPunchInBreak gets no UPDATE, so existing categories hold NULL
                        // in it. IsMarkLaEaInWOHO, just before it, is set to 1.
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        // InTimeDateTime and OutTimeDateTime must be added before the override
                        // flags in this block. If they already exist, line 202 is not reached.
                        strSQL = "ALTER TABLE AttendanceLogs Add InTimeDateTime DateTime, OutTimeDateTime DateTime";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE AttendanceLogs Add IsOverTimeOverride int, IsPreverseOverTimeOverride int";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE LeaveAllotmentByCategoryId Add CarryForwardLimit int";
                        // This ALTER depends on LeaveAllotmentByCategoryId, which this branch
                        // creates earlier. Because the CREATE runs first, a table created in this
                        // pass gets CarryForwardLimit in the same pass.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE ParallelDatabaseExportDetails Add IsEmpDeviceCodeUnique int,IsEmpCodeUnique int,IsLogDateUnique int,IsLogTimeUnique int,IsLogDateTimeUnique int,IsRFIDUnique int,IsRFIDNoWithIssueNoUnique int";
                        // The seven uniqueness flags are all-or-none. One existing name makes the
                        // whole statement throw, and this branch has no separate retry for the
                        // rest.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Devices Add MasterDeviceId int,CompanyId int";
                        // MasterDeviceId and CompanyId get no default, so existing devices hold
                        // NULL in both after the upgrade until the application sets them.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE ExcelAttendanceLogs_Report Add AttDateFormat Text(50)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE Employees Add UIDNo Text(50),PANNo Text(50),VoterIdNo Text(50)";
                        // The Employees identity-number columns are added only after the report
                        // table ALTER succeeds. If ExcelAttendanceLogs_Report already has
                        // AttDateFormat or does not exist, UIDNo, PANNo and VoterIdNo are not
                        // added in this pass. The SQL Server branch has no statement for these
                        // three columns.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EmployeeSpecialEntries Add ODApplicationStatus Text(50)";
                        // ODApplicationStatus is added with no backfill, so existing special
                        // entries hold NULL. LeaveApplicationStatus, further down, is instead
                        // filled from IsApproved.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {

                        // This ALTER only succeeds where EmployeeLeaveCreditHistory was created
                        // without CreditedCycle. Otherwise it fails and is ignored.
                        strSQL = "ALTER TABLE EmployeeLeaveCreditHistory Add CreditedCycle DateTime null";
                        eTime_ExecuteNonQuery(strSQL);


                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {

                        // This is a second attempt at the CREATE from line 131. It succeeds only
                        // if the earlier block stopped before reaching it.
                        strSQL = "Create table EmpAutoLeaveAllotHistory(EmpAutoLeaveAllotHistoryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, LeaveTypeId Number not null, AutoAllotedOn DateTime not null)";
                        eTime_ExecuteNonQuery(strSQL);


                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EmployeesLeavesBalance Add  IsLeaveCarryForwarded Number";
                        // IsLeaveCarryForwarded is typed Number here. If it already exists, both
                        // updates after it are skipped, including the ShiftGroupId fill on
                        // Employees, which has no other attempt in this branch.
                        eTime_ExecuteNonQuery(strSQL);
                        // The carry-forward flag starts at 0 on every existing balance row.
                        strSQL = "Update EmployeesLeavesBalance set  IsLeaveCarryForwarded=0";
                        eTime_ExecuteNonQuery(strSQL);
                        // This sets ShiftGroupId to 0 only for employees where it is NULL. It
                        // runs only if the IsLeaveCarryForwarded ALTER in this block
                        // succeeded.
                        strSQL = "Update Employees set  ShiftGroupId=0 where ShiftGroupId is null";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE EmployeeHistory(EmployeeHistoryId  AUTOINCREMENT Not Null Primary key,EmployeeId Number,EmployeeDetails Text,UpdatedOn DateTime)";
                        // EmployeeHistory keeps the employee details as one Text value per row,
                        // stamped with UpdatedOn. The key is AUTOINCREMENT, so the rows for one
                        // employee can be put in order by key or by UpdatedOn.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE LeaveTypeHistory(LeaveTypeHistoryId  AUTOINCREMENT Not Null Primary key,LeaveTypeId Number,LeaveTypeDetails Text,UpdatedOn DateTime)";
                        // LeaveTypeHistory has the same layout as EmployeeHistory, for leave
                        // types. It sits in its own block, so either history table can be created
                        // without the other.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EmployeeLeaveEntries Add LeaveApplicationStatus Text(50)";
                        // LeaveApplicationStatus is Text(50). If it already exists, the two
                        // mapping updates are skipped, so statuses already set by the application
                        // are not overwritten on a re-run.
                        eTime_ExecuteNonQuery(strSQL);
                        // Existing entries are mapped from IsApproved: 0 becomes Applied and 1
                        // becomes Approved. Rows with any other value, or NULL, keep a NULL
                        // status.
                        strSQL = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Applied' where IsApproved=0";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Approved' where IsApproved=1";
                        // Rows set by the first update have IsApproved 0 and are not matched by
                        // the second, so the two updates never overwrite each other's values.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // DataCollectorService is a single-row settings table with no key. The
                        // seed insert below runs only when the table is created here, so it holds
                        // one row after a fresh create.
                        strSQL = "CREATE TABLE DataCollectorService(IsExportLogs Number,IsCollectDeviceLogs Number,DeviceLogsScheduledTime Text(100),DeviceLogsLastRun Text(100),DeviceLogsInterval Text(100),ExportDevicelogsPath Text(100),IsFTPUpload int,FTPDeviceLogsPath Text(100),FTPAttendanceLogsPath Text(100),IsProxyEnable int,FTPProxyServer Text(100),FTPProxyPort Text(100),FTPUserName Text(100),FileNameFormat Text(100),IsPrefix int,PrefixText Text(100),FileExtension Text(100),FieldSeparator Text(100),CreateFileLastDownload int,CheckedDeviceIds Memo,IsDownloadOnCloud Number,IsCaptureLogs Number,CheckMisedLogsDays Number)";
                        eTime_ExecuteNonQuery(strSQL);

                        // Numbers are passed as quoted strings and converted by the database into
                        // the Number columns. The seed row is: device log collection on, interval
                        // 30, no devices checked, and a missed-log check of 3 days.
                        strSQL = "Insert into DataCollectorService(IsCollectDeviceLogs,DeviceLogsInterval,CheckedDeviceIds,CheckMisedLogsDays) values('1','30','','3')";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add StartFromLastRunForAttLogs Number";
                        // StartFromLastRunForAttLogs runs first. If DataCollectorService already
                        // has it, or the table does not exist, the SMS schedule columns are not
                        // tried in this block and are left to the repeat attempt further down.
                        eTime_ExecuteNonQuery(strSQL);

                        // The same column list is attempted again at line 529. Whichever runs
                        // second fails on the first existing column and adds nothing.
                        strSQL = "ALTER TABLE DataCollectorService Add SendSMSIsFirstIn Number,SendSMSFirstInScheduledTime Text(50),SendSMSForFirstInLastRun DateTime, SendSMSIsLastOut Number,SendSMSLastOutScheduledTime Text(50),SendSMSForLastOutLastRun DateTime, SendSMSIsNoPunches Number,SendSMSNoPunchScheduledTime Text(50),SendSMSForNoPunchLastRun DateTime,SendSMSAllInOut Number,SendSMSInterval Number,SendSMSForAllInOutLastRun DateTime";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add SendAttendanceLogs Number,SendAttLogLastRun DateTime,SendAttLogSchedule Text(50), AttFieldSeparator Text(50),AttFileNameFormat Text(50),AttIsPrefix int, AttPrefixText Text(50),AttFileExtension Text(50),ExportAttlogsPath Text(50)";
                        // The nine attendance-log export columns go in one ALTER. Because
                        // DataCollectorService may have just been created a few blocks above, a
                        // table created in this pass gets all nine in the same pass.
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add SyncEmployeeBio Number,SyncEmpInterval Number,SyncEmpBioLastRun DateTime";
                        // SyncEmployeeBio, SyncEmpInterval and SyncEmpBioLastRun go in together.
                        // If any of them exists, the Permissions insert and the SendMailAll
                        // columns in this block are not reached.
                        eTime_ExecuteNonQuery(strSQL);

                        // PermissionId is given explicitly as 153. If a row with that id already
                        // exists and the column is keyed, the insert fails, and the SendMailAll
                        // columns after it in this block are skipped.
                        strSQL = "insert into Permissions(PermissionId,Permission,ParentId) values(153,'Recalculate Attendance',0)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE DataCollectorService Add SendMailAll Number,SendMailAllSchedule Text(50),SendMailAllLastRun DateTime";
                        // The SendMailAll columns have no other attempt in the Access branch. They
                        // are added only when the sync columns and the permission insert above
                        // both succeed in the same run.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add HRReprotPath Text(50)";
                        // HRReprotPath gates this block. Because the salary head delete and the
                        // rate update run only when this column is new, they act as one-time data
                        // changes tied to the schema change.
                        eTime_ExecuteNonQuery(strSQL);

                        // The deletion and rate update run only if the HRReprotPath ALTER
                        // succeeded. On a re-run where the column exists, they are skipped.
                        strSQL = "Delete from proll_salaryheads where SalaryHeadId=11";
                        eTime_ExecuteNonQuery(strSQL);
                        // All PRoll_PF_ESICRates rows get these fixed percentages and minimum
                        // charges as quoted strings, converted by the database to the column
                        // types.
                        strSQL = "Update PRoll_PF_ESICRates set AccNo2Percentage='.65',AccNo21Percentage='.50',AccNo22Percentage='.01',AccNo2MinCharges='500',AccNo21MinCharges='0',AccNo22MinCharges='200'";
                        eTime_ExecuteNonQuery(strSQL);



                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add GratuitySalaryHeadId int";
                        eTime_ExecuteNonQuery(strSQL);
                        // The new column is set to 0 on existing companies so it is never NULL
                        // after the upgrade.
                        strSQL = "Update PRoll_MasterCompany set GratuitySalaryHeadId =0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // This block does for GratuityDedutionSalaryHeadId what the block above
                        // does for GratuitySalaryHeadId. Keeping the two apart means that when
                        // only one of the columns exists, the other is still added and set to 0.
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add GratuityDedutionSalaryHeadId int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_MasterCompany set GratuityDedutionSalaryHeadId =0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_ActualEmployeePF_ESI_PT_Deductions Add GrossSalaryChallan Double,EmprPFContri Double,EPF_EPS_DiffContri Double";
                        // The three deduction columns are Double here and Decimal(12,2) in SQL
                        // Server. If this ALTER throws, DeductibleAmount on
                        // PRoll_EmployeeTDSExemption is not added, because it follows in the same
                        // block and has no other attempt in this branch.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_EmployeeTDSExemption Add DeductibleAmount Double";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeArrear Add ArrearPartialDays Double,ArrearPartialMonth DateTime";
                        // ArrearPartialDays is a Double, so fractional counts such as 2.5 days
                        // fit. ArrearPartialMonth is a DateTime.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Shifts Add Break1PunchBeginBefore int,Break1PunchEndAfter int,MinBreak1Duration int";
                        // In Access the three Break1 columns are added only here, as one list. The
                        // Oracle branch adds the same names again one at a time, so on Oracle a
                        // partly present set still gets completed.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE CustomizeFormatSettings Add IsCoFirstLatPunch int";
                        // Each of these small single-column blocks stands alone. Its ALTER either
                        // adds the column or throws because the column exists or the table does
                        // not, and no later step depends on it.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Categories Add IsConLeaveInSandwitch int";
                        // IsConLeaveInSandwitch is left NULL on existing categories, since no
                        // update follows it.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Categories Add IsBrLateEarInShift int";
                        // IsBrLateEarInShift gets a second, identical attempt near the end of this
                        // branch. On a database lacking the column, whichever runs first adds it
                        // and the other throws.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add IsTheoriticalSalaryHeadsWorking int";
                        // IsTheoriticalSalaryHeadsWorking is int here and set to 0. The SQL Server
                        // branch adds it as int in its own block and also tries it as bit later
                        // on. The first statement to succeed decides the type.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set IsTheoriticalSalaryHeadsWorking=0";
                        eTime_ExecuteNonQuery(strSQL);

                        // Companies and Employees columns are added in one block. If
                        // IsTheoriticalSalaryHeadsWorking already exists, none of the Companies or
                        // Employees columns below are added here.
                        strSQL = "Alter table Companies Add PFGroupId int,PTGroupId int,ESIGroupId int,IsESIApplicable int,StateId int,ResponsiblePerson Text(50)";
                        eTime_ExecuteNonQuery(strSQL);
                        // The whole list goes in as one ALTER. A single existing column name makes
                        // the entire statement fail.
                        strSQL = "ALTER TABLE Employees Add PFNoDeptFile Text(50),WardCircle Text(50),FinancialInstitutionId int,IsRestrictPFcontri int,IsZeroPension int,IsZeroPT int,IsTDSApplicable int,ISPFNo int,ISESINo int,SalaryCalculateFrom DateTime,IsMetro int,IsEmployerPFRestrict int,IsContractEmployee int,ISGratuity int,ReasonForLeaving Text(50),ResignationCode Text(50),SalaryHoldFrom DateTime,PFApplicabilityEffectiveFrom DateTime,RestrictEmployeePFEffectiveFrom DateTime,ZeroPensionApplicabilityEffectiveFrom DateTime,ZeroPTApplicabilityFrom DateTime,ESIApplicabilityEffectiveFrom DateTime,RestrictEmployerPFEffectiveFrom DateTime,NoticePeriodDays int,ShortFallInNotice int,ExitInterviewRemarks Text(250),ExitRemarks Text(250),SpouseName Text(50),FinalSettlementSalaryHoldFrom DateTime,ExitInterviewDate DateTime,ResignationSubmittedOn DateTime,TentativeLeavingDate DateTime,DateOfJoiningPF DateTime,DateOfExitPF DateTime";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Alter Table Employees Add DrivingLicenseNo Text(50),AadharCardNo Text(50),RationCardNo Text(50),PassportNo Text(50),IsFinalSettlementDone int,HusbandName Text(50)";
                        // The second Employees ALTER runs only if the long 34-column one before it
                        // succeeded. On a database where any of those 34 columns exists,
                        // DrivingLicenseNo and the rest of this list are not added either.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // Each pair of ALTER and UPDATE gives existing MasterSettings rows 0
                        // instead of NULL. If the first ALTER fails, the second pair is skipped as
                        // well.
                        strSQL = "ALTER TABLE MasterSettings Add CDiffDaySBeginInTime int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set CDiffDaySBeginInTime=0";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE MasterSettings Add IsUploadDBFrmCmd int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set IsUploadDBFrmCmd=0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Shifts Add IsMarkHalfEarlyBy int,MarkHalfEarlyTime Text(50)";
                        // IsMarkHalfEarlyBy and MarkHalfEarlyTime go in together.
                        // MarkHalfEarlyTime is text here, while the Oracle branch tries it first
                        // as VARCHAR2 and then as NUMBER.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE LeaveTypes Add AllotFrom Text(50)";
                        // AllotFrom is Text(50) and is added alone, so it does not depend on the
                        // large LeaveTypes ALTER earlier in this branch.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_SalaryHeads Add IsShowInTotalDeduction int";
                        // IsShowInTotalDeduction is set to 1 for every existing salary head, so
                        // all of them keep counting toward the deduction total after the upgrade.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_SalaryHeads set IsShowInTotalDeduction =1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add ResPersonName Text(250),ResPersonFatherName Text(250),ResPersonDesignation Text(50),Place Text(250)";
                        // The responsible-person columns go in together. ResPersonDesignation is
                        // Text(50) here, while the SQL Server branch makes it varchar(250).
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add FBPType Text(100)";
                        // FBPType and TaxCalculationMonth are separate ALTERs in one block. If
                        // FBPType already exists, TaxCalculationMonth is not attempted in this
                        // branch. The SQL Server branch gives each its own block.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add TaxCalculationMonth Text(100)";
                        // TaxCalculationMonth is Text(100), the same width as FBPType.
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // This repeats the column list from line 331. It adds nothing if that
                        // earlier statement succeeded.
                        strSQL = "ALTER TABLE DataCollectorService Add SendSMSIsFirstIn Number,SendSMSFirstInScheduledTime Text(50),SendSMSForFirstInLastRun DateTime, SendSMSIsLastOut Number,SendSMSLastOutScheduledTime Text(50),SendSMSForLastOutLastRun DateTime, SendSMSIsNoPunches Number,SendSMSNoPunchScheduledTime Text(50),SendSMSForNoPunchLastRun DateTime,SendSMSAllInOut Number,SendSMSInterval Number,SendSMSForAllInOutLastRun DateTime";
                        eTime_ExecuteNonQuery(strSQL);


                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add SendMailLateEarly Number,SendMailLateEarlySchTime Text(50),SendMailLateEarlyLastRun DateTime, SendMailAbsent Number,SendMailAbsentSchTime Text(50),SendMailAbsentLastRun DateTime,IsClearAfterDownload int";
                        eTime_ExecuteNonQuery(strSQL);

                        // The values are separated by tab characters inside the SQL text. SQL
                        // treats these as whitespace between list items. The slab rows are
                        // inserted only if the ALTER above succeeded.
                        strSQL = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge) values(2016,\t1000000.00,\t100000000.00,\t30.0000,\t'Female',\t0,\t60)";
                        eTime_ExecuteNonQuery(strSQL);
                        // This second slab row repeats the first with the next financial year.
                        // Both cover amounts from 1000000.00 to 100000000.00 at 30 percent for the
                        // Female group aged 0 to 60.
                        strSQL = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge) values(2017,\t1000000.00,\t100000000.00,\t30.0000,\t'Female',\t0,\t60)";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {

                    }

                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add IsSDNameInPRecords  Number";
                        // IsSDNameInPRecords is added in its own block here. The SQL Server branch
                        // ties it to MinDiffBetweenTwoPunch in one block.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE Categories Add MinDiffBetweenTwoPunch  Number";
                        eTime_ExecuteNonQuery(strSQL);

                        // This update runs only if MinDiffBetweenTwoPunch was added in this block.
                        // It sets both limits to 25000 for rows whose category is 80CCG.
                        strSQL = "Update PRoll_TDSExemption set MaxExemptionLimit=25000,SeprateExemptionLimit=25000 where ExcelExemptionCategory='80CCG'";
                        eTime_ExecuteNonQuery(strSQL);

                        // INSERT ... SELECT with constants and no FROM adds exactly one row per
                        // statement. Nothing prevents duplicates, so each successful run of this
                        // block adds four rows.
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80D - Preventive Health Care for Dependant Parents', 5000.00, 'E. Medical Inurance Premium', '80D_PreventiveHealthCareDependantParents', 60000, 2016, 0, 0, 'Description6'";
                        // The first pair of rows gives a separate limit of 5000.00 under an
                        // overall MaxExemptionLimit of 60000. The second pair gives 30000.00 under
                        // the same 60000. DeductionPercentage and MaxExemptionOfGross are 0 in all
                        // four, and each pair differs only in EffectiveFinancialYear.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80D - Preventive Health Care for Dependant Parents', 5000.00, 'E. Medical Inurance Premium', '80D_PreventiveHealthCareDependantParents', 60000, 2017, 0, 0, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80D - Medical Bills - Very Senior Citizen', 30000.00, 'E. Medical Inurance Premium', '80D_MedicalBillsVerySeniorCitizen', 60000, 2016, 0, 0, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80D - Medical Bills - Very Senior Citizen', 30000.00, 'E. Medical Inurance Premium', '80D_MedicalBillsVerySeniorCitizen', 60000, 2017, 0, 0, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        // "time" is bracketed because it is a reserved word in Access SQL. The
                        // UPDATE below must use the same bracketed name.
                        strSQL = "ALTER TABLE FetchControllerLogs Add acc_monitor_log Text(50),[time] Text(50),state Text(50),event_point_name Text(50),pin Text(50),IsFetchContLogs Number";
                        eTime_ExecuteNonQuery(strSQL);

                        // Existing rows get default source-field names stored as text.
                        // IsFetchContLogs starts at 0.
                        strSQL = "Update FetchControllerLogs set acc_monitor_log ='acc_transaction',[time] ='event_time',state ='reader_state',event_point_name ='event_point_name',pin ='pin',IsFetchContLogs=0";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE FetchControllerLogs Add event_name Text(50),event_nameexcluded Text(250)";
                        eTime_ExecuteNonQuery(strSQL);

                        // event_nameExcluded differs only in case from the declared
                        // event_nameexcluded. Access column names are not case-sensitive, so the
                        // update finds the column.
                        strSQL = "Update FetchControllerLogs set event_name ='event_name',event_nameExcluded=''";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SystemUsers Add EmployeeId Number";
                        // SystemUsers.EmployeeId is a plain Number with no link declared to
                        // Employees. Existing users hold NULL until the application fills it.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add ChpredayshiftForNS int";
                        // ChpredayshiftForNS has no default here, so existing settings rows hold
                        // NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeTaxComputation Add TotalTaxRefundableAmount float";
                        // The two tax computation columns are separate ALTERs in one block. If
                        // TotalTaxRefundableAmount exists, TotalExemptedAmount is not attempted
                        // here.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE PRoll_EmployeeTaxComputation Add TotalExemptedAmount float";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE PRoll_ActualEmployeePF_ESI_PT_Deductions Add PTGroupRateId Number";
                        // PTGroupRateId is a Number with no default, added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeActualPresentDays Add TotalLOPLeaveCount float";
                        // TotalLOPLeaveCount is float here and Decimal(10,2) in SQL Server.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Employees Add IsZeroLWF Number";
                        eTime_ExecuteNonQuery(strSQL);
                        // The Employees and EmployeesAudit columns are handled in one block. If
                        // Employees already has IsZeroLWF, EmployeesAudit is not altered here.
                        strSQL = "Update Employees set IsZeroLWF =0";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE EmployeesAudit Add IsZeroLWF Number";
                        // EmployeesAudit gets the same IsZeroLWF column and the same 0 default as
                        // Employees, so the two tables agree on this field after the upgrade.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update EmployeesAudit set IsZeroLWF =0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // This overwrites FBPCheckMonth on every company with the literal ",3,", a
                        // comma-delimited list. Comma padding on both ends lets a test for ",3,"
                        // match without edge cases.
                        strSQL = "update Proll_MasterCompany set FBPCheckMonth=',3,'";
                        // This branch has no statement that adds FBPCheckMonth. The update
                        // therefore changes rows only where PRoll_MasterCompany already has that
                        // column, and otherwise throws and is swallowed. Access object names are
                        // not case-sensitive, so Proll_ finds PRoll_.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "CREATE TABLE PRoll_EmployeeEarnedFBPMonthWise(EmployeeEarnedFBPMonthWiseId AUTOINCREMENT Not Null Primary key,EmployeeId Number,SalaryMonthYear DateTime,SalaryHeadId Number,FBPAmount float)";
                        // The FBP month-wise table holds one amount per employee, salary month and
                        // salary head. Nothing in the schema stops two rows with the same three
                        // values.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "CREATE TABLE AuditLogDetails(AuditLogId AUTOINCREMENT Not Null Primary key,Entity Text(50),EntityValues Text(200),EventDate DateTime,ModifiedBy Text(50),ModifiedFromSystemIP Text(50),OperationName Text(50))";
                        // AuditLogDetails gives EntityValues 200 characters, so an audit entry
                        // longer than that does not fit in this column.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {

                        strSQL = "ALTER TABLE PRoll_EmployeeTaxComputation Add PayrollMonth DateTime";
                        // PayrollMonth leads this block. If PRoll_EmployeeTaxComputation already
                        // has it, none of the PRoll_MasterCompany changes after it are made here,
                        // including the Panno and isConsiderasmastercoinpayslip defaults.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add Panno Text(50)";
                        eTime_ExecuteNonQuery(strSQL);
                        // Panno starts as an empty string. If that ALTER fails,
                        // isConsiderasmastercoinpayslip is never added in this block.
                        strSQL = "Update PRoll_MasterCompany set Panno=''";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add isConsiderasmastercoinpayslip Number";
                        // isConsiderasmastercoinpayslip is a Number here and is set to 1 for every
                        // existing company by the next statement.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update PRoll_MasterCompany set isConsiderasmastercoinpayslip= 1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add AccountHolder Text(100) , IFSCCode Text(100) ";
                        // On PRoll_MasterCompany these two columns are Text(100), twice the width
                        // used for the same names on Employees.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE PRoll_SalaryInncDay(SalaryInncDayId AUTOINCREMENT Not Null Primary key,EmployeeId Number,FromDate DateTime,GrossAmount float,CTCAmount float)";
                        // PRoll_SalaryInncDay stores a gross and a CTC amount per employee from a
                        // given FromDate, both as float.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeLetOutHouseProperty Add RepairMaintainceCharge  Number";
                        // RepairMaintainceCharge is a Number with no default, so existing let-out
                        // property rows hold NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "CREATE TABLE PRoll_Sec10ExemptionLimit(Sec10ExemptionLimitId AUTOINCREMENT Not Null Primary key,FinancialYear Number,TDSRefId Number,ExemptionLimit Number)";
                        eTime_ExecuteNonQuery(strSQL);
                        // The TDSRef row and all Sec10 limit rows depend on the CREATE above
                        // succeeding. If PRoll_Sec10ExemptionLimit already exists, none of them is
                        // inserted, so the seed rows are not duplicated.
                        strSQL = "Insert into PRoll_TDSRef(TDSRef,IsTaxable,IsDisplayInForm16Gross,IsDisplayInFormSec10Exemption)values('Childrean Education Allowance',0,1,1)";
                        // The TDSRef row is flagged 0 for IsTaxable and 1 for both display
                        // columns. It is inserted once for each successful CREATE of the limit
                        // table, in the same pass as the limit rows.
                        eTime_ExecuteNonQuery(strSQL);
                        // TDSRefId values 13, 14 and 18 are fixed ids and are not looked up from
                        // PRoll_TDSRef. Each is seeded once for each of the three financial years
                        // 2016, 2017 and 2018.
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,18,100)";
                        eTime_ExecuteNonQuery(strSQL);

                        // The second year repeats the same three limits: 1600 for id 13, 1250 for
                        // id 14 and 100 for id 18.
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,18,100)";
                        eTime_ExecuteNonQuery(strSQL);

                        // The third year repeats 1600, 1250 and 100 again, so a table created here
                        // ends with nine rows, three per year.
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,18,100)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeTaxComputation Add PreviousEmploymentRawTax float,PreviousEmploymentIncomeTax float,PreviousEmploymentEducationCess float";
                        // The three previous-employment tax columns are float. If any of them
                        // already exists, IncomeTax, the 80EE rows, the slab replacement, the
                        // rebate row and VerifyModeMappedField in this block are all skipped.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_PreviousEmploymentIncomes Add IncomeTax float";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_TDSExemption(ExemptionName,SeprateExemptionLimit,ExemptionCategory,ExcelExemptionCategory,MaxExemptionLimit,EffectiveFinancialYear,DeductionPercentage,MaxExemptionOfGross,Description)values('80EE - Interest on Housing Loan','50000','80EE - Interest on Housing Loan','80EE - Interest on Housing Loan','50000','2016',0,0,'')";
                        // The 80EE row passes its limits and its year as quoted strings, such as
                        // '50000', which the database converts. DeductionPercentage and
                        // MaxExemptionOfGross are 0 and Description is empty. The second insert
                        // differs only in the year.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_TDSExemption(ExemptionName,SeprateExemptionLimit,ExemptionCategory,ExcelExemptionCategory,MaxExemptionLimit,EffectiveFinancialYear,DeductionPercentage,MaxExemptionOfGross,Description)values('80EE - Interest on Housing Loan','50000','80EE - Interest on Housing Loan','80EE - Interest on Housing Loan','50000','2017',0,0,'')";
                        eTime_ExecuteNonQuery(strSQL);

                        // The delete runs before the inserts below, so the 250001 to 500000 slab
                        // for 2017 is replaced rather than stacked. If the delete fails, the
                        // inserts are skipped.
                        strSQL = "Delete from PRoll_ITSlab where EffectiveFromFinancialYear=2017 and Amount_Minium=250001";
                        eTime_ExecuteNonQuery(strSQL);


                        // The Male and Female rows carry identical limits, 250001 to 500000 at 5
                        // percent for ages 0 to 60. Gender is a key of the slab lookup, so each
                        // needs its own row.
                        strSQL = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge) values('2017',\t'250001',\t'500000',\t'5',\t'Male',\t'0',\t'60')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge) values('2017',\t'250001',\t'500000',\t'5',\t'Female',\t'0',\t'60')";
                        eTime_ExecuteNonQuery(strSQL);

                        // The rebate row for 2017 covers taxable amounts 0 to 350000. Nothing
                        // guards against it being inserted again, so duplicates depend on the
                        // preceding statements in this block failing on a re-run.
                        strSQL = "Insert into PRoll_TaxRebate(RebateAmount,RebateMinTaxableAmount,RebateMaxTaxableAmount,SurchargePercentage,EducationCessPercentage,FinancialYear) values('2500',\t'0',\t'350000',\t'10',\t'3','2017')";
                        eTime_ExecuteNonQuery(strSQL);

                        // This ALTER sits last in the block and is skipped if any earlier
                        // statement in it fails.
                        strSQL = "ALTER TABLE ParallelDatabaseExportDetails Add VerifyModeMappedField Text(50)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {

                    }
                    try
                    {
                        strSQL = "CREATE TABLE PRoll_EmployeesEarnedGrossCTC(EmployeesEarnedGrossCTCId AUTOINCREMENT Not Null Primary key,EmployeeId int,GrossSalary float,CTC float,PayDays float,SalaryMonthYear DateTime)";
                        // The two earned-gross tables and IsCalculateEarnedGross share this block,
                        // so IsCalculateEarnedGross is added only when both tables are created in
                        // the same run.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE TABLE PRoll_EmployeeEarnedGrossTheoritical(EmployeeFixedEarningSalaryRateDetailsId AUTOINCREMENT Not Null Primary key,EmployeeId int,SalaryMonthYear DateTime,SalaryHeadId int,SalaryHeadAmount float)";
                        // The key of the theoretical table is named
                        // EmployeeFixedEarningSalaryRateDetailsId, which does not follow the table
                        // name. Readers must use it exactly as written.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add IsCalculateEarnedGross int";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "update proll_salaryheads set IsShowInGrossRate=0 where SalaryHeadId=2";
                        // IsShowInGrossRate is set to 0 only for the head with SalaryHeadId 2.
                        // This branch does not add that column, so the update works only where the
                        // column already exists. When it throws, the category renames below in
                        // this block are skipped too.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update PRoll_TDSExemption set ExcelExemptionCategory='PrincipalLoanRepaymentHousingLoan' where ExcelExemptionCategory='PrincipalLoanRepaymentHousing Loan'";
                        // The rename removes the space inside the category value, turning
                        // 'PrincipalLoanRepaymentHousing Loan' into
                        // 'PrincipalLoanRepaymentHousingLoan', so lookups by the spaceless value
                        // find these rows.
                        eTime_ExecuteNonQuery(strSQL);
                        // This repeats the update on the line above. The second run finds no rows
                        // still matching the old value and changes nothing.
                        strSQL = "Update PRoll_TDSExemption set ExcelExemptionCategory='PrincipalLoanRepaymentHousingLoan' where ExcelExemptionCategory='PrincipalLoanRepaymentHousing Loan'";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add FTPPassword varchar(50)";
                        // FTPPassword is declared varchar(50). Access SQL accepts varchar as a
                        // text type, so it is stored like the Text(50) columns elsewhere in this
                        // branch.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // This is the same ALTER as line 442. It succeeds only if the earlier one
                        // failed.
                        strSQL = "ALTER TABLE Categories Add IsBrLateEarInShift int";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EmployeesBio Add IsUserBlock int";
                        // IsUserBlock is int in Access and SQL Server and NUMBER(10,0) in Oracle.
                        // Each branch then sets it to 0 on existing rows.
                        eTime_ExecuteNonQuery(strSQL);
                        // Existing biometric users start unblocked, with 0.
                        strSQL = "Update EmployeesBio set IsUserBlock=0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                }
                else if (pelteLin.DatabaseGlobal.DatabaseType == "SQL Server")
                {
                    try
                    {
                        // The SQL Server branch uses varchar, nvarchar, Decimal and bit types and
                        // dbo-qualified CREATE statements. AccountNo here is varchar(100), where
                        // Access uses Text(50).
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add AccountNo varchar(100) , IsOneTimeTaxapplicable int";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Employees Add AccountHolder Varchar(100), IFSCCode Varchar(100)";
                        // Employees AccountHolder and IFSCCode are varchar(100) here, twice the
                        // Access width.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE AttendanceLogs Add IsPreverseOverTimeOverride int,IsOverTimeOverride int";
                        // This is the only statement in the SQL Server branch that adds the two
                        // overtime override flags to the base AttendanceLogs table. The monthly
                        // loop further down does not add them to the monthly tables.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // The SQL Server branch uses IDENTITY(1,1) where Access uses
                        // AUTOINCREMENT. This EmployeesDelegate table has no primary key
                        // constraint.
                        strSQL = "CREATE TABLE dbo.EmployeesDelegate(EmployeeDelegateId Int identity(1,1),EmployeeId Int, DelagateEmployeeId Int, FromDate DateTime, ToDate DateTime)";
                        eTime_ExecuteNonQuery(strSQL);
                        // If this CREATE fails, ClutureTimeZoneId below is skipped.

                        strSQL = "ALTER TABLE MasterSettings Add ClutureTimeZoneId int";
                        eTime_ExecuteNonQuery(strSQL);
                        // This gives existing MasterSettings rows a 0 time zone id instead of
                        // NULL.
                        strSQL = "update MasterSettings set ClutureTimeZoneId =0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Devices Add operationStamp varchar(50)";
                        // operationStamp is varchar(50), the same width as the Access Text(50).
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add MemoAllEmpSubject varchar(250),MemoAllEmpText varchar(250)";
                        // Unlike Access, this block also carries the UsersFP changes. An existing
                        // MemoAllEmpSubject or MemoAllEmpText therefore stops BioType and Size
                        // from being added here.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set MemoAllEmpSubject='',MemoAllEmpText=''";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE UsersFP Add BioType varchar(50)";
                        eTime_ExecuteNonQuery(strSQL);
                        // Existing UsersFP rows are tagged as fingerprint data, with FP, once the
                        // column is added.
                        strSQL = "Update UsersFP Set BioType='FP'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE UsersFP Add Size varchar(50)";
                        // Size is the last statement in the block and has no other attempt in this
                        // branch, so it is added only when every earlier statement here succeeds.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add IsAttShowHeader int";
                        // IsAttShowHeader is int here. The SystemUsers insert in this block runs
                        // only when the column is new, which keeps it from repeating on a database
                        // that already has the column.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set IsAttShowHeader=1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into SystemUsers(LoginName,LoginPassword,RoleName,IsAdmin,RecordStatus)values('syletia','ENCRYPTED_PASSWORD_PLACEHOLDER','syletia','1','1')";
                        // The insert passes IsAdmin and RecordStatus as the string '1', and SQL
                        // Server converts them to the column types.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // The seed rows below depend on this CREATE succeeding. OperationLogTypeId
                        // is an identity, so the inserts supply only code and name.
                        strSQL = "CREATE TABLE dbo.DeviceOperationLogTypes(OperationLogTypeId Int identity(1,1), OperationLogTypeCode int , OperationLogTypeName nVarchar(255),CONSTRAINT DeviceOperationLogTypes_PK PRIMARY KEY (OperationLogTypeId))";
                        eTime_ExecuteNonQuery(strSQL);

                        // The codes run 0 to 32 in sequence, with one row per code. The names are
                        // stored exactly as written.
                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(0,'Power On')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(1,'Power Off')";
                        // On a newly created table, identity(1,1) hands out ids 1 to 33 in insert
                        // order, so each row's OperationLogTypeId is its code plus one. For
                        // example, code 1, Power Off, gets id 2.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(2,'The Authentication is Failed')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(3,'Alarm')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(4,'Enter into the Main Menu')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(5,'Change The Setting')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(6,'Enroll a FingerPrint')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(7,'Enroll a Password')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(8,'Enroll a HID Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(9,'Delete a User')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(10,'Delete a FingerPrint')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(11,'Delete a Password')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(12,'Delete a RFID Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(13,'Clear the Data')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(14,'Create a MF Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(15,'Enroll a MF Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(16,'Register  a MF Card')";
                        // The name keeps two spaces between Register and a. A lookup by exact name
                        // must match that spacing.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(17,'Delete The Registration of MF Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(18,'Clear the MF Cards Content')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(19,'Move The Enroll Data into Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(20,'Coyp The Data in The Card to The Machine')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(21,'Set The Time')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(22,'Factory Setting')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(23,'Delete The In And Out Record')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(24,'Clear The Administrator Privilege')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(25,'Modify The Setting of Access Control Group')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(26,'Modify The Setting Of User Access Control')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(27,'Modify The Time Field Of Access Control')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(28,'Modify The Setting Of Unclock Combination')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(29,'Unclock')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(30,'Enroll a User')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(31,'Change The Finger Prints Attribute')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(32,'Duress Alarm')";
                        eTime_ExecuteNonQuery(strSQL);

                        // DeviceOperationLogs and EmpAutoLeaveAllotHistory are created only if the
                        // create and all 33 inserts above succeed.
                        strSQL = "Create table dbo.DeviceOperationLogs(DeviceOperationLogsId int identity(1,1), DeviceOperationLogCode int not null, DeviceOperationLogExecutedOn DateTime not null, SerialNumber varchar(50) not null)";
                        // DeviceOperationLogs has an identity but no primary key constraint here,
                        // unlike the Access table.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Create table dbo.EmpAutoLeaveAllotHistory(EmpAutoLeaveAllotHistoryId int identity(1,1), EmployeeId int not null, LeaveTypeId int not null, AutoAllotedOn DateTime not null)";
                        // The SQL Server branch has no second attempt at EmpAutoLeaveAllotHistory.
                        // It is created only when the whole type table block above succeeds, all
                        // 33 inserts included.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "Create table dbo.AppChangeLog(AppChangeLogId    int identity(1,1), ChangeDate DateTime not null, Message varchar(400) not null, ModifiedBy varchar(400) not null, IPAddress varchar(400) not null)";
                        // AppChangeLog uses an identity without a key, and the four data columns
                        // are NOT NULL as in Access.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add CDiffDaySBeginInTime int";
                        // These four statements match the Access block: two columns are added and
                        // each is set to 0, and the second pair is skipped if the first ALTER
                        // throws.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set CDiffDaySBeginInTime=0";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE MasterSettings Add IsUploadDBFrmCmd int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set IsUploadDBFrmCmd=0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EmployeesBio Add IsUserBlock int";
                        // Existing biometric rows start with IsUserBlock 0, so the upgrade blocks
                        // no user.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update EmployeesBio set IsUserBlock=0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE LeaveTypes Add MaxNegativeBalance Decimal(10,2)";
                        // MaxNegativeBalance is Decimal(10,2) here, so it holds up to 99999999.99
                        // with two decimals. Access uses float.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update LeaveTypes set MaxNegativeBalance =0";
                        eTime_ExecuteNonQuery(strSQL);

                        // AllotFrom is added here and again in the next block. Only the first
                        // successful attempt applies.
                        strSQL = "ALTER TABLE LeaveTypes Add AllotFrom varchar(50)";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE LeaveTypes Add AllotFrom varchar(50)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE Categories Add IsMarkLaEaInWOHO int";
                        // Everything after this ALTER in the block, the monthly table loop
                        // included, runs only when IsMarkLaEaInWOHO is new. On a database that
                        // already has it, this branch leaves the monthly AttendanceLogs and
                        // DeviceLogs tables unchanged.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update Categories set IsMarkLaEaInWOHO =1";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE Categories Add IsConIntrPunchInBreak int";
                        // IsConIntrPunchInBreak gets no default. If it already exists, the monthly
                        // loop is skipped as well, because the loop follows it in the same block.
                        eTime_ExecuteNonQuery(strSQL);

                        // The loop below walks monthly tables from 12 months back up to the
                        // current month.
                        System.DateTime dtMonthFromDate;

                        System.DateTime dtMonthToDate;
                        // inc_dtAddMonth keeps the single reading of Now that the start month is
                        // taken from. It is not read again.
                        System.DateTime inc_dtAddMonth = System.DateTime.Now;
                        // With Now in month 3, the loop visits month 3 of the previous year
                        // through month 3 of this year, 13 iterations in all. Table names use the
                        // unpadded month, so month 3 gives AttendanceLogs_3_<year>, not _03_.
                        dtMonthFromDate = inc_dtAddMonth.AddMonths(-12);
                        // Now is read a second time here, a moment after line 1119, so the end
                        // bound is never earlier than the start month.
                        dtMonthToDate = System.DateTime.Now;

                        // The test compares full DateTime values, time of day included. With Now
                        // on the 31st, AddMonths clamps the day to 30 or fewer in shorter months,
                        // and it stays clamped. The last month, for example the 28th against the
                        // 31st, still compares below the end, so the loop still covers 13 months.
                        while (dtMonthFromDate <= dtMonthToDate)
                        {
                            try
                            {
                                // The table name is built by string concatenation from DateTime
                                // parts. It contains only the fixed prefix, digits and
                                // underscores.
                                string strMonetYear = "AttendanceLogs_" + dtMonthFromDate.Month + "_" + dtMonthFromDate.Year;
                                // The first ALTER adds InTimeDateTime and OutTimeDateTime to the
                                // month's attendance table. A month whose table does not exist
                                // also throws here, which skips both later statements for that
                                // month.
                                strSQL = "Alter table " + strMonetYear + " Add  InTimeDateTime DateTime,OutTimeDateTime DateTime";
                                eTime_ExecuteNonQuery(strSQL);
                                // This list of nine overtime and duration columns is all-or-none,
                                // like every multi-column ADD in this method.
                                strSQL = "Alter table " + strMonetYear + " Add  OverTime1 int,OverTime2 int,BeginTime Varchar(50),EndTime Varchar(50),TotalDurationInHHMM Varchar(50),LateGoingInHHMM Varchar(50),EarlyComingInHHMM Varchar(50),ShiftDuration int,DeductedBreakDuration int";
                                eTime_ExecuteNonQuery(strSQL);
                                // strMonetYear is reused for the same month's DeviceLogs table,
                                // built from the same month and year values.
                                strMonetYear = "DeviceLogs_" + dtMonthFromDate.Month + "_" + dtMonthFromDate.Year;
                                // The DeviceLogs column is added only if both AttendanceLogs
                                // ALTERs for the same month succeeded. A month whose
                                // AttendanceLogs table is missing or already altered skips its
                                // DeviceLogs table.
                                strSQL = "Alter table " + strMonetYear + " Add  LogRecordLocation Varchar(3000)";
                                // LogRecordLocation is Varchar(3000) here. The Oracle loop uses
                                // VARCHAR2(1000) for the same column.
                                eTime_ExecuteNonQuery(strSQL);
                                // The month must advance on both paths. Without the increment in
                                // the catch, a failing month would repeat forever.
                                dtMonthFromDate = dtMonthFromDate.AddMonths(1);
                            }
                            catch (Exception e)
                            {
                                // A failure anywhere in this month's statements lands here.
                                // Advancing keeps the loop finite.
                                dtMonthFromDate = dtMonthFromDate.AddMonths(1);
                            }
                        }

                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        // If the AttendanceLogs columns already exist, the Shifts break columns in
                        // this block are skipped. Line 1152 is their only attempt in this branch.
                        strSQL = "ALTER TABLE AttendanceLogs Add InTimeDateTime DateTime, OutTimeDateTime DateTime";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE Shifts Add Break1PunchBeginBefore int,Break1PunchEndAfter int,MinBreak1Duration int";
                        // The Break1 columns go in together as in Access. This branch has no
                        // per-column retry for them.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Categories Add IsConLeaveInSandwitch int";
                        // IsConLeaveInSandwitch is tried alone and left NULL on existing rows.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE CustomizeFormatSettings Add IsCoFirstLatPunch int";
                        // IsCoFirstLatPunch is int and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        // CheckedDeviceIds uses varchar(2000) here, where Access uses Memo. The
                        // seed insert runs only when the table is newly created.
                        strSQL = "CREATE TABLE dbo.DataCollectorService(IsExportLogs int,IsCollectDeviceLogs int,DeviceLogsScheduledTime varchar(100),DeviceLogsLastRun varchar(100),DeviceLogsInterval varchar(100),ExportDevicelogsPath varchar(100),IsFTPUpload int,FTPDeviceLogsPath varchar(100),FTPAttendanceLogsPath varchar(100),IsProxyEnable int,FTPProxyServer varchar(100),FTPProxyPort varchar(100),FTPUserName varchar(100),FileNameFormat varchar(100),IsPrefix int,PrefixText varchar(100),FileExtension varchar(100),FieldSeparator varchar(100),CreateFileLastDownload int,CheckedDeviceIds varchar(2000),IsDownloadOnCloud int,IsCaptureLogs int,CheckMisedLogsDays int)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into DataCollectorService(IsCollectDeviceLogs,DeviceLogsInterval,CheckedDeviceIds,CheckMisedLogsDays) values('1','30','','3')";
                        // The seed row passes its numbers as quoted strings, as in Access. The int
                        // and varchar columns receive '1', '30', the empty string and '3'.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add ChpredayshiftForNS int";
                        // ChpredayshiftForNS is int with no default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {

                        strSQL = "ALTER TABLE PRoll_EmployeeTaxComputation Add PayrollMonth DateTime";
                        // PayrollMonth gates the rest of this block. If it already exists, none of
                        // the company columns, RepairMaintainceCharge or the Panno fill is
                        // attempted here. The Access branch puts the company account columns and
                        // RepairMaintainceCharge in blocks of their own.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add isConsiderasmastercoinpayslip int";
                        // isConsiderasmastercoinpayslip is int here and is set to 1 for every
                        // company right after it is added.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update PRoll_MasterCompany set isConsiderasmastercoinpayslip= 1";
                        eTime_ExecuteNonQuery(strSQL);

                        // Panno is added after isConsiderasmastercoinpayslip in the same block, so
                        // the empty-string update at line 1218 is reached only if every ALTER in
                        // between succeeds.
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add Panno nvarchar(50)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add AccountHolder nvarchar(100) , IFSCCode nvarchar(100) ";
                        // The company AccountHolder and IFSCCode use nvarchar(100) here, while
                        // Employees gets varchar(100) for the same names.
                        eTime_ExecuteNonQuery(strSQL);

                        // RepairMaintainceCharge is added here in the middle of a block. It is not
                        // attempted if an earlier ALTER here fails.
                        strSQL = "ALTER TABLE PRoll_EmployeeLetOutHouseProperty Add RepairMaintainceCharge  int";
                        eTime_ExecuteNonQuery(strSQL);


                        // This update runs last and gives existing companies an empty Panno rather
                        // than NULL.
                        strSQL = "Update PRoll_MasterCompany set Panno= ''";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_SalaryHeads Add IsShowInTotalDeduction int";
                        // IsShowInTotalDeduction is set to 1 for every salary head, as in Access.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_SalaryHeads set IsShowInTotalDeduction =1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add SyncEmployeeBio int,SyncEmpInterval int,SyncEmpBioLastRun DateTime";
                        eTime_ExecuteNonQuery(strSQL);

                        // This is the same fixed PermissionId 153 insert as in the other branches.
                        // It is skipped when the SyncEmployeeBio ALTER fails.
                        strSQL = "insert into Permissions(PermissionId,Permission,ParentId) values(153,'Recalculate Attendance',0)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE DataCollectorService Add SendMailAll int,SendMailAllSchedule varchar(50),SendMailAllLastRun DateTime";
                        // The SendMailAll columns are int, varchar(50) and DateTime. They depend
                        // on both earlier statements in this block succeeding.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Shifts Add IsMarkHalfEarlyBy int,MarkHalfEarlyTime varchar(50)";
                        // IsMarkHalfEarlyBy is int and MarkHalfEarlyTime is varchar(50). Both are
                        // added or neither is.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add StartFromLastRunForAttLogs int";
                        // StartFromLastRunForAttLogs gates the SMS column list in this block.
                        // Unlike Access, this branch has no second attempt at that list.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE DataCollectorService Add SendSMSIsFirstIn int,SendSMSFirstInScheduledTime varchar(50),SendSMSForFirstInLastRun DateTime, SendSMSIsLastOut int,SendSMSLastOutScheduledTime varchar(50),SendSMSForLastOutLastRun DateTime, SendSMSIsNoPunches int,SendSMSNoPunchScheduledTime varchar(50),SendSMSForNoPunchLastRun DateTime,SendSMSAllInOut Int,SendSMSInterval int,SendSMSForAllInOutLastRun DateTime";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add HRReprotPath varchar(50)";
                        // HRReprotPath is varchar(50). Its ALTER decides whether the salary head
                        // delete and the rate update below run.
                        eTime_ExecuteNonQuery(strSQL);

                        // These data changes run only when HRReprotPath is newly added, which
                        // keeps them from repeating on later runs.
                        strSQL = "Delete from proll_salaryheads where SalaryHeadId=11";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_PF_ESICRates set AccNo2Percentage='.65',AccNo21Percentage='.50',AccNo22Percentage='.01',AccNo2MinCharges='500',AccNo21MinCharges='0',AccNo22MinCharges='200'";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add IsTheoriticalSalaryHeadsWorking int";
                        // This block matches the Access one, with varchar in place of Text and
                        // UANNo added to the second Employees list.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set IsTheoriticalSalaryHeadsWorking=0";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Alter table Companies Add PFGroupId int,PTGroupId int,ESIGroupId int,IsESIApplicable int,StateId int,ResponsiblePerson varchar(50)";
                        // Companies gets the group ids, the ESI flag, the state id and the
                        // responsible person in one ALTER. If any of them exists, both Employees
                        // ALTERs below are skipped.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE Employees Add PFNoDeptFile varchar(50),WardCircle varchar(50),FinancialInstitutionId int,IsRestrictPFcontri int,IsZeroPension int,IsZeroPT int,IsTDSApplicable int,ISPFNo int,ISESINo int,SalaryCalculateFrom DateTime,IsMetro int,IsEmployerPFRestrict int,IsContractEmployee int,ISGratuity int,ReasonForLeaving varchar(50),ResignationCode varchar(50),SalaryHoldFrom DateTime,PFApplicabilityEffectiveFrom DateTime,RestrictEmployeePFEffectiveFrom DateTime,ZeroPensionApplicabilityEffectiveFrom DateTime,ZeroPTApplicabilityFrom DateTime,ESIApplicabilityEffectiveFrom DateTime,RestrictEmployerPFEffectiveFrom DateTime,NoticePeriodDays int,ShortFallInNotice int,ExitInterviewRemarks varchar(250),ExitRemarks varchar(250),SpouseName varchar(50),FinalSettlementSalaryHoldFrom DateTime,ExitInterviewDate DateTime,ResignationSubmittedOn DateTime,TentativeLeavingDate DateTime,DateOfJoiningPF DateTime,DateOfExitPF DateTime";
                        eTime_ExecuteNonQuery(strSQL);

                        // This list includes UANNo, which the Access branch does not add.
                        strSQL = "Alter Table Employees Add DrivingLicenseNo varchar(50),AadharCardNo varchar(50),RationCardNo varchar(50),PassportNo varchar(50),UANNo varchar(50),IsFinalSettlementDone int,HusbandName varchar(50)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // Money columns use DECIMAL(12,2), at most 10 integer digits, in place of
                        // the Access Double.
                        strSQL = "Alter Table PRoll_EmployeeArrearAmount Add ArrearEarnedMonth Datetime,EmployeePFGrossAmount DECIMAL (12, 2),EmployerPFGrossAmount DECIMAL (12, 2),EmployeePFAmount DECIMAL (12, 2),EmployerPFAmount DECIMAL (12, 2),EmployerPensionFundAmount DECIMAL (12, 2)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The names are bracketed so the DDL matches the table-script style used
                        // for the CREATE statements below.
                        strSQL = "Alter Table PRoll_EmployeeIncrement Add [OldGross] DECIMAL (12, 2),[OldCTC] DECIMAL (12, 2),[NewGross] DECIMAL (12, 2),[NewCTC] DECIMAL (12, 2),[IsRejected] bit";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "Alter Table PRoll_EmployeeNetEarnings Add [IsHoldSalary] bit";
                        // IsHoldSalary is bit, so it holds 0, 1 or NULL. Existing rows start at
                        // NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_PTGroupRate Add Gender nvarchar(50),LastMonth int,[LastMonthAmount] FLOAT (53)";
                        // FLOAT(53) is the SQL Server double-precision type. Gender, LastMonth and
                        // LastMonthAmount go in together.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {

                        strSQL = "CREATE TABLE dbo.PRoll_Sec10ExemptionLimit(Sec10ExemptionLimitId  int IDENTITY (1, 1) NOT NULL,FinancialYear int,TDSRefId int,ExemptionLimit int)";
                        // Unlike Access, this SQL Server table has an identity but no primary key.
                        // The TDSRef row and the nine limit rows that follow are inserted only
                        // when this CREATE succeeds.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_TDSRef(TDSRef,IsTaxable,IsDisplayInForm16Gross,IsDisplayInFormSec10Exemption)values('Childrean Education Allowance',0,1,1)";
                        eTime_ExecuteNonQuery(strSQL);
                        // The nine limit rows match the Access seed: 1600, 1250 and 100 for ids
                        // 13, 14 and 18, in each of three years.
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,18,100)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,18,100)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,18,100)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_SalaryHeads Add IsAcceptDeclaration BIT";
                        // IsAcceptDeclaration is added alone here. A later block adds it together
                        // with IsShowInNetEarningOnly in one list. If this one succeeds, that list
                        // throws, and IsShowInNetEarningOnly is not added in the same run.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table ParallelDatabaseExportDetails Add [VerifyModeMappedField] VARCHAR (50)";
                        // VerifyModeMappedField is also the last statement of a later block. On a
                        // database lacking the column, whichever statement runs first adds it and
                        // the other throws.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_EmployeeNetEarnings Add IsSalaryOnStop bit";
                        // IsSalaryOnStop is bit with no default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_ActualEmployeePF_ESI_PT_Deductions Add [CurentMonthRawTax]  DECIMAL (12, 2),[CurentMonthEducationCess] DECIMAL (12, 2)";
                        // The two Decimal(12,2) columns for the current month's raw tax and
                        // education cess go in together.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "  alter table PRoll_EmployeeExpenseClaim Add [ModeOfPayment]          NVARCHAR (50)";
                        // The leading spaces in this statement text have no effect, because SQL
                        // Server skips leading whitespace.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_EmployeeTaxComputation Add  [TaxPaidTillDateEduCess] DECIMAL (12, 2), [IncomeAfterIPlusJ] Decimal(12,2),TotalIncomePreviousEmployment Decimal(12,2),TotalPFPreviousEmployment Decimal(12,2),TotalPTPreviousEmployment Decimal(12,2)";
                        // Five Decimal(12,2) tax computation columns go in one ADD list, so one
                        // existing name blocks all five.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_TDSExemption Add SeprateExemptionLimit Decimal(15,2),ExcelExemptionCategory VARCHAR (200)";
                        // SeprateExemptionLimit and ExcelExemptionCategory are added here, before
                        // the later blocks whose PRoll_TDSExemption inserts name both columns. On
                        // a database that lacked them, those inserts can then succeed in the same
                        // run.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The CREATE TABLE text keeps its script line breaks as \r\n. SQL Server
                        // treats them as whitespace. Each table is created in its own block, so an
                        // existing one only skips itself.
                        strSQL = "CREATE TABLE [dbo].[PFZeroPension] (\r\n    [PFZeroPensionId]      INT      IDENTITY (1, 1) NOT NULL,\r\n    [IsShowZeroPensionEmp] BIT      NOT NULL,\r\n    [EffectiveFrom]        DATETIME NOT NULL,\r\n    [ZeroPensionAge]       INT      NOT NULL,\r\n    CONSTRAINT [PK_PFZeroPension] PRIMARY KEY CLUSTERED ([PFZeroPensionId] ASC)\r\n);";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // HoldEmployeesSalary has no identity and no key, so the caller must
                        // supply HoldEmployeeSalaryId.
                        strSQL = "CREATE TABLE [dbo].[HoldEmployeesSalary] (\r\n    [HoldEmployeeSalaryId] INT      NOT NULL,\r\n    [EmployeeId]           INT      NOT NULL,\r\n    [PayrollMonth]         DATETIME NOT NULL\r\n);";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_EmployeeAvailedSec10Exemption] (\r\n    [EmployeeAvailedSec10Exemption] INT             IDENTITY (1, 1) NOT NULL,\r\n    [EmployeeId]                    INT             NOT NULL,\r\n    [SalaryHeadId]                  INT             NOT NULL,\r\n    [FinancialYear]                 INT             NOT NULL,\r\n    [ExemptedAmount]                DECIMAL (12, 2) NOT NULL,\r\n    CONSTRAINT [PK_PRoll_EmployeeAvailedSec10Exemption] PRIMARY KEY CLUSTERED ([EmployeeAvailedSec10Exemption] ASC)\r\n);";
                        // The key column here is named EmployeeAvailedSec10Exemption, without an
                        // Id suffix. Every other column is NOT NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_EmployeeFBPYearly] (\r\n    [EmployeeFBPYearlyId]    INT             IDENTITY (1, 1) NOT NULL,\r\n    [EmployeeId]             INT             NOT NULL,\r\n    [SalaryHeadId]           INT             NOT NULL,\r\n    [YearlyTotalEntitlement] DECIMAL (12, 2) NOT NULL,\r\n    [YearlyTotalAmount]      DECIMAL (12, 2) NOT NULL,\r\n    [FinancialYear]          INT             NOT NULL,\r\n    [Remarks]                VARCHAR (500)   NULL,\r\n    CONSTRAINT [PK_PRoll_EmployeeFBPYearly] PRIMARY KEY CLUSTERED ([EmployeeFBPYearlyId] ASC)\r\n);";
                        // PRoll_EmployeeFBPYearly has the same columns as
                        // PRoll_EmployeeFBPMonthly, created near the end of this branch. Only the
                        // table, key and constraint names differ.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_EmployeeLOPReversalAmount] (\r\n    [EmployeeLOPReversalAmountId] INT             IDENTITY (1, 1) NOT NULL,\r\n    [EmployeeId]                  INT             NOT NULL,\r\n    [SalaryHeadId]                INT             NOT NULL,\r\n    [LOPReversalAmount]           DECIMAL (12, 2) NOT NULL,\r\n    [LOPReversalRefMonth]         DATETIME        NOT NULL,\r\n    CONSTRAINT [PK_PRoll_EmployeeLOPReversalAmount] PRIMARY KEY CLUSTERED ([EmployeeLOPReversalAmountId] ASC)\r\n);";
                        // A LOP reversal row needs the employee, the salary head, the amount and
                        // the reference month, all NOT NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_HoldEmployeesSalary] (\r\n    [HoldEmployeeSalaryId] INT            IDENTITY (1, 1) NOT NULL,\r\n    [EmployeeId]           INT            NOT NULL,\r\n    [HoldPayrollMonth]     DATETIME       NOT NULL,\r\n    [HoldRemarks]          NVARCHAR (500) NOT NULL,\r\n    [ReleaseMode]          NVARCHAR (50)  NOT NULL,\r\n    [ReleasePayrollMonth]  DATETIME       NOT NULL,\r\n    [ReleaseRemarks]       NVARCHAR (500) NOT NULL,\r\n    CONSTRAINT [PK_PRoll_HoldEmployeesSalary] PRIMARY KEY CLUSTERED ([HoldEmployeeSalaryId] ASC)\r\n);";
                        // Every release column is NOT NULL, so a hold row must carry a release
                        // mode, a release month and release remarks when it is first inserted.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_AssetGroup] (\r\n    [AssetGroupId]   INT            IDENTITY (1, 1) NOT NULL,\r\n    [AssetGroupName] NVARCHAR (50)  NOT NULL,\r\n    [Remarks]        NVARCHAR (500) NULL,\r\n    CONSTRAINT [PK_PRoll_AssetGroup] PRIMARY KEY CLUSTERED ([AssetGroupId] ASC)\r\n);";
                        // The three asset tables refer to each other through AssetGroupId and
                        // AssetTypeId, but no foreign keys are declared. Their creation order
                        // therefore does not matter, and each can be created alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_AssetItem] (\r\n    [AssetItemId]  INT             IDENTITY (1, 1) NOT NULL,\r\n    [AssetTypeId]  INT             NOT NULL,\r\n    [Condition]    NVARCHAR (50)   NOT NULL,\r\n    [SerialNumber] NVARCHAR (50)   NOT NULL,\r\n    [PurchaseDate] DATETIME        NOT NULL,\r\n    [EntryDate]    DATETIME        NOT NULL,\r\n    [Cost]         DECIMAL (12, 2) NOT NULL,\r\n    [Manufacture]  NVARCHAR (50)   NOT NULL,\r\n    [Brand]        NVARCHAR (50)   NOT NULL,\r\n    [Model]        NVARCHAR (50)   NOT NULL,\r\n    [Remarks]      NVARCHAR (50)   NOT NULL,\r\n    CONSTRAINT [PK_PRoll_AssetItem] PRIMARY KEY CLUSTERED ([AssetItemId] ASC)\r\n);";
                        // Every asset item column, Remarks included, is NOT NULL, so an item row
                        // cannot be saved without values for all of them.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_AssetType] (\r\n    [AssetTypeId]   INT            IDENTITY (1, 1) NOT NULL,\r\n    [AssetGroupId]  INT            NOT NULL,\r\n    [AssetTypeName] NVARCHAR (50)  NOT NULL,\r\n    [Remarks]       NVARCHAR (500) NULL,\r\n    CONSTRAINT [PK_PRoll_AssetType] PRIMARY KEY CLUSTERED ([AssetTypeId] ASC)\r\n);";
                        // AssetTypeName is NOT NULL and Remarks is optional, as in
                        // PRoll_AssetGroup.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_Condition] (\r\n    [ConditionId]   INT           IDENTITY (1, 1) NOT NULL,\r\n    [ConditionName] NVARCHAR (50) NOT NULL,\r\n    CONSTRAINT [PK_PRoll_Condition] PRIMARY KEY CLUSTERED ([ConditionId] ASC)\r\n);";
                        // PRoll_Condition holds only an id and a name of up to 50 characters.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE [dbo].[PRoll_EmployeeITComputation] (\r\n    [EmployeeITComputationId] INT            IDENTITY (1, 1) NOT NULL,\r\n    [EmployeeId]              INT            NOT NULL,\r\n    [PayrollMonth]            DATETIME       NOT NULL,\r\n    [Description]             NVARCHAR (MAX) NOT NULL,\r\n    CONSTRAINT [PK_PRoll_EmployeeITComputation] PRIMARY KEY CLUSTERED ([EmployeeITComputationId] ASC)\r\n);";
                        // Description is NVARCHAR(MAX), so the stored computation text has no
                        // fixed length limit.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Five week bands each hold a minimum, a maximum and a LOP day count. Only
                        // the ConsiderWeeklyOffHolidayWork flags may be NULL.
                        strSQL = "CREATE TABLE [dbo].[PRoll_WeeklySettings] (\r\n    [WeeklySettingsId]                       INT             IDENTITY (1, 1) NOT NULL,\r\n    [IsWeekly]                               INT             NOT NULL,\r\n    [FirstWeekMinDuration]                   INT             NOT NULL,\r\n    [FirstWeekMaxDuration]                   INT             NOT NULL,\r\n    [FirstWeekLOPDays]                       DECIMAL (12, 2) NOT NULL,\r\n    [SecondWeekMinDuration]                  INT             NOT NULL,\r\n    [SecondWeekMaxDuration]                  INT             NOT NULL,\r\n    [SecondWeekLOPDays]                      DECIMAL (12, 2) NOT NULL,\r\n    [ThirdWeekMinDuration]                   INT             NOT NULL,\r\n    [ThirdWeekMaxDuration]                   INT             NOT NULL,\r\n    [ThirdWeekLOPDays]                       DECIMAL (12, 2) NOT NULL,\r\n    [FourthWeekMinDuration]                  INT             NOT NULL,\r\n    [FourthWeekMaxDuration]                  INT             NOT NULL,\r\n    [FourthWeekLOPDays]                      DECIMAL (12, 2) NOT NULL,\r\n    [FifthWeekMinDuration]                   INT             NOT NULL,\r\n    [FifthWeekMaxDuration]                   INT             NOT NULL,\r\n    [FifthWeekLOPDays]                       DECIMAL (12, 2) NOT NULL,\r\n    [FirstWeekConsiderWeeklyOffHolidayWork]  BIT             NULL,\r\n    [SecondWeekConsiderWeeklyOffHolidayWork] BIT             NULL,\r\n    [ThirdWeekConsiderWeeklyOffHolidayWork]  BIT             NULL,\r\n    [FourthWeekConsiderWeeklyOffHolidayWork] BIT             NULL,\r\n    [FifthWeekConsiderWeeklyOffHolidayWork]  BIT             NULL,\r\n    CONSTRAINT [PK_WeeklySettings] PRIMARY KEY CLUSTERED ([WeeklySettingsId] ASC)\r\n);";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_ActualEmployeePF_ESI_PT_Deductions Add GrossSalaryChallan Decimal(12,2),EmprPFContri Decimal(12,2),EPF_EPS_DiffContri Decimal(12,2)";
                        // The deduction columns use Decimal(12,2) here. DeductibleAmount is
                        // reached only if this ALTER succeeds.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_EmployeeTDSExemption Add DeductibleAmount Decimal(12,2)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add GratuitySalaryHeadId int";
                        // These two gratuity blocks match the Access ones: each column is added
                        // and set to 0 in its own block.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_MasterCompany set GratuitySalaryHeadId =0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add GratuityDedutionSalaryHeadId int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_MasterCompany set GratuityDedutionSalaryHeadId =0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeArrear Add ArrearPartialDays Decimal(10,2),ArrearPartialMonth DateTime";
                        // ArrearPartialDays is Decimal(10,2) here and Double in Access.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add SendMailLateEarly int,SendMailLateEarlySchTime varchar(50),SendMailLateEarlyLastRun DateTime, SendMailAbsent int,SendMailAbsentSchTime varchar(50),SendMailAbsentLastRun DateTime,IsClearAfterDownload int";
                        // The slab rows are inserted only when the mail columns are new. That
                        // keeps them from being added again on a re-run where those columns exist.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge) values(2016,\t1000000.00,\t100000000.00,\t30.0000,\t'Female',\t0,\t60)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge) values(2017,\t1000000.00,\t100000000.00,\t30.0000,\t'Female',\t0,\t60)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE UsersFP Add DeviceId int";
                        // DeviceId must exist on UsersFP before the index block below, because one
                        // of its indexes keys on UsersFP.DeviceId. This block runs first for that
                        // reason.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        // All indexes share one block. The first one that exists or fails stops
                        // the rest, including the TDS exemption inserts at the end of the block.
                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_LeaveDate_ToDate ON dbo.EmployeeLeaveEntries(EmployeeId ASC,LeaveDate desc,ToDate desc)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_Shiftdate_ToDate ON dbo.EmployeeShift(EmployeeId ASC,Shiftdate desc,ToDate desc)";
                        // The leave, shift and special entry indexes key EmployeeId ascending and
                        // the dates descending, so an employee's newest entries come first within
                        // the index.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SpecialEntryDate_ToDate ON dbo.EmployeeSpecialEntries(EmployeeId ASC,SpecialEntryDate desc,ToDate desc)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeCodeInDevice_BioVersion_FID_DeviceId ON dbo.UsersFP(EmployeeCodeInDevice ASC,FID ASC,DeviceId ASC)";
                        // The index name mentions BioVersion, but its key is EmployeeCodeInDevice,
                        // FID and DeviceId.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeCodeInDevice_DeviceId ON dbo.EmployeesBio(EmployeeCodeInDevice ASC,DeviceId ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_SerialNumber_Status ON dbo.DeviceCommands(SerialNumber ASC,Status ASC)";
                        // DeviceCommands is indexed by serial number and then by status.
                        eTime_ExecuteNonQuery(strSQL);

                        // Index names such as IX_EmployeeId_SalaryMonth repeat across tables. SQL
                        // Server scopes index names to their table, so only a same-table duplicate
                        // fails.
                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_EmployeeOverridePayDays(EmployeeId ASC,SalaryMonthYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_EmployeeActualPresentDays(EmployeeId ASC,SalaryMonthYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails(EmployeeId ASC,SalaryMonthYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_EmployeeActualEarningSalaryHeads(EmployeeId ASC,SalaryMonthYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_EmployeeTheoriticalFixedDeductionRates(EmployeeId ASC,SalaryMonthYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_ActualEmployeePF_ESI_PT_Deductions(EmployeeId ASC,SalaryMonthYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_FinancialYear ON dbo.PRoll_EmployeeHRATaxComputation(EmployeeId ASC,FinancialYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_PayrollMonth ON dbo.PRoll_EmployeeNetEarnings(EmployeeId ASC,PayrollMonth ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_FinancialYear ON dbo.PRoll_EmployeeTDSExemption(EmployeeId ASC,FinancialYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_ActualEmployeeAdditionalEarning(EmployeeId ASC,SalaryMonthYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        // The name says SalaryMonth, but the key columns are EmployeeId and
                        // EffectiveFrom.
                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_EmployeesVolPF(EmployeeId ASC,EffectiveFrom ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_PTGroupRate(PTGroupId ASC,EffectiveFrom ASC,MiniumSlab ASC,MaxiumSlab ASC)";
                        // This index reuses the SalaryMonth name on PRoll_PTGroupRate while keying
                        // PTGroupId, EffectiveFrom, MiniumSlab and MaxiumSlab.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_EmployeeArrear(EmployeeId ASC,PayrollMonth ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_EmployeeArrearAmount(EmployeeId ASC,ArrearEarnedMonth ASC)";
                        // This index keys ArrearEarnedMonth, which an earlier block in this branch
                        // adds to PRoll_EmployeeArrearAmount. Without that column the CREATE
                        // throws and the rest of the block stops.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_FinancialYear ON dbo.PRoll_EmployeeFBPMonthly(EmployeeId ASC,FinancialYear ASC,SalaryHeadId ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_SalaryMonth ON dbo.PRoll_ActualEmployeeAdditionalDeduction(EmployeeId ASC,SalaryMonthYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_RecoverMontYear ON dbo.PRoll_ActualEmployeeLoanPaymentDetails(EmployeeId ASC,RecoverMontYear ASC)";
                        // The loan and advance payment indexes key RecoverMontYear, spelled as the
                        // column is named.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_RecoverMontYear ON dbo.PRoll_EmployeeAdvancePaymentDetails(EmployeeId ASC,RecoverMontYear ASC)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE NONCLUSTERED INDEX IX_EmployeeId_PayrollMonth ON dbo.Proll_EmployeeIndependentEarnings(EmployeeId ASC,PayrollMonth ASC)";
                        eTime_ExecuteNonQuery(strSQL);


                        // Each exemption is inserted once for 2016 and once for 2017 with the same
                        // limits. These rows are reached only if every index above was created in
                        // this run.
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Deposit in NSS', 150000.00, 'C. Deduction Under Chapter VI A', 'DepositInNSS', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Deposit in NSS', 150000.00, 'C. Deduction Under Chapter VI A', 'DepositInNSS', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Deposit in Post Office Savings Schemes', 150000.00, 'C. Deduction Under Chapter VI A', 'PostOfficeSavingsSchemes', 150000.00, 2016, NULL, NULL, 'Description6'";
                        // Every 80C row uses 150000.00 as both SeprateExemptionLimit and
                        // MaxExemptionLimit, with DeductionPercentage and MaxExemptionOfGross left
                        // NULL.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Deposit in Post Office Savings Schemes', 150000.00, 'C. Deduction Under Chapter VI A', 'PostOfficeSavingsSchemes', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Equity Linked Savings Scheme ( ELSS )', 150000.00, 'C. Deduction Under Chapter VI A', 'EquityLinkedSavingsScheme', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Equity Linked Savings Scheme ( ELSS )', 150000.00, 'C. Deduction Under Chapter VI A', 'EquityLinkedSavingsScheme', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Infrastructure Bonds', 150000.00, 'C. Deduction Under Chapter VI A', 'InfrastructureBonds', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Infrastructure Bonds', 150000.00, 'C. Deduction Under Chapter VI A', 'InfrastructureBonds', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Kisan Vikas Patra (KVP)', 150000.00, 'C. Deduction Under Chapter VI A', 'KisanVikasPatra', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Kisan Vikas Patra (KVP)', 150000.00, 'C. Deduction Under Chapter VI A', 'KisanVikasPatra', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Long term Infrastructure Bonds', 150000.00, 'C. Deduction Under Chapter VI A', 'LongTermInfrastructureBonds', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Long term Infrastructure Bonds', 150000.00, 'C. Deduction Under Chapter VI A', 'LongTermInfrastructureBonds', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - NABARD Rural Bonds', 150000.00, 'C. Deduction Under Chapter VI A', 'NABARDRuralBonds', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - NABARD Rural Bonds', 150000.00, 'C. Deduction Under Chapter VI A', 'NABARDRuralBonds', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - National Pension Scheme', 150000.00, 'C. Deduction Under Chapter VI A', 'NationalPensionScheme', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - National Pension Scheme', 150000.00, 'C. Deduction Under Chapter VI A', 'NationalPensionScheme', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - NHB Scheme', 150000.00, 'C. Deduction Under Chapter VI A', 'NHBScheme', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - NHB Scheme', 150000.00, 'C. Deduction Under Chapter VI A', 'NHBScheme', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Post Office Time deposit for 5 years', 150000.00, 'C. Deduction Under Chapter VI A', 'PostOfficeDeposit', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Post Office Time deposit for 5 years', 150000.00, 'C. Deduction Under Chapter VI A', 'PostOfficeDeposit', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Pradhan Mantri Suraksha Bima Yojana', 150000.00, 'C. Deduction Under Chapter VI A', 'PradhanMantriSurakshaBimaYojana', 150000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80C - Pradhan Mantri Suraksha Bima Yojana', 150000.00, 'C. Deduction Under Chapter VI A', 'PradhanMantriSurakshaBimaYojana', 150000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        // 80CCD1 and 80TTA use their own categories and lower limits, 50000 and
                        // 10000, instead of the shared 150000.
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80CCD1 - Contribution to NPS', 50000.00, 'L. 80CCD1(B)', 'ContributionToNPS', 50000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80CCD1 - Contribution to NPS', 50000.00, 'L. 80CCD1(B)', 'ContributionToNPS', 50000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80TTA - Interest on Deposits in Savings Account', 10000.00, 'M. 80TTA', 'InterestOnDepositsInSavingsAccount', 10000.00, 2016, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80TTA - Interest on Deposits in Savings Account', 10000.00, 'M. 80TTA', 'InterestOnDepositsInSavingsAccount', 10000.00, 2017, NULL, NULL, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeTaxComputation Add PreviousEmploymentRawTax Decimal(12,2),PreviousEmploymentIncomeTax Decimal(12,2),PreviousEmploymentEducationCess Decimal(12,2)";
                        // This block matches the Access one, with Decimal(12,2) in place of float.
                        // A throw from the first ALTER skips everything after it,
                        // VerifyModeMappedField included.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_PreviousEmploymentIncomes Add IncomeTax Decimal(12,2)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_TDSExemption(ExemptionName,SeprateExemptionLimit,ExemptionCategory,ExcelExemptionCategory,MaxExemptionLimit,EffectiveFinancialYear,DeductionPercentage,MaxExemptionOfGross,Description)values('80EE - Interest on Housing Loan','50000','80EE - Interest on Housing Loan','80EE - Interest on Housing Loan','50000','2016',0,0,'')";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_TDSExemption(ExemptionName,SeprateExemptionLimit,ExemptionCategory,ExcelExemptionCategory,MaxExemptionLimit,EffectiveFinancialYear,DeductionPercentage,MaxExemptionOfGross,Description)values('80EE - Interest on Housing Loan','50000','80EE - Interest on Housing Loan','80EE - Interest on Housing Loan','50000','2017',0,0,'')";
                        eTime_ExecuteNonQuery(strSQL);

                        // The delete must precede the inserts so the 2017 slab for 250001 to
                        // 500000 exists once per gender afterwards.
                        strSQL = "Delete from PRoll_ITSlab where EffectiveFromFinancialYear=2017 and Amount_Minium=250001";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge) values('2017',\t'250001',\t'500000',\t'5',\t'Male',\t'0',\t'60')";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_ITSlab(EffectiveFromFinancialYear,Amount_Minium,Amount_Maxium,DeductionPercentage,Gender,MinAge,MaxAge) values('2017',\t'250001',\t'500000',\t'5',\t'Female',\t'0',\t'60')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_TaxRebate(RebateAmount,RebateMinTaxableAmount,RebateMaxTaxableAmount,SurchargePercentage,EducationCessPercentage,FinancialYear) values('2500',\t'0',\t'350000',\t'10',\t'3','2017')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE ParallelDatabaseExportDetails Add VerifyModeMappedField varchar(50)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Categories Add MinDiffBetweenTwoPunch  int";
                        // Unlike Access, MinDiffBetweenTwoPunch and IsSDNameInPRecords share a
                        // block here. If the first exists, the second, the 80CCG update and the
                        // four 80D rows are not attempted.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE MasterSettings Add IsSDNameInPRecords  int";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update PRoll_TDSExemption set MaxExemptionLimit=25000,SeprateExemptionLimit=25000 where ExcelExemptionCategory='80CCG'";
                        // The 80CCG rows get 25000 as both the separate and the maximum limit, as
                        // in Access.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80D - Preventive Health Care for Dependant Parents', 5000.00, 'E. Medical Inurance Premium', '80D_PreventiveHealthCareDependantParents', 60000, 2016, 0, 0, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80D - Preventive Health Care for Dependant Parents', 5000.00, 'E. Medical Inurance Premium', '80D_PreventiveHealthCareDependantParents', 60000, 2017, 0, 0, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80D - Medical Bills - Very Senior Citizen', 30000.00, 'E. Medical Inurance Premium', '80D_MedicalBillsVerySeniorCitizen', 60000, 2016, 0, 0, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "INSERT INTO PRoll_TDSExemption(ExemptionName, SeprateExemptionLimit, ExemptionCategory, ExcelExemptionCategory, MaxExemptionLimit, EffectiveFinancialYear, DeductionPercentage, MaxExemptionOfGross, Description) SELECT  '80D - Medical Bills - Very Senior Citizen', 30000.00, 'E. Medical Inurance Premium', '80D_MedicalBillsVerySeniorCitizen', 60000, 2017, 0, 0, 'Description6'";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE FetchControllerLogs Add acc_monitor_log varchar(50),[time] varchar(50),state varchar(50),event_point_name varchar(50),pin varchar(50),IsFetchContLogs int";
                        // The FetchControllerLogs columns are varchar(50) here. [time] keeps its
                        // brackets, which SQL Server accepts around any name.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update FetchControllerLogs set acc_monitor_log ='acc_transaction',[time] ='event_time',state ='reader_state',event_point_name ='event_point_name',pin ='pin',IsFetchContLogs=0";
                        // Existing rows get the same default field names and IsFetchContLogs 0 as
                        // in Access.
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE FetchControllerLogs Add event_name varchar(50),event_nameexcluded varchar(250)";
                        // event_nameexcluded is varchar(250). The update spells it
                        // event_nameExcluded, which resolves to the same column on a database with
                        // a case-insensitive collation.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update FetchControllerLogs set event_name ='event_name',event_nameExcluded=''";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE Employees Add IsZeroLWF int";
                        // IsZeroLWF is int here and is set to 0 on both Employees and
                        // EmployeesAudit. The audit table is skipped if the Employees ALTER
                        // throws.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update Employees set IsZeroLWF =0";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE EmployeesAudit Add IsZeroLWF int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update EmployeesAudit set IsZeroLWF =0";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add SendAttendanceLogs int,SendAttLogLastRun DateTime,SendAttLogSchedule varchar(50), AttFieldSeparator varchar(50),AttFileNameFormat varchar(50),AttIsPrefix int, AttPrefixText varchar(50),AttFileExtension varchar(50),ExportAttlogsPath varchar(50)";
                        // The nine attendance-log export columns go in one ALTER, with varchar(50)
                        // text columns.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE DataCollectorService Add FTPPassword varchar(50)";
                        // FTPPassword is varchar(50) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeActualPresentDays Add TotalLOPLeaveCount Decimal(10,2)";
                        // TotalLOPLeaveCount is Decimal(10,2) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeArrear Add IsOnDays bit,ArrearPayDays Decimal(12,2)";
                        // IsOnDays is bit and ArrearPayDays is Decimal(12,2). Both are added or
                        // neither is.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // ArrearMonthEarnedAmount appears three times in one ADD list. SQL Server
                        // rejects the statement, so nothing in it is added. Line 2083 adds the
                        // same four columns without repeats.
                        strSQL = "ALTER TABLE PRoll_EmployeeArrearAmount Add ArrearMonthEarnedAmount Decimal(12,2),ReferMonthTheoActualAmount Decimal(12,2),ArrearMonthPayDays Decimal(12,2),ReferMonthActualAmount Decimal(12,2),ArrearMonthEarnedAmount Decimal(12,2),ArrearMonthEarnedAmount Decimal(12,2)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add IsConsiderArrearforHRACalc bit";
                        // IsConsiderArrearforHRACalc is bit with no default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add FBPType nvarchar(100)";
                        // FBPType goes on PRoll_MasterCompany here and on PRoll_SalaryHeads in the
                        // next block. The two are independent.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_SalaryHeads Add FBPType nvarchar(100)";
                        // PRoll_SalaryHeads.FBPType is nvarchar(100), matching the company column.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add TaxCalculationMonth nvarchar(100)";
                        // TaxCalculationMonth has its own block here, so it is added even when
                        // FBPType already exists.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_SalaryHeads Add IsShowInGrossRate bit";
                        // IsShowInGrossRate is added here, before the later block that sets it to
                        // 0 for SalaryHeadId 2. On a database lacking the column, that update can
                        // then find it in the same run.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE PRoll_Arrear Add IsPaidInSalary bit,ModeOfPayment NVARCHAR (50)";
                        // IsPaidInSalary and ModeOfPayment go on PRoll_Arrear here. Salary heads
                        // and additional earnings get columns of the same names in the next
                        // blocks.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_SalaryHeads Add IsPaidInSalary bit,ModeOfPayment varchar(50),DisplayOrderId int";
                        // PRoll_SalaryHeads gets IsPaidInSalary, ModeOfPayment and DisplayOrderId
                        // in one list. DisplayOrderId has no other attempt.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_MasterCompany Add FBPCheckMonth varchar(50)";
                        // FBPCheckMonth is varchar(50), wide enough for the comma-delimited list
                        // set further down.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_AdditionalEarning Add IsPaidInSalary bit,ModeOfPayment varchar(50)";
                        // Additional earnings get IsPaidInSalary and ModeOfPayment as bit and
                        // varchar(50).
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "alter table PRoll_EmployeeNetEarnings Add IndependentGrossTotalSalaryHead Decimal(12,2),IndependentGrossTotalAdditionalEarning Decimal(12,2)";
                        // Two Decimal(12,2) net earnings totals go in together.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // This adds the column as bit. If line 1285 already added it as int, this
                        // fails and is ignored.
                        strSQL = "alter table MasterSettings Add IsTheoriticalSalaryHeadsWorking bit";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add ResPersonName varchar(250),ResPersonFatherName varchar(250),ResPersonDesignation varchar(250),Place varchar(250)";
                        // ResPersonDesignation is varchar(250) here and Text(50) in Access.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE PRoll_ActualEmployeePF_ESI_PT_Deductions Add PTGroupRateId int";
                        // PTGroupRateId is int and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // This overwrites FBPCheckMonth for all companies with the comma-delimited
                        // ",3,". It runs after line 1918 has tried to add the column.
                        strSQL = "update Proll_MasterCompany set FBPCheckMonth=',3,'";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeTaxComputation Add TotalTaxRefundableAmount Decimal(10,2)";
                        // TotalTaxRefundableAmount and TotalExemptedAmount are Decimal(10,2) here.
                        // The second is not attempted if the first exists.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_EmployeeTaxComputation Add TotalExemptedAmount Decimal(10,2)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SystemUsers Add EmployeeId int";
                        // EmployeeId on SystemUsers is int with no default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE dbo.PRoll_EmployeeEarnedFBPMonthWise(EmployeeEarnedFBPMonthWiseId  int identity(1,1),EmployeeId int,SalaryMonthYear DateTime,SalaryHeadId int,FBPAmount Decimal(10,2))";
                        // The FBP month-wise table gets an identity without a key here. FBPAmount
                        // is Decimal(10,2).
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE dbo.PRoll_SalaryInncDay(SalaryInncDayId int identity(1,1),EmployeeId int,FromDate DateTime,GrossAmount Decimal(12,2),CTCAmount Decimal(12,2))";
                        // PRoll_SalaryInncDay uses Decimal(12,2) for both amounts, where Access
                        // uses float.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }

                    try
                    {
                        // The DDL here is Access syntax, AUTOINCREMENT and Number, so on SQL
                        // Server the CREATE throws. The TDSRef row and the Sec10 seed rows in this
                        // block are then not inserted. The block that creates the table in SQL
                        // Server form, above, is where they are seeded.
                        strSQL = "CREATE TABLE dbo.PRoll_Sec10ExemptionLimit(Sec10ExemptionLimitId AUTOINCREMENT Not Null Primary key,FinancialYear Number,TDSRefId Number,ExemptionLimit Number)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_TDSRef(TDSRef,IsTaxable,IsDisplayInForm16Gross,IsDisplayInFormSec10Exemption)values('Childrean Education Allowance',0,1,1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2016,18,100)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2017,18,100)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,13,1600)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,14,1250)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into PRoll_Sec10ExemptionLimit(FinancialYear,TDSRefId,ExemptionLimit)values(2018,18,100)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Categories Add IsConMissPunchInPrAb int,IsCheckMissPunchForAll int,IsLateEarlyInStatus int";
                        // The three category flags go in together and appear only in the SQL
                        // Server branch.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Employees Add CTakeUnlimitedLe int,LastUpdatedOn DateTime";
                        // CTakeUnlimitedLe and LastUpdatedOn go in together, with no default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EmployeesAudit Add UANNo nvarchar(50)";
                        // UANNo on EmployeesAudit is nvarchar(50). Employees gets UANNo as
                        // varchar(50) only through the second long Employees ALTER.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add IsResignEmpNotPFor int,NotPresentDays int";
                        // IsResignEmpNotPFor and NotPresentDays are int and go in together.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add IsGenerateCompanyWise int,PayrollVersion VARCHAR(50),PyrollLicenseKey VARCHAR(50),AdvanceCategory int,IsMasterClient int,LastLeaveRunOn DateTime,AppExpiredOn DateTime";
                        // The seven MasterSettings columns are all-or-none, and none of them gets
                        // a default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeArrearAmount Add ArrearMonthEarnedAmount Decimal(12,2),ReferMonthTheoActualAmount Decimal(12,2),ArrearMonthPayDays Decimal(12,2),ReferMonthActualAmount Decimal(12,2)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Proll_EmployeeLeaveEncashment Add LeaveYear int";
                        // LeaveYear is int and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeOtherIncome Add OtherIncome1Name varchar(50),OtherIncome2Name varchar(50)";
                        // The two other-income name columns are varchar(50).
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add IsCalculateHRAMonthly bit";
                        // IsCalculateHRAMonthly is bit with no default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_Month Add PayrollBeginDate DateTime,PayrollEndDate DateTime";
                        // PayrollBeginDate and PayrollEndDate go on PRoll_Month together.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_SalaryHeads Add IsAcceptDeclaration bit,IsShowInNetEarningOnly bit";
                        // If IsAcceptDeclaration already exists, this list throws and
                        // IsShowInNetEarningOnly is not added. No other statement adds that
                        // column.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_TDSExemption Add DeductionPercentage Decimal(12,2),MaxExemptionOfGross Decimal(12,2),Description nvarchar(3000)";
                        // DeductionPercentage and MaxExemptionOfGross are Decimal(12,2) and
                        // Description is nvarchar(3000). The three go in together.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE Shifts Add TimeGroupId int";
                        // TimeGroupId is int and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {

                        // The CREATE tables from here on have no brackets but the same layout as
                        // the earlier scripts. Each is tried in its own block.
                        strSQL = "CREATE TABLE dbo.PRoll_EmployeeFBPMonthly (\r\n    EmployeeFBPMonthlyId   INT             IDENTITY (1, 1) NOT NULL,\r\n    EmployeeId             INT             NOT NULL,\r\n    SalaryHeadId           INT             NOT NULL,\r\n    YearlyTotalEntitlement DECIMAL (12, 2) NOT NULL,\r\n    YearlyTotalAmount      DECIMAL (12, 2) NOT NULL,\r\n    FinancialYear          INT             NOT NULL,\r\n    Remarks                VARCHAR (500)   NULL,\r\n    CONSTRAINT PK_PRoll_EmployeeFBPMonthly PRIMARY KEY CLUSTERED (EmployeeFBPMonthlyId ASC)\r\n)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE dbo.PRoll_EmployeeLetOutHouseProperty (\r\n    EmployeeLetOutHousePropertyId INT             IDENTITY (1, 1) NOT NULL,\r\n    EmployeeId                    INT             NOT NULL,\r\n    FinancialYear                 INT             NOT NULL,\r\n    Address                       NVARCHAR (50)   NOT NULL,\r\n    GrossAnnualValue              DECIMAL (12, 2) NOT NULL,\r\n    IsLetOut                      BIT             NOT NULL,\r\n    MuncipalTaxPaid               DECIMAL (12, 2) NOT NULL,\r\n    LetOutInterest                DECIMAL (12, 2) NOT NULL,\r\n    NetAnnualValue                DECIMAL (12, 2) NOT NULL,\r\n    IncomeFromHP                  DECIMAL (12, 2) NOT NULL,\r\n    ITDeductionAmount             DECIMAL (12, 2) NOT NULL,\r\n    CONSTRAINT PK_PRoll_EmployeeLetOutHouseProperty PRIMARY KEY CLUSTERED (EmployeeLetOutHousePropertyId ASC)\r\n)";
                        // Address is NVARCHAR(50) and every amount is a NOT NULL Decimal(12,2), so
                        // a let-out property row needs all of them.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE dbo.Proll_EmployeeMonthlyRentPaid (\r\n    EmployeeMonthlyRentPaidId INT             IDENTITY (1, 1) NOT NULL,\r\n    EmployeeId                INT             NOT NULL,\r\n    RentPaidMonth             DATETIME        NOT NULL,\r\n    RentPaidAmount            DECIMAL (12, 2) NOT NULL,\r\n    DeclaredAmount            DECIMAL (12, 2) NOT NULL,\r\n    IsMetro                   BIT             NOT NULL,\r\n    CONSTRAINT PK_Proll_EmployeeMonthlyRentPaid PRIMARY KEY CLUSTERED (EmployeeMonthlyRentPaidId ASC)\r\n)";
                        // A rent row holds one paid amount and one declared amount per month with
                        // an IsMetro bit, all NOT NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE dbo.PRoll_EmployeeSelfOccupiedHouseProperty (\r\n    EmployeeSelfOccupiedHousePropertyId INT             IDENTITY (1, 1) NOT NULL,\r\n    EmployeeId                          INT             NOT NULL,\r\n    FinancialYear                       INT             NOT NULL,\r\n    PropertyAddress                     NVARCHAR (50)   NULL,\r\n    LoanSanctionAmount                  DECIMAL (12, 2) NULL,\r\n    InterestPaidDuringYear              DECIMAL (12, 2) NULL,\r\n    PropertyValueAmount                 DECIMAL (12, 2) NULL,\r\n    TotalEligibleDeduction              DECIMAL (12, 2) NULL,\r\n    IsLoanSanctionBefore2016            BIT             NULL,\r\n    CONSTRAINT PK_PRoll_EmployeeSelfOccupiedHouseProperty PRIMARY KEY CLUSTERED (EmployeeSelfOccupiedHousePropertyId ASC)\r\n)";
                        // Unlike the let-out table, every data column after FinancialYear here
                        // allows NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE dbo.Proll_HideShowOption (\r\n    HideOptionId          INT IDENTITY (1, 1) NOT NULL,\r\n    AdditionalEarning     BIT NOT NULL,\r\n    AdditionalDeduction   BIT NOT NULL,\r\n    ArrearBreakups        BIT NOT NULL,\r\n    Increment             BIT NOT NULL,\r\n    SalaryRevisionHistory BIT NOT NULL,\r\n    HRABreakups           BIT NOT NULL,\r\n    AllDefaultedHeads     BIT NULL,\r\n    CONSTRAINT PK_Proll_HideShowOption PRIMARY KEY CLUSTERED (HideOptionId ASC)\r\n)";
                        // Proll_HideShowOption holds one bit per option, and only
                        // AllDefaultedHeads may be NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE dbo.Proll_MonthlyHRACalculation (\r\n    MonthlyHRACalculationId INT             IDENTITY (1, 1) NOT NULL,\r\n    PayrollMonth            DATETIME        NOT NULL,\r\n    EmployeeId              INT             NOT NULL,\r\n    ActualHRAReceived       DECIMAL (12, 2) NOT NULL,\r\n    RentPaidAmount          DECIMAL (12, 2) NOT NULL,\r\n    BasicAmount             DECIMAL (12, 2) NOT NULL,\r\n    RentPaidLess10Basic     DECIMAL (12, 2) NOT NULL,\r\n    Basic40Per              DECIMAL (12, 2) NOT NULL,\r\n    EligibleHRAExemption    DECIMAL (12, 2) NULL,\r\n    CONSTRAINT PK_Proll_MonthlyHRACalculation PRIMARY KEY CLUSTERED (MonthlyHRACalculationId ASC)\r\n)";
                        // All the HRA inputs are NOT NULL Decimal(12,2), while
                        // EligibleHRAExemption may be NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "CREATE TABLE dbo.PRoll_TaxableFBP (\r\n    TaxableFBPId    INT      IDENTITY (1, 1) NOT NULL,\r\n    SalaryHeadId    INT      NOT NULL,\r\n    EmployeeId      INT      NOT NULL,\r\n    SalaryMonthYear DATETIME NOT NULL,\r\n    CONSTRAINT PK_PRoll_TaxableFBP PRIMARY KEY CLUSTERED (TaxableFBPId ASC)\r\n)";
                        // PRoll_TaxableFBP stores only ids and a month, with no amount.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // PayDays is decimal(4,2), so it holds at most 99.99.
                        strSQL = "CREATE TABLE dbo.PRoll_EmployeesEarnedGrossCTC (\r\n    EmployeesEarnedGrossCTCId    INT      IDENTITY (1, 1) NOT NULL,\r\n    EmployeeId    INT      NOT NULL,\r\n    GrossSalary      decimal(12, 2)      NOT NULL,\r\n    CTC      decimal(12, 2)      NOT NULL,\r\n    PayDays      decimal(4, 2)      NOT NULL,\r\n    SalaryMonthYear DATETIME NOT NULL,\r\n    CONSTRAINT PK_PRoll_EmployeesEarnedGrossCTC PRIMARY KEY CLUSTERED (EmployeesEarnedGrossCTCId ASC)\r\n)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "CREATE TABLE dbo.PRoll_EmployeeEarnedGrossTheoritical (\r\n    EmployeeFixedEarningSalaryRateDetailsId    INT      IDENTITY (1, 1) NOT NULL,\r\n    EmployeeId    INT      NOT NULL,\r\n    SalaryMonthYear DATETIME NOT NULL,\r\n    SalaryHeadId      int      NOT NULL,\r\n    SalaryHeadAmount      decimal(12, 2)      NOT NULL,\r\n    CONSTRAINT PK_PRoll_EmployeeEarnedGrossTheoritical PRIMARY KEY CLUSTERED (EmployeeFixedEarningSalaryRateDetailsId ASC)\r\n)";
                        // The theoretical gross table uses the same key name as the Access
                        // version, EmployeeFixedEarningSalaryRateDetailsId.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add IsCalculateEarnedGross int";
                        // IsCalculateEarnedGross is added only when both tables above are created
                        // in this run.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "update proll_salaryheads set IsShowInGrossRate=0 where SalaryHeadId=2";
                        // This pair repeats the Access data updates: the head with SalaryHeadId 2
                        // gets IsShowInGrossRate 0, and the housing loan category loses its space.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update PRoll_TDSExemption set ExcelExemptionCategory='PrincipalLoanRepaymentHousingLoan' where ExcelExemptionCategory='PrincipalLoanRepaymentHousing Loan'";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else if (pelteLin.DatabaseGlobal.DatabaseType.ToLower() == "oracle")
                {
                    // The Oracle test lower-cases DatabaseType, so 'Oracle' and 'ORACLE' both
                    // match, while the Access and SQL Server tests need the exact text.
                    try
                    {
                        // Oracle ADD takes a parenthesised column list. NUMBER(10,0) stands in for
                        // int.
                        strSQL = "ALTER TABLE ATTENDANCELOGS ADD (ISPREVERSEOVERTIMEOVERRIDE NUMBER(10,0),ISOVERTIMEOVERRIDE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // This Oracle table has no id column, and its delegate column is named
                        // DELAGATEEMPID, unlike the other branches.
                        strSQL = "CREATE TABLE EMPLOYEESDELEGATE(EMPLOYEEID NUMBER(10,0), DELAGATEEMPID NUMBER(10,0), FROMDATE DATE, TODATE DATE)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (CLUTURETIMEZONEID NUMBER(10,0))";
                        // CLUTURETIMEZONEID is added only after EMPLOYEESDELEGATE is created, as
                        // in the other branches. The mixed-case names in the UPDATE match because
                        // Oracle folds unquoted names to upper case.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "update MasterSettings set ClutureTimeZoneId =0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE DEVICES ADD (OPERATIONSTAMP VARCHAR2(50))";
                        // OPERATIONSTAMP is VARCHAR2(50) and added alone.
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE USERSFP ADD (SIZE VARCHAR2(50))";
                        // SIZE is added before BIOTYPE here, the reverse of the SQL Server order.
                        // If SIZE exists, BIOTYPE and the FP tag are skipped.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE USERSFP ADD (BIOTYPE VARCHAR(50))";
                        // BIOTYPE is declared VARCHAR, which Oracle treats as VARCHAR2.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update UsersFP Set BioType='FP'";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Any failure in this block skips the IsAttShowHeader column and the
                        // SystemUsers insert, which come later in it.
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (MEMOALLEMPSUBJECT VARCHAR2(250),MEMOALLEMPTEXT VARCHAR2(250))";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set MemoAllEmpSubject='',MemoAllEmpText=''";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD( ISATTSHOWHEADER NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set IsAttShowHeader=1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Insert into SystemUsers(LoginName,LoginPassword,RoleName,IsAdmin,RecordStatus)values('syletia','ENCRYPTED_PASSWORD_PLACEHOLDER','syletia','1','1')";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (CDIFFDAYSBEGININTIME NUMBER(10,0))";
                        // These statements match the other branches. Both columns are NUMBER(10,0)
                        // and set to 0, and the second pair is skipped if the first ALTER throws.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set CDiffDaySBeginInTime=0";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (ISUPLOADDBFRMCMD NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update MasterSettings set IsUploadDBFrmCmd=0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        // Oracle gets no identity here. APPCHANGELOGID is a plain number and is
                        // not filled automatically.
                        strSQL = "CREATE TABLE APPCHANGELOG(APPCHANGELOGID  NUMBER(10,0), CHANGEDATE DATE, MESSAGE VARCHAR2(400), MODIFIEDBY VARCHAR2(400), IPADDRESS VARCHAR2(400))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "CREATE TABLE DEVICEOPERATIONLOGTYPES(OPERATIONLOGTYPEID NUMBER(10,0) NOT NULL ENABLE, OPERATIONLOGTYPECODE NUMBER(10,0) , OPERATIONLOGTYPENAME VARCHAR(255) ,CONSTRAINT DEVICEOPERATIONLOGTYPES_PK PRIMARY KEY(OPERATIONLOGTYPEID))";
                        // OPERATIONLOGTYPEID is NOT NULL and keyed, with no default. The trigger
                        // created next supplies it when an insert leaves it out.
                        eTime_ExecuteNonQuery(strSQL);

                        // The trigger fills OPERATIONLOGTYPEID with MAX+1, starting from 1 on an
                        // empty table, and only when the insert leaves it NULL. The seed inserts
                        // below depend on that. Quoted uppercase names match the unquoted
                        // identifiers, which Oracle folds to upper case.
                        strSQL = "CREATE OR REPLACE TRIGGER  \"TGR_DEVICEOPERATIONLOGTYPES\" BEFORE insert on \"DEVICEOPERATIONLOGTYPES\" for each row  WHEN (new.OPERATIONLOGTYPEID IS NULL) begin SELECT (SELECT NVL(MAX(OPERATIONLOGTYPEID),0)+1  FROM DEVICEOPERATIONLOGTYPES) INTO :new.OPERATIONLOGTYPEID FROM   dual; end;";
                        eTime_ExecuteNonQuery(strSQL);

                        // The trigger is enabled explicitly before the inserts, so they get ids.
                        strSQL = "ALTER TRIGGER  \"TGR_DEVICEOPERATIONLOGTYPES\" ENABLE";
                        eTime_ExecuteNonQuery(strSQL);

                        // The codes 0 to 32 get ids 1 to 33 in insert order, through the trigger.
                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(0,'Power On')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(1,'Power Off')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(2,'The Authentication is Failed')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(3,'Alarm')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(4,'Enter into the Main Menu')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(5,'Change The Setting')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(6,'Enroll a FingerPrint')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(7,'Enroll a Password')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(8,'Enroll a HID Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(9,'Delete a User')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(10,'Delete a FingerPrint')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(11,'Delete a Password')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(12,'Delete a RFID Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(13,'Clear the Data')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(14,'Create a MF Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(15,'Enroll a MF Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(16,'Register  a MF Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(17,'Delete The Registration of MF Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(18,'Clear the MF Cards Content')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(19,'Move The Enroll Data into Card')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(20,'Coyp The Data in The Card to The Machine')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(21,'Set The Time')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(22,'Factory Setting')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(23,'Delete The In And Out Record')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(24,'Clear The Administrator Privilege')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(25,'Modify The Setting of Access Control Group')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(26,'Modify The Setting Of User Access Control')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(27,'Modify The Time Field Of Access Control')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(28,'Modify The Setting Of Unclock Combination')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(29,'Unclock')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(30,'Enroll a User')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(31,'Change The Finger Prints Attribute')";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into DeviceOperationLogTypes(OperationLogTypeCode,OperationLogTypeName) values(32,'Duress Alarm')";
                        eTime_ExecuteNonQuery(strSQL);

                        // DEVICEOPERATIONLOGS and EMPAUTOLEAVEALLOTHISTORY are created only if the
                        // types table, its trigger and all seed rows succeeded.
                        strSQL = "CREATE TABLE DEVICEOPERATIONLOGS(DEVICEOPERATIONLOGSID   NUMBER(10,0), DEVICEOPERATIONLOGCODE NUMBER(10,0) NOT NULL, DEVICEOPERATIONLOGEXECUTEDON DATE NOT NULL, SERIALNUMBER VARCHAR2(50) NOT NULL)";
                        eTime_ExecuteNonQuery(strSQL);


                        strSQL = "CREATE TABLE EMPAUTOLEAVEALLOTHISTORY(EMPAUTOLEAVEALLOTHISTORYID NUMBER(10,0) , EMPLOYEEID NUMBER(10,0) NOT NULL, LEAVETYPEID NUMBER(10,0) NOT NULL, AUTOALLOTEDON DATE NOT NULL)";
                        // EMPAUTOLEAVEALLOTHISTORYID is a plain number with no trigger, so each
                        // insert must supply it or leave it NULL.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (BREAK1PUNCHBEGINBEFORE NUMBER(10,0),BREAK1PUNCHENDAFTER NUMBER(10,0),MINBREAK1DURATION NUMBER(10,0))";
                        // The three Break1 columns are tried together here and then one at a time
                        // further down this branch, so any that are absent get added.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEESBIO ADD (ISUSERBLOCK NUMBER(10,0))";
                        // ISUSERBLOCK is NUMBER(10,0) and is set to 0 for all biometric rows.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update EmployeesBio set IsUserBlock=0";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE CUSTOMIZEFORMATSETTINGS ADD (ISCOFIRSTLATPUNCH NUMBER(10,0))";
                        // ISCOFIRSTLATPUNCH is added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE CATEGORIES ADD (ISCONTILATEBYWITHEARLYBY NUMBER(10,0))";
                        // ISCONTILATEBYWITHEARLYBY is added only in the Oracle branch.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE LOCATIONS ADD (LEAVEAPPROVALWORKFLOWID  NUMBER(10,0))";
                        // The three LOCATIONS workflow ids each sit in their own block, so each is
                        // added independently of the other two.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE LOCATIONS ADD (ODAPPROVALWORKFLOWID  NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE LOCATIONS ADD (ATTREGULARIZEAPPROVALWORKFLOWID  NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE CATEGORIES ADD (ISCONLEAVEINSANDWITCH NUMBER(10,0))";
                        // ISCONLEAVEINSANDWITCH is added alone with no default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE CATEGORIES ADD (ISMARKLAEAINWOHO NUMBER(10,0))";
                        // ISMARKLAEAINWOHO is set to 1 on existing categories, and
                        // ISCONINTRPUNCHINBREAK follows only when that first column was new. A
                        // later block tries ISCONINTRPUNCHINBREAK again.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update Categories set IsMarkLaEaInWOHO =1";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE CATEGORIES ADD (ISCONINTRPUNCHINBREAK NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (CHPREDAYSHIFTFORNS NUMBER(10,0))";
                        // CHPREDAYSHIFTFORNS is added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (DEFAULTGROUPBYREPORTS VARCHAR2(50))";
                        eTime_ExecuteNonQuery(strSQL);
                        // Existing rows get "Department Wise" as the default report grouping once
                        // the column is added.
                        strSQL = "Update MasterSettings set DEFAULTGROUPBYREPORTS='Department Wise'";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "CREATE TABLE DATACOLLECTORSERVICE(ISEXPORTLOGS NUMBER(10,0),ISCOLLECTDEVICELOGS NUMBER(10,0),DEVICELOGSSCHEDULEDTIME VARCHAR2(100),DEVICELOGSLASTRUN VARCHAR2(100),DEVICELOGSINTERVAL VARCHAR2(100),EXPORTDEVICELOGSPATH VARCHAR2(100),ISFTPUPLOAD NUMBER(10,0),FTPDEVICELOGSPATH VARCHAR2(100),FTPATTENDANCELOGSPATH VARCHAR2(100),ISPROXYENABLE NUMBER(10,0),FTPPROXYSERVER VARCHAR2(100),FTPPROXYPORT VARCHAR2(100),FTPUSERNAME VARCHAR2(100),FILENAMEFORMAT VARCHAR2(100),ISPREFIX NUMBER(10,0),PREFIXTEXT VARCHAR2(100),FILEEXTENSION VARCHAR2(100),FIELDSEPARATOR VARCHAR2(100),CREATEFILELASTDOWNLOAD NUMBER(10,0),CHECKEDDEVICEIDS VARCHAR2(2000),ISDOWNLOADONCLOUD NUMBER(10,0),ISCAPTURELOGS NUMBER(10,0),CHECKMISEDLOGSDAYS NUMBER(10,0))";
                        // CHECKEDDEVICEIDS is VARCHAR2(2000), the Oracle counterpart of the SQL
                        // Server varchar(2000) and the Access Memo.
                        eTime_ExecuteNonQuery(strSQL);

                        // This seeds the single settings row only when DATACOLLECTORSERVICE is
                        // created here.
                        strSQL = "Insert into DataCollectorService(IsCollectDeviceLogs,DeviceLogsInterval,CheckedDeviceIds,CheckMisedLogsDays) values('1','30','','3')";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (ISMARKHALFEARLYBY NUMBER(10,0),MARKHALFEARLYTIME VARCHAR2(50))";
                        // MARKHALFEARLYTIME is VARCHAR2(50) here. This list runs before the NUMBER
                        // attempt further down, so on a table lacking both columns the VARCHAR2
                        // type is the one that sticks.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (HALFDAY2DAYS VARCHAR2(100))";
                        // HALFDAY2DAYS is tried again further down. The second attempt throws once
                        // this one has succeeded.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEESPECIALENTRIES ADD (OUTDOORTYPE VARCHAR2(100))";
                        // OUTDOORTYPE is tried again later in mixed case. Oracle folds both
                        // spellings to OUTDOORTYPE, so they name the same column.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEESPECIALENTRIES ADD (APPLIEDDATE DATE)";
                        // This APPLIEDDATE goes on EMPLOYEESPECIALENTRIES. A separate APPLIEDDATE
                        // for EMPLOYEELEAVEENTRIES comes after the monthly loop.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE DATACOLLECTORSERVICE ADD (SYNCEMPLOYEEBIO Number(10,0),SYNCEMPINTERVAL Number(10,0),SYNCEMPBIOLASTRUN DATE)";
                        // The sync columns gate the permission insert and the SENDMAILALL columns,
                        // as in the other branches.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "insert into Permissions(PermissionId,Permission,ParentId) values(153,'Recalculate Attendance',0)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE DATACOLLECTORSERVICE ADD (SENDMAILALL Number(10,0),SENDMAILALLSCHEDULE VARCHAR2(50),SENDMAILALLLASTRUN DATE)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE DATACOLLECTORSERVICE ADD (SENDATTENDANCELOGS NUMBER(10,0),ATTISPREFIX NUMBER(10,0),SENDATTLOGLASTRUN DATE,ATTFIELDSEPARATOR VARCHAR2(50),ATTFILENAMEFORMAT VARCHAR2(50),ATTPREFIXTEXT VARCHAR2(50),ATTFILEEXTENSION VARCHAR2(50),EXPORTATTLOGSPATH VARCHAR2(50))";
                        // The eight attendance export columns go in one all-or-none list.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEESPECIALENTRIES ADD (MANAGERREMARKS VARCHAR2(100))";
                        // MANAGERREMARKS goes on EMPLOYEESPECIALENTRIES here and on
                        // EMPLOYEELEAVEENTRIES after the monthly loop.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD (LEAVEAPPLICATIONSTATUS VARCHAR2(100))";
                        // LEAVEAPPLICATIONSTATUS is VARCHAR2(100) with no backfill here, so
                        // existing leave entries hold NULL. In Access, statuses are instead filled
                        // from IsApproved.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE LEAVETYPES ADD (MAXNEGATIVEBALANCE FLOAT)";
                        // MAXNEGATIVEBALANCE is FLOAT and set to 0. ISCONINTRPUNCHINBREAK is tried
                        // again after it and throws when an earlier block already added the
                        // column.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update LeaveTypes set MaxNegativeBalance =0";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE CATEGORIES Add (ISCONINTRPUNCHINBREAK Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE SYSTEMUSERS Add (EMPLOYEEID Number(10,0))";
                        // EMPLOYEEID on SYSTEMUSERS is NUMBER(10,0) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    // The bounds are declared outside the try blocks because the for loop below
                    // uses them. The range is the same 13-month window as the SQL Server branch.
                    System.DateTime dtMonthFromDate = System.DateTime.Now.AddMonths(-12);

                    // Both bounds are taken before the base ATTENDANCELOGS block runs, so the time
                    // spent in that block does not move the window.
                    System.DateTime dtMonthToDate = System.DateTime.Now;

                    try
                    {
                        strSQL = "ALTER TABLE ATTENDANCELOGS ADD (INTIMEDATETIME DATE, OUTTIMEDATETIME DATE)";
                        // If INTIMEDATETIME or OUTTIMEDATETIME already exists on the base table,
                        // every ALTER after this one in the block is skipped. In the monthly loop,
                        // by contrast, each column group has its own try.
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE  ATTENDANCELOGS  ADD (EARLYBYADJUSTMENT Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE  ATTENDANCELOGS  ADD (LATEBYADJUSTMENT Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE  ATTENDANCELOGS  ADD (LATECOMEARLYGOINGADJUSTMENT Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE  ATTENDANCELOGS  ADD (DAILYLATELOP Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE  ATTENDANCELOGS  ADD (DAILYEARLYLOP Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                        // This adds the remaining columns to ATTENDANCELOGS in one statement.
                        // ISPREVERSEOVERTIMEOVERRIDE is added at the start of this branch. The
                        // five single-column ALTERs above are unaffected because they run first.
                        strSQL = "ALTER TABLE ATTENDANCELOGS ADD (TOTALDURATION Number(10,0),ApplicableSession VARCHAR2(50),OVERTIME1 Number(10,0),OVERTIME2 Number(10,0),BEGINTIME VARCHAR2(50),ENDTIME VARCHAR2(50),TOTALDURATIONINHHMM VARCHAR2(50),LATEGOINGINHHMM VARCHAR2(50),EARLYCOMINGINHHMM VARCHAR2(50),SHIFTDURATION Number(10,0),DEDUCTEDBREAKDURATION Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e)
                    {
                    }


                    // The month advances in the for header, so the loop ends even when every
                    // statement fails. Each column group is tried separately, so one existing
                    // column does not block the others for that month.
                    for (; dtMonthFromDate <= dtMonthToDate; dtMonthFromDate = dtMonthFromDate.AddMonths(1))
                    {
                        // The name is built once per month, before the try blocks. The month is
                        // not zero-padded, so month 3 gives AttendanceLogs_3_ followed by the
                        // year.
                        string strMonetYear = "AttendanceLogs_" + dtMonthFromDate.Month + "_" + dtMonthFromDate.Year;
                        try
                        {
                            // Names are upper-cased to match the folded, unquoted Oracle table
                            // names, for example ATTENDANCELOGS_3_<year>.
                            strSQL = "ALTER TABLE " + strMonetYear.ToUpper() + " ADD  (INTIMEDATETIME DATE, OUTTIMEDATETIME DATE)";
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e)
                        {
                        }
                        try
                        {
                            strSQL = "ALTER TABLE " + strMonetYear.ToUpper() + " ADD  (EARLYBYADJUSTMENT Number(10,0))";
                            // EARLYBYADJUSTMENT and the four single columns after it each have
                            // their own try. A month table that already has one of them still gets
                            // the others.
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e)
                        {
                        }
                        try
                        {
                            strSQL = "ALTER TABLE " + strMonetYear.ToUpper() + " ADD  (LATEBYADJUSTMENT Number(10,0))";
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e)
                        {
                        }
                        try
                        {
                            strSQL = "ALTER TABLE " + strMonetYear.ToUpper() + " ADD (LATECOMEARLYGOINGADJUSTMENT Number(10,0))";
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e)
                        {
                        }
                        try
                        {
                            strSQL = "ALTER TABLE " + strMonetYear.ToUpper() + " ADD (DAILYLATELOP Number(10,0))";
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e)
                        {
                        }
                        try
                        {
                            strSQL = "ALTER TABLE " + strMonetYear.ToUpper() + " ADD (DAILYEARLYLOP Number(10,0))";
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e)
                        {
                        }
                        try
                        {

                            strSQL = "ALTER TABLE " + strMonetYear.ToUpper() + " ADD  (ISPREVERSEOVERTIMEOVERRIDE Number(10,0),TOTALDURATION Number(10,0),ApplicableSession VARCHAR2(50),OVERTIME1 Number(10,0),OVERTIME2 Number(10,0),BEGINTIME VARCHAR2(50),ENDTIME VARCHAR2(50),TOTALDURATIONINHHMM VARCHAR2(50),LATEGOINGINHHMM VARCHAR2(50),EARLYCOMINGINHHMM VARCHAR2(50),SHIFTDURATION Number(10,0),DEDUCTEDBREAKDURATION Number(10,0))";
                            // For the monthly tables, the override flag joins the twelve-column
                            // list, while the base table gets it together with ISOVERTIMEOVERRIDE
                            // at the start of the branch. One existing name here blocks all
                            // twelve.
                            eTime_ExecuteNonQuery(strSQL);
                        }
                        catch (Exception )
                        {

                        }
                        try
                        {
                            // The DeviceLogs name reuses the variable for the same month and is
                            // tried independently of the AttendanceLogs results.
                            strMonetYear = "DeviceLogs_" + dtMonthFromDate.Month + "_" + dtMonthFromDate.Year;
                            strSQL = "Alter table " + strMonetYear.ToUpper() + " Add  (LOGRECORDLOCATION VARCHAR2(1000))";
                            // LOGRECORDLOCATION is VARCHAR2(1000) on the monthly DeviceLogs
                            // tables, narrower than the SQL Server Varchar(3000).
                            eTime_ExecuteNonQuery(strSQL);
                        }
                        catch (Exception)
                        {
                        }

                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD (APPLIEDDATE DATE)";
                        // APPLIEDDATE and APPROVEDDECLINEDDATE are DATE columns on
                        // EMPLOYEELEAVEENTRIES, each added in its own block.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD (APPROVEDDECLINEDDATE DATE)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD (MANAGERREMARKS VARCHAR2(100))";
                        // This MANAGERREMARKS belongs to leave entries and is separate from the
                        // special entry column of the same name.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD (ISAUTODEDUCT NUMBER(10,0))";
                        // ISAUTODEDUCT is NUMBER(10,0) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD (LEAVESUBCATEGORY VARCHAR2(100))";
                        // LEAVESUBCATEGORY is VARCHAR2(100) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE EMPLOYEESPECIALENTRIES ADD (OutDoorType VARCHAR2(100))";
                        // This retries OUTDOORTYPE. It adds the column only if the earlier attempt
                        // threw.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (HALFDAY2DAYS VARCHAR2(100))";
                        // This is the second attempt at HALFDAY2DAYS, for databases where the
                        // first attempt threw.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (PARTIALDAY2 VARCHAR2(100))";
                        // PARTIALDAY2 is tried twice in this branch. The later, identical
                        // statement adds it only if this one threw.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (FLEXISHIFTNEXTDAYENDTIME VARCHAR2(100))";
                        // FLEXISHIFTNEXTDAYENDTIME is text, while ISFLEXISHIFTENDNEXTDAY, next, is
                        // a number flag.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (ISFLEXISHIFTENDNEXTDAY Number(10,0))";
                        // ISFLEXISHIFTENDNEXTDAY is a NUMBER(10,0) flag and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (ISPARTIALDAY2APPLICABLE Number(10,0))";
                        // ISPARTIALDAY2APPLICABLE is tried again after ATTENDANCELOCKON. On a
                        // table lacking it, whichever runs first adds the column.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (PARTIALDAY2 VARCHAR2(100))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (SHIFTSCHEDULETYPE VARCHAR2(100))";
                        // SHIFTSCHEDULETYPE is VARCHAR2(100) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (FLEXISHIFTDURATION Number(10,0))";
                        // FLEXISHIFTDURATION and FLEXISHIFTBREAKDURATION are in separate blocks,
                        // so either can be added without the other.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (FLEXISHIFTBREAKDURATION Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (HALFDAYSTARTFROM VARCHAR2(100))";
                        // HALFDAYSTARTFROM is VARCHAR2(100) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (BREAKPUNCHBEGINBEFORE Number(10,0))";
                        // BREAKPUNCHBEGINBEFORE and BREAKPUNCHENDAFTER have no 1 in their names,
                        // so they are columns separate from the BREAK1 set.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (BREAKPUNCHENDAFTER Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (TIMEGROUPID Number(10,0))";
                        // TIMEGROUPID is NUMBER(10,0) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (ISMARKHALFEARLYBY Number(10,0))";
                        // ISMARKHALFEARLYBY was already in the two-column list earlier. This
                        // single ALTER adds it only when that list threw.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // MARKHALFEARLYTIME is typed NUMBER here, while line 2550 adds it as
                        // VARCHAR2. Whichever runs second fails on the existing name.
                        strSQL = "ALTER TABLE SHIFTS ADD (MARKHALFEARLYTIME Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (BREAK1PUNCHBEGINBEFORE Number(10,0))";
                        // The BREAK1 columns are tried again, one per block. If the earlier
                        // three-column list threw because one of them existed, these add the
                        // absent ones one at a time, and those that exist throw and are ignored.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (BREAK1PUNCHENDAFTER Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (MINBREAK1DURATION Number(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (ATTENDANCELOCKON NUMBER(10,0))";
                        // ATTENDANCELOCKON is NUMBER(10,0) with no default.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE SHIFTS ADD (ISPARTIALDAY2APPLICABLE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (QUARTERDAYLEAVEDURATION NUMBER(10,0))";
                        // QUARTERDAYLEAVEDURATION is NUMBER(10,0) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE CATEGORIES ADD (ISBRLATEEARINSHIFT NUMBER(10,0))";
                        // ISBRLATEEARINSHIFT comes first in this block. If it already exists, the
                        // WEBURL drop and re-add are skipped and the stored URLs stay.
                        eTime_ExecuteNonQuery(strSQL);

                        // The drop runs before the add, so any stored WEBURL values are lost and
                        // the column returns as VARCHAR2(500). If the drop fails, the add is
                        // skipped.
                        strSQL = "ALTER TABLE MASTERSETTINGS DROP COLUMN WEBURL";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (WEBURL VARCHAR2(500))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (ODAPPLIEDBEFOREDAYS NUMBER(10,0))";
                        // ODAPPLIEDBEFOREDAYS is NUMBER(10,0) and added alone.
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE DATACOLLECTORSERVICE ADD (STARTFROMLASTRUNFORATTLOGS NUMBER(10,0))";
                        // STARTFROMLASTRUNFORATTLOGS gates the SMS column list, as in SQL Server,
                        // with Oracle DATE standing in for DateTime.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE DATACOLLECTORSERVICE ADD (SENDSMSISFIRSTIN NUMBER(10,0),SENDSMSFIRSTINSCHEDULEDTIME VARCHAR2(50),SENDSMSFORFIRSTINLASTRUN Date, SENDSMSISLASTOUT NUMBER(10,0),SENDSMSLASTOUTSCHEDULEDTIME VARCHAR2(50),SENDSMSFORLASTOUTLASTRUN Date, SENDSMSISNOPUNCHES NUMBER(10,0),SENDSMSNOPUNCHSCHEDULEDTIME VARCHAR2(50),SENDSMSFORNOPUNCHLASTRUN Date,SENDSMSALLINOUT NUMBER(10,0),SENDSMSINTERVAL NUMBER(10,0),SENDSMSFORALLINOUTLASTRUN Date)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        strSQL = "ALTER TABLE DATACOLLECTORSERVICE ADD (SENDMAILLATEEARLY NUMBER(10,0),SENDMAILLATEEARLYSCHTIME VARCHAR2(50),SENDMAILLATEEARLYLASTRUN Date, SENDMAILABSENT NUMBER(10,0),SENDMAILABSENTSCHTIME VARCHAR2(50),SENDMAILABSENTLASTRUN Date,ISCLEARAFTERDOWNLOAD NUMBER(10,0))";
                        // The late-early and absent mail columns and ISCLEARAFTERDOWNLOAD go in
                        // one list. Unlike the other branches, no slab rows follow.
                        eTime_ExecuteNonQuery(strSQL);


                    }
                    catch (Exception e)
                    {
                    }

                    try
                    {
                        strSQL = "ALTER TABLE CATEGORIES ADD (MINDIFFBETWEENTWOPUNCH NUMBER(10,0))";
                        // MINDIFFBETWEENTWOPUNCH and ISSDNAMEINPRECORDS share a block. The Oracle
                        // branch makes no TDS exemption inserts.
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (ISSDNAMEINPRECORDS NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e)
                    {
                    }
                }
                // This runs outside every try block, after whichever branch ran. The version
                // becomes 8.4 even if all steps failed, and then the method does nothing on later
                // calls. An exception here leaves the method.
                strSQL = "Update MasterSettings set Version='Pelvalio Smart Office Suite 8.4'";
                eTime_ExecuteNonQuery(strSQL);
                // The in-memory detail is updated only after the database update returns, so the
                // two agree.
                objMasterDetail.Version = "Pelvalio Smart Office Suite 8.4";

            }
            // The result is always an empty string, whether or not an upgrade ran.
            return "";
        }

    }
}
