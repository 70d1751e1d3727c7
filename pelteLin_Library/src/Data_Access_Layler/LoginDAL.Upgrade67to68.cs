/*
 * Upgrades the schema and data from the 6.7 version string to the 6.8 one, for whichever backend
 * DatabaseGlobal.DatabaseType names, through the inherited eTime_ helpers and the shared
 * objOleDbConnection. Statements passed stmPstmt run under the single transaction opened at the
 * start. Statements sent through the plain helpers run outside it, so a rollback does not undo
 * them. Control goes from one version read, to the transactional block whose last statements write
 * the new version, to a TransferLogstoMonthWiseTable call, to a long run of add-if-missing steps
 * that repeat many of that block's columns and tables, and then to a fill that touches only NULL
 * values. Because of that repetition, a database whose transactional block rolled back still gains
 * the columns and tables that the per-backend steps add one by one, while its stored version stays
 * at 6.7.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb ;
using System.Windows.Forms ;
using System.Data.SqlClient;
using System.Data.Sql;
using pelteLin;
using System.Management;
namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : pelteLin.DatabaseGlobal
    {
        /// <summary>
        /// Upgrades the schema from the 6.7 version string to the 6.8 one, and does nothing unless
        /// MasterSettings.Version holds the 6.7 string exactly. The work runs in three phases. The
        /// first is one transaction that adds the 6.8 schema and writes the new version. The second
        /// is a run of per-backend steps, each in its own try that ignores any exception. The third
        /// is a last pass over leave types that still have no LastLeaveCreditedOn. objMasterDetail
        /// is taken by ref only so its Version can be set to the 6.8 string; the method never reads
        /// it.
        /// </summary>
        private string OfficeSuite67to68(ref ClassObj.MasterDetail  objMasterDetail)
        {
            string sqlstr = string.Empty;
            string str = "";
            // Only one value is read for the comparison, but the Version UPDATE at the end of the
            // first phase has no WHERE clause and so writes to every MasterSettings row.
            sqlstr = "Select Version from MasterSettings";
            // The read runs before BeginTransaction on the plain helper, so it is not part of the
            // upgrade transaction and a later rollback has no effect on it.
            str = eTime_ExecuteScalar(sqlstr).ToString();
            // string.Equals(string) compares ordinally and case-sensitively. Different case or
            // spacing, or the 6.8 string left by a committed run, skips all three phases and falls
            // through to the return. Phases two and three also sit inside this block, so they run
            // only on the call that finds 6.7. Once 6.8 has been committed, no step of this method
            // runs again, including phase-two steps that failed.
            if (str.Equals("Pelvalio Smart Office Suite 6.7"))
            {
                // One transaction on objOleDbConnection covers every statement up to Commit. The
                // connection must already be open, because OleDbConnection.BeginTransaction throws
                // on a closed connection. Within this phase each ALTER or CREATE comes before the
                // UPDATE or INSERT that uses the new column or table, and that order has to hold
                // if steps are moved.
                OleDbTransaction stmPstmt = objOleDbConnection.BeginTransaction();
                // The try also covers the statements that follow Commit: the SQL Server index and
                // the leave type loop. A failure in either of those also lands in the catch below.
                try
                {
                    // Only a DatabaseType of exactly "MS Access" gets the Access dialect here
                    // (Text, YesNo, AUTOINCREMENT, #date# literals). Every other value takes the
                    // else branch, so SQL Server and Oracle both run the dbo/identity statements
                    // in this phase.
                    if (DatabaseGlobal.DatabaseType  == "MS Access")
                    {
                        // Every ALTER and CREATE in this phase expects its column or table to be
                        // missing. If any one already exists, that statement throws, the catch
                        // rolls back the whole phase, and the stored version stays 6.7. The
                        // per-backend steps after the catch then add what they can, one step at a
                        // time. No UPDATE follows this ALTER, so existing employees keep NULL in
                        // UIDNo, PANNo and VoterIdNo.
                        sqlstr = "ALTER TABLE Employees Add  UIDNo Text(50),PANNo Text(50),VoterIdNo Text(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // The new flag gets its value further down, after the CustomizeStatusCode
                        // seeding. Only the ALTER needs to come first; the UPDATE has no other
                        // dependency in between.
                        sqlstr = "ALTER TABLE MasterSettings Add IsUsePushDataCollectorService YesNo";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // On a new table the six seeded rows get ids 1 to 6 in insert order, 'P'
                        // first and 'RH' last. Each code starts mapped to itself, so the custom
                        // code equals the main code until it is changed. Nothing in the schema
                        // makes MainStatusCode unique; a second run of these inserts would store
                        // each pair twice, and the version check is what keeps them from running
                        // again.
                        sqlstr = "CREATE TABLE CustomizeStatusCode(CustomizeStatusCodeId  AUTOINCREMENT Not Null Primary key,MainStatusCode Text(50),CustomStatusCode Text(50))";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // Each seed pair is a separate statement on stmPstmt. A failure on any one
                        // of them rolls back the CREATE TABLE above along with the rest of the
                        // phase.
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('P','P')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('HP','HP')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('WOP','WOP')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('A','A')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('COFF','COFF')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('RH','RH')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // No is the Access boolean literal. The other branch stores the same
                        // setting as 0 in an int column.
                        sqlstr = "Update MasterSettings set IsUsePushDataCollectorService=No";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        //update SMSPassword
                        sqlstr = "update SMSSettings  set SMSPassword='<ENCRYPTED_SMS_PASSWORD>' where SMSPassword='Pelvalio'";
                        // Only rows whose SMSPassword equals the literal in the WHERE clause are
                        // rewritten. Any other stored password stays as it is, so running this
                        // again changes nothing.
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE Shifts Add IsMarkHalfDayTime YesNo,HalfDayDays text(50),MarkHalfDayTime text(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // HalfDayDays is a comma list with a trailing comma, '1,2,3,4,5,', so
                        // splitting it yields an empty last item. MarkHalfDayTime is stored as
                        // text in HH:mm form, not as a time. IsMarkHalfDayTime starts at 0 for
                        // every shift.
                        sqlstr = "Update Shifts set IsMarkHalfDayTime =0,HalfDayDays='1,2,3,4,5,',MarkHalfDayTime='11:00'";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // ApplicableSession is set to an empty string, not left NULL, by the
                        // stamping UPDATE that follows.
                        sqlstr = "ALTER TABLE EmployeeLeaveEntries Add LastModifiedDate DateTime,ApplicableSession text(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // Stamps every existing row with the local time of this call, to the
                        // minute: yyyy-MM-dd HH:mm on the 24-hour clock, with seconds dropped,
                        // inside Access #...# date delimiters. DateTime.Now is read again for each
                        // statement, so two tables stamped in one run can differ by a minute.
                        sqlstr = "Update EmployeeLeaveEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#,ApplicableSession=''";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE EmployeeSpecialEntries Add LastModifiedDate DateTime,ApplicableSession text(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeSpecialEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#,ApplicableSession=''";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE MultiShiftEmployeeShift Add LastModifiedDate DateTime";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeSpecialEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE MultiShiftEmployeeShift Add ToDate DateTime";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // Existing assignments become one-day ranges. ToDate takes each row's own
                        // Shiftdate, so no existing row is left with a NULL end.
                        sqlstr = "Update MultiShiftEmployeeShift set ToDate=Shiftdate";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);


                        sqlstr = "ALTER TABLE Devices Add MasterDeviceId Number,CompanyId Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // Existing devices get 0 for both new ids instead of NULL.
                        sqlstr = "Update Devices set MasterDeviceId=0,CompanyId=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE ParallelDatabaseExportDetails Add IsEmpDeviceCodeUnique YesNo, IsEmpCodeUnique YesNo, IsLogDateUnique YesNo, IsLogTimeUnique YesNo, IsLogDateTimeUnique YesNo, IsRFIDUnique YesNo";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // On Access the YesNo flags are set with the No literal; the other branch
                        // sets the same flags to 0 as int.
                        sqlstr = "Update ParallelDatabaseExportDetails set IsEmpDeviceCodeUnique=No,IsEmpCodeUnique=No,IsLogDateUnique=No,IsLogTimeUnique=No,IsLogDateTimeUnique=No,IsRFIDUnique=No";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // In the Access branch none of these fifteen LeaveTypes columns gets a
                        // value inside the transaction. They are filled only by the per-leave-type
                        // loop that runs after Commit.
                        sqlstr = "ALTER TABLE LeaveTypes Add AllotOnMonthDay Text(50),AllotmentType Text(50),IsLeaveEncashment YesNo,LeaveEncashmentMinBalance double,IsLossOfPay YesNo, AllotFrom Text(50),AllotAfterDaysEmployment Number,IncreaseLeaveBy Float,EmploymentCompleted Number,AvailFrom Text(50),AvailAfterDaysEmployment Number,LastLeaveCreditedOn DateTime,LeaveTypeEffFrom Text(50),GraceDaysForConfirmation Number,GraceDaysEmploymentCompleted Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // Widening to double keeps existing whole-number limits and lets them hold
                        // fractions such as 1.5.
                        sqlstr = "ALTER TABLE LeaveTypes alter column YearlyLimit double";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // CarryForwardLimit is widened the same way as YearlyLimit. The two are
                        // separate statements, but both are on stmPstmt, so a failure in either
                        // rolls back both.
                        sqlstr = "ALTER TABLE LeaveTypes alter column CarryForwardLimit double";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // Every column except the id is NOT NULL. An insert must therefore supply
                        // the employee, the leave type, both dates and the credited amount, or it
                        // fails.
                        sqlstr = "Create table EmployeeLeaveCreditHistory(EmployeeLeaveCreditHistoryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, LeaveTypeId Number not null, CreditedDate DateTime not null, CreditedCycle DateTime not null, Credited Double not null)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // Like the credit history table, every column except the AUTOINCREMENT id
                        // is NOT NULL.
                        sqlstr = "Create table EmpAutoLeaveAllotHistory(EmpAutoLeaveAllotHistoryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, LeaveTypeId Number not null, AutoAllotedOn DateTime not null)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);


                        sqlstr = "ALTER TABLE LeaveTypes alter column CarryForwardLimit double";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // The UPDATE that follows starts every balance row at 0, which Access
                        // reads as No in a YesNo column.
                        sqlstr = "ALTER TABLE EmployeesLeavesBalance Add  IsLeaveCarryForwarded YesNo";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeesLeavesBalance set  IsLeaveCarryForwarded=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // Employees must already have a ShiftGroupId column; this only resets it.
                        // Existing group assignments are cleared to 0, and 0 never matches a
                        // ShiftGroups row because AUTOINCREMENT ids start at 1.
                        sqlstr = "Update Employees set  ShiftGroupId=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // If ShiftGroups already exists, this CREATE throws and the whole first
                        // phase rolls back. The phase-two ShiftGroups steps attempt the same
                        // CREATE again without a transaction.
                        sqlstr = "CREATE TABLE ShiftGroups(ShiftGroupId  AUTOINCREMENT Not Null Primary key,ShiftIds Text,ShiftGroupSName Text(50),ShiftGroupFName Text(50))";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // EmployeeId has no foreign key, so the schema does not tie history rows
                        // to an existing Employees row. Both history tables are created empty and
                        // nothing in this method fills them.
                        sqlstr = "CREATE TABLE EmployeeHistory(EmployeeHistoryId  AUTOINCREMENT Not Null Primary key,EmployeeId Number,EmployeeDetails Text,UpdatedOn DateTime)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "CREATE TABLE LeaveTypeHistory(LeaveTypeHistoryId  AUTOINCREMENT Not Null Primary key,LeaveTypeId Number,LeaveTypeDetails Text,UpdatedOn DateTime)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // No primary key or unique constraint, so the schema allows several rows
                        // for the same CategoryId and LeaveTypeId.
                        sqlstr = "CREATE TABLE LeaveAllotmentByCategoryId(CategoryId Number Not Null,LeaveTypeId Number,IsLeaveEncashment YesNo,LeaveEncashmentMinBalance double,IsLossOfPay YesNo,AllotAfterDaysEmployment Number,IncreaseLeaveBy Float,EmploymentCompleted Number,YearlyLimit Number)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE EmployeeLeaveEntries Add LeaveApplicationStatus Text(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // The status comes from IsApproved: 0 gives 'Applied' and 1 gives
                        // 'Approved'. Rows with any other IsApproved value, or NULL, keep a NULL
                        // status. ODApplicationStatus below follows the same rule.
                        sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Applied' where IsApproved=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Approved' where IsApproved=1";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE EmployeeSpecialEntries Add ODApplicationStatus Text(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Applied' where IsApproved=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Approved' where IsApproved=1";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // EmploymentStatus has no key or unique constraint, so every INSERT adds a
                        // row. The two values are seeded once per committed run.
                        sqlstr = "CREATE TABLE EmploymentStatus(Status Text(50))";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert Into EmploymentStatus(Status) values('Working')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert Into EmploymentStatus(Status) values('Resigned')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // No UPDATE follows in either first-phase branch, so existing export rows
                        // keep NULL here. After a commit, the phase-two step for this column
                        // throws at its ALTER and skips its zeroing UPDATE, so the NULLs stay.
                        sqlstr = "ALTER TABLE ParallelDatabaseExportDetails ADD IsRFIDNoWithIssueNoUnique Number";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                    }
                    else
                    {
                        // SQL Server dialect for the same changes: int stands in for YesNo and
                        // Number, varchar for Text, and identity(1,1) for AUTOINCREMENT. Tables
                        // are created in the dbo schema, while the INSERTs and UPDATEs name them
                        // without a schema.
                        sqlstr = "ALTER TABLE Employees Add  UIDNo varchar(50),PANNo varchar(50),VoterIdNo varchar(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // This int flag gets 0 further down, once the CustomizeStatusCode seeds
                        // are in place.
                        sqlstr = "ALTER TABLE MasterSettings Add IsUsePushDataCollectorService int";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // The SQL Server branch creates ShiftGroups here, earlier than the Access
                        // branch does. Nothing else in this phase reads ShiftGroups, so its place
                        // in the order is free.
                        sqlstr = "CREATE TABLE dbo.CustomizeStatusCode(CustomizeStatusCodeId  Int identity(1,1),MainStatusCode varchar(50),CustomStatusCode varchar(50),CONSTRAINT CustomizeStatusCode_PK PRIMARY KEY (CustomizeStatusCodeId))";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "CREATE TABLE dbo.ShiftGroups(ShiftGroupId Int identity(1,1),ShiftIds varchar(250),ShiftGroupSName varchar(50),ShiftGroupFName varchar(50),CONSTRAINT ShiftGroups_PK PRIMARY KEY (ShiftGroupID))";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // Same six seed pairs in the same order as the Access branch. The identity
                        // column fills CustomizeStatusCodeId, so on a new table the ids run from 1
                        // to 6.
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('P','P')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('HP','HP')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('WOP','WOP')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('A','A')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('COFF','COFF')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert into CustomizeStatusCode(MainStatusCode,CustomStatusCode) values('RH','RH')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update MasterSettings set IsUsePushDataCollectorService=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        //update SMSPassword
                        sqlstr = "update SMSSettings  set SMSPassword='<ENCRYPTED_SMS_PASSWORD>' where SMSPassword='Pelvalio'";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // IsMarkHalfDayTime is an int that holds 0 or 1 where Access uses YesNo.
                        // The defaults in the next UPDATE match the Access branch.
                        sqlstr = "ALTER TABLE Shifts Add IsMarkHalfDayTime int,HalfDayDays varchar(50),MarkHalfDayTime varchar(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update Shifts set IsMarkHalfDayTime =0,HalfDayDays='1,2,3,4,5,',MarkHalfDayTime='11:00'";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE EmployeeLeaveEntries Add LastModifiedDate DateTime,ApplicableSession varchar(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // SQL Server form of the same stamp. The text goes in as a quoted string
                        // and the server converts it to DateTime.
                        sqlstr = "Update EmployeeLeaveEntries set LastModifiedDate='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "',ApplicableSession=''";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE EmployeeSpecialEntries Add LastModifiedDate DateTime,ApplicableSession varchar(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeSpecialEntries set LastModifiedDate='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "',ApplicableSession=''";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // This branch adds only ToDate to MultiShiftEmployeeShift, and then gives
                        // existing rows a one-day range as on Access.
                        sqlstr = "ALTER TABLE MultiShiftEmployeeShift Add ToDate DateTime";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update MultiShiftEmployeeShift set ToDate=Shiftdate";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // int ids that start at 0 for every existing device, as in the Access
                        // branch.
                        sqlstr = "ALTER TABLE Devices Add MasterDeviceId int,CompanyId int";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update Devices set MasterDeviceId=0,CompanyId=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // Six int flags that the next UPDATE starts at 0, matching No on Access.
                        sqlstr = "ALTER TABLE ParallelDatabaseExportDetails Add IsEmpDeviceCodeUnique int, IsEmpCodeUnique int, IsLogDateUnique int, IsLogTimeUnique int, IsLogDateTimeUnique int, IsRFIDUnique int";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update ParallelDatabaseExportDetails set IsEmpDeviceCodeUnique=0,IsEmpCodeUnique=0,IsLogDateUnique=0,IsLogTimeUnique=0,IsLogDateTimeUnique=0,IsRFIDUnique=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE LeaveTypes Add AllotOnMonthDay varchar(50),AllotmentType varchar(50),IsLeaveEncashment int,LeaveEncashmentMinBalance float,IsLossOfPay int, AllotFrom varchar(50),AllotAfterDaysEmployment int,IncreaseLeaveBy float,EmploymentCompleted int,AvailFrom varchar(50),AvailAfterDaysEmployment int,LastLeaveCreditedOn DateTime,LeaveTypeEffFrom varchar(50),GraceDaysForConfirmation int,GraceDaysEmploymentCompleted int";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // These defaults are written to every leave type as soon as the columns
                        // exist. After Commit, the per-leave-type loop overwrites the same columns
                        // again, choosing the current-year or previous-year anchor.
                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + System.DateTime.Now.Year + "-01-01#,LeaveTypeEffFrom='2015-01-01',GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // float on SQL Server is double precision by default, so these limits can
                        // hold fractions as the Access double columns do.
                        sqlstr = "ALTER TABLE LeaveTypes alter column YearlyLimit float";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "ALTER TABLE LeaveTypes alter column CarryForwardLimit float";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // This form has an identity id but no primary key constraint, unlike the
                        // Access form.
                        sqlstr = "Create table dbo.EmployeeLeaveCreditHistory(EmployeeLeaveCreditHistoryId int identity(1,1), EmployeeId int not null, LeaveTypeId int not null, CreditedDate DateTime not null, CreditedCycle DateTime not null, Credited float not null)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // Like the credit history table in this branch, EmpAutoLeaveAllotHistory
                        // has an identity id but no primary key constraint.
                        sqlstr = "Create table dbo.EmpAutoLeaveAllotHistory(EmpAutoLeaveAllotHistoryId int identity(1,1), EmployeeId int not null, LeaveTypeId int not null, AutoAllotedOn DateTime not null)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);


                        // The int column starts at 0 for every balance row, standing in for the
                        // Access No.
                        sqlstr = "ALTER TABLE EmployeesLeavesBalance Add  IsLeaveCarryForwarded int";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeesLeavesBalance set  IsLeaveCarryForwarded=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        // Same reset on the other backends. identity(1,1) starts ShiftGroups ids
                        // at 1, so 0 matches no group.
                        sqlstr = "Update Employees set  ShiftGroupId=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // On SQL Server, EmployeeDetails and LeaveTypeDetails are capped at 1000
                        // characters. A longer value makes the insert fail rather than being cut.
                        sqlstr = "CREATE TABLE dbo.EmployeeHistory(EmployeeHistoryId int  identity(1,1),EmployeeId int,EmployeeDetails varchar(1000),UpdatedOn DateTime)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "CREATE TABLE dbo.LeaveTypeHistory(LeaveTypeHistoryId int  identity(1,1),LeaveTypeId int,LeaveTypeDetails varchar(1000),UpdatedOn DateTime)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // Unlike the Access form, CategoryId allows NULL here, and the table still
                        // has no key.
                        sqlstr = "CREATE TABLE dbo.LeaveAllotmentByCategoryId(CategoryId int,LeaveTypeId int,IsLeaveEncashment int,LeaveEncashmentMinBalance float,IsLossOfPay int,AllotAfterDaysEmployment int,IncreaseLeaveBy Float,EmploymentCompleted int,YearlyLimit int)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE EmployeeLeaveEntries Add LeaveApplicationStatus varchar(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Applied' where IsApproved=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Approved' where IsApproved=1";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE EmployeeSpecialEntries Add ODApplicationStatus varchar(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Applied' where IsApproved=0";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Approved' where IsApproved=1";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // The EmploymentStatus CREATE comes before the
                        // ParallelDatabaseExportDetails ALTER and the seed INSERTs come after it.
                        // Only the CREATE has to precede the INSERTs.
                        sqlstr = "CREATE TABLE dbo.EmploymentStatus(Status varchar(50))";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "ALTER TABLE ParallelDatabaseExportDetails ADD IsRFIDNoWithIssueNoUnique int";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        sqlstr = "Insert Into EmploymentStatus(Status) values('Working')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        sqlstr = "Insert Into EmploymentStatus(Status) values('Resigned')";
                        this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);

                        // Each (EmployeeId, AttendanceDate) pair keeps only its row with the
                        // highest AttendanceLogId; every other row of that pair is counted and
                        // then deleted. For example, rows 10, 14 and 15 for one employee on one
                        // date leave only row 15. A pair with a single row is never touched. The
                        // delete runs inside the transaction, so a later failure in this phase
                        // brings the deleted rows back.
                        sqlstr = "SELECT count(*) FROM AttendanceLogs WHERE AttendanceLogId NOT IN (SELECT MAX(AttendanceLogId) FROM AttendanceLogs GROUP BY EmployeeId,AttendanceDate)";
                        // count(*) comes back as a different numeric type on different backends,
                        // and Convert.ToInt64 accepts any of them. A count of zero skips the
                        // delete.
                        Int64 int32 = Convert.ToInt64(eTime_ExecuteScalarWithTransaction(sqlstr, stmPstmt));
                        if (int32 > 0)
                        {
                            // The DELETE repeats the subquery used for the count. Both run inside
                            // the same transaction, so the rows removed are the ones just counted.
                            sqlstr = "DELETE  FROM AttendanceLogs WHERE AttendanceLogId NOT IN (SELECT MAX(AttendanceLogId) FROM AttendanceLogs GROUP BY EmployeeId,AttendanceDate)";
                            this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                        }   



                    }
                    // The new version is written inside the same transaction, so it persists only
                    // when every statement before it succeeded. Any failure rolls the phase back
                    // and leaves 6.7 stored, which makes the next call attempt the whole upgrade
                    // again. objMasterDetail.Version is set before Commit runs.
                    sqlstr = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.8'";
                    this.eTime_ExecuteNonQueryWithTransaction(sqlstr, stmPstmt);
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 6.8";
                    stmPstmt.Commit();

                    if (DatabaseGlobal.DatabaseType == "SQL Server")
                    {
                        // A unique index on (AttendanceDate, EmployeeId) can be built only when no
                        // pair occurs twice, so the duplicate delete above has to run and commit
                        // first. With IGNORE_DUP_KEY = ON, SQL Server later discards an insert
                        // that repeats an existing pair, with a warning, instead of failing the
                        // statement. This runs after Commit, outside the transaction, and only
                        // when DatabaseType is exactly "SQL Server".
                        sqlstr = "CREATE UNIQUE NONCLUSTERED INDEX IX_AttendanceDate_EmployeeId ON AttendanceLogs ( AttendanceDate ASC,EmployeeId ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]";
                        this.eTime_ExecuteNonQuery(sqlstr);
                    }

                    // Fills the new LeaveTypes settings for every leave type, overwriting whatever
                    // those columns hold. The anchor depends on whether EmployeesLeavesBalance has
                    // any row for the leave type in the current year. With such a row,
                    // LastLeaveCreditedOn and LeaveTypeEffFrom become 1 January of the current
                    // year; without one, 1 January of the year before. Run in year Y, a leave type
                    // with balances for Y gets Y-01-01, and one without gets (Y-1)-01-01.
                    sqlstr = "Select * from LeaveTypes";
                    DataTable dtLeaveTypes = new DataTable();
                    // eTime_FillDataTable takes no transaction. It runs after Commit, so it sees
                    // the committed columns.
                    this.eTime_FillDataTable(sqlstr, "", dtLeaveTypes);
                    foreach (DataRow dr in dtLeaveTypes.Rows)
                    {
                        // The text form of LeaveTypeId is pasted into each statement as it stands,
                        // so the id has to be a plain number for the SQL to parse.
                        string leavetypeid = dr["LeaveTypeId"].ToString();
                        sqlstr = "Select count(*) from EmployeesLeavesBalance where LeaveTypeId=" + leavetypeid + " and LeaveYear=" + DateTime.Now.Year + "";
                        // Convert.ToInt16 throws OverflowException when the count exceeds 32767,
                        // which ends this try at its catch. A count of 0 picks the previous-year
                        // anchor.
                        int bocount = Convert.ToInt16(this.eTime_ExecuteScalar(sqlstr));
                        if (bocount > 0)
                            sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + DateTime.Now.Year + "-01-01#,LeaveTypeEffFrom=#" + DateTime.Now.Year + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                        else
                            sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + (DateTime.Now.Year - 1) + "-01-01#,LeaveTypeEffFrom=#" + (DateTime.Now.Year - 1) + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                        // Each leave type is updated by its own statement outside any transaction.
                        // An exception part way through leaves the earlier leave types already
                        // written, and ends the loop at the catch.
                        this.eTime_ExecuteNonQuery(sqlstr);
                    }
                }
                catch (Exception ex)
                {
                    // Rollback undoes every statement of this phase that ran on the transaction.
                    // The exception is neither rethrown nor recorded. Execution then continues to
                    // TransferLogstoMonthWiseTable and phase two whether or not the commit
                    // happened.
                    stmPstmt.Rollback();
                }

                // Runs on every call that found the 6.7 string, after phase one has either
                // committed or rolled back. Its effects are not part of the transaction above.
                TransferLogstoMonthWiseTable();
                 {
                    // Phase two: each step is an ALTER or CREATE followed by the UPDATEs or
                    // INSERTs that fill it, all in one try with an empty catch and no transaction.
                    // If the column or table already exists, the first statement throws and the
                    // rest of that try is skipped. That way defaults never overwrite values that a
                    // committed phase one or an earlier run already set. If the first statement
                    // succeeds and a later one throws, the new column stays NULL in existing rows.
                    // One step's failure never stops the next step.
                    if (DatabaseGlobal.DatabaseType == "MS Access")
                    {
                        // The first Access step. Every step below stands alone: its ALTER or
                        // CREATE decides whether the UPDATEs or INSERTs in the same try run at
                        // all.
                        try
                        {
                            {
                                // The UPDATE has no WHERE, so every MasterSettings row gets 365,
                                // and only when the column is new.
                                sqlstr = "ALTER TABLE MasterSettings Add ODAppliedBeforeDays Number";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings set ODAppliedBeforeDays=365";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Existing devices get a count of 0 only when the column is new.
                                // An existing column makes the ALTER throw first, so stored counts
                                // are left as they are.
                                sqlstr = "ALTER TABLE Devices Add DownloadedLogCount Number";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Devices set DownloadedLogCount=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // EmployeesAudit repeats the Employees column list, including
                                // UIDNo, PANNo and VoterIdNo from phase one, plus
                                // MultiShiftGroupId, LastUpdatedOn and EffectiveFrom. It has no
                                // key, so one employee can have any number of audit rows. Once the
                                // table exists, later runs see this CREATE throw.
                                sqlstr = "CREATE TABLE EmployeesAudit(EmployeeId int,EmployeeName Text(50) NOT NULL,\tEmployeeCode Text(50) NOT NULL,\tStringCode Text(50) NULL,\tNumericCode Number NULL,\tGender Text(255) NOT NULL,\tCompanyId Number NOT NULL,\tDepartmentId Number NOT NULL,\tDesignation Text(255) NULL,\tCategoryId Number NOT NULL,\tDOJ datetime NULL,\tDOR datetime NULL,\tDOC datetime NULL,\tEmployeeCodeInDevice Text(50) NOT NULL,\tEmployeeRFIDNumber Text(255) NULL,\tEmployementType Text(255) NOT NULL,\tStatus Text(255) NOT NULL,\tEmployeeDevicePassword Text(50) NULL,\tEmployeeDeviceGroup Text(50) NULL,\tFatherName Text(255) NULL,\tMotherName Text(255) NULL,\tResidentialAddress Text(255) NULL,\tPermanentAddress Text(255) NULL,\tContactNo Text(255) NULL,\tEmail Text(255) NULL,\tDOB datetime NULL,\tPlaceOfBirth Text(255) NULL,\tNomenee1 Text(255) NULL,\tNomenee2 Text(255) NULL,\tRemarks ntext NULL,\tRecordStatus Number NULL,\tC1 Text(255) NULL,\tC2 Text(255) NULL,\tC3 Text(255) NULL,\tC4 Text(255) NULL,\tC5 Text(255) NULL,\tC6 Text(255) NULL,\tC7 Text(255) NULL,\tLocation Text(255) NULL,\tBLOODGROUP Text(255) NULL,\tWorkPlace Text(255) NULL,\tExtensionNo Text(255) NULL,\tLoginName Text(255) NULL,\tLoginPassword Text(255) NULL,\tGrade Text(255) NULL,\tTeam Text(255) NULL,\tIsRecieveNotification Number NULL,\tHolidayGroup Number NULL,\tShiftGroupId Number NULL,\tLastModifiedBy Text(50) NULL,\tShiftRotationMasterId Number NULL,\tReportTo Text(100) NULL,\tShiftType Text(50) NULL,\tOfficialPhone Text(50) NULL,\tOfficialMobile Text(50) NULL,\tPersonaleMailID Text(50) NULL,\tUIDNo Text(50) NULL,\tPANNo Text(50) NULL,\tVoterIdNo Text(50) NULL,MultiShiftGroupId Number Null,LastUpdatedOn DateTime Null,EffectiveFrom DateTime Null)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // On Access this ALTER repeats columns that phase one adds. After
                                // a committed phase one it throws, and the loop in this try is
                                // skipped; the loop after Commit has already filled those columns.
                                // When phase one rolled back, this step adds the columns and runs
                                // the loop itself.
                                sqlstr = "ALTER TABLE LeaveTypes Add AllotOnMonthDay Text(50),AllotmentType Text(50),IsLeaveEncashment YesNo,LeaveEncashmentMinBalance double,IsLossOfPay YesNo, AllotFrom Text(50),AllotAfterDaysEmployment Number,IncreaseLeaveBy Float,EmploymentCompleted Number,AvailFrom Text(50),AvailAfterDaysEmployment Number,LastLeaveCreditedOn DateTime,LeaveTypeEffFrom Text(50),GraceDaysForConfirmation Number,GraceDaysEmploymentCompleted Number";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Select * from LeaveTypes";
                                DataTable dtLeaveTypes = new DataTable();
                                this.eTime_FillDataTable(sqlstr, "", dtLeaveTypes);
                                foreach (DataRow dr in dtLeaveTypes.Rows)
                                {
                                    string leavetypeid = dr["LeaveTypeId"].ToString();

                                    sqlstr = "Select count(*) from EmployeesLeavesBalance where LeaveTypeId=" + leavetypeid + " and LeaveYear=" + DateTime.Now.Year + "";
                                    // Same current-year or previous-year rule as the loop after
                                    // Commit. Here it runs only when this step's ALTER added the
                                    // columns.
                                    int bocount = Convert.ToInt16(this.eTime_ExecuteScalar(sqlstr));
                                    if (bocount > 0)
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + DateTime.Now.Year + "-01-01#,LeaveTypeEffFrom=#" + DateTime.Now.Year + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    else
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + (DateTime.Now.Year - 1) + "-01-01#,LeaveTypeEffFrom=#" + (DateTime.Now.Year - 1) + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    this.eTime_ExecuteNonQuery(sqlstr);
                                }
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Both ALTERs share one try. If EmployeeSpecialEntries already has
                                // any of these columns, this step does not alter
                                // EmployeeLeaveEntries either. No defaults follow, so existing
                                // rows keep NULL in all three columns.
                                sqlstr = "ALTER TABLE EmployeeSpecialEntries Add  AppliedDate DateTime,ApprovedDeclinedDate DateTime,ManagerRemarks Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "ALTER TABLE EmployeeLeaveEntries Add  AppliedDate DateTime,ApprovedDeclinedDate DateTime,ManagerRemarks Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Attendance locking starts off, as 0, for every settings row, but
                                // only when the column is new.
                                sqlstr = "ALTER TABLE MasterSettings Add  IsLockAttendance Number";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings  set IsLockAttendance=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // AttendanceLockOn starts at 1 when it is new. The last statement
                                // of the method also turns any stored 0 into 1.
                                sqlstr = "ALTER TABLE MasterSettings Add  AttendanceLockOn Number";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings  set AttendanceLockOn=1";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Every category starts at 0 for IsContiLateByWithEarlyBy when the
                                // column is new.
                                sqlstr = "ALTER TABLE Categories Add  IsContiLateByWithEarlyBy Number";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Categories set  IsContiLateByWithEarlyBy = 0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // All four AttendanceLogs columns are added in one statement. If
                                // any one already exists, the statement fails and this step adds
                                // and defaults none of them. ApplicableSession gets no default.
                                sqlstr = "ALTER TABLE AttendanceLogs Add ApplicableSession Text(50),LateByAdjustment Number,EarlyByAdjustment Number,LateComEarlygoingAdjustment Number";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "update AttendanceLogs set LateByAdjustment=0,EarlyByAdjustment=0,LateComEarlygoingAdjustment=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Adds the column without a value. QuarterDayLeaveDuration gets
                                // 120 only from the DEFAULTGROUPBYREPORTS step below, which runs
                                // its UPDATE only when that column is new.
                                sqlstr = "ALTER TABLE MasterSettings Add  QuarterDayLeaveDuration Number";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE MasterSettings Add DEFAULTGROUPBYREPORTS Text(50)";
                                eTime_ExecuteNonQuery(sqlstr);

                                // This UPDATE also sets QuarterDayLeaveDuration. When
                                // DEFAULTGROUPBYREPORTS is new but QuarterDayLeaveDuration already
                                // existed, a stored duration is replaced by 120.
                                sqlstr = "Update MasterSettings  set QuarterDayLeaveDuration=120,DEFAULTGROUPBYREPORTS='Department Wise'";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE ParallelDatabaseExportDetails ADD IsRFIDNoWithIssueNoUnique Number";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update ParallelDatabaseExportDetails set IsRFIDNoWithIssueNoUnique=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // This is the same CREATE as in the first phase. The Employees
                                // reset in this try runs only when the table is created here, so a
                                // committed first phase means no second reset. A later step
                                // repeats this CREATE and reset, and at most one of the two can
                                // succeed.
                                sqlstr = "CREATE TABLE ShiftGroups(ShiftGroupId  AUTOINCREMENT Not Null Primary key,ShiftIds Text,ShiftGroupSName Text(50),ShiftGroupFName Text(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Marks every existing special entry 'Official', but only when
                                // OutDoorType is newly added.
                                sqlstr = "ALTER TABLE EmployeeSpecialEntries Add OutDoorType text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set OutDoorType='Official'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // These columns are first-phase columns. After a commit the ALTER
                                // throws and the stamp is not rewritten, so rows keep the
                                // first-phase stamp and ApplicableSession value.
                                sqlstr = "ALTER TABLE EmployeeLeaveEntries Add LastModifiedDate DateTime,ApplicableSession text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#,ApplicableSession=''";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Same rule for EmployeeSpecialEntries: the stamp and the empty
                                // ApplicableSession are written only when the columns are new
                                // here.
                                sqlstr = "ALTER TABLE EmployeeSpecialEntries Add LastModifiedDate DateTime,ApplicableSession text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#,ApplicableSession=''";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Creates LeaveAllotmentByCategoryId only where it is missing. An
                                // existing table keeps its own structure and rows.
                                sqlstr = "CREATE TABLE LeaveAllotmentByCategoryId(CategoryId Number Not Null,LeaveTypeId Number,IsLeaveEncashment YesNo,LeaveEncashmentMinBalance double,IsLossOfPay YesNo,AllotAfterDaysEmployment Number,IncreaseLeaveBy Float,EmploymentCompleted Number,YearlyLimit Number)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // A table created here has CreditedCycle NOT NULL, so the
                                // add-column step that follows then throws on it and is ignored.
                                sqlstr = "Create table EmployeeLeaveCreditHistory(EmployeeLeaveCreditHistoryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, LeaveTypeId Number not null, CreditedDate DateTime not null, CreditedCycle DateTime not null, Credited Double not null)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Covers EmployeeLeaveCreditHistory tables created without
                                // CreditedCycle. The added column allows NULL, so old rows need no
                                // value. Where the table was created with CreditedCycle NOT NULL,
                                // this ALTER throws and is ignored.
                                sqlstr = "ALTER TABLE EmployeeLeaveCreditHistory Add CreditedCycle DateTime null";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Creates EmpAutoLeaveAllotHistory only where it is missing. Its
                                // NOT NULL columns match the first-phase form.
                                sqlstr = "Create table EmpAutoLeaveAllotHistory(EmpAutoLeaveAllotHistoryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, LeaveTypeId Number not null, AutoAllotedOn DateTime not null)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // IsLeaveCarryForwarded and the ShiftGroupId reset share a try, so
                                // an existing IsLeaveCarryForwarded column also skips the reset.
                                sqlstr = "ALTER TABLE EmployeesLeavesBalance Add  IsLeaveCarryForwarded Number";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeesLeavesBalance set  IsLeaveCarryForwarded=0";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Creates the table only if it is missing, and creates it empty.
                                // Nothing in this method back-fills history rows.
                                sqlstr = "CREATE TABLE EmployeeHistory(EmployeeHistoryId  AUTOINCREMENT Not Null Primary key,EmployeeId Number,EmployeeDetails Text,UpdatedOn DateTime)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "CREATE TABLE LeaveTypeHistory(LeaveTypeHistoryId  AUTOINCREMENT Not Null Primary key,LeaveTypeId Number,LeaveTypeDetails Text,UpdatedOn DateTime)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // The phase-two copy of the status back-fill runs only when the
                                // column is new, so statuses written after the column was added
                                // are never overwritten.
                                sqlstr = "ALTER TABLE EmployeeLeaveEntries Add LeaveApplicationStatus Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Applied' where IsApproved=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Approved' where IsApproved=1";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EmployeeSpecialEntries Add ODApplicationStatus Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Applied' where IsApproved=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Approved' where IsApproved=1";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // The seed INSERTs share a try with the CREATE, so they run only
                                // when the table is created here. An existing table makes the
                                // CREATE throw, and no extra 'Working' or 'Resigned' rows are
                                // added.
                                sqlstr = "CREATE TABLE EmploymentStatus(Status Text(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Insert Into EmploymentStatus(Status) values('Working')";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Insert Into EmploymentStatus(Status) values('Resigned')";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // No UPDATE follows, matching the first phase, so a newly added
                                // column is NULL for every existing employee.
                                sqlstr = "ALTER TABLE Employees Add  UIDNo Text(50),PANNo Text(50),VoterIdNo Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Repeats the earlier ShiftGroups step. Whichever of the two
                                // creates the table also runs the only ShiftGroupId reset that
                                // phase two performs.
                                sqlstr = "CREATE TABLE ShiftGroups(ShiftGroupId  AUTOINCREMENT Not Null Primary key,ShiftIds Text,ShiftGroupSName Text(50),ShiftGroupFName Text(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Both column changes share one try. If the YearlyLimit ALTER
                                // throws, this step does not widen CarryForwardLimit.
                                sqlstr = "ALTER TABLE LeaveTypes alter column YearlyLimit double";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "ALTER TABLE LeaveTypes alter column CarryForwardLimit double";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE ParallelDatabaseExportDetails Add IsEmpDeviceCodeUnique YesNo, IsEmpCodeUnique YesNo, IsLogDateUnique YesNo, IsLogTimeUnique YesNo, IsLogDateTimeUnique YesNo, IsRFIDUnique YesNo";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ParallelDatabaseExportDetails set IsEmpDeviceCodeUnique=No,IsEmpCodeUnique=No,IsLogDateUnique=No,IsLogTimeUnique=No,IsLogDateTimeUnique=No,IsRFIDUnique=No";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                // Two ALTERs share this try. If the ParallelDatabaseExportDetails
                                // columns already exist, this step does not add or zero the
                                // Devices columns, even when Devices lacks them.
                                sqlstr = "ALTER TABLE Devices Add MasterDeviceId Number,CompanyId Number";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Devices set MasterDeviceId=0,CompanyId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Every category starts at 0 for IsDeductBreakDuInOTWOHP, and only
                                // when the column is new.
                                sqlstr = "ALTER TABLE Categories Add IsDeductBreakDuInOTWOHP Number";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Categories set IsDeductBreakDuInOTWOHP=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Existing shifts get IsFlexiShiftEndNextDay 0 and the end time
                                // '00:00' as text.
                                sqlstr = "ALTER TABLE Shifts Add IsFlexiShiftEndNextDay Number,FlexiShiftNextDayEndTime Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Shifts set IsFlexiShiftEndNextDay=0,FlexiShiftNextDayEndTime='00:00'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // HalfDay2Days uses the same list form as HalfDayDays, trailing
                                // comma included. PartialDay2 starts as the text 'Saturday'.
                                sqlstr = "ALTER TABLE Shifts Add IsPartialDay2Applicable Number,PartialDay2 Text(50),HalfDay2Days Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Shifts set IsPartialDay2Applicable =0,PartialDay2 ='Saturday',HalfDay2Days ='1,2,3,4,5,'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Each value has three $-separated parts, for example True, UIDNo
                                // and UID No; Field38 starts empty. These four columns are a
                                // separate step from Field34, so an existing column in one step
                                // does not block the other.
                                sqlstr = "ALTER TABLE ExcelAttendanceLogs_Report Add Field35 Text(50),Field36 Text(50),Field37 Text(50),Field38 Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ExcelAttendanceLogs_Report set Field35='True$UIDNo$UID No',Field36='True$PANNo$PAN No',Field37='True$VoterIdNo$Voter IdNo',Field38=''";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Field34 uses the same three-part $ form as Field35 to Field37
                                // and points at EmployeeCodeInDevice.
                                sqlstr = "ALTER TABLE ExcelAttendanceLogs_Report Add Field34 Text(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ExcelAttendanceLogs_Report set Field34='True$EmployeeCodeInDevice$Employee Device Code'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                    }
                    else if (DatabaseGlobal.DatabaseType == "SQL Server")
                    {
                        // Only a DatabaseType of exactly "SQL Server" reaches these steps. From
                        // here the types are int where Access uses Number or YesNo, and varchar or
                        // nvarchar where it uses Text.
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE MasterSettings Add ODAppliedBeforeDays int";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings set ODAppliedBeforeDays=365";
                                this.eTime_ExecuteNonQuery(sqlstr);

                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE Devices Add DownloadedLogCount int";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Devices set DownloadedLogCount=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // SQL Server form of EmployeesAudit. Its column list has to stay
                                // in step with the Access and Oracle forms for the audit rows to
                                // line up across backends.
                                sqlstr = "CREATE TABLE dbo.EmployeesAudit(EmployeeId int  NOT NULL,\tEmployeeName nvarchar(50) NOT NULL,\tEmployeeCode nvarchar(50) NOT NULL,\tStringCode nvarchar(50) NULL,\tNumericCode int NULL,\tGender nvarchar(255) NOT NULL,\tCompanyId int NOT NULL,\tDepartmentId int NOT NULL,\tDesignation nvarchar(255) NULL,\tCategoryId int NOT NULL,\tDOJ datetime NULL,\tDOR datetime NULL,\tDOC datetime NULL,\tEmployeeCodeInDevice nvarchar(50) NOT NULL,\tEmployeeRFIDNumber nvarchar(255) NULL,\tEmployementType nvarchar(255) NOT NULL,\tStatus nvarchar(255) NOT NULL,\tEmployeeDevicePassword nvarchar(50) NULL,\tEmployeeDeviceGroup nvarchar(50) NULL,\tFatherName nvarchar(255) NULL,\tMotherName nvarchar(255) NULL,\tResidentialAddress nvarchar(255) NULL,\tPermanentAddress nvarchar(255) NULL,\tContactNo nvarchar(255) NULL,\tEmail nvarchar(255) NULL,\tDOB datetime NULL,\tPlaceOfBirth nvarchar(255) NULL,\tNomenee1 nvarchar(255) NULL,\tNomenee2 nvarchar(255) NULL,\tRemarks ntext NULL,\tRecordStatus int NULL,\tC1 nvarchar(255) NULL,\tC2 nvarchar(255) NULL,\tC3 nvarchar(255) NULL,\tC4 nvarchar(255) NULL,\tC5 nvarchar(255) NULL,\tC6 nvarchar(255) NULL,\tC7 nvarchar(255) NULL,\tLocation nvarchar(255) NULL,\tBLOODGROUP nvarchar(255) NULL,\tWorkPlace nvarchar(255) NULL,\tExtensionNo nvarchar(255) NULL,\tLoginName nvarchar(255) NULL,\tLoginPassword nvarchar(255) NULL,\tGrade nvarchar(255) NULL,\tTeam nvarchar(255) NULL,\tIsRecieveNotification int NULL,\tHolidayGroup int NULL,\tShiftGroupId int NULL,\tLastModifiedBy nvarchar(50) NULL,\tShiftRotationMasterId int NULL,\tReportTo varchar(500) NULL,\tShiftType varchar(50) NULL,\tOfficialPhone varchar(50) NULL,\tOfficialMobile varchar(50) NULL,\tPersonaleMailID varchar(50) NULL,\tUIDNo varchar(50) NULL,\tPANNo varchar(50) NULL,\tVoterIdNo varchar(50) NULL,MultiShiftGroupId int Null,LastUpdatedOn DateTime Null,EffectiveFrom DateTime Null)\t";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Only the SQL Server and Oracle branches add
                                // IsBiometricAttendance and WEBURL; this method adds neither
                                // column on Access. Existing settings rows get
                                // IsBiometricAttendance = 1.
                                sqlstr = "ALTER TABLE MasterSettings Add IsBiometricAttendance int,WEBURL varchar(50)";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "update MasterSettings set IsBiometricAttendance=1,WEBURL='http://localhost:81'";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // ManagerRemarks is varchar(200) here and in the Oracle form but
                                // Text(50) on Access, so remarks longer than 50 characters fit
                                // only on the first two. The two ALTERs share one try, as on
                                // Access.
                                sqlstr = "ALTER TABLE EmployeeSpecialEntries Add  AppliedDate DateTime,ApprovedDeclinedDate DateTime,ManagerRemarks varchar(200)";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "ALTER TABLE EmployeeLeaveEntries Add  AppliedDate DateTime,ApprovedDeclinedDate DateTime,ManagerRemarks varchar(200)";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE MasterSettings Add  IsLockAttendance int";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings  set IsLockAttendance=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE MasterSettings Add  AttendanceLockOn int";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings  set AttendanceLockOn=1";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE Categories Add  IsContiLateByWithEarlyBy int";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Categories set  IsContiLateByWithEarlyBy = 0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Adds only three columns. LateComEarlygoingAdjustment has its own
                                // step below, so it can still be added and zeroed when these three
                                // already exist.
                                sqlstr = "ALTER TABLE AttendanceLogs Add ApplicableSession varchar(50),LateByAdjustment int,EarlyByAdjustment int";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "update AttendanceLogs set LateByAdjustment=0,EarlyByAdjustment=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Zeroes LateComEarlygoingAdjustment only when this step adds it.
                                // A column that already exists keeps its stored values.
                                sqlstr = "ALTER TABLE AttendanceLogs Add LateComEarlygoingAdjustment int";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "update AttendanceLogs set LateComEarlygoingAdjustment=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // On SQL Server both columns are added in one statement. Either
                                // both are new and get their defaults, or, if either exists, the
                                // statement fails and neither is added here.
                                sqlstr = "ALTER TABLE MasterSettings Add  QuarterDayLeaveDuration int,DEFAULTGROUPBYREPORTS varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings  set QuarterDayLeaveDuration=120,DEFAULTGROUPBYREPORTS='Department Wise'";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // The loop below runs only if the ALTER before it succeeds. If any
                                // listed column already exists, the try stops at the ALTER and no
                                // leave type is updated by this step.
                                sqlstr = "ALTER TABLE LeaveTypes Add AllotOnMonthDay Text(50),AllotmentType Text(50),IsLeaveEncashment YesNo,LeaveEncashmentMinBalance double,IsLossOfPay YesNo, AllotFrom Text(50),AllotAfterDaysEmployment Number,IncreaseLeaveBy Float,EmploymentCompleted Number,AvailFrom Text(50),AvailAfterDaysEmployment Number,LastLeaveCreditedOn DateTime,LeaveTypeEffFrom Text(50),GraceDaysForConfirmation Number,GraceDaysEmploymentCompleted Number";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Select * from LeaveTypes";
                                DataTable dtLeaveTypes = new DataTable();
                                this.eTime_FillDataTable(sqlstr, "", dtLeaveTypes);
                                foreach (DataRow dr in dtLeaveTypes.Rows)
                                {
                                    string leavetypeid = dr["LeaveTypeId"].ToString();

                                    sqlstr = "Select count(*) from EmployeesLeavesBalance where LeaveTypeId=" + leavetypeid + " and LeaveYear=" + DateTime.Now.Year + "";
                                    int bocount = Convert.ToInt16(this.eTime_ExecuteScalar(sqlstr));
                                    if (bocount > 0)
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + DateTime.Now.Year + "-01-01#,LeaveTypeEffFrom=#" + DateTime.Now.Year + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    else
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + (DateTime.Now.Year - 1) + "-01-01#,LeaveTypeEffFrom=#" + (DateTime.Now.Year - 1) + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    eTime_ExecuteNonQuery(sqlstr);
                                }

                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE ParallelDatabaseExportDetails ADD IsRFIDNoWithIssueNoUnique int";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update ParallelDatabaseExportDetails set IsRFIDNoWithIssueNoUnique=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EmployeeSpecialEntries Add OutDoorType varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set OutDoorType='Official'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // When phase one committed, ShiftGroups already exists with
                                // ShiftIds varchar(250) and this CREATE throws. The 50-character
                                // width applies only where the table did not yet exist. The
                                // ShiftGroupId reset in the same try is skipped along with it.
                                sqlstr = "CREATE TABLE dbo.ShiftGroups(ShiftGroupId Int identity(1,1),ShiftIds varchar(50),ShiftGroupSName varchar(50),ShiftGroupFName varchar(50),CONSTRAINT ShiftGroups_PK PRIMARY KEY (ShiftGroupID))";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EmployeeLeaveEntries Add LastModifiedDate DateTime,ApplicableSession varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#,ApplicableSession=''";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EmployeeSpecialEntries Add LastModifiedDate DateTime,ApplicableSession varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#,ApplicableSession=''";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Created only where missing. CategoryId allows NULL here, as in
                                // the first-phase SQL Server form.
                                sqlstr = "CREATE TABLE dbo.LeaveAllotmentByCategoryId(CategoryId int,LeaveTypeId int,IsLeaveEncashment int,LeaveEncashmentMinBalance float,IsLossOfPay int,AllotAfterDaysEmployment int,IncreaseLeaveBy Float,EmploymentCompleted int,YearlyLimit int)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // A table created here has CreditedCycle NOT NULL, so the
                                // add-column step that follows throws and is ignored whenever this
                                // step succeeds.
                                sqlstr = "Create table dbo.EmployeeLeaveCreditHistory(EmployeeLeaveCreditHistoryId int identity(1,1), EmployeeId int not null, LeaveTypeId int not null, CreditedDate DateTime not null, CreditedCycle DateTime not null, Credited float not null)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // SQL Server form of the same rule: it only adds a nullable
                                // CreditedCycle where the table lacks it, and an existing column
                                // makes it a no-op.
                                sqlstr = "ALTER TABLE EmployeeLeaveCreditHistory Add CreditedCycle DateTime null";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        // Identity id with no primary key constraint, as in the first-phase SQL
                        // Server form.
                        try
                        {
                            {
                                sqlstr = "Create table dbo.EmpAutoLeaveAllotHistory(EmpAutoLeaveAllotHistoryId int identity(1,1), EmployeeId int not null, LeaveTypeId int not null, AutoAllotedOn DateTime not null)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // As on Access, the ShiftGroupId reset runs only when
                                // IsLeaveCarryForwarded is new in this step.
                                sqlstr = "ALTER TABLE EmployeesLeavesBalance Add  IsLeaveCarryForwarded int";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeesLeavesBalance set  IsLeaveCarryForwarded=0";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "CREATE TABLE dbo.EmployeeHistory(EmployeeHistoryId int  identity(1,1),EmployeeId int,EmployeeDetails varchar(1000),UpdatedOn DateTime)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "CREATE TABLE dbo.LeaveTypeHistory(LeaveTypeHistoryId int  identity(1,1),LeaveTypeId int,LeaveTypeDetails varchar(1000),UpdatedOn DateTime)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EmployeeLeaveEntries Add LeaveApplicationStatus varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Applied' where IsApproved=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Approved' where IsApproved=1";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EmployeeSpecialEntries Add ODApplicationStatus varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Applied' where IsApproved=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Approved' where IsApproved=1";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "CREATE TABLE dbo.EmploymentStatus(Status varchar(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Insert Into EmploymentStatus(Status) values('Working')";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Insert Into EmploymentStatus(Status) values('Resigned')";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE Employees Add  UIDNo varchar(50),PANNo varchar(50),VoterIdNo varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "CREATE TABLE dbo.ShiftGroups(ShiftGroupId Int identity(1,1),ShiftIds varchar(50),ShiftGroupSName varchar(50),ShiftGroupFName varchar(50),CONSTRAINT ShiftGroups_PK PRIMARY KEY (ShiftGroupID))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // The two column changes share one try, so a failure on
                                // YearlyLimit skips CarryForwardLimit.
                                sqlstr = "ALTER TABLE LeaveTypes alter column YearlyLimit float";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "ALTER TABLE LeaveTypes alter column CarryForwardLimit float";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Same rule as the LeaveTypes step above: its loop depends on this
                                // ALTER succeeding. So it runs at most once per database, and only
                                // while none of the listed columns exist.
                                sqlstr = "ALTER TABLE LeaveTypes Add AllotOnMonthDay varchar(50),AllotmentType varchar(50),IsLeaveEncashment int,LeaveEncashmentMinBalance float,IsLossOfPay int, AllotFrom varchar(50),AllotAfterDaysEmployment int,IncreaseLeaveBy float,EmploymentCompleted int,AvailFrom varchar(50),AvailAfterDaysEmployment int,LastLeaveCreditedOn DateTime,LeaveTypeEffFrom varchar(50),GraceDaysForConfirmation int,GraceDaysEmploymentCompleted int";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Select * from LeaveTypes";
                                DataTable dtLeaveTypes = new DataTable();
                                this.eTime_FillDataTable(sqlstr, "", dtLeaveTypes);
                                foreach (DataRow dr in dtLeaveTypes.Rows)
                                {
                                    string leavetypeid = dr["LeaveTypeId"].ToString();
                                    sqlstr = "Select count(*) from EmployeesLeavesBalance where LeaveTypeId=" + leavetypeid + " and LeaveYear=" + DateTime.Now.Year + "";
                                    int bocount = Convert.ToInt16(this.eTime_ExecuteScalar(sqlstr));
                                    if (bocount > 0)
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + DateTime.Now.Year + "-01-01#,LeaveTypeEffFrom=#" + DateTime.Now.Year + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    else
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + (DateTime.Now.Year - 1) + "-01-01#,LeaveTypeEffFrom=#" + (DateTime.Now.Year - 1) + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    eTime_ExecuteNonQuery(sqlstr);
                                }
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // The Devices columns depend on this export-flag ALTER succeeding.
                                // If the flags already exist, Devices is not altered here even
                                // when it lacks MasterDeviceId and CompanyId.
                                sqlstr = "ALTER TABLE ParallelDatabaseExportDetails Add IsEmpDeviceCodeUnique int, IsEmpCodeUnique int, IsLogDateUnique int, IsLogTimeUnique int, IsLogDateTimeUnique int, IsRFIDUnique int";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ParallelDatabaseExportDetails set IsEmpDeviceCodeUnique=0,IsEmpCodeUnique=0,IsLogDateUnique=0,IsLogTimeUnique=0,IsLogDateTimeUnique=0,IsRFIDUnique=0";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "ALTER TABLE Devices Add MasterDeviceId int,CompanyId int";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Devices set MasterDeviceId=0,CompanyId=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE Categories Add IsDeductBreakDuInOTWOHP int";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Categories set IsDeductBreakDuInOTWOHP=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE Shifts Add IsFlexiShiftEndNextDay int,FlexiShiftNextDayEndTime varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Shifts set IsFlexiShiftEndNextDay=0,FlexiShiftNextDayEndTime='00:00'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // PartialDay2 and HalfDay2Days are nvarchar here, while the Access
                                // form uses Text and the Oracle form VARCHAR2. Defaults match
                                // across all three.
                                sqlstr = "ALTER TABLE Shifts Add IsPartialDay2Applicable int,PartialDay2 nvarchar(50),HalfDay2Days nvarchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Shifts set IsPartialDay2Applicable =0,PartialDay2 ='Saturday',HalfDay2Days ='1,2,3,4,5,'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE ExcelAttendanceLogs_Report Add Field35 nvarchar(50),Field36 nvarchar(50),Field37 nvarchar(50),Field38 nvarchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ExcelAttendanceLogs_Report set Field35='True$UIDNo$UID No',Field36='True$PANNo$PAN No',Field37='True$VoterIdNo$Voter IdNo',Field38=''";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                sqlstr = "ALTER TABLE ExcelAttendanceLogs_Report Add Field34 varchar(50)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ExcelAttendanceLogs_Report set Field34='True$EmployeeCodeInDevice$Employee Device Code'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                    }
                    else if (DatabaseGlobal.DatabaseType.ToLower() == "oracle")
                     {
                        // The Oracle branch is chosen by a lower-cased compare, so any casing of
                        // the word matches, while the Access and SQL Server tests above are exact.
                        // A DatabaseType that matches none of the three skips phase two entirely.
                        try
                        {
                            {
                                // Oracle folds unquoted identifiers to upper case, so the
                                // upper-case names in the DDL and the mixed-case names in the
                                // UPDATEs refer to the same columns. The parenthesised ADD ( ... )
                                // form used below is how Oracle adds several columns in one ALTER.
                                sqlstr = "ALTER TABLE Devices Add DOWNLOADEDLOGCOUNT NUMBER(10,0)";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Devices set DownloadedLogCount=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Oracle form of EmployeesAudit: dates are DATE and REMARKS is
                                // NVARCHAR2(255), so remarks longer than 255 characters do not fit
                                // here.
                                sqlstr = "CREATE TABLE EMPLOYEESAUDIT(EMPLOYEEID NUMBER(10,0)  NOT NULL,\tEMPLOYEENAME VARCHAR2(50) NOT NULL,\tEMPLOYEECODE VARCHAR2(50) NOT NULL,\tSTRINGCODE VARCHAR2(50) NULL,\tNUMERICCODE NUMBER(10,0) NULL,\tGENDER VARCHAR2(255) NOT NULL,\tCOMPANYID NUMBER(10,0) NOT NULL,\tDEPARTMENTID NUMBER(10,0) NOT NULL,\tDESIGNATION VARCHAR2(255) NULL,\tCATEGORYID NUMBER(10,0) NOT NULL,\tDOJ Date NULL,\tDOR Date NULL,\tDOC Date NULL,\tEMPLOYEECODEINDEVICE VARCHAR2(50) NOT NULL,\tEMPLOYEERFIDNUMBER VARCHAR2(255) NULL,\tEMPLOYEMENTTYPE VARCHAR2(255) NOT NULL,\tSTATUS VARCHAR2(255) NOT NULL,\tEMPLOYEEDEVICEPASSWORD VARCHAR2(50) NULL,\tEMPLOYEEDEVICEGROUP VARCHAR2(50) NULL,\tFATHERNAME VARCHAR2(255) NULL,\tMOTHERNAME VARCHAR2(255) NULL,\tRESIDENTIALADDRESS VARCHAR2(255) NULL,\tPERMANENTADDRESS VARCHAR2(255) NULL,\tCONTACTNO VARCHAR2(255) NULL,\tEMAIL VARCHAR2(255) NULL,\tDOB Date NULL,\tPLACEOFBIRTH VARCHAR2(255) NULL,\tNOMENEE1 VARCHAR2(255) NULL,\tNOMENEE2 VARCHAR2(255) NULL,\tREMARKS NVARCHAR2(255) NULL,\tRECORDSTATUS NUMBER(10,0) NULL,\tC1 VARCHAR2(255) NULL,\tC2 VARCHAR2(255) NULL,\tC3 VARCHAR2(255) NULL,\tC4 VARCHAR2(255) NULL,\tC5 VARCHAR2(255) NULL,\tC6 VARCHAR2(255) NULL,\tC7 VARCHAR2(255) NULL,\tLOCATION VARCHAR2(255) NULL,\tBLOODGROUP VARCHAR2(255) NULL,\tWORKPLACE VARCHAR2(255) NULL,\tEXTENSIONNO VARCHAR2(255) NULL,\tLOGINNAME VARCHAR2(255) NULL,\tLOGINPASSWORD VARCHAR2(255) NULL,\tGRADE VARCHAR2(255) NULL,\tTEAM VARCHAR2(255) NULL,\tISRECIEVENOTIFICATION NUMBER(10,0) NULL,\tHOLIDAYGROUP NUMBER(10,0) NULL,\tSHIFTGROUPID NUMBER(10,0) NULL,\tLASTMODIFIEDBY VARCHAR2(50) NULL,\tSHIFTROTATIONMASTERID NUMBER(10,0) NULL,\tREPORTTO VARCHAR2(500) NULL,\tSHIFTTYPE VARCHAR2(50) NULL,\tOFFICIALPHONE VARCHAR2(50) NULL,\tOFFICIALMOBILE VARCHAR2(50) NULL,\tPERSONALEMAILID VARCHAR2(50) NULL,\tUIDNO VARCHAR2(50) NULL,\tPANNO VARCHAR2(50) NULL,\tVOTERIDNO VARCHAR2(50) NULL,MULTISHIFTGROUPID Number(10,0) NULL,LASTUPDATEDON DATE NULL,EFFECTIVEFROM DATE NULL)";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                // Oracle accepts the parenthesised ADD for a single column as
                                // well. The 365 default is written only when the column is new.
                                sqlstr = "ALTER TABLE MASTERSETTINGS Add (ODAPPLIEDBEFOREDAYS NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings set ODAppliedBeforeDays=365";
                                eTime_ExecuteNonQuery(sqlstr);

                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                // Same defaults as the SQL Server step: IsBiometricAttendance 1
                                // and the same WEBURL text for every settings row.
                                sqlstr = "ALTER TABLE MASTERSETTINGS Add (ISBIOMETRICATTENDANCE NUMBER(10,0),WEBURL VARCHAR2(50))";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "update MasterSettings set IsBiometricAttendance=1,WEBURL='http://localhost:81'";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                // ManagerRemarks is VARCHAR2(200), as on SQL Server. The two
                                // tables are altered in one try, so an existing column on the
                                // first table skips the second.
                                sqlstr = "ALTER TABLE EMPLOYEESPECIALENTRIES ADD(  APPLIEDDATE DATE,APPROVEDDECLINEDDATE DATE,MANAGERREMARKS VARCHAR2(200))";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD(  APPLIEDDATE DATE,APPROVEDDECLINEDDATE DATE,MANAGERREMARKS VARCHAR2(200))";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                sqlstr = "ALTER TABLE MASTERSETTINGS ADD(  ISLOCKATTENDANCE NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings  set IsLockAttendance=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                sqlstr = "ALTER TABLE MASTERSETTINGS ADD(  ATTENDANCELOCKON NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings  set AttendanceLockOn=1";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                sqlstr = "ALTER TABLE CATEGORIES ADD(  ISCONTILATEBYWITHEARLYBY NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Categories set  IsContiLateByWithEarlyBy = 0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                // As on Access, all four AttendanceLogs columns come in one ALTER,
                                // so this step adds all of them or none of them.
                                sqlstr = "ALTER TABLE ATTENDANCELOGS ADD( APPLICABLESESSION VARCHAR2(50),LATEBYADJUSTMENT NUMBER(10,0),EARLYBYADJUSTMENT NUMBER(10,0),LATECOMEARLYGOINGADJUSTMENT NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "update AttendanceLogs set LateByAdjustment=0,EarlyByAdjustment=0,LateComEarlygoingAdjustment=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }


                        try
                        {
                            {
                                sqlstr = "ALTER TABLE MASTERSETTINGS ADD(  QUARTERDAYLEAVEDURATION NUMBER(10,0),DEFAULTGROUPBYREPORTS VARCHAR2(50))";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update MasterSettings  set QuarterDayLeaveDuration=120,DEFAULTGROUPBYREPORTS='Department Wise'";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                // Oracle form of the LeaveTypes step. The loop runs only when the
                                // parenthesised ADD succeeds, that is, only while none of these
                                // columns exist yet.
                                sqlstr = "ALTER TABLE LEAVETYPES ADD( ALLOTONMONTHDAY varchar2(50),ALLOTMENTTYPE varchar2(50),ISLEAVEENCASHMENT NUMBER(10,0),LEAVEENCASHMENTMINBALANCE FLOAT(126),ISLOSSOFPAY NUMBER(10,0), ALLOTFROM varchar2(50),ALLOTAFTERDAYSEMPLOYMENT NUMBER(10,0),INCREASELEAVEBY FLOAT(126),EMPLOYMENTCOMPLETED NUMBER(10,0),AVAILFROM varchar2(50),AVAILAFTERDAYSEMPLOYMENT NUMBER(10,0),LASTLEAVECREDITEDON DATE,LEAVETYPEEFFFROM varchar2(50),GRACEDAYSFORCONFIRMATION NUMBER(10,0),GRACEDAYSEMPLOYMENTCOMPLETED NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Select * from LeaveTypes";
                                DataTable dtLeaveTypes = new DataTable();
                                this.eTime_FillDataTable(sqlstr, "", dtLeaveTypes);
                                foreach (DataRow dr in dtLeaveTypes.Rows)
                                {
                                    string leavetypeid = dr["LeaveTypeId"].ToString();

                                    sqlstr = "Select count(*) from EmployeesLeavesBalance where LeaveTypeId=" + leavetypeid + " and LeaveYear=" + DateTime.Now.Year + "";
                                    int bocount = Convert.ToInt16(this.eTime_ExecuteScalar(sqlstr));
                                    if (bocount > 0)
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + DateTime.Now.Year + "-01-01#,LeaveTypeEffFrom=#" + DateTime.Now.Year + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    else
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + (DateTime.Now.Year - 1) + "-01-01#,LeaveTypeEffFrom=#" + (DateTime.Now.Year - 1) + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    eTime_ExecuteNonQuery(sqlstr);
                                }
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                sqlstr = "ALTER TABLE PARALLELDATABASEEXPORTDETAILS ADD( ISRFIDNOWITHISSUENOUNIQUE NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update ParallelDatabaseExportDetails set IsRFIDNoWithIssueNoUnique=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EMPLOYEESPECIALENTRIES ADD( OUTDOORTYPE VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set OutDoorType='Official'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // SHIFTGROUPID is a plain NUMBER primary key with no identity or
                                // sequence, so code that inserts ShiftGroups rows on Oracle must
                                // supply the id.
                                sqlstr = "CREATE TABLE SHIFTGROUPS(SHIFTGROUPID NUMBER(10,0) ,SHIFTIDS VARCHAR2(50),SHIFTGROUPSNAME VARCHAR2(50),SHIFTGROUPFNAME VARCHAR2(50),CONSTRAINT SHIFTGROUPS_PK PRIMARY KEY (SHIFTGROUPID))";
                                this.eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD( LASTMODIFIEDDATE DATE,APPLICABLESESSION VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#,ApplicableSession=''";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EMPLOYEESPECIALENTRIES ADD( LASTMODIFIEDDATE DATE,APPLICABLESESSION VARCHAR2(50))";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set LastModifiedDate=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "#,ApplicableSession=''";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                // CATEGORYID allows NULL here, unlike the Access form, and the
                                // table has no key.
                                sqlstr = "CREATE TABLE LEAVEALLOTMENTBYCATEGORYID(CATEGORYID NUMBER(10,0),LEAVETYPEID NUMBER(10,0),ISLEAVEENCASHMENT NUMBER(10,0),LEAVEENCASHMENTMINBALANCE FLOAT(126),ISLOSSOFPAY NUMBER(10,0),ALLOTAFTERDAYSEMPLOYMENT NUMBER(10,0),INCREASELEAVEBY FLOAT(126),EMPLOYMENTCOMPLETED NUMBER(10,0),YEARLYLIMIT NUMBER(10,0))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // EMPAUTOLEAVEALLOTHISTORYID has neither identity nor primary key.
                                // Ids come from the inserting code, and repeated ids are not
                                // rejected.
                                sqlstr = "CREATE TABLE EMPAUTOLEAVEALLOTHISTORY(EMPAUTOLEAVEALLOTHISTORYID NUMBER(10,0) , EMPLOYEEID NUMBER(10,0) NOT NULL, LEAVETYPEID NUMBER(10,0) NOT NULL, AUTOALLOTEDON DATE NOT NULL)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Only adds the column to an existing table. If
                                // EMPLOYEELEAVECREDITHISTORY is absent or already has
                                // CREDITEDCYCLE, the ALTER throws and is ignored.
                                sqlstr = "ALTER TABLE EMPLOYEELEAVECREDITHISTORY ADD( CREDITEDCYCLE DATE NULL)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // On Oracle this CREATE comes after the add-column step, the
                                // reverse of the other two backends. On a database without the
                                // table, the ALTER fails first and this CREATE then makes the
                                // table with CREDITEDCYCLE NOT NULL. EMPLOYEELEAVECREDITHISTORYID
                                // has no identity or key, so callers supply the id.
                                sqlstr = "CREATE TABLE EMPLOYEELEAVECREDITHISTORY(EMPLOYEELEAVECREDITHISTORYID NUMBER(10,0) , EMPLOYEEID NUMBER(10,0) NOT NULL, LEAVETYPEID NUMBER(10,0) NOT NULL, CREDITEDDATE DATE NOT NULL, CREDITEDCYCLE DATE NOT NULL, CREDITED FLOAT(126) NOT NULL)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EMPLOYEESLEAVESBALANCE ADD(  ISLEAVECARRYFORWARDED NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeesLeavesBalance set  IsLeaveCarryForwarded=0";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                // As with the other Oracle history tables, the id column here is a
                                // plain NUMBER with no identity or key.
                                sqlstr = "CREATE TABLE EMPLOYEEHISTORY(EMPLOYEEHISTORYID NUMBER(10,0)  ,EMPLOYEEID NUMBER(10,0),EMPLOYEEDETAILS VARCHAR2(1000),UPDATEDON DATE)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                // LEAVETYPEHISTORYID is a plain NUMBER with no identity or key,
                                // like EMPLOYEEHISTORYID.
                                sqlstr = "CREATE TABLE LEAVETYPEHISTORY(LEAVETYPEHISTORYID NUMBER(10,0)  ,LEAVETYPEID NUMBER(10,0),LEAVETYPEDETAILS VARCHAR2(1000),UPDATEDON DATE)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }

                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EMPLOYEELEAVEENTRIES ADD( LEAVEAPPLICATIONSTATUS VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Applied' where IsApproved=0";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeLeaveEntries set LeaveApplicationStatus='Approved' where IsApproved=1";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EMPLOYEESPECIALENTRIES ADD( ODAPPLICATIONSTATUS VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Applied' where IsApproved=0";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update EmployeeSpecialEntries set ODApplicationStatus='Approved' where IsApproved=1";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "CREATE TABLE EMPLOYMENTSTATUS(STATUS VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Insert into EmploymentStatus(Status) values('Working')";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Insert into EmploymentStatus(Status) values('Resigned')";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EMPLOYEES ADD(  UIDNO VARCHAR2(50),PANNO VARCHAR2(50),VOTERIDNO VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Repeats the earlier SHIFTGROUPS step, so at most one of the two
                                // creates the table and runs its Employees reset.
                                sqlstr = "CREATE TABLE SHIFTGROUPS(SHIFTGROUPID NUMBER(10,0) ,SHIFTIDS VARCHAR2(50),SHIFTGROUPSNAME VARCHAR2(50),SHIFTGROUPFNAME VARCHAR2(50),CONSTRAINT SHIFTGROUPS_PK PRIMARY KEY (SHIFTGROUPID))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Employees set  ShiftGroupId=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // Oracle changes a column type with MODIFY rather than ALTER
                                // COLUMN. Both statements share one try, so a failure on
                                // YEARLYLIMIT skips CARRYFORWARDLIMIT.
                                sqlstr = "ALTER TABLE LEAVETYPES MODIFY YEARLYLIMIT FLOAT(126)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "ALTER TABLE LEAVETYPES MODIFY CARRYFORWARDLIMIT FLOAT(126)";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                // The same ALTER as the earlier Oracle LeaveTypes step, so this
                                // step can succeed only where that one failed. Its loop then
                                // applies the same anchor rule.
                                sqlstr = "ALTER TABLE LEAVETYPES ADD( ALLOTONMONTHDAY VARCHAR2(50),ALLOTMENTTYPE VARCHAR2(50),ISLEAVEENCASHMENT NUMBER(10,0),LEAVEENCASHMENTMINBALANCE FLOAT(126),ISLOSSOFPAY NUMBER(10,0), ALLOTFROM VARCHAR2(50),ALLOTAFTERDAYSEMPLOYMENT NUMBER(10,0),INCREASELEAVEBY FLOAT(126),EMPLOYMENTCOMPLETED NUMBER(10,0),AVAILFROM VARCHAR2(50),AVAILAFTERDAYSEMPLOYMENT NUMBER(10,0),LASTLEAVECREDITEDON DATE,LEAVETYPEEFFFROM VARCHAR2(50),GRACEDAYSFORCONFIRMATION NUMBER(10,0),GRACEDAYSEMPLOYMENTCOMPLETED NUMBER(10,0))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Select * from LeaveTypes";
                                DataTable dtLeaveTypes = new DataTable();
                                this.eTime_FillDataTable(sqlstr, "", dtLeaveTypes);
                                foreach (DataRow dr in dtLeaveTypes.Rows)
                                {
                                    string leavetypeid = dr["LeaveTypeId"].ToString();
                                    sqlstr = "Select count(*) from EmployeesLeavesBalance where LeaveTypeId=" + leavetypeid + " and LeaveYear=" + DateTime.Now.Year + "";
                                    int bocount = Convert.ToInt16(this.eTime_ExecuteScalar(sqlstr));
                                    if (bocount > 0)
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + DateTime.Now.Year + "-01-01#,LeaveTypeEffFrom=#" + DateTime.Now.Year + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    else
                                        sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + (DateTime.Now.Year - 1) + "-01-01#,LeaveTypeEffFrom=#" + (DateTime.Now.Year - 1) + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid;
                                    eTime_ExecuteNonQuery(sqlstr);
                                }
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE PARALLELDATABASEEXPORTDETAILS ADD( ISEMPDEVICECODEUNIQUE NUMBER(10,0), ISEMPCODEUNIQUE NUMBER(10,0), ISLOGDATEUNIQUE NUMBER(10,0), ISLOGTIMEUNIQUE NUMBER(10,0), ISLOGDATETIMEUNIQUE NUMBER(10,0), ISRFIDUNIQUE NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ParallelDatabaseExportDetails set IsEmpDeviceCodeUnique=0,IsEmpCodeUnique=0,IsLogDateUnique=0,IsLogTimeUnique=0,IsLogDateTimeUnique=0,IsRFIDUnique=0";
                                eTime_ExecuteNonQuery(sqlstr);

                                sqlstr = "ALTER TABLE DEVICES ADD( MASTERDEVICEID NUMBER(10,0),COMPANYID NUMBER(10,0))";
                                eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Devices set MasterDeviceId=0,CompanyId=0";
                                eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE CATEGORIES Add (ISDEDUCTBREAKDUINOTWOHP NUMBER(10,0))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Categories set IsDeductBreakDuInOTWOHP=0";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE SHIFTS Add (ISFLEXISHIFTENDNEXTDAY NUMBER(10,0),FlexiShiftNextDayEndTime VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Shifts set IsFlexiShiftEndNextDay=0,FLEXISHIFTNEXTDAYENDTIME='00:00'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE SHIFTS Add (ISPARTIALDAY2APPLICABLE NUMBER(10,0),PARTIALDAY2 VARCHAR2(50),HALFDAY2DAYS VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update Shifts set IsPartialDay2Applicable =0,PartialDay2 ='Saturday',HalfDay2Days ='1,2,3,4,5,'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EXCELATTENDANCELOGS_REPORT Add (FIELD34 VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ExcelAttendanceLogs_Report set Field34='True$EmployeeCodeInDevice$Employee Device Code'";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                        try
                        {
                            {
                                sqlstr = "ALTER TABLE EXCELATTENDANCELOGS_REPORT Add (FIELD35 VARCHAR2(50),FIELD36 VARCHAR2(50),FIELD37 VARCHAR2(50),FIELD38 VARCHAR2(50))";
                                this.eTime_ExecuteNonQuery(sqlstr);
                                sqlstr = "Update ExcelAttendanceLogs_Report set Field35='True$UIDNo$UID No',Field36='True$PANNo$PAN No',Field37='True$VoterIdNo$Voter IdNo',Field38=''";
                                this.eTime_ExecuteNonQuery(sqlstr);
                            }
                        }
                        catch (Exception ex) { }
                    }
                    // Last pass, run for every backend after phase two. It touches only leave
                    // types whose LastLeaveCreditedOn is still NULL and picks the current-year or
                    // previous-year anchor by the same rule as the loop after Commit. The
                    // "LastLeaveCreditedOn is null" in the UPDATE leaves rows already set by
                    // earlier loops as they are. These statements and the one below are in no try.
                    // Any exception here reaches the caller, including an OverflowException from
                    // Convert.ToInt16 on a count above 32767.
                    sqlstr = "Select * from LeaveTypes where LastLeaveCreditedOn is null";
                    DataTable dtLeaveTypesforLeaveCredit = new DataTable();
                    // Reads only leave types still missing LastLeaveCreditedOn. With no such rows
                    // the loop does nothing, and only the AttendanceLockOn update runs.
                    this.eTime_FillDataTable(sqlstr, "", dtLeaveTypesforLeaveCredit);
                    foreach (DataRow dr in dtLeaveTypesforLeaveCredit.Rows)
                    {
                        string leavetypeid = dr["LeaveTypeId"].ToString();
                        sqlstr = "Select count(*) from EmployeesLeavesBalance where LeaveTypeId=" + leavetypeid + " and LeaveYear=" + DateTime.Now.Year + "";
                        int bocount = Convert.ToInt16(this.eTime_ExecuteScalar(sqlstr));
                        if (bocount > 0)
                            sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + DateTime.Now.Year + "-01-01#,LeaveTypeEffFrom=#" + DateTime.Now.Year + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid +" and LastLeaveCreditedOn is null";
                        else
                            sqlstr = "Update  LeaveTypes set AllotOnMonthDay='1',AllotmentType='Yearly',IsLeaveEncashment=0,LeaveEncashmentMinBalance=0,IsLossOfPay=0, AllotFrom ='JoiningDate',AllotAfterDaysEmployment=0,IncreaseLeaveBy=0,EmploymentCompleted=0,AvailFrom='JoiningDate',AvailAfterDaysEmployment=0,LastLeaveCreditedOn=#" + (DateTime.Now.Year - 1) + "-01-01#,LeaveTypeEffFrom=#" + (DateTime.Now.Year - 1) + "-01-01#,GraceDaysForConfirmation=0,GraceDaysEmploymentCompleted=0 where LeaveTypeId=" + leavetypeid + " and LastLeaveCreditedOn is null";
                        eTime_ExecuteNonQuery(sqlstr);
                    }
                    // Only rows holding exactly 0 change to 1; rows holding 1, any other number or
                    // NULL keep their value. Phase two already sets 1 when it adds the column.
                    sqlstr = "Update  MasterSettings set AttendanceLockOn=1 where AttendanceLockOn=0";
                    eTime_ExecuteNonQuery(sqlstr);
                }
            }
        	// Every path ends at this same return. The outcome of the upgrade shows only in the
        	// stored Version and in objMasterDetail.Version.
        	return "";
        }
    }
}
