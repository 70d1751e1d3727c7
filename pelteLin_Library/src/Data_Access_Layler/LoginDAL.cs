/*
 * Brings a database's schema up one release at a time. Each private method reads the stored
 * version from MasterSettings and acts only when that value matches its source version exactly. It
 * then runs one list of DDL and seed statements inside a single OleDb transaction. There is an
 * Access dialect and a SQL Server dialect of that list. The last statement writes the target
 * version, so a successful step hands the database to the next method in the chain. Any exception
 * rolls back the whole step and returns its message, while a mismatch or success returns an empty
 * string.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.OleDb;
using System.Data.SqlClient;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : DatabaseGlobal
    {
        #region "Migrations"
        /// <summary>
        /// Moves a 5.1 database to 5.2. The version is rewritten only after every unguarded
        /// statement has succeeded. The ref MasterDetail is updated as well, so the caller holds
        /// the new version without reading the table again.
        /// </summary>
        private string OfficeSuite51to52(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strVersion = "";

            strSql = "Select Version from MasterSettings";
            // The scalar result is converted with ToString and compared with Equals, which is
            // ordinal and case-sensitive. A stored value that differs by case or trailing spaces
            // is treated as not matching, and the method does nothing.
            strVersion = eTime_ExecuteScalar(strSql).ToString();
            if (strVersion.Equals("Pelvalio Smart Office Suite 5.1"))
            {
                // The transaction starts on the base class's shared connection. Every statement
                // below passes tran, so all of them commit or roll back together. This call sits
                // outside the try, so an exception from it reaches the caller instead of being
                // returned as a message.
                OleDbTransaction tran = objOleDbConnection.BeginTransaction();

                try
                {
                    // Only the exact string "MS Access" selects Jet/ACE syntax (AUTOINCREMENT,
                    // YesNo, Memo). Every other value falls to the else branch, which uses SQL
                    // Server constructs such as OBJECT_ID, identity and sys.columns.
                    if (DatabaseGlobal.DatabaseType == "MS Access")
                    {
                        //Users Table Modif
                        try
                        {
                            // The table is dropped first so that the CREATE below succeeds on a
                            // database that already has UsersFP. When the table is absent, the
                            // DROP's exception is swallowed here and the step carries on.
                            strSql = "DROP TABLE UsersFP";
                            eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        }
                        catch (Exception)
                        {
                        }

                        // The table is recreated empty, so any fingerprint rows held in an earlier
                        // UsersFP are gone after this step.
                        strSql = "CREATE TABLE UsersFP (UsersFPId AUTOINCREMENT Not Null Primary key,EmployeeCodeInDevice Text,BioVersion Text,FID Number,FingerPrint Memo)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //EmployeesBio Table Modif
                        strSql = "ALTER TABLE EmployeesBio ADD DeviceId int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //Device Commands Table
                        strSql = "CREATE TABLE DeviceCommands (DeviceCommandId AUTOINCREMENT Not Null Primary key,Title Text,DeviceCommand Text,SerialNumber Text,Status Text,CreationDate Text,ExecutionDate Text)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //Parallel Database Export Table
                        strSql = "CREATE TABLE ParallelDatabaseExportDetails (IsParallelDatabaseExport YesNo,DatabaseType  Text,Authentication Text,DatabaseServer Text,DatabaseName Text,UserName Text,DatabasePassword Text,ServiceName Text,PortNumber Text,FilePath Text,TableNameMappedField Text,EmployeeCodeMappedField Text,EmployeeCodeLength Text,IsEmployeeCodePrefix YesNo,EmployeeCodePrefixText Text,LogDateMappedField Text,LogDateFormat Text,PunchDirectionMappedField Text,PunchDirectionInName Text,PunchDirectionOutName Text,WorkCodeMappedField Text,DownloadDateMappedField Text,DownloadDateFormat Text,ReservedField1MappedField Text,ReservedField1MappedFieldValue Text,ReservedField2MappedField Text,ReservedField2MappedFieldValue Text,ReservedField3MappedField Text,ReservedField3MappedFieldValue Text)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Seeds the single settings row the export feature reads.
                        // IsParallelDatabaseExport is 0, so export starts switched off. The
                        // mapping columns not named in the insert stay null until they are
                        // configured.
                        strSql = "insert into ParallelDatabaseExportDetails(IsParallelDatabaseExport,DatabaseType,Authentication,DatabaseServer,DatabaseName,UserName,DatabasePassword,ServiceName,PortNumber,FilePath) values(0,'SQL Server','Windows Autentication','LocalHost','','pelvalio','pelvalio','XE','1521','')";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //Devices Table Modif
                        strSql = "ALTER TABLE Devices ADD IsRealTime YesNo,TransTimes Text,TransInterval Text,DeviceVendor Text";
                        // Four columns are added in one ALTER. The UPDATE that follows fills
                        // DeviceVendor for every existing device, so no existing row is left with
                        // a null vendor.
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Update Devices set DeviceVendor ='Pelvalio'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Yes is Access's boolean literal, and the SQL Server branch writes 1 for
                        // the same effect. Every company becomes visible, whatever its previous
                        // value.
                        strSql = "Update Companies Set CompanyIsVisible=Yes";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //Export Rep Permissions
                        strSql = "insert into Permissions values(84,'ExportReport',84)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Sets ParentId to 0 for nine permission ids, including the 84 row
                        // inserted just above.
                        strSql = "update Permissions set ParentId=0 where PermissionId in(73,74,75,76,77,78,82,83,84)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // This Access path assumes SystemUsers already has AccessI. The SQL Server
                        // path adds the column first when it is missing. Here a missing column
                        // throws and rolls back the whole step.
                        strSql = "Update SystemUsers Set AccessI=No";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // The roster holds seven weekday shift ids, 31 numbered shift ids and
                        // weekly-off settings. The numbered columns are declared out of order
                        // (1–10, then 20 down to 11, 30 down to 21, then 31), so any access by
                        // ordinal position sees that order.
                        strSql = "CREATE TABLE ShiftRoster(ShiftRotationMasterId AUTOINCREMENT NOT NULL Primary key,ShiftRotationMasterName Text,BeginDay DateTime,EndDay DateTime,SHIFTROTATIONTYPE Text,MondayShiftId int,TuesdayShiftId int,WednesdayShiftId int,ThursdayShiftId int,FridayShiftId int,SaturdayShiftId int,SundayShiftId int,ShiftId1 int,ShiftId2 int,ShiftId3 int,ShiftId4 int,ShiftId5 int,ShiftId6 int,ShiftId7 int,ShiftId8 int,ShiftId9 int,ShiftId10 int,ShiftId20 int,ShiftId19 int,ShiftId18 int,ShiftId17 int,ShiftId16 int,ShiftId15 int,ShiftId14 int,ShiftId13 int,ShiftId12 int,ShiftId11 int,ShiftId30 int,ShiftId29 int,ShiftId28 int,ShiftId27 int,ShiftId26 int,ShiftId25 int,ShiftId24 int,ShiftId23 int,ShiftId22 int,ShiftId21 int,ShiftId31 int,WeeklyOff1 int,WeeklyOff2 int,WeeklyOff1Day Text,WeeklyOff2Day Text,WeeklyOff2Occurrence Text)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Child rows link to ShiftRoster through ShiftRotationMasterId and hold
                        // one ShiftId per ShiftDate.
                        strSql = "CREATE TABLE ShiftRosterShifts (ShiftRosterShiftId  AUTOINCREMENT NOT NULL Primary key,ShiftRotationMasterId int,ShiftDate DateTime,ShiftId int)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "ALTER TABLE Employees ADD ShiftRotationMasterId int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Existing employees get 0 instead of null for the new roster link.
                        strSql = "Update Employees set ShiftRotationMasterId =0";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        try
                        {
                            // Wrapped so that a MasterSettings table that already has the backup
                            // columns does not abort the upgrade. The exception is discarded and
                            // the later statements still run.
                            strSql = "ALTER TABLE MasterSettings ADD IsAutoBackUp YesNo,AutoBackuppath Text,BackupDays int,LastBackupDate DateTime";
                            eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        }
                        catch (Exception)
                        { }

                        // Unlike the guarded steps above, a failure here is not caught. If either
                        // column is missing, the whole 5.1→5.2 step rolls back, version update
                        // included.
                        strSql = "alter table DeviceLogs drop column LeaveStatus, LeaveTypeId";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    }
                    else
                    {
                        //Users Table Modif
                        strSql = "IF OBJECT_ID('dbo.UsersFP', 'U') IS NOT NULL DROP TABLE dbo.UsersFP";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        // identity(1,1) gives SQL Server the same auto-numbered key that
                        // AUTOINCREMENT gives Access. ntext holds the long fingerprint text.
                        strSql = "CREATE TABLE UsersFP (UsersFPId  Int identity(1,1),EmployeeCodeInDevice varchar(255),BioVersion varchar(50),FID int,FingerPrint ntext,CONSTRAINT UsersFP_PK PRIMARY KEY (UsersFPId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //EmployeesBio Table Modif
                        strSql = "ALTER TABLE EmployeesBio ADD DeviceId int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //Device Commands Table
                        strSql = "CREATE TABLE DeviceCommands (DeviceCommandId  Int identity(1,1),Title varchar(255),DeviceCommand ntext,SerialNumber varchar(50),Status varchar(50),CreationDate varchar(50),ExecutionDate varchar(50),CONSTRAINT DeviceCommands_PK PRIMARY KEY (DeviceCommandId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //Parallel Database Export Table
                        strSql = "CREATE TABLE ParallelDatabaseExportDetails (IsParallelDatabaseExport int,DatabaseType  varchar(255),Authentication varchar(255),DatabaseServer varchar(255),DatabaseName varchar(255),UserName varchar(255),DatabasePassword varchar(255),ServiceName varchar(255),PortNumber varchar(255),FilePath varchar(255),TableNameMappedField varchar(255),EmployeeCodeMappedField varchar(255),EmployeeCodeLength varchar(255),IsEmployeeCodePrefix int,EmployeeCodePrefixText varchar(255),LogDateMappedField varchar(255),LogDateFormat varchar(255),PunchDirectionMappedField varchar(255),PunchDirectionInName varchar(255),PunchDirectionOutName varchar(255),WorkCodeMappedField varchar(255),DownloadDateMappedField varchar(255),DownloadDateFormat varchar(255),ReservedField1MappedField varchar(255),ReservedField1MappedFieldValue varchar(255),ReservedField2MappedField varchar(255),ReservedField2MappedFieldValue varchar(255),ReservedField3MappedField varchar(255),ReservedField3MappedFieldValue varchar(255))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "insert into ParallelDatabaseExportDetails(IsParallelDatabaseExport,DatabaseType,Authentication,DatabaseServer,DatabaseName,UserName,DatabasePassword,ServiceName,PortNumber,FilePath) values(0,'SQL Server','Windows Autentication','LocalHost','','pelvalio','pelvalio','XE','1521','')";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //Devices Table Modif
                        strSql = "ALTER TABLE Devices ADD IsRealTime int,TransTimes varchar(255),TransInterval varchar(255),DeviceVendor varchar(255)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        strSql = "Update Devices set DeviceVendor ='Pelvalio'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //SystemUsers Table Modif
                        strSql = "if not exists(select * from sys.columns where name = 'AccessI')ALTER TABLE SystemUsers ADD AccessI int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Runs after the conditional ALTER, so the column exists whichever path
                        // was taken. Every system user ends with AccessI 0.
                        strSql = "Update SystemUsers Set AccessI=0";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Update Companies Set CompanyIsVisible=1";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        //Export Rep Permissions
                        strSql = "insert into Permissions values(84,'ExportReport',84)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "update Permissions set ParentId=0 where PermissionId in(73,74,75,76,77,78,82,83,84)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Matches the Access ShiftRoster layout column for column. Here the
                        // primary key is a named constraint and the columns are explicitly
                        // nullable.
                        strSql = "CREATE TABLE ShiftRoster(ShiftRotationMasterId int IDENTITY(1,1) NOT NULL,ShiftRotationMasterName varchar(50) NULL,BeginDay datetime NULL,EndDay datetime NULL,SHIFTROTATIONTYPE varchar(50) NULL,MondayShiftId int NULL,TuesdayShiftId int NULL,WednesdayShiftId int NULL,ThursdayShiftId int NULL,FridayShiftId int NULL,SaturdayShiftId int NULL,SundayShiftId int NULL,ShiftId1 int NULL,ShiftId2 int NULL,ShiftId3 int NULL,ShiftId4 int NULL,ShiftId5 int NULL,ShiftId6 int NULL,ShiftId7 int NULL,ShiftId8 int NULL,ShiftId9 int NULL,ShiftId10 int NULL,ShiftId20 int NULL,ShiftId19 int NULL,ShiftId18 int NULL,ShiftId17 int NULL,ShiftId16 int NULL,ShiftId15 int NULL,ShiftId14 int NULL,ShiftId13 int NULL,ShiftId12 int NULL,ShiftId11 int NULL,ShiftId30 int NULL,ShiftId29 int NULL,ShiftId28 int NULL,ShiftId27 int NULL,ShiftId26 int NULL,ShiftId25 int NULL,ShiftId24 int NULL,ShiftId23 int NULL,ShiftId22 int NULL,ShiftId21 int NULL,ShiftId31 int NULL,WeeklyOff1 int NULL,WeeklyOff2 int NULL,WeeklyOff1Day varchar(50) NULL,WeeklyOff2Day varchar(50) NULL,WeeklyOff2Occurrence varchar(50) NULL,CONSTRAINT PK_ShiftRoster PRIMARY KEY (ShiftRotationMasterId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "CREATE TABLE ShiftRosterShifts (ShiftRosterShiftId  Int identity(1,1),ShiftRotationMasterId int,ShiftDate datetime,ShiftId int,CONSTRAINT ShiftRosterShifts_PK PRIMARY KEY (ShiftRosterShiftId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "ALTER TABLE Employees ADD ShiftRotationMasterId int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Update Employees set ShiftRotationMasterId =0";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        try
                        {
                            // Guarded for the same reason as the Access branch: the backup columns
                            // may already be there.
                            strSql = "ALTER TABLE MasterSettings ADD IsAutoBackUp int,AutoBackuppath varchar(255),BackupDays int,LastBackupDate datetime";
                            eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        }
                        catch(Exception)
                        { }

                        strSql = "alter table DeviceLogs drop column LeaveStatus, LeaveTypeId";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    }

                    // The version is written last and inside the same transaction. If any earlier
                    // unguarded statement fails, the stored version stays at 5.1, and the next
                    // call retries this step.
                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 5.2'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    // Updating the caller's object before Commit lets the chained methods and the
                    // caller see the new version without another query.
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 5.2";

                    tran.Commit();

                }
                catch (Exception ex)
                {
                    // Undoes every statement of this step, including the ones whose exceptions
                    // were swallowed and that had already succeeded.
                    tran.Rollback();
                    // Only the message text reaches the caller; the exception type and stack trace
                    // are dropped.
                    return ex.Message;
                }
            }
            // An empty string means either that the version did not match and nothing ran, or that
            // the step committed. The caller cannot tell the two apart from this value alone.
            return "";
        }

        /// <summary>
        /// Moves a 5.2 database to 5.3 by adding one flag column to DeviceSettings. It uses the
        /// same read-version, transact and write-version pattern, so it acts only after the 5.2
        /// value written by the previous step.
        /// </summary>
        private string OfficeSuite52to53(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strVersion = "";
            strSql = "Select Version from MasterSettings";
            strVersion = eTime_ExecuteScalar(strSql).ToString();
            if (strVersion.Equals("Pelvalio Smart Office Suite 5.2"))
            {
                OleDbTransaction tran = objOleDbConnection.BeginTransaction();
                try
                {
                    if (DatabaseGlobal.DatabaseType == "MS Access")
                    {
                        // YesNo on Access and int on SQL Server. Later code stores the flag as a
                        // boolean on Access and as 0/1 on SQL Server.
                        strSql = "ALTER TABLE DeviceSettings ADD IsParallelDatabaseDownload YesNo";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    }
                    else
                    {
                        strSql = "ALTER TABLE DeviceSettings ADD IsParallelDatabaseDownload int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    }
                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 5.3'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 5.3";

                    // The new column and the 5.3 version string are committed together.
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    return ex.Message;
                }
            }
           return "";
        }

        /// <summary>
        /// Moves a 5.3 database to 5.4. It adds restricted-holiday, comp-off and reporting columns,
        /// then rebuilds LeaveTypes with five seeded types. It also empties the leave entry and
        /// balance tables, so existing leave history does not survive this step.
        /// </summary>
        private string OfficeSuite53to54(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strVersion = "";
            strSql = "Select Version from MasterSettings";
            strVersion = eTime_ExecuteScalar(strSql).ToString();
            if (strVersion.Equals("Pelvalio Smart Office Suite 5.3"))
            {
                OleDbTransaction tran = objOleDbConnection.BeginTransaction();
                try
                {
                    if (DatabaseGlobal.DatabaseType == "MS Access")
                    {
                        strSql = "ALTER TABLE MasterSettings ADD RestrictedHolidayLimit Number";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        // Dropping ShiftRosterId is optional. A failure, for example because the
                        // column does not exist, is swallowed and the migration continues.
                        try { 

                            strSql = "ALTER table Employees drop column ShiftRosterId";
                            eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        }
                        catch { }

                        strSql = "ALTER TABLE AttendanceLogs  ADD IsOnRestrictedHoliday YesNo,IsOnCompOff YesNo";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);


                        strSql = "ALTER TABLE Employees ADD ReportTo number";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Existing employees get ReportTo 0 rather than null.
                        strSql = "Update Employees set ReportTo  =0";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "ALTER TABLE Holidays ADD HolidayType Text";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Every existing holiday is classed as Mandatory, since the new
                        // HolidayType column starts empty.
                        strSql = "Update Holidays set HolidayType  ='Mandatory'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        
                        // Not guarded. If LeaveTypes does not exist, this throws and the whole
                        // step rolls back.
                        strSql = "DROP TABLE LeaveTypes";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // The rebuilt table numbers its rows from 1 again. In the seed order
                        // below, the restricted-holiday type gets id 1 and sick leave gets id 5.
                        strSql = "CREATE TABLE LeaveTypes (LeaveTypeId AUTOINCREMENT Not Null Primary key,LeaveTypeName Text,LeaveTypeCode Text,CarryForwardLimit Number,Gender Text,YearlyLimit Number,Description Text,IsAllowNegativeBalance YesNo,RecordStatus Number)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // IsAllowNegativeBalance 0 means false. The other four seeds use -1, which
                        // is Access's True. For example, Casual Leave has a carry-forward limit of
                        // 5, a yearly limit of 10 and negative balances allowed.
                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Restricted Holiday','RHO',0,'All',5,'',0,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Comp Off','COFF',0,'All',0,'',-1,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Casual Leave','CL',5,'All',10,'',-1,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Paid Leave','PL',5,'All',10,'',-1,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Sick Leave','SL',0,'All',10,'',-1,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Leave entries and balances point at LeaveTypeIds from the dropped table.
                        // Once the ids have been renumbered those links would be wrong, so both
                        // tables are emptied.
                        strSql = "Delete from EmployeeLeaveEntries";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);


                        strSql = "Delete from EmployeesLeavesBalance";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);


                    }
                    else
                    {
                        // The SQL Server branch repeats the Access sequence in the same order,
                        // with int in place of Number and YesNo, and varchar in place of Text.
                        strSql = "ALTER TABLE MasterSettings ADD RestrictedHolidayLimit int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        try
                        {
                            //Has been added inside as per requirement, if the column is in any view while deleteing column
                            //the delete command breaks.
                            strSql = "ALTER table Employees drop column ShiftRosterId";
                            eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                        }
                        catch
                        { }


                        // Both new attendance flags are int here, so code writes 0/1 for them.
                        strSql = "ALTER TABLE AttendanceLogs  ADD IsOnRestrictedHoliday int,IsOnCompOff int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);


                        strSql = "ALTER TABLE Employees ADD ReportTo int";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Update Employees set ReportTo  =0";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "ALTER TABLE Holidays ADD HolidayType  varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Update Holidays set HolidayType  ='Mandatory'";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Not guarded here either. A missing LeaveTypes table aborts and rolls
                        // back the step.
                        strSql = "DROP TABLE LeaveTypes";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // identity(1,1) restarts the ids at 1, so the five seeds below get ids 1
                        // to 5 in insert order.
                        strSql = "CREATE TABLE LeaveTypes (LeaveTypeId  Int identity(1,1),LeaveTypeName varchar(255),LeaveTypeCode varchar(255),CarryForwardLimit int,Gender varchar(255),YearlyLimit int,Description varchar(255),IsAllowNegativeBalance int,RecordStatus int,CONSTRAINT LeaveTypes_PK PRIMARY KEY (LeaveTypeId))";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // The same five leave types as the Access branch. The -1 values are stored
                        // as the int -1 in IsAllowNegativeBalance.
                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Restricted Holiday','RHO',0,'All',5,'',0,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Comp Off','COFF',0,'All',0,'',-1,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Casual Leave','CL',5,'All',10,'',-1,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Paid Leave','PL',5,'All',10,'',-1,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        strSql = "Insert into LeaveTypes(LeaveTypeName,LeaveTypeCode,CarryForwardLimit,Gender,YearlyLimit,Description,IsAllowNegativeBalance,RecordStatus)  values('Sick Leave','SL',0,'All',10,'',-1,1)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Cleared for the same reason as on Access: old rows refer to leave type
                        // ids that the recreated table has reassigned.
                        strSql = "Delete from EmployeeLeaveEntries";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);


                        strSql = "Delete from EmployeesLeavesBalance";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                    }

                    // Committed together with the schema changes above, so a half-applied 5.4
                    // schema never carries the 5.4 version string.
                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 5.4'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 5.4";

                    tran.Commit();

                }
                catch (Exception ex)
                {

                    // Rolls back the dropped and recreated LeaveTypes and the deleted leave rows
                    // along with the rest of the step.
                    tran.Rollback();
                    return ex.Message;

                }
            }
            return "";
        }

        /// <summary>
        /// Moves a 5.4 database to 5.5 by adding a partial-day flag and a punch-record text column
        /// to AttendanceLogs.
        /// </summary>
        private string OfficeSuite54to55(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strVersion = "";

            strSql = "Select Version from MasterSettings";
            strVersion = eTime_ExecuteScalar(strSql).ToString();
            if (strVersion.Equals("Pelvalio Smart Office Suite 5.4"))
            {
                OleDbTransaction tran = objOleDbConnection.BeginTransaction();
                try
                {
                    if (DatabaseGlobal.DatabaseType == "MS Access")
                    {

                        // Access Text against SQL Server varchar(500). Values written to
                        // ReportPunchRecords must fit the 500-character limit on SQL Server.
                        strSql = "ALTER TABLE AttendanceLogs ADD IsPartialDay YesNo,ReportPunchRecords Text";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);


                    }
                    else
                    {
                        strSql = "ALTER TABLE AttendanceLogs ADD IsPartialDay int,ReportPunchRecords varchar(500)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                    }

                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 5.5'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 5.5";

                    // The two columns and the 5.5 version commit together. On failure the database
                    // stays at 5.4, and a later call can try this step again.
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    return ex.Message;
                }
            }
            return "";
        }
        /// <summary>
        /// Moves a 5.5 database to 5.6 by adding ForSinglePunch to Categories and resetting two
        /// category settings on every row.
        /// </summary>
        private string OfficeSuite55to56(ref MasterDetail objMasterDetail)
        {
            string strSql = string.Empty;
            string strVersion = "";

            strSql = "Select Version from MasterSettings";
            strVersion = eTime_ExecuteScalar(strSql).ToString();
            if (strVersion.Equals("Pelvalio Smart Office Suite 5.5"))
            {
                OleDbTransaction tran = objOleDbConnection.BeginTransaction();
                
                try
                {
                    if (DatabaseGlobal.DatabaseType == "MS Access")
                    {
                        // The column is added before the UPDATE below, which writes to it inside
                        // the same transaction.
                        strSql = "ALTER TABLE Categories ADD ForSinglePunch Text";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // Every category gets the default single-punch text and
                        // IsNeglectLastInPunch false. false is Access's boolean literal; the SQL
                        // Server branch writes 0 instead.
                        strSql = "update Categories set ForSinglePunch='In punch + 1 mins',IsNeglectLastInPunch=false";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    }
                    else
                    {
                        strSql = "ALTER TABLE Categories ADD ForSinglePunch varchar(500)";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);

                        // This UPDATE assumes Categories already has IsNeglectLastInPunch. If it
                        // does not, the step rolls back and returns the error.
                        strSql = "update Categories set ForSinglePunch='In punch + 1 mins',IsNeglectLastInPunch=0";
                        eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    }

                    strSql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 5.6'";
                    eTime_ExecuteNonQueryWithTransaction(strSql, tran);
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 5.6";

                    // Commits the 5.6 version string. Because the chain runs only from 5.1 up to
                    // this step, a database already at 5.6 makes every method here a no-op.
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    return ex.Message;
                }
            }
            // Returned both when the database was not at 5.5 and when the upgrade committed.
            return "";
        }
        #endregion
    }
}
