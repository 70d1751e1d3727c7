/*
 * Upgrades a database from the 5.8 version string to 5.9. It first reads the version from
 * MasterSettings, and only on an exact match runs a fixed batch of schema and data statements
 * inside one OleDb transaction. DatabaseType picks between two parallel batches, one in MS Access
 * DDL and one in T-SQL style. Both create the multi-shift and message-log tables, add the same new
 * columns, and insert the same seed shifts and permission entries. The non-Access batch also makes
 * one extra category update. Every statement shares the transaction, so a failure rolls the batch
 * back and the exception message is returned instead of an empty string.
 */
namespace pelteLin_Library.Data_Access_Layler
{
    using pelteLin;
    using pelteLin_Library.ClassObj;
    using System;
    using System.Data.OleDb;

    public partial class LoginDAL : DatabaseGlobal
    {
        /// <summary>
        /// Returns an empty string in two cases: the database was not at 5.8, or the upgrade
        /// committed. It returns the exception message when a statement failed and the batch was
        /// rolled back, so callers must treat any non-empty result as failure. objMasterDetail is
        /// passed by ref but never replaced; only its Version property is set, and only on the
        /// success path. Calling it again after a successful upgrade changes nothing, because the
        /// stored version no longer matches.
        /// </summary>
        private string OfficeSuite58to59(ref MasterDetail objMasterDetail)
        {
            string strCommandText = string.Empty;
            string str2 = "";
            // The version gate is read before any transaction is opened, so the read itself is not
            // part of the work that a rollback undoes.
            strCommandText = "Select Version from MasterSettings";
             // The scalar result is turned into text with ToString for the comparison below. The
             // initial values given to strCommandText and str2 are always overwritten before use.
             str2 = this.eTime_ExecuteScalar(strCommandText).ToString();
            // String.Equals here is exact and ordinal. Any other text, including the 5.9 string or
            // a change in case or spacing, skips the whole upgrade and falls through to return an
            // empty string, the same result as a successful run.
            if (str2.Equals("Pelvalio Smart Office Suite 5.8"))
            {
                // One transaction on the class's OleDb connection covers every statement below, so
                // the connection must already be open for BeginTransaction to succeed. This call
                // sits outside the try, so a failure here propagates to the caller instead of
                // coming back as a message.
                OleDbTransaction transaction = objOleDbConnection.BeginTransaction();
                // Everything up to Commit is inside the try, so a failing statement in either
                // branch reaches the rollback below.
                try
                {
                    // DatabaseType is matched exactly; any value other than "MS Access" takes the
                    // second branch. The two branches must be kept in step. A table, column or
                    // permission added to one and not the other leaves the two kinds of database
                    // with different schemas under the same version string.
                    if (DatabaseType == "MS Access")
                    {


                        // Access DDL: AUTOINCREMENT gives a counter primary key and YesNo a
                        // boolean column. MultiShifts holds the shift definitions, keyed by
                        // MultiShiftId.
                        strCommandText = "CREATE TABLE MultiShifts (MultiShiftId AUTOINCREMENT Not Null Primary key,MultiShiftName Text,MultiShiftCode Text,MultiShiftBeginTime Text,MultiShiftEndTime Text,MultiShiftDuration Number,RecordStatus Number,PunchBeginDuration Number,PunchEndDuration Number,IsGraceTimeApplicable YesNo,GraceTime Text,IsPunchBeginDuration YesNo,IsPunchEndDuration YesNo)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Three placeholder shifts are seeded straight after the table is created.
                        // On the empty table the counter gives them ids 1, 2 and 3 in insert
                        // order: No Shift, Weekly Off, Holiday. Each has begin and end '00:00' and
                        // RecordStatus '1', and every other numeric value and flag is '0'.
                        strCommandText = "Insert Into MultiShifts (MultiShiftName,MultiShiftCode,MultiShiftBeginTime,MultiShiftEndTime,MultiShiftDuration,RecordStatus,PunchBeginDuration,PunchEndDuration,IsGraceTimeApplicable,GraceTime,IsPunchBeginDuration,IsPunchEndDuration) values('No Shift','NS','00:00','00:00','0','1','0','0','0','0','0','0')";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "Insert Into MultiShifts (MultiShiftName,MultiShiftCode,MultiShiftBeginTime,MultiShiftEndTime,MultiShiftDuration,RecordStatus,PunchBeginDuration,PunchEndDuration,IsGraceTimeApplicable,GraceTime,IsPunchBeginDuration,IsPunchEndDuration) values('Weekly Off','WO','00:00','00:00','0','1','0','0','0','0','0','0')";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // The order of these three inserts fixes which id each placeholder gets;
                        // reordering them swaps those ids.
                        strCommandText = "Insert Into MultiShifts (MultiShiftName,MultiShiftCode,MultiShiftBeginTime,MultiShiftEndTime,MultiShiftDuration,RecordStatus,PunchBeginDuration,PunchEndDuration,IsGraceTimeApplicable,GraceTime,IsPunchBeginDuration,IsPunchEndDuration) values('Holiday','H','00:00','00:00','0','1','0','0','0','0','0','0')";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // One row per employee and Shiftdate, with nine shift slots, MultiShiftId1
                        // to MultiShiftId9, held as plain Number columns. No foreign key to
                        // MultiShifts is declared in this DDL.
                        strCommandText = "CREATE TABLE MultiShiftEmployeeShift (MultiShiftEmployeeShiftId AUTOINCREMENT Not Null Primary key,MultiShiftId1 Number,MultiShiftId2 Number,MultiShiftId3 Number,MultiShiftId4 Number,MultiShiftId5 Number,MultiShiftId6 Number,MultiShiftId7 Number,MultiShiftId8 Number,MultiShiftId9 Number,EmployeeId Number,Shiftdate DateTime,LastModifiedBy Text)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Same nine-slot layout as the employee shift table, keyed by DepartmentId
                        // instead of EmployeeId.
                        strCommandText = "CREATE TABLE MultiShiftDepartmentShift (MultiShiftDepartmentShiftId AUTOINCREMENT Not Null Primary key,MultiShiftId1 Number,MultiShiftId2 Number,MultiShiftId3 Number,MultiShiftId4 Number,MultiShiftId5 Number,MultiShiftId6 Number,MultiShiftId7 Number,MultiShiftId8 Number,MultiShiftId9 Number,DepartmentId Number,Shiftdate DateTime,LastModifiedBy Text)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // ShiftType is added before it is filled; the update that follows depends
                        // on the column already existing within the same transaction.
                        strCommandText = "ALTER TABLE Employees ADD ShiftType Text";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Backfills every existing employee with 'Single Shift in a Day', so no
                        // pre-upgrade employee row is left with an empty shift type.
                        strCommandText = "Update Employees Set ShiftType ='Single Shift in a Day'";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // Per-day attendance for multi-shift use. Each of the nine slots N has a
                        // shift id, MultiShiftNPunchRecords, in and out times with device ids, and
                        // duration, late-by and early-by values. Day-level leave, special-off,
                        // holiday, punch and presence columns follow, then five remark and status
                        // columns per slot. Times and durations are stored as Text, not DateTime.
                        // The other branch lists the same names in a different column order, so
                        // only reads by column name see the same layout on both.
                        strCommandText = "CREATE TABLE MultiShiftAttendanceLogs (MultiShiftAttendanceLogsId AUTOINCREMENT Not Null Primary key,AttendanceDate DateTime,EmployeeId Number,MultiShiftId1 Number,MultiShift1PunchRecords Text,MultiShiftId1InTime Text,MultiShiftId1InDeviceId Number,MultiShiftId1OutTime Text,MultiShiftId1OutDeviceId Number,MultiShiftId1Duration Text,MultiShiftId1LateBy Text,MultiShiftId1EarlyBy Text,MultiShiftId2 Number,MultiShift2PunchRecords Text,MultiShiftId2InTime Text,MultiShiftId2InDeviceId Number,MultiShiftId2OutTime Text,MultiShiftId2OutDeviceId Number,MultiShiftId2Duration Text,MultiShiftId2LateBy Text,MultiShiftId2EarlyBy Text,MultiShiftId3 Number,MultiShift3PunchRecords Text,MultiShiftId3InTime Text,MultiShiftId3InDeviceId Number,MultiShiftId3OutTime Text,MultiShiftId3OutDeviceId Number,MultiShiftId3Duration Text,MultiShiftId3LateBy Text,MultiShiftId3EarlyBy Text,MultiShiftId4 Number,MultiShift4PunchRecords Text,MultiShiftId4InTime Text,MultiShiftId4InDeviceId Number,MultiShiftId4OutTime Text,MultiShiftId4OutDeviceId Number,MultiShiftId4Duration Text,MultiShiftId4LateBy Text,MultiShiftId4EarlyBy Text,MultiShiftId5 Number,MultiShift5PunchRecords Text,MultiShiftId5InTime Text,MultiShiftId5InDeviceId Number,MultiShiftId5OutTime Text,MultiShiftId5OutDeviceId Number,MultiShiftId5Duration Text,MultiShiftId5LateBy Text,MultiShiftId5EarlyBy Text,MultiShiftId6 Number,MultiShift6PunchRecords Text,MultiShiftId6InTime Text,MultiShiftId6InDeviceId Number,MultiShiftId6OutTime Text,MultiShiftId6OutDeviceId Number,MultiShiftId6Duration Text,MultiShiftId6LateBy Text,MultiShiftId6EarlyBy Text,MultiShiftId7 Number,MultiShift7PunchRecords Text,MultiShiftId7InTime Text,MultiShiftId7InDeviceId Number,MultiShiftId7OutTime Text,MultiShiftId7OutDeviceId Number,MultiShiftId7Duration Text,MultiShiftId7LateBy Text,MultiShiftId7EarlyBy Text,MultiShiftId8 Number,MultiShift8PunchRecords Text,MultiShiftId8InTime Text,MultiShiftId8InDeviceId Number,MultiShiftId8OutTime Text,MultiShiftId8OutDeviceId Number,MultiShiftId8Duration Text,MultiShiftId8LateBy Text,MultiShiftId8EarlyBy Text,MultiShiftId9 Number,MultiShift9PunchRecords Text,MultiShiftId9InTime Text,MultiShiftId9InDeviceId Number,MultiShiftId9OutTime Text,MultiShiftId9OutDeviceId Number,MultiShiftId9Duration Text,MultiShiftId9LateBy Text,MultiShiftId9EarlyBy Text,IsOnLeave Text,LeaveTypeId Number,LeaveType Text,LeaveDuration Text,LeaveStatus Text,LeaveRemarks Text,IsonSpecialOff Text,SpecialOffType Text,SpecialOffRemark Text,SpecialOffDuration Text,WeeklyOff Text,Holiday Text,PunchRecords Text,PunchDirections Text,PunchDevicesName Text,Present Text,Absent Text,OverTime Text,OverTimeE Text,MissedOutPunch Text,MissedInPunch Text,Remarks Text,IsOnRestrictedHoliday Text,IsOnCompOff Text,ReportPunchRecords Text,MultiShift1Remarks Text,MultiShift1StatusCode Text,MultiShift1DetailedStatusCode Text,MultiShift1Status Text,MultiShift1DetailedStatus Text,MultiShift2Remarks Text,MultiShift2StatusCode Text,MultiShift2DetailedStatusCode Text,MultiShift2Status Text,MultiShift2DetailedStatus Text,MultiShift3Remarks Text,MultiShift3StatusCode Text,MultiShift3DetailedStatusCode Text,MultiShift3Status Text,MultiShift3DetailedStatus Text,MultiShift4Remarks Text,MultiShift4StatusCode Text,MultiShift4DetailedStatusCode Text,MultiShift4Status Text,MultiShift4DetailedStatus Text,MultiShift5Remarks Text,MultiShift5StatusCode Text,MultiShift5DetailedStatusCode Text,MultiShift5Status Text,MultiShift5DetailedStatus Text,MultiShift6Remarks Text,MultiShift6StatusCode Text,MultiShift6DetailedStatusCode Text,MultiShift6Status Text,MultiShift6DetailedStatus Text,MultiShift7Remarks Text,MultiShift7StatusCode Text,MultiShift7DetailedStatusCode Text,MultiShift7Status Text,MultiShift7DetailedStatus Text,MultiShift8Remarks Text,MultiShift8StatusCode Text,MultiShift8DetailedStatusCode Text,MultiShift8Status Text,MultiShift8DetailedStatus Text,MultiShift9Remarks Text,MultiShift9StatusCode Text,MultiShift9DetailedStatusCode Text,MultiShift9Status Text,MultiShift9DetailedStatus Text)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // SMSFlag is added to AttendanceLogs with no backfill, so rows that
                        // existed before the upgrade get no value from this batch.
                        strCommandText = "ALTER TABLE AttendanceLogs ADD SMSFlag YesNo";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // ConsiderWP_HPInOT is created here and filled by the next statement,
                        // which must run after the column exists.
                        strCommandText = "ALTER TABLE Categories ADD ConsiderWP_HPInOT YesNo";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Every existing category starts with the new flag set to 0.
                        strCommandText = "Update Categories Set ConsiderWP_HPInOT=0";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);


                        // MessageLogs keeps EmployeeCode at 50 characters and MessageText as plain
                        // Access Text. In the other branch MessageText is nvarchar(50), so the
                        // message length each kind of database accepts differs.
                        strCommandText = "CREATE TABLE MessageLogs (MessageLogId AUTOINCREMENT Not Null Primary key,DownloadDate DateTime,EmployeeCode TEXT(50),LogDate DateTime,MessageText Text,Status Text)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // Only leave type 1 is changed; every other leave type keeps its current
                        // IsAllowNegativeBalance.
                        strCommandText = "UPDATE LeaveTypes SET IsAllowNegativeBalance = 0 where LeaveTypeId=1;";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        //////PermissionGroup
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(85,'ShiftRoster',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Permissions form a tree by ParentId, where 0 marks a top-level entry. 86
                        // to 89 sit under 85, 92 to 95 under 91, and 97 to 100 under 96, while 90,
                        // 101 and 102 have no children. Each parent is inserted before its
                        // children. Ids are given explicitly, not generated, so if the table
                        // rejects an insert, for example over an id already present, the whole
                        // upgrade rolls back.
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(86,'ViewShiftRoster',85)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(87,'AddShiftRoster',85)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(88,'EditShiftRoster',85)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(89,'DeleteShiftRoster',85)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Multi Shift (90) is a single top-level permission with no view, add,
                        // edit or delete children.
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(90,'Multi Shift',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Comp-off permissions follow the same parent-plus-four-children pattern
                        // as the shift roster, under parent 91.
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(91,'EmployeeCompOff',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(92,'ViewEmployeeCompOff',91)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(93,'AddEmployeeCompOff',91)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(94,'EditEmployeeCompOff',91)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(95,'DeleteEmployeeCompOff',91)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Restricted-holiday permissions repeat the pattern under parent 96,
                        // ending at id 100.
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(96,'EmployeeRestrictedHoliday',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(97,'ViewEmployeeRestrictedHoliday',96)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(98,'AddEmployeeRestrictedHoliday',96)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(99,'EditEmployeeRestrictedHoliday',96)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(100,'DeleteEmployeeRestrictedHoliday',96)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // The two text-SMS permissions, 101 and 102, are top-level entries with
                        // ParentId 0.
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(101,'TextSMSSettings',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(102,'TextSMSLogs',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                    }else{
                        // Non-Access branch in T-SQL style. identity(1,1) replaces AUTOINCREMENT,
                        // Int replaces YesNo and Number, and varchar(50) or nvarchar(200) replace
                        // Text, so the boolean-like flags become integer columns.
                        strCommandText = "CREATE TABLE MultiShifts (MultiShiftId Int identity(1,1),MultiShiftName varchar(50),MultiShiftCode varchar(50),MultiShiftBeginTime varchar(50),MultiShiftEndTime varchar(50),MultiShiftDuration Int,RecordStatus Int,PunchBeginDuration Int,PunchEndDuration Int,IsGraceTimeApplicable Int,GraceTime varchar(50),IsPunchBeginDuration Int,IsPunchEndDuration Int)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // identity(1,1) starts at 1 and steps by 1, so on the new table these
                        // three placeholder shifts get ids 1, 2 and 3 in the same order as in the
                        // Access branch.
                        strCommandText = "Insert Into MultiShifts (MultiShiftName,MultiShiftCode,MultiShiftBeginTime,MultiShiftEndTime,MultiShiftDuration,RecordStatus,PunchBeginDuration,PunchEndDuration,IsGraceTimeApplicable,GraceTime,IsPunchBeginDuration,IsPunchEndDuration) values('No Shift','NS','00:00','00:00','0','1','0','0','0','0','0','0')";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "Insert Into MultiShifts (MultiShiftName,MultiShiftCode,MultiShiftBeginTime,MultiShiftEndTime,MultiShiftDuration,RecordStatus,PunchBeginDuration,PunchEndDuration,IsGraceTimeApplicable,GraceTime,IsPunchBeginDuration,IsPunchEndDuration) values('Weekly Off','WO','00:00','00:00','0','1','0','0','0','0','0','0')";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "Insert Into MultiShifts (MultiShiftName,MultiShiftCode,MultiShiftBeginTime,MultiShiftEndTime,MultiShiftDuration,RecordStatus,PunchBeginDuration,PunchEndDuration,IsGraceTimeApplicable,GraceTime,IsPunchBeginDuration,IsPunchEndDuration) values('Holiday','H','00:00','00:00','0','1','0','0','0','0','0','0')";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // Same nine-slot employee and department shift tables as the Access
                        // branch, with Int and varchar(50) columns.
                        strCommandText = "CREATE TABLE MultiShiftEmployeeShift (MultiShiftEmployeeShiftId Int identity(1,1),MultiShiftId1 Int,MultiShiftId2 Int,MultiShiftId3 Int,MultiShiftId4 Int,MultiShiftId5 Int,MultiShiftId6 Int,MultiShiftId7 Int,MultiShiftId8 Int,MultiShiftId9 Int,EmployeeId Int,Shiftdate DateTime,LastModifiedBy varchar(50))";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "CREATE TABLE MultiShiftDepartmentShift (MultiShiftDepartmentShiftId  Int identity(1,1),MultiShiftId1 Int,MultiShiftId2 Int,MultiShiftId3 Int,MultiShiftId4 Int,MultiShiftId5 Int,MultiShiftId6 Int,MultiShiftId7 Int,MultiShiftId8 Int,MultiShiftId9 Int,DepartmentId Int,Shiftdate DateTime,LastModifiedBy varchar(50))";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // As in the Access branch, the column is added first and every existing
                        // employee is then set to single-shift, in that order.
                        strCommandText = "ALTER TABLE Employees ADD ShiftType varchar(50)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "Update Employees Set ShiftType ='Single Shift in a Day'";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // Uses the same column names as the Access version, but every text column
                        // is nvarchar(200). The nine MultiShiftNPunchRecords columns come together
                        // after ReportPunchRecords instead of inside each slot's group. A punch
                        // list, remark or time value longer than 200 characters does not fit these
                        // columns.
                        strCommandText = "CREATE TABLE MultiShiftAttendanceLogs (MultiShiftAttendanceLogsId Int identity(1,1),AttendanceDate DateTime,EmployeeId Int,MultiShiftId1 Int,MultiShiftId1InTime nvarchar(200),MultiShiftId1InDeviceId Int,MultiShiftId1OutTime nvarchar(200),MultiShiftId1OutDeviceId Int,MultiShiftId1Duration nvarchar(200),MultiShiftId1LateBy nvarchar(200),MultiShiftId1EarlyBy nvarchar(200),MultiShiftId2 Int,MultiShiftId2InTime nvarchar(200),MultiShiftId2InDeviceId Int,MultiShiftId2OutTime nvarchar(200),MultiShiftId2OutDeviceId Int,MultiShiftId2Duration nvarchar(200),MultiShiftId2LateBy nvarchar(200),MultiShiftId2EarlyBy nvarchar(200),MultiShiftId3 Int,MultiShiftId3InTime nvarchar(200),MultiShiftId3InDeviceId Int,MultiShiftId3OutTime nvarchar(200),MultiShiftId3OutDeviceId Int,MultiShiftId3Duration nvarchar(200),MultiShiftId3LateBy nvarchar(200),MultiShiftId3EarlyBy nvarchar(200),MultiShiftId4 Int,MultiShiftId4InTime nvarchar(200),MultiShiftId4InDeviceId Int,MultiShiftId4OutTime nvarchar(200),MultiShiftId4OutDeviceId Int,MultiShiftId4Duration nvarchar(200),MultiShiftId4LateBy nvarchar(200),MultiShiftId4EarlyBy nvarchar(200),MultiShiftId5 Int,MultiShiftId5InTime nvarchar(200),MultiShiftId5InDeviceId Int,MultiShiftId5OutTime nvarchar(200),MultiShiftId5OutDeviceId Int,MultiShiftId5Duration nvarchar(200),MultiShiftId5LateBy nvarchar(200),MultiShiftId5EarlyBy nvarchar(200),MultiShiftId6 Int,MultiShiftId6InTime nvarchar(200),MultiShiftId6InDeviceId Int,MultiShiftId6OutTime nvarchar(200),MultiShiftId6OutDeviceId Int,MultiShiftId6Duration nvarchar(200),MultiShiftId6LateBy nvarchar(200),MultiShiftId6EarlyBy nvarchar(200),MultiShiftId7 Int,MultiShiftId7InTime nvarchar(200),MultiShiftId7InDeviceId Int,MultiShiftId7OutTime nvarchar(200),MultiShiftId7OutDeviceId Int,MultiShiftId7Duration nvarchar(200),MultiShiftId7LateBy nvarchar(200),MultiShiftId7EarlyBy nvarchar(200),MultiShiftId8 Int,MultiShiftId8InTime nvarchar(200),MultiShiftId8InDeviceId Int,MultiShiftId8OutTime nvarchar(200),MultiShiftId8OutDeviceId Int,MultiShiftId8Duration nvarchar(200),MultiShiftId8LateBy nvarchar(200),MultiShiftId8EarlyBy nvarchar(200),MultiShiftId9 Int,MultiShiftId9InTime nvarchar(200),MultiShiftId9InDeviceId Int,MultiShiftId9OutTime nvarchar(200),MultiShiftId9OutDeviceId Int,MultiShiftId9Duration nvarchar(200),MultiShiftId9LateBy nvarchar(200),MultiShiftId9EarlyBy nvarchar(200),IsOnLeave nvarchar(200),LeaveTypeId Int,LeaveType nvarchar(200),LeaveDuration nvarchar(200),LeaveStatus nvarchar(200),LeaveRemarks nvarchar(200),IsonSpecialOff nvarchar(200),SpecialOffType nvarchar(200),SpecialOffRemark nvarchar(200),SpecialOffDuration nvarchar(200),WeeklyOff nvarchar(200),Holiday nvarchar(200),PunchRecords nvarchar(200),PunchDirections nvarchar(200),PunchDevicesName nvarchar(200),Present nvarchar(200),Absent nvarchar(200),OverTime nvarchar(200),OverTimeE nvarchar(200),MissedOutPunch nvarchar(200),MissedInPunch nvarchar(200),Remarks nvarchar(200),IsOnRestrictedHoliday nvarchar(200),IsOnCompOff nvarchar(200),ReportPunchRecords nvarchar(200),MultiShift1PunchRecords nvarchar(200),MultiShift2PunchRecords nvarchar(200),MultiShift3PunchRecords nvarchar(200),MultiShift4PunchRecords nvarchar(200),MultiShift5PunchRecords nvarchar(200),MultiShift6PunchRecords nvarchar(200),MultiShift7PunchRecords nvarchar(200),MultiShift8PunchRecords nvarchar(200),MultiShift9PunchRecords nvarchar(200),MultiShift1Remarks nvarchar(200),MultiShift1StatusCode nvarchar(200),MultiShift1DetailedStatusCode nvarchar(200),MultiShift1Status nvarchar(200),MultiShift1DetailedStatus nvarchar(200),MultiShift2Remarks nvarchar(200),MultiShift2StatusCode nvarchar(200),MultiShift2DetailedStatusCode nvarchar(200),MultiShift2Status nvarchar(200),MultiShift2DetailedStatus nvarchar(200),MultiShift3Remarks nvarchar(200),MultiShift3StatusCode nvarchar(200),MultiShift3DetailedStatusCode nvarchar(200),MultiShift3Status nvarchar(200),MultiShift3DetailedStatus nvarchar(200),MultiShift4Remarks nvarchar(200),MultiShift4StatusCode nvarchar(200),MultiShift4DetailedStatusCode nvarchar(200),MultiShift4Status nvarchar(200),MultiShift4DetailedStatus nvarchar(200),MultiShift5Remarks nvarchar(200),MultiShift5StatusCode nvarchar(200),MultiShift5DetailedStatusCode nvarchar(200),MultiShift5Status nvarchar(200),MultiShift5DetailedStatus nvarchar(200),MultiShift6Remarks nvarchar(200),MultiShift6StatusCode nvarchar(200),MultiShift6DetailedStatusCode nvarchar(200),MultiShift6Status nvarchar(200),MultiShift6DetailedStatus nvarchar(200),MultiShift7Remarks nvarchar(200),MultiShift7StatusCode nvarchar(200),MultiShift7DetailedStatusCode nvarchar(200),MultiShift7Status nvarchar(200),MultiShift7DetailedStatus nvarchar(200),MultiShift8Remarks nvarchar(200),MultiShift8StatusCode nvarchar(200),MultiShift8DetailedStatusCode nvarchar(200),MultiShift8Status nvarchar(200),MultiShift8DetailedStatus nvarchar(200),MultiShift9Remarks nvarchar(200),MultiShift9StatusCode nvarchar(200),MultiShift9DetailedStatusCode nvarchar(200),MultiShift9Status nvarchar(200),MultiShift9DetailedStatus nvarchar(200))";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);


                        // SMSFlag is an Int here instead of YesNo, again with no backfill of
                        // existing rows.
                        strCommandText = "ALTER TABLE AttendanceLogs ADD SMSFlag Int";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // Added as Int and then set to 0 for every category, matching the Access
                        // branch where the flag starts off.
                        strCommandText = "ALTER TABLE Categories ADD ConsiderWP_HPInOT Int";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "Update Categories Set ConsiderWP_HPInOT=0";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // Only this branch also sets the first-and-last, early-coming and
                        // late-going punch flags to 1 for category 1; an Access database gets no
                        // such change in this upgrade. These three columns are not created in this
                        // batch, so they must already exist at 5.8, or this update fails and the
                        // whole batch rolls back.
                        strCommandText = "update Categories set IsConsiderFirstAndLastPunch=1,IsConsiderEarlyComingPunch=1,IsConsiderLateGoingPunch=1 where CategoryId=1";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // MessageText is nvarchar(50) here, so a message longer than 50 characters
                        // fits this table only if truncated beforehand.
                        strCommandText = "CREATE TABLE MessageLogs (MessageLogId Int identity(1,1),DownloadDate DateTime,EmployeeCode nvarchar(50),LogDate DateTime,MessageText nvarchar(50),Status nvarchar(50))";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        // Same single-row leave type change as in the Access branch.
                        strCommandText = "UPDATE LeaveTypes SET IsAllowNegativeBalance = 0 where LeaveTypeId=1;";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                        //////PermissionGroup
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(85,'ShiftRoster',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        // The permission tree and the explicit ids 85 to 102 are identical to the
                        // Access branch, so a change to either list has to be mirrored in the
                        // other.
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(86,'ViewShiftRoster',85)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(87,'AddShiftRoster',85)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(88,'EditShiftRoster',85)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(89,'DeleteShiftRoster',85)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(90,'Multi Shift',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(91,'EmployeeCompOff',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(92,'ViewEmployeeCompOff',91)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(93,'AddEmployeeCompOff',91)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(94,'EditEmployeeCompOff',91)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(95,'DeleteEmployeeCompOff',91)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(96,'EmployeeRestrictedHoliday',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(97,'ViewEmployeeRestrictedHoliday',96)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(98,'AddEmployeeRestrictedHoliday',96)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(99,'EditEmployeeRestrictedHoliday',96)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(100,'DeleteEmployeeRestrictedHoliday',96)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(101,'TextSMSSettings',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                        strCommandText = "insert into Permissions(PermissionId,Permission,ParentId) values(102,'TextSMSLogs',0)";
                        this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);

                    }

                    // Written last inside the transaction and with no WHERE clause, so every
                    // MasterSettings row receives the 5.9 string. It runs only after every earlier
                    // statement succeeded, and the version check at the top then stops a second
                    // run.
                    strCommandText = "Update MasterSettings set Version='Pelvalio Smart Office Suite 5.9'";
                    this.eTime_ExecuteNonQueryWithTransaction(strCommandText, transaction);
                    // The caller's MasterDetail is updated through the ref parameter, so it shows
                    // the new version without re-reading MasterSettings.
                    objMasterDetail.Version ="Pelvalio Smart Office Suite 5.9";
                    // Commit makes the new tables, columns, seed rows, permissions and version
                    // string visible together.
                    transaction.Commit();
                }
                catch (Exception exception)
                {
                    // Any failing statement lands here, and rolling back undoes the statements
                    // already run in this transaction. Because the version update is the last
                    // statement, a failure before it never writes 5.9, so a later call still sees
                    // 5.8 and runs the batch again.
                    transaction.Rollback();
                    // The exception is not rethrown; only its message text reaches the caller, and
                    // a non-empty string is the sole sign of failure.
                    return exception.Message;
                }
                finally
                {
                    // Dispose runs on both paths, after either Commit or Rollback, before the
                    // method's string is returned.
                    transaction.Dispose();
                }
            }
            // Reached both after a successful commit and when the version did not match, so an
            // empty string alone does not tell the caller whether anything was changed.
            return "";
        }
    }
}
