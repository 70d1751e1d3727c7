/*
 * Upgrades the database schema and seed data one release step at a time, as three private methods
 * of the partial LoginDAL class. Each method reads the Version value from MasterSettings and acts
 * only when it exactly matches the release it upgrades from. It then runs its DDL and data
 * statements inside one OleDb transaction on the shared DatabaseGlobal connection, choosing Access
 * or T-SQL syntax from DatabaseType. Each step's last statement writes the next version string, so
 * calling the three steps in order takes a 5.9 database to 6.2, with each step picking up where
 * the previous one left off.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using pelteLin;



   namespace pelteLin_Library.Data_Access_Layler
    {
        
        public partial class LoginDAL : DatabaseGlobal
        {
            /// <summary>
            /// Moves a 5.9 database to 6.0 by adding DeviceInfo to Devices and the SMS template
            /// columns to SMSSettings. It returns an empty string when it upgrades or when the
            /// stored version is anything else, and returns the exception message after rolling
            /// back when a statement fails. Because only the database changes on failure are
            /// undone, callers must read a non-empty return as "nothing changed".
            /// </summary>
            private string OfficeSuite59to60(ref ClassObj.MasterDetail objMasterDetail)
            {
                // sql is reused for every statement in turn. Each assignment replaces the previous
                // text before it is run.
                string sql = string.Empty;
                string strVersion = "";

                // This reads one scalar from MasterSettings. Every step assumes the table holds a
                // single settings row carrying the version.
                sql = "Select Version from MasterSettings";
                // The version is read outside the transaction and the try block. An exception here
                // propagates to the caller instead of becoming the returned message.
                strVersion = eTime_ExecuteScalar(sql).ToString();

                // The comparison is exact and case-sensitive. Any other stored text, including a
                // later version, skips the whole step and returns "", which makes repeated calls
                // harmless once the version has moved on.
                if (strVersion.Equals("Pelvalio Smart Office Suite 5.9"))
                {

                    // BeginTransaction needs the shared connection to be open already. Every
                    // statement below passes oledbTrans so that they all commit or roll back
                    // together.
                    OleDbTransaction oledbTrans = DatabaseGlobal.objOleDbConnection.BeginTransaction();

                    try
                    {
                        // Only the exact text "MS Access" selects Jet/Access DDL. Any other value
                        // falls to the else branch, which uses SQL Server types.
                        if (DatabaseType == "MS Access")
                        {

                            // In Access DDL, Text is a short text column. The SQL Server branch
                            // uses varchar(1000) for the same field.
                            sql = "ALTER TABLE Devices ADD DeviceInfo Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // Adding a column leaves existing rows null. This update gives every
                            // existing device an empty string instead.
                            sql = "Update Devices Set DeviceInfo =''";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // One ALTER adds all seven columns. If any of them already exists, the
                            // statement fails and the whole step rolls back.
                            sql = "ALTER TABLE SMSSettings ADD SMSURL Text, FirstInText Text, LastOutText Text, AllInOutText Text, NoPunchesText Text, PresentText Text, AbsentText Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This seeds every SMSSettings row with a default URL template and
                            // blank message texts. The same literal appears in both branches and
                            // must be kept identical.
                            sql = "Update SMSSettings Set SMSURL ='http://203.0.113.10/api/MessageCompose?admin=smsadmin@gateway.example&user=$$UserName$$:$$Password$$&senderID=$$SenderId$$&receipientno=$$MobileNumber$$&msgtxt=$$MessageText$$&state=4', FirstInText ='', LastOutText ='', AllInOutText ='', NoPunchesText ='', PresentText ='', AbsentText =''";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                        }
                        else
                        {

                            // This is the non-Access equivalent of the Access branch, using
                            // varchar/nvarchar lengths in place of Access Text.
                            sql = "ALTER TABLE Devices ADD DeviceInfo varchar(1000)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "Update Devices Set DeviceInfo =''";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // nvarchar(1000) allows longer template text than an Access Text
                            // column. The column names must match the Access branch because later
                            // code reads them by name whichever database is in use.
                            sql = "ALTER TABLE SMSSettings ADD SMSURL nvarchar(1000), FirstInText  nvarchar(1000), LastOutText  nvarchar(1000), AllInOutText  nvarchar(1000), NoPunchesText  nvarchar(1000), PresentText  nvarchar(1000), AbsentText  nvarchar(1000)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This must stay the same as the Access seed above so that both
                            // database types start with the same defaults.
                            sql = "Update SMSSettings Set SMSURL ='http://203.0.113.10/api/MessageCompose?admin=smsadmin@gateway.example&user=$$UserName$$:$$Password$$&senderID=$$SenderId$$&receipientno=$$MobileNumber$$&msgtxt=$$MessageText$$&state=4', FirstInText ='', LastOutText ='', AllInOutText ='', NoPunchesText ='', PresentText ='', AbsentText =''";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                        }

                        // The version row is updated inside the same transaction as the schema
                        // changes. It therefore only moves to 6.0 if every earlier statement
                        // succeeded and the commit goes through.
                        sql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.0'";
                        eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                        // The in-memory copy is updated through the ref argument so the caller
                        // sees the new version without re-reading MasterSettings.
                        objMasterDetail.Version = "Pelvalio Smart Office Suite 6.0";

                        // The commit is the last action in the try block. Any exception thrown
                        // before it, in either branch, lands in the catch and undoes all changes.
                        oledbTrans.Commit();                       
                        
                    }
                    catch (Exception Ex)
                    {
                        // Rollback undoes the schema and data changes, but not the Version already
                        // set on objMasterDetail.
                        oledbTrans.Rollback();
                        // The error is reported as text rather than rethrown. The finally block
                        // still disposes the transaction.
                        return Ex.Message;
                    }
                    finally
                    {
                        // The finally block runs on both the success path and the error path, so
                        // the transaction object is released either way.
                        oledbTrans.Dispose();
                    }

                    
                }

                // Reached after a successful commit or when the version did not match. Both cases
                // yield an empty string.
                return "";
            }

            /// <summary>
            /// Moves a 6.0 database to 6.1. It creates the two report-layout tables, each holding
            /// one default row, and adds VerificationMode to DeviceLogs. It follows the same
            /// read-version, transaction, return-message pattern as the 5.9 step.
            /// </summary>
            private string OfficeSuite60to61(ref ClassObj.MasterDetail objMasterDetail)
            {
                string sql = string.Empty;
                string strVersion = "";
                // This is the same single-value version read as the previous step. A database that
                // step just moved to 6.0 passes the check below.
                sql = "Select Version from MasterSettings";
                strVersion = eTime_ExecuteScalar(sql).ToString();

                // Only an exact 6.0 string proceeds. A database still at 5.9 is skipped here, so
                // the earlier step must run first.
                if (strVersion.Equals("Pelvalio Smart Office Suite 6.0"))
                {
                    // All CREATE, INSERT and ALTER statements in this step share this transaction.
                    OleDbTransaction oledbTrans = DatabaseGlobal.objOleDbConnection.BeginTransaction();

                    try
                    {
                        // Both branches create identically named tables and columns and differ
                        // only in types and in how the key is declared.
                        if (DatabaseType == "MS Access")
                        {
                            // The layout table gets an autonumber key and 33 text slots. Each slot
                            // holds one column's settings as a single string.
                            sql = "CREATE TABLE ExcelAttendanceLogs_CustomizeReport ";
                            sql += "(ExcelAttendanceCustomizeReportId AUTOINCREMENT Not Null Primary key,";
                            sql += "Field1 Text,";
                            sql += "Field2 Text,";
                            sql += "Field3 Text,";
                            sql += "Field4 Text,";
                            sql += "Field5 Text,";
                            sql += "Field6 Text,";
                            sql += "Field7 Text,";
                            sql += "Field8 Text,";
                            sql += "Field9 Text,";
                            sql += "Field10 Text,";
                            sql += "Field11 Text,";
                            sql += "Field12 Text,";
                            sql += "Field13 Text,";
                            sql += "Field14 Text,";
                            sql += "Field15 Text,";
                            sql += "Field16 Text,";
                            sql += "Field17 Text,";
                            sql += "Field18 Text,";
                            sql += "Field19 Text,";
                            sql += "Field20 Text,";
                            sql += "Field21 Text,";
                            sql += "Field22 Text,";
                            sql += "Field23 Text,";
                            sql += "Field24 Text,";
                            sql += "Field25 Text,";
                            sql += "Field26 Text,";
                            sql += "Field27 Text,";
                            sql += "Field28 Text,";
                            sql += "Field29 Text,";
                            sql += "Field30 Text,";
                            sql += "Field31 Text,";
                            sql += "Field32 Text,";
                            sql += "Field33 Text)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This seeds exactly one row. Each FieldN value is three $-separated
                            // parts beginning with True or false, and the key column is left for
                            // AUTOINCREMENT to fill.
                            sql = "Insert Into ExcelAttendanceLogs_CustomizeReport(Field1,Field2,Field3,Field4,Field5,Field6,Field7,Field8,Field9,Field10,Field11,Field12,Field13,Field14,Field15,Field16,Field17,Field18,Field19,Field20,Field21,Field22,Field23,Field24,Field25,Field26,Field27,Field28,Field29,Field30,Field31,Field32,Field33) values('false$SerialNumber$Sl No','True$AttendanceDate$Attendance Date','True$EmployeeCode$Employee Code','True$EmployeeName$Employee Name','True$DepartmentSName$Department','false$Designation$Designation','false$DOJ$DOJ','false$DOR$DOR','false$EmployementType$EmployementType','false$Location$Location','false$Grade$Grade','false$Team$Team','false$ShiftName$Shift Name','True$ShiftCode$Shift Code','True$BeginTime$Begin Time','True$EndTime$End Time','True$InTime$In Time','True$OutTime$Out Time','True$Duration$Duration','True$LateBy$LateBy','True$EarlyBy$EarlyBy','false$LeaveType$LeaveType','false$LeaveStatus$Leave Status','false$LeaveRemarks$Leave Remarks','false$IsonSpecialOff$IsonSpecialOff','false$PunchRecords$Punch Records','false$P1Status$P1Status','false$P2Status$P2Status','false$P3Status$P3Status','True$OverTime$Over Time','True$AttStatus$Att Status','True$StatusCode$Status Code','false$EarlyIN$Early IN')";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This is the device-log counterpart with 9 slots, built the same way
                            // as the attendance table.
                            sql = "CREATE TABLE ExcelDeviceLogs_CustomizeReport ";
                            sql += "(ExcelDeviceCustomizeReportId AUTOINCREMENT Not Null Primary key,";
                            sql += "Field1 Text,";
                            sql += "Field2 Text,";
                            sql += "Field3 Text,";
                            sql += "Field4 Text,";
                            sql += "Field5 Text,";
                            sql += "Field6 Text,";
                            sql += "Field7 Text,";
                            sql += "Field8 Text,";
                            sql += "Field9 Text)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This is one default row. The last two values start with false and
                            // the rest with True.
                            sql = "Insert Into ExcelDeviceLogs_CustomizeReport(Field1,Field2,Field3,Field4,Field5,Field6,Field7,Field8,Field9) values('True$SerialNumber$Sl No','True$DownloadDate$Download Date','True$EmployeeCode$Employee Code','True$EmployeeName$Employee Name','True$DeviceSName$Device','True$LogDate$LogDate','True$AttDirection$AttDirection','false$WorkCode$WorkCode','false$VerificationMode$VerificationMode')";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            
                            // VerificationMode is added to existing log rows, and the next update
                            // gives them all the text '0' rather than null.
                            sql = "ALTER TABLE DeviceLogs ADD VerificationMode Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This touches every DeviceLogs row, so its run time grows with the
                            // size of the log table.
                            sql = "Update DeviceLogs Set VerificationMode ='0'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                        }
                        else
                        {
                            // This is the SQL Server form of the same table: identity(1,1) numbers
                            // rows from 1, and the key is declared by the named constraint at the
                            // end.
                            sql = "CREATE TABLE ExcelAttendanceLogs_CustomizeReport ";
                            // The identity column is not listed in the insert below, so the server
                            // assigns 1 to the seeded row in the new table.
                            sql += "(ExcelAttendanceCustomizeReportId Int identity(1,1),";
                            sql += "Field1 varchar(255),";
                            sql += "Field2 varchar(255),";
                            sql += "Field3 varchar(255),";
                            sql += "Field4 varchar(255),";
                            sql += "Field5 varchar(255),";
                            sql += "Field6 varchar(255),";
                            sql += "Field7 varchar(255),";
                            sql += "Field8 varchar(255),";
                            sql += "Field9 varchar(255),";
                            sql += "Field10 varchar(255),";
                            sql += "Field11 varchar(255),";
                            sql += "Field12 varchar(255),";
                            sql += "Field13 varchar(255),";
                            sql += "Field14 varchar(255),";
                            sql += "Field15 varchar(255),";
                            sql += "Field16 varchar(255),";
                            sql += "Field17 varchar(255),";
                            sql += "Field18 varchar(255),";
                            sql += "Field19 varchar(255),";
                            sql += "Field20 varchar(255),";
                            sql += "Field21 varchar(255),";
                            sql += "Field22 varchar(255),";
                            sql += "Field23 varchar(255),";
                            sql += "Field24 varchar(255),";
                            sql += "Field25 varchar(255),";
                            sql += "Field26 varchar(255),";
                            sql += "Field27 varchar(255),";
                            sql += "Field28 varchar(255),";
                            sql += "Field29 varchar(255),";
                            sql += "Field30 varchar(255),";
                            sql += "Field31 varchar(255),";
                            sql += "Field32 varchar(255),";
                            sql += "Field33 varchar(255),";
                            // The primary key constraint is named after the table. The CREATE
                            // fails if a constraint with that name already exists.
                            sql += "CONSTRAINT ExcelAttendanceLogs_CustomizeReport_PK PRIMARY KEY (ExcelAttendanceCustomizeReportId))";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This seed matches the Access insert value for value, so both
                            // database types start with the same layout.
                            sql = "Insert Into ExcelAttendanceLogs_CustomizeReport(Field1,Field2,Field3,Field4,Field5,Field6,Field7,Field8,Field9,Field10,Field11,Field12,Field13,Field14,Field15,Field16,Field17,Field18,Field19,Field20,Field21,Field22,Field23,Field24,Field25,Field26,Field27,Field28,Field29,Field30,Field31,Field32,Field33) values('false$SerialNumber$Sl No','True$AttendanceDate$Attendance Date','True$EmployeeCode$Employee Code','True$EmployeeName$Employee Name','True$DepartmentSName$Department','false$Designation$Designation','false$DOJ$DOJ','false$DOR$DOR','false$EmployementType$EmployementType','false$Location$Location','false$Grade$Grade','false$Team$Team','false$ShiftName$Shift Name','True$ShiftCode$Shift Code','True$BeginTime$Begin Time','True$EndTime$End Time','True$InTime$In Time','True$OutTime$Out Time','True$Duration$Duration','True$LateBy$LateBy','True$EarlyBy$EarlyBy','false$LeaveType$LeaveType','false$LeaveStatus$Leave Status','false$LeaveRemarks$Leave Remarks','false$IsonSpecialOff$IsonSpecialOff','false$PunchRecords$Punch Records','false$P1Status$P1Status','false$P2Status$P2Status','false$P3Status$P3Status','True$OverTime$Over Time','True$AttStatus$Att Status','True$StatusCode$Status Code','false$EarlyIN$Early IN')";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This is the SQL Server device-log layout table. It has the same 9
                            // slots and its key is built the same way as in the attendance table.
                            sql = "CREATE TABLE ExcelDeviceLogs_CustomizeReport ";
                            sql += "(ExcelDeviceCustomizeReportId Int identity(1,1),";
                            sql += "Field1 varchar(255),";
                            sql += "Field2 varchar(255),";
                            sql += "Field3 varchar(255),";
                            sql += "Field4 varchar(255),";
                            sql += "Field5 varchar(255),";
                            sql += "Field6 varchar(255),";
                            sql += "Field7 varchar(255),";
                            sql += "Field8 varchar(255),";
                            sql += "Field9 varchar(255),";
                            sql += "CONSTRAINT ExcelDeviceLogs_CustomizeReport_PK PRIMARY KEY (ExcelDeviceCustomizeReportId))";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This must stay in step with the Access seed above.
                            sql = "Insert Into ExcelDeviceLogs_CustomizeReport(Field1,Field2,Field3,Field4,Field5,Field6,Field7,Field8,Field9) values('True$SerialNumber$Sl No','True$DownloadDate$Download Date','True$EmployeeCode$Employee Code','True$EmployeeName$Employee Name','True$DeviceSName$Device','True$LogDate$LogDate','True$AttDirection$AttDirection','false$WorkCode$WorkCode','false$VerificationMode$VerificationMode')";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            
                            // varchar(50) holds the same '0' default that the update below writes.
                            sql = "ALTER TABLE DeviceLogs ADD VerificationMode varchar(50)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "Update DeviceLogs Set VerificationMode ='0'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                        }

                        // The version moves to 6.1 only as part of the committed transaction.
                        sql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.1'";
                        eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                        // The caller's copy is updated before the commit. If the commit throws,
                        // this value is already changed even though the database rolls back.
                        objMasterDetail.Version = "Pelvalio Smart Office Suite 6.1";

                        // On success nothing else runs before the final return. This method has no
                        // finally block, unlike the 5.9 step.
                        oledbTrans.Commit();                       
                        
                    }
                    catch (Exception Ex)
                    {
                        // Rollback undoes every statement in this step, including both CREATE
                        // TABLEs when the database allows it.
                        oledbTrans.Rollback();
                        return Ex.Message;
                    }
                }

                // An empty result means the step either upgraded successfully or found a version
                // other than 6.0.
                return "";
            }

            /// <summary>
            /// Moves a 6.1 database to 6.2. It renames or rebuilds the Categories columns under
            /// shorter names, replaces the CustomizeReport layout tables with _Report tables, and
            /// adds file-name and mapping columns. The two branches reach the same column names in
            /// different ways: the non-Access branch renames in place, while the Access branch
            /// drops and recreates tables.
            /// </summary>
            private string OfficeSuite61to62(ref ClassObj.MasterDetail objMasterDetail)
            {
                string sql = string.Empty;
                string strVersion = "";
                sql = "Select Version from MasterSettings";
                strVersion = eTime_ExecuteScalar(sql).ToString();

                // The Categories rows are captured in memory before any change. The Access branch
                // later drops the table and rebuilds it from this copy.
                DataTable dtbl = new DataTable();
                // This fill runs for every call, even when the version check below skips the
                // upgrade. It also runs outside the transaction.
                eTime_FillDataTable("Select * from Categories", "", dtbl);


                // Only an exact 6.1 match upgrades. Otherwise the method returns "" and dtbl is
                // not used.
                if (strVersion.Equals("Pelvalio Smart Office Suite 6.1"))
                {
                    // The drop, recreate and row copy all happen inside this transaction, so a
                    // failed copy rolls back the drop as well.
                    OleDbTransaction oledbTrans = DatabaseGlobal.objOleDbConnection.BeginTransaction();

                    try
                    {
                        // In this branch Categories is recreated with the new column names rather
                        // than renamed column by column.
                        if (DatabaseType == "MS Access")
                        {

                            // TransFlag is added as Access Text. The other branch uses
                            // nvarchar(50).
                            sql = "ALTER TABLE Devices ADD TransFlag Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                            // The old table and its rows are gone from here on. They survive only
                            // in dtbl, which the loop below reinserts from.
                            sql = "DROP TABLE Categories";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // The 40 columns are declared in the exact order used by the insert
                            // below. The old table's column order must match for the positional
                            // copy to map correctly.
                            sql = "CREATE TABLE Categories";
                            sql += "(CategoryId  AUTOINCREMENT Not Null Primary key,";
                            sql += "\tCategoryName Text,";
                            sql += "\tCategorySName Text,";
                            sql += "\tOTFormula Text,";
                            sql += "\tMinOT Number,";
                            sql += "IsMaxOT YesNo,";
                            sql += "\tMaxOT Number,";
                            sql += "\tIsConsiderFirstAndLastPunch YesNo,";
                            sql += "\tGraceTimeForLateComing Number,";
                            sql += "\tGracetimeForEarlyGoing Number,";
                            sql += "\tIsNeglectLastInPunch YesNo,";
                            sql += "\tIsWeeklyOff1 YesNo,";
                            sql += "\tWeeklyOff1Day Text,";
                            sql += "\tIsWeeklyOff2 YesNo,";
                            sql += "\tWeeklyOff2Day Text,";
                            // A few columns are declared NULL explicitly. The copy below can write
                            // DBNull into these and into the other non-key columns.
                            sql += "\tWeeklyOff2days Text NULL,";
                            sql += "\tIsConsiderEarlyComingPunch YesNo NULL,";
                            sql += "\tIsConsiderLateGoingPunch YesNo NULL,";
                            sql += "\tIsDeductBreakHourFromD YesNo,";
                            sql += "\tIsCHalfForLessD YesNo,";
                            sql += "\tCHalfForLessDMins Number,";
                            sql += "\tIsCAbsentDisLessThan YesNo,";
                            sql += "\tCAbsentDisLessThanMins Number,";
                            sql += "\tIsCHalfForLessD_P YesNo,";
                            sql += "CHalfForLessDMins_P Number,";
                            sql += "\tIsCAbsentDisLessThan_P YesNo,";
                            sql += "\tCAbsentDisLessThanMins_P Number,";
                            sql += "\tIsPrefixMarkWOAndHAbsent YesNo,";
                            sql += "\tIsSuffixMarkWOAndHAbsent YesNo,";
                            sql += "\tIsBothMarkWOAndHAbsent YesNo,";
                            sql += "\tIsMark YesNo,";
                            sql += "\tAbsentType Text,";
                            sql += "\tLateDay Number,";
                            sql += "\tIsMarkHalfDay_LateBy YesNo,";
                            sql += "\tMarkHalfDay_LateByMins Number,";
                            sql += "\tIsMarkHalfDay_EarlyGoing YesNo,";
                            sql += "\tMarkHalfDay_EarlyGoing Number,";
                            sql += "\tRecordStatus Number,";
                            // ForSinglePunch and ConsiderWP_HPInOT are the last two of the 40
                            // columns, at indexes 38 and 39 of each copied row.
                            sql += "ForSinglePunch Text NULL,";
                            sql += "ConsiderWP_HPInOT YesNo NULL)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // Each old row is reinserted into the rebuilt table. CategoryId is
                            // inserted explicitly, so the old values are kept and rows that refer
                            // to them stay valid. If Categories was empty,
                            // the table is recreated with no rows.
                            foreach (DataRow dr in dtbl.Rows)
                            {
                                // The column list fixes the parameter order. CategoryId is first
                                // so that old ids are written back rather than newly generated.
                                sql = "Insert Into Categories(CategoryId,CategoryName,CategorySName,OTFormula,MinOT,IsMaxOT,MaxOT,IsConsiderFirstAndLastPunch,GraceTimeForLateComing,GracetimeForEarlyGoing,IsNeglectLastInPunch,IsWeeklyOff1,WeeklyOff1Day,IsWeeklyOff2,WeeklyOff2Day,WeeklyOff2days,IsConsiderEarlyComingPunch,IsConsiderLateGoingPunch,IsDeductBreakHourFromD,IsCHalfForLessD,CHalfForLessDMins,IsCAbsentDisLessThan,CAbsentDisLessThanMins,IsCHalfForLessD_P,CHalfForLessDMins_P,IsCAbsentDisLessThan_P,CAbsentDisLessThanMins_P,IsPrefixMarkWOAndHAbsent,IsSuffixMarkWOAndHAbsent,IsBothMarkWOAndHAbsent,IsMark,AbsentType,LateDay,IsMarkHalfDay_LateBy,MarkHalfDay_LateByMins,IsMarkHalfDay_EarlyGoing,MarkHalfDay_EarlyGoing,RecordStatus,ForSinglePunch,ConsiderWP_HPInOT) ";
                                // OleDb binds parameters by position, not by name. That means
                                // exactly 40 "?" markers, one per listed column, and the loop
                                // below must add 40 values in the same order.
                                sql += "values(" + string.Join(",", Enumerable.Repeat("?", 40).ToArray()) + ")";
                                // The command runs on the shared connection and is enlisted in
                                // oledbTrans. Without the transaction argument, OleDb rejects a
                                // command on a connection that has a pending transaction.
                                using (OleDbCommand cmd = new OleDbCommand(sql, DatabaseGlobal.objOleDbConnection, oledbTrans))
                                {
                                    // i runs from 0 to 39 inclusive, which gives 40 parameters,
                                    // one per marker.
                                    for (int i = 0; i <= 39; i++)
                                    {
                                        // dr[i] is read by position. Index 0 is CategoryId, and
                                        // indexes 0 to 39 must line up with the 40 insert columns
                                        // in the same order as the old table. If the old table has
                                        // fewer than 40 columns, an exception is thrown and the
                                        // whole step is rolled back. DBNull values are passed
                                        // through unchanged.
                                        cmd.Parameters.AddWithValue("?", dr[i]);
                                    }
                                    // One round trip per old row, so a Categories table with 25
                                    // rows issues 25 inserts.
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            // Unlike the other branch, which renames these tables and keeps their
                            // rows, this branch drops them and starts again from the default rows.
                            sql = "Drop TABLE ExcelAttendanceLogs_CustomizeReport";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                            sql = "Drop TABLE ExcelDeviceLogs_CustomizeReport";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // The new table keeps the old key column name
                            // ExcelAttendanceCustomizeReportId, matching what the renamed table in
                            // the other branch keeps.
                            sql = "CREATE TABLE ExcelAttendanceLogs_Report ";
                            sql += "(ExcelAttendanceCustomizeReportId AUTOINCREMENT Not Null Primary key,";
                            sql += "Field1 Text,";
                            sql += "Field2 Text,";
                            sql += "Field3 Text,";
                            sql += "Field4 Text,";
                            sql += "Field5 Text,";
                            sql += "Field6 Text,";
                            sql += "Field7 Text,";
                            sql += "Field8 Text,";
                            sql += "Field9 Text,";
                            sql += "Field10 Text,";
                            sql += "Field11 Text,";
                            sql += "Field12 Text,";
                            sql += "Field13 Text,";
                            sql += "Field14 Text,";
                            sql += "Field15 Text,";
                            sql += "Field16 Text,";
                            sql += "Field17 Text,";
                            sql += "Field18 Text,";
                            sql += "Field19 Text,";
                            sql += "Field20 Text,";
                            sql += "Field21 Text,";
                            sql += "Field22 Text,";
                            sql += "Field23 Text,";
                            sql += "Field24 Text,";
                            sql += "Field25 Text,";
                            sql += "Field26 Text,";
                            sql += "Field27 Text,";
                            sql += "Field28 Text,";
                            sql += "Field29 Text,";
                            sql += "Field30 Text,";
                            sql += "Field31 Text,";
                            sql += "Field32 Text,";
                            sql += "Field33 Text)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This reseeds the same single default row that the 6.1 step wrote, so
                            // any customised layout from the dropped table is not carried over.
                            sql = "Insert Into ExcelAttendanceLogs_Report(Field1,Field2,Field3,Field4,Field5,Field6,Field7,Field8,Field9,Field10,Field11,Field12,Field13,Field14,Field15,Field16,Field17,Field18,Field19,Field20,Field21,Field22,Field23,Field24,Field25,Field26,Field27,Field28,Field29,Field30,Field31,Field32,Field33) values('false$SerialNumber$Sl No','True$AttendanceDate$Attendance Date','True$EmployeeCode$Employee Code','True$EmployeeName$Employee Name','True$DepartmentSName$Department','false$Designation$Designation','false$DOJ$DOJ','false$DOR$DOR','false$EmployementType$EmployementType','false$Location$Location','false$Grade$Grade','false$Team$Team','false$ShiftName$Shift Name','True$ShiftCode$Shift Code','True$BeginTime$Begin Time','True$EndTime$End Time','True$InTime$In Time','True$OutTime$Out Time','True$Duration$Duration','True$LateBy$LateBy','True$EarlyBy$EarlyBy','false$LeaveType$LeaveType','false$LeaveStatus$Leave Status','false$LeaveRemarks$Leave Remarks','false$IsonSpecialOff$IsonSpecialOff','false$PunchRecords$Punch Records','false$P1Status$P1Status','false$P2Status$P2Status','false$P3Status$P3Status','True$OverTime$Over Time','True$AttStatus$Att Status','True$StatusCode$Status Code','false$EarlyIN$Early IN')";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This is the device layout table under its new name, again with 9
                            // slots at first. Field10 to Field12 are added further down.
                            sql = "CREATE TABLE ExcelDeviceLogs_Report ";
                            sql += "(ExcelDeviceCustomizeReportId AUTOINCREMENT Not Null Primary key,";
                            sql += "Field1 Text,";
                            sql += "Field2 Text,";
                            sql += "Field3 Text,";
                            sql += "Field4 Text,";
                            sql += "Field5 Text,";
                            sql += "Field6 Text,";
                            sql += "Field7 Text,";
                            sql += "Field8 Text,";
                            sql += "Field9 Text)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This is one default row. Field10 to Field12 do not exist yet when
                            // this runs.
                            sql = "Insert Into ExcelDeviceLogs_Report(Field1,Field2,Field3,Field4,Field5,Field6,Field7,Field8,Field9) values('True$SerialNumber$Sl No','True$DownloadDate$Download Date','True$EmployeeCode$Employee Code','True$EmployeeName$Employee Name','True$DeviceSName$Device','True$LogDate$LogDate','True$AttDirection$AttDirection','false$WorkCode$WorkCode','false$VerificationMode$VerificationMode')";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // The file-name options are added to both layout tables. Access uses
                            // YesNo for IsPrefixText, while the other branch uses int.
                            sql = "ALTER TABLE ExcelDeviceLogs_Report ADD FileNameFormat Text,IsPrefixText YesNo,PrefixText Text,FileExtension Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "ALTER TABLE ExcelAttendanceLogs_Report ADD FileNameFormat Text,IsPrefixText YesNo,PrefixText Text,FileExtension Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // MasterSettings gains a YesNo flag. Existing rows get its default, as
                            // with the other added columns.
                            sql = "ALTER TABLE MasterSettings ADD Duration_LateBy_EarlyByInMins YesNo";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                            

                            // Seven mapping and format columns are added in one statement. Any one
                            // of them already existing fails the whole step.
                            sql = "ALTER TABLE ParallelDatabaseExportDetails ADD LogTimeMappedField Text, LogTimeFormat Text,LogDateTimeMappedField Text, LogDateTimeFormat Text,RFIDMappedField Text,DeviceNameMappedField Text,DeviceIdMappedField Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // These three single-column ALTERs must run before the updates below,
                            // which write Field10 and Field11.
                            sql = "ALTER TABLE ExcelDeviceLogs_Report ADD Field10 Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "ALTER TABLE ExcelDeviceLogs_Report ADD Field11 Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "ALTER TABLE ExcelDeviceLogs_Report ADD Field12 Text";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This sets the two new slots on every row. Field12 is not assigned
                            // and stays null.
                            sql = "Update ExcelDeviceLogs_Report set Field10='False$LogDate$LogDateTime',Field11='False$LogDate$LogTime'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // '$$' is appended to Field1 through Field10, so 'True$SerialNumber$Sl
                            // No' becomes 'True$SerialNumber$Sl No$$'. Field11 keeps the value set
                            // just above without the suffix.
                            sql = "Update ExcelDeviceLogs_Report set Field1=Field1+'$$',Field2=Field2+'$$',Field3=Field3+'$$',Field4=Field4+'$$',Field5=Field5+'$$',Field6=Field6+'$$',Field7=Field7+'$$',Field8=Field8+'$$',Field9=Field9+'$$',Field10=Field10+'$$'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                        }
                        else
                        {

                            // The non-Access branch keeps the existing Categories table and its
                            // data, changing only column names.
                            sql = "ALTER TABLE Devices ADD TransFlag nvarchar(50)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // sp_RENAME with 'COLUMN' renames in place. Each call fails if the old
                            // column name is not present, which rolls back the whole step.
                            sql = "sp_RENAME 'Categories.[IsDeductBreakHourFromWorkDuration]' , 'IsDeductBreakHourFromD', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "sp_RENAME 'Categories.[IsCalculateHalfForLessWorkDuration]' , 'IsCHalfForLessD', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "sp_RENAME 'Categories.[CalculateHalfForLessWorkDurationMins]' , 'CHalfForLessDMins', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);


                            sql = "sp_RENAME 'Categories.[IsCalculateAbsentWorkdurationisLessThan]' , 'IsCAbsentDisLessThan', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "sp_RENAME 'Categories.[CalculateAbsentWorkdurationisLessThanMins]' , 'CAbsentDisLessThanMins', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "sp_RENAME 'Categories.[IsCalculateHalfForLessWorkDuration_PartialDay]' , 'IsCHalfForLessD_P', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                            

                            sql = "sp_RENAME 'Categories.[CalculateHalfForLessWorkDurationMins_PartialDay]' , 'CHalfForLessDMins_P', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "sp_RENAME 'Categories.[IsCalculateAbsentWorkdurationisLessThan_PartialDay]' , 'IsCAbsentDisLessThan_P', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "sp_RENAME 'Categories.[CalculateAbsentWorkdurationisLessThanMins_PartialDay]' , 'CAbsentDisLessThanMins_P', 'COLUMN'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // The existing layout table and its rows are renamed. Customised rows
                            // therefore carry over here, while the Access branch reseeds them.
                            sql = "SP_RENAME 'ExcelDeviceLogs_CustomizeReport ','ExcelDeviceLogs_Report' ";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "SP_RENAME 'ExcelAttendanceLogs_CustomizeReport ','ExcelAttendanceLogs_Report' ";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // These ALTERs target the new table names, so they depend on the two
                            // renames just above having run first.
                            sql = "ALTER TABLE ExcelDeviceLogs_Report ADD FileNameFormat varchar(50),IsPrefixText int,PrefixText varchar(50),FileExtension varchar(50)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "ALTER TABLE ExcelAttendanceLogs_Report ADD FileNameFormat varchar(50),IsPrefixText int,PrefixText varchar(50),FileExtension varchar(50)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This is the int counterpart of the Access YesNo flag added in the
                            // other branch.
                            sql = "ALTER TABLE MasterSettings ADD Duration_LateBy_EarlyByInMins int";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);


                            // These are the same seven mapping columns as in the Access branch,
                            // typed varchar(50).
                            sql = "ALTER TABLE ParallelDatabaseExportDetails ADD LogTimeMappedField varchar(50), LogTimeFormat varchar(50),LogDateTimeMappedField varchar(50), LogDateTimeFormat varchar(50),RFIDMappedField varchar(50),DeviceNameMappedField varchar(50),DeviceIdMappedField varchar(50)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // These three ALTERs must come before the updates that fill Field10
                            // and Field11.
                            sql = "ALTER TABLE ExcelDeviceLogs_Report ADD Field10 varchar(50)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "ALTER TABLE ExcelDeviceLogs_Report ADD Field11 varchar(50)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            sql = "ALTER TABLE ExcelDeviceLogs_Report ADD Field12 varchar(50)";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This matches the Access update: Field10 and Field11 get fixed texts
                            // on every row, and Field12 is left null.
                            sql = "Update ExcelDeviceLogs_Report set Field10='False$LogDate$LogDateTime',Field11='False$LogDate$LogTime'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);

                            // This is the same '$$' suffix step as in the Access branch, applied
                            // to Field1 through Field10 and leaving out Field11 and Field12.
                            sql = "Update ExcelDeviceLogs_Report set Field1=Field1+'$$',Field2=Field2+'$$',Field3=Field3+'$$',Field4=Field4+'$$',Field5=Field5+'$$',Field6=Field6+'$$',Field7=Field7+'$$',Field8=Field8+'$$',Field9=Field9+'$$',Field10=Field10+'$$'";
                            eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);


                        }

                        // The version moves to 6.2 together with every schema change above, or not
                        // at all.
                        sql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.2'";
                        eTime_ExecuteNonQueryWithTransaction(sql, oledbTrans);
                        // Once committed, later calls to the earlier steps see 6.2 and return ""
                        // without changes.
                        objMasterDetail.Version = "Pelvalio Smart Office Suite 6.2";

                        // The commit makes the renames or rebuild, the reseeded layout tables and
                        // the new version permanent together.
                        oledbTrans.Commit();

                    }
                    catch (Exception Ex)
                    {
                        // Rollback restores the pre-step state. In the Access branch that includes
                        // undoing the drop of Categories.
                        oledbTrans.Rollback();
                        return Ex.Message;
                    }



                }

                // An empty string covers both a committed upgrade and a skipped one. Only the
                // changed Version on objMasterDetail shows which of the two happened.
                return "";
            }
        }
    }
