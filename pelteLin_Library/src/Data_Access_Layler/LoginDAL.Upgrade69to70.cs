/*
 * Upgrades the database schema from the 6.9 version string to 7.0, but only when the Version
 * stored in MasterSettings matches that string exactly; otherwise nothing is touched. The work
 * runs in two phases on the shared connection in DatabaseGlobal. The first phase is a series of
 * independent CREATE, ALTER and default-value statements, each in its own try block, and any
 * failure there is silently skipped. The second phase is one OleDb transaction that adds more
 * columns, fills their defaults and writes the new version string last. Both phases branch on
 * DatabaseGlobal.DatabaseType so the same columns get Access, SQL Server or Oracle types. Only the
 * second phase reports failure: it rolls back and returns the exception message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : DatabaseGlobal
    {

        /// <summary>
        /// Returns an empty string when the stored version is not 6.9 or when the upgrade
        /// committed, and returns the exception message when the transactional phase failed.
        /// objMasterDetail is passed by ref, and its Version is set to the 7.0 string only on the
        /// path that reaches Commit, so a caller holding the same object sees the new version.
        /// </summary>
        private string OfficeSuite69to70(ref pelteLin_Library.ClassObj.MasterDetail objMasterDetail)
        {
            string strSQL = string.Empty;
            string result = "";
            strSQL = "Select Version from MasterSettings";
            // The result is turned into a string and compared exactly in the next condition. A
            // version with different casing, extra spacing or any other value skips the whole
            // method and returns an empty string.
            result = eTime_ExecuteScalar(strSQL).ToString();

            // Assigned only after the non-transactional phase. It is declared out here so that
            // both the try body and the rollback in the catch share the same transaction.
            OleDbTransaction tran;
            if (result.Equals("Pelvalio Smart Office Suite 6.9"))
            {
                // The DatabaseType comparisons in this phase are exact and case-sensitive. A value
                // outside these three strings adds nothing here but still reaches the
                // transactional phase, where it falls into the SQL Server style branch.
                if (DatabaseGlobal.DatabaseType == "MS Access")
                {
                    // Creating the audit table throws when the table already exists. The empty
                    // catch lets a rerun on a partly upgraded database carry on to the column
                    // additions.
                    try
                    {
                        // Access types here are Text(n) and Number. The SQL Server and Oracle
                        // branches build the same column names in the same order with their own
                        // types, so a new audit column has to go into all three statements to keep
                        // the tables alike.
                        strSQL = "CREATE TABLE EmployeesAudit(" +
                   "EmployeeId int," +
                   "EmployeeName Text(50) NOT NULL," +
                   "EmployeeCode Text(50) NOT NULL," +
                   "StringCode Text(50) NULL," +
                   "NumericCode Number NULL," +
                   "Gender Text(255) NOT NULL," +
                   "CompanyId Number NOT NULL," +
                   "DepartmentId Number NOT NULL," +
                   "Designation Text(255) NULL," +
                   "CategoryId Number NOT NULL," +
                   "DOJ datetime NULL," +
                   "DOR datetime NULL," +
                   "DOC datetime NULL," +
                   "EmployeeCodeInDevice Text(50) NOT NULL," +
                   "EmployeeRFIDNumber Text(255) NULL," +
                   "EmployementType Text(255) NOT NULL," +
                   "Status Text(255) NOT NULL," +
                   "EmployeeDevicePassword Text(50) NULL," +
                   "EmployeeDeviceGroup Text(50) NULL," +
                   "FatherName Text(255) NULL," +
                   "MotherName Text(255) NULL," +
                   "ResidentialAddress Text(255) NULL," +
                   "PermanentAddress Text(255) NULL," +
                   "ContactNo Text(255) NULL," +
                   "Email Text(255) NULL," +
                   "DOB datetime NULL," +
                   "PlaceOfBirth Text(255) NULL," +
                   "Nomenee1 Text(255) NULL," +
                   "Nomenee2 Text(255) NULL," +
                   "Remarks ntext NULL," +
                   "RecordStatus Number NULL," +
                   "C1 Text(255) NULL," +
                   "C2 Text(255) NULL," +
                   "C3 Text(255) NULL," +
                   "C4 Text(255) NULL," +
                   "C5 Text(255) NULL," +
                   "C6 Text(255) NULL," +
                   "C7 Text(255) NULL," +
                   "Location Text(255) NULL," +
                   "BLOODGROUP Text(255) NULL," +
                   "WorkPlace Text(255) NULL," +
                   "ExtensionNo Text(255) NULL," +
                   "LoginName Text(255) NULL," +
                   "LoginPassword Text(255) NULL," +
                   "Grade Text(255) NULL," +
                   "Team Text(255) NULL," +
                   "IsRecieveNotification Number NULL," +
                   "HolidayGroup Number NULL," +
                   "ShiftGroupId Number NULL," +
                   "LastModifiedBy Text(50) NULL," +
                   "ShiftRotationMasterId Number NULL," +
                   "ReportTo Text(100) NULL," +
                   "ShiftType Text(50) NULL," +
                   "OfficialPhone Text(50) NULL," +
                   "OfficialMobile Text(50) NULL," +
                   "PersonaleMailID Text(50) NULL," +
                   "UIDNo Text(50) NULL," +
                   "PANNo Text(50) NULL," +
                   "VoterIdNo Text(50) NULL," +
                   "MultiShiftGroupId Number Null,LastUpdatedOn DateTime Null,EffectiveFrom DateTime Null)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e1) { }

                    if (DatabaseGlobal.DatabaseType == "MS Access")
                    {
                        #region 03
                        // The ALTER and its UPDATE share one try block. If the columns already
                        // exist, the ALTER throws and the defaults are not rewritten, so values
                        // set by an earlier run or by the application are kept.
                        try
                        {
                            strSQL = "ALTER TABLE MasterSettings Add ODAppliedBeforeDays Number,AttendanceLockOn Number,QuarterDayLeaveDuration Number";
                            eTime_ExecuteNonQuery(strSQL);

                            // There is no WHERE clause, so every MasterSettings row receives 365,
                            // 1 and 420 for the three new columns.
                            strSQL = "Update MasterSettings set ODAppliedBeforeDays=365,AttendanceLockOn=1,QuarterDayLeaveDuration=420";
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e1) { }

                        #endregion

                        try
                        {
                            // Same ALTER-then-default pattern, so the defaults are written only
                            // when the columns were actually added by this run.
                            strSQL = "ALTER TABLE Shifts Add IsPartialDay2Applicable Number,PartialDay2 Text(50),HalfDay2Days Text(50),FlexiShiftNextDayEndTime Text(50),IsFlexiShiftEndNextDay Number";
                            eTime_ExecuteNonQuery(strSQL);

                            // Existing shifts get zero flags, empty text for the two day lists and
                            // the text '00:00' as the next-day end time, so rows created before
                            // the upgrade do not keep NULL in the new columns.
                            strSQL = "Update Shifts set IsPartialDay2Applicable=0,PartialDay2='',HalfDay2Days='',FlexiShiftNextDayEndTime='00:00',IsFlexiShiftEndNextDay=0";
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e1) { }


                        try
                        {
                            // Both new category flags are set to 0 on every existing row, and only
                            // when the ALTER itself succeeded.
                            strSQL = "ALTER TABLE Categories Add IsDeductBreakDuInOTWOHP Number,IsContiLateByWithEarlyBy Number";
                            eTime_ExecuteNonQuery(strSQL);

                            strSQL = "Update Categories set IsDeductBreakDuInOTWOHP=0,IsContiLateByWithEarlyBy=0";
                            eTime_ExecuteNonQuery(strSQL);

                        }
                        catch (Exception e1) { }

                        try
                        {
                            // No defaults are written for these columns, so existing leave entries
                            // keep NULL dates and remarks after the upgrade.
                            strSQL = "ALTER TABLE EmployeeLeaveEntries Add ApprovedDeclinedDate DateTime,AppliedDate DateTime,ManagerRemarks Text(250)";
                            eTime_ExecuteNonQuery(strSQL);
                        }
                        catch (Exception e1) { }


                        try
                        {
                            // Like the leave entries, existing special entries keep NULL in both
                            // new text columns.
                            strSQL = "ALTER TABLE EmployeeSpecialEntries Add OutDoorType Text(250),ManagerRemarks Text(250)";
                            eTime_ExecuteNonQuery(strSQL);
                        }
                        catch (Exception e1) { }

                        try
                        {
                            // This column is added on its own rather than with the earlier
                            // MasterSettings columns. It is therefore still attempted when that
                            // earlier ALTER failed because its columns already existed.
                            strSQL = "ALTER TABLE MasterSettings Add DefaultGroupByReports Text(250)";
                            eTime_ExecuteNonQuery(strSQL);
                        }
                        catch (Exception e1) { }

                        try
                        {
                            // No values are written for these adjustment columns, so existing
                            // attendance rows keep NULL in all three.
                            strSQL = "ALTER TABLE AttendanceLogs Add LateByAdjustment Number,LateComEarlygoingAdjustment Number,EarlyByAdjustment Number";
                            eTime_ExecuteNonQuery(strSQL);
                        }
                        catch (Exception e1) { }
                    }
                }
                else if (DatabaseGlobal.DatabaseType == "SQL Server")
                {
                    try
                    {
                        // This is the same column list as the Access statement, mapped to
                        // nvarchar, varchar and int, and created under the dbo schema by name.
                        strSQL = "CREATE TABLE dbo.EmployeesAudit(" +
                "EmployeeId int  NOT NULL," +
                "EmployeeName nvarchar(50) NOT NULL," +
                "EmployeeCode nvarchar(50) NOT NULL," +
                "StringCode nvarchar(50) NULL," +
                "NumericCode int NULL," +
                "Gender nvarchar(255) NOT NULL," +
                "CompanyId int NOT NULL," +
                "DepartmentId int NOT NULL," +
                "Designation nvarchar(255) NULL," +
                "CategoryId int NOT NULL," +
                "DOJ datetime NULL," +
                "DOR datetime NULL," +
                "DOC datetime NULL," +
                "EmployeeCodeInDevice nvarchar(50) NOT NULL," +
                "EmployeeRFIDNumber nvarchar(255) NULL," +
                "EmployementType nvarchar(255) NOT NULL," +
                "Status nvarchar(255) NOT NULL," +
                "EmployeeDevicePassword nvarchar(50) NULL," +
                "EmployeeDeviceGroup nvarchar(50) NULL," +
                "FatherName nvarchar(255) NULL," +
                "MotherName nvarchar(255) NULL," +
                "ResidentialAddress nvarchar(255) NULL," +
                "PermanentAddress nvarchar(255) NULL," +
                "ContactNo nvarchar(255) NULL," +
                "Email nvarchar(255) NULL," +
                "DOB datetime NULL," +
                "PlaceOfBirth nvarchar(255) NULL," +
                "Nomenee1 nvarchar(255) NULL," +
                "Nomenee2 nvarchar(255) NULL," +
                "Remarks ntext NULL," +
                "RecordStatus int NULL," +
                "C1 nvarchar(255) NULL," +
                "C2 nvarchar(255) NULL," +
                "C3 nvarchar(255) NULL," +
                "C4 nvarchar(255) NULL," +
                "C5 nvarchar(255) NULL," +
                "C6 nvarchar(255) NULL," +
                "C7 nvarchar(255) NULL," +
                "Location nvarchar(255) NULL," +
                "BLOODGROUP nvarchar(255) NULL," +
                "WorkPlace nvarchar(255) NULL," +
                "ExtensionNo nvarchar(255) NULL," +
                "LoginName nvarchar(255) NULL," +
                "LoginPassword nvarchar(255) NULL," +
                "Grade nvarchar(255) NULL," +
                "Team nvarchar(255) NULL," +
                "IsRecieveNotification int NULL," +
                "HolidayGroup int NULL," +
                "ShiftGroupId int NULL," +
                "LastModifiedBy nvarchar(50) NULL," +
                "ShiftRotationMasterId int NULL," +
                "ReportTo varchar(500) NULL," +
                "ShiftType varchar(50) NULL," +
                "OfficialPhone varchar(50) NULL," +
                "OfficialMobile varchar(50) NULL," +
                "PersonaleMailID varchar(50) NULL," +
                "UIDNo varchar(50) NULL," +
                "PANNo varchar(50) NULL," +
                "VoterIdNo varchar(50) NULL,MultiShiftGroupId int Null,LastUpdatedOn DateTime Null,EffectiveFrom DateTime Null)	";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e1) { }

                    try
                    {
                        // Mirrors the Access step with int columns. The same 365, 1 and 420
                        // defaults reach every row only if the ALTER succeeds.
                        strSQL = "ALTER TABLE MasterSettings Add ODAppliedBeforeDays int,AttendanceLockOn int,QuarterDayLeaveDuration int";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update MasterSettings set ODAppliedBeforeDays=365,AttendanceLockOn=1,QuarterDayLeaveDuration=420";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e1) { }

                    try
                    {
                        // Mirrors the Access shift step. The same zero flags, empty strings and
                        // '00:00' are written only when the columns were newly added.
                        strSQL = "ALTER TABLE Shifts Add IsPartialDay2Applicable int,PartialDay2 varchar(50),HalfDay2Days varchar(50),FlexiShiftNextDayEndTime varchar(50),IsFlexiShiftEndNextDay int";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update Shifts set IsPartialDay2Applicable=0,PartialDay2='',HalfDay2Days='',FlexiShiftNextDayEndTime='00:00',IsFlexiShiftEndNextDay=0";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e1) { }

                    try
                    {
                        // The two category flags default to 0 on every row, under the same one-try
                        // rule as the other ALTER and UPDATE pairs.
                        strSQL = "ALTER TABLE Categories Add IsDeductBreakDuInOTWOHP int,IsContiLateByWithEarlyBy int";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "Update Categories set IsDeductBreakDuInOTWOHP=0,IsContiLateByWithEarlyBy=0";
                        eTime_ExecuteNonQuery(strSQL);

                    }
                    catch (Exception e1) { }
                    try
                    {
                        // The remaining SQL Server additions follow the Access branch with varchar
                        // and int types, and write no defaults.
                        strSQL = "ALTER TABLE EmployeeLeaveEntries Add ApprovedDeclinedDate DateTime,AppliedDate DateTime,ManagerRemarks varchar(250)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e1) { }

                    try
                    {
                        strSQL = "ALTER TABLE EmployeeSpecialEntries Add OutDoorType varchar(250),ManagerRemarks varchar(250)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e1) { }

                    try
                    {
                        strSQL = "ALTER TABLE MasterSettings Add DefaultGroupByReports varchar(250)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e1) { }

                    try
                    {
                        strSQL = "ALTER TABLE AttendanceLogs Add LateByAdjustment int,LateComEarlygoingAdjustment int,EarlyByAdjustment int";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e1) { }
                }
                else if (DatabaseGlobal.DatabaseType == "Oracle")
                {
                    try
                    {
                        // Oracle names are upper case and use VARCHAR2 and NUMBER(10,0). Oracle
                        // stores unquoted identifiers in upper case, so the mixed-case names in
                        // later statements still resolve to these columns.
                        strSQL = "CREATE TABLE EMPLOYEESAUDIT(EMPLOYEEID NUMBER(10,0)  NOT NULL," +
                "EMPLOYEENAME VARCHAR2(50) NOT NULL," +
                "EMPLOYEECODE VARCHAR2(50) NOT NULL," +
                "STRINGCODE VARCHAR2(50) NULL," +
                "NUMERICCODE NUMBER(10,0) NULL," +
                "GENDER VARCHAR2(255) NOT NULL," +
                "COMPANYID NUMBER(10,0) NOT NULL," +
                "DEPARTMENTID NUMBER(10,0) NOT NULL," +
                "DESIGNATION VARCHAR2(255) NULL," +
                "CATEGORYID NUMBER(10,0) NOT NULL," +
                "DOJ Date NULL," +
                "DOR Date NULL," +
                "DOC Date NULL," +
                "EMPLOYEECODEINDEVICE VARCHAR2(50) NOT NULL," +
                "EMPLOYEERFIDNUMBER VARCHAR2(255) NULL," +
                "EMPLOYEMENTTYPE VARCHAR2(255) NOT NULL," +
                "STATUS VARCHAR2(255) NOT NULL," +
                "EMPLOYEEDEVICEPASSWORD VARCHAR2(50) NULL," +
                "EMPLOYEEDEVICEGROUP VARCHAR2(50) NULL," +
                "FATHERNAME VARCHAR2(255) NULL," +
                "MOTHERNAME VARCHAR2(255) NULL," +
                "RESIDENTIALADDRESS VARCHAR2(255) NULL," +
                "PERMANENTADDRESS VARCHAR2(255) NULL," +
                "CONTACTNO VARCHAR2(255) NULL," +
                "EMAIL VARCHAR2(255) NULL," +
                "DOB Date NULL," +
                "PLACEOFBIRTH VARCHAR2(255) NULL," +
                "NOMENEE1 VARCHAR2(255) NULL," +
                "NOMENEE2 VARCHAR2(255) NULL," +
                "REMARKS NVARCHAR2(255) NULL," +
                "RECORDSTATUS NUMBER(10,0) NULL," +
                "C1 VARCHAR2(255) NULL," +
                "C2 VARCHAR2(255) NULL," +
                "C3 VARCHAR2(255) NULL," +
                "C4 VARCHAR2(255) NULL," +
                "C5 VARCHAR2(255) NULL," +
                "C6 VARCHAR2(255) NULL," +
                "C7 VARCHAR2(255) NULL," +
                "LOCATION VARCHAR2(255) NULL," +
                "BLOODGROUP VARCHAR2(255) NULL," +
                "WORKPLACE VARCHAR2(255) NULL," +
                "EXTENSIONNO VARCHAR2(255) NULL," +
                "LOGINNAME VARCHAR2(255) NULL," +
                "LOGINPASSWORD VARCHAR2(255) NULL," +
                "GRADE VARCHAR2(255) NULL," +
                "TEAM VARCHAR2(255) NULL," +
                "ISRECIEVENOTIFICATION NUMBER(10,0) NULL," +
                "HOLIDAYGROUP NUMBER(10,0) NULL," +
                "SHIFTGROUPID NUMBER(10,0) NULL," +
                "LASTMODIFIEDBY VARCHAR2(50) NULL," +
                "SHIFTROTATIONMASTERID NUMBER(10,0) NULL," +
                "REPORTTO VARCHAR2(500) NULL," +
                "SHIFTTYPE VARCHAR2(50) NULL," +
                "OFFICIALPHONE VARCHAR2(50) NULL," +
                "OFFICIALMOBILE VARCHAR2(50) NULL," +
                "PERSONALEMAILID VARCHAR2(50) NULL," +
                "UIDNO VARCHAR2(50) NULL," +
                "PANNO VARCHAR2(50) NULL," +
                "VOTERIDNO VARCHAR2(50) NULL,MULTISHIFTGROUPID Number(10,0) NULL,LASTUPDATEDON DATE NULL,EFFECTIVEFROM DATE NULL)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e1) { }


                    try
                    {
                        // Of the three branches in this phase, only this one adds
                        // AttendanceYearStartOn. The transactional phase writes that column for
                        // every database type, and if it is absent that UPDATE throws and the
                        // whole transaction rolls back.
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (ATTENDANCEYEARSTARTON DATE NULL)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception e1) { }

                }

                // The second phase runs on the shared static connection, and OleDb's
                // BeginTransaction needs that connection to be open. The call sits outside the
                // try, so a failure here leaves the method as an exception instead of a returned
                // message.
                tran = pelteLin.DatabaseGlobal.objOleDbConnection.BeginTransaction();
                try
                {
                    // Unlike the first phase, the Access and SQL Server style branches have no
                    // inner try blocks. Any failing statement, such as an ALTER for a column that
                    // already exists, jumps to the catch, which rolls everything back and leaves
                    // the version at 6.9.
                    if (DatabaseGlobal.DatabaseType == "MS Access")
                    {
                        strSQL = "ALTER TABLE MasterSettings ADD IsSendRealTimeMail int,IsShowDailyCustomReport1 int," +
                        "IsShowDailyCustomReport2 int,IsShowDailyCustomReport3 int,IsShowMonthlyCustomReport1 int," +
                        "IsShowMonthlyCustomReport2 int,IsShowMonthlyCustomReport3 int,DailyCustomizeReport1Name Text," +
                        "DailyCustomizeReport2Name Text,DailyCustomizeReport3Name Text,MonthlyCustomizeReport1Name Text," +
                        "MonthlyCustomizeReport2Name Text,MonthlyCustomizeReport3Name Text";
                        // OleDb rejects a command on a connection with a pending transaction
                        // unless the command carries that transaction. For that reason every
                        // statement in this phase goes through the WithTransaction helper with
                        // tran.
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        // Sets IsSendRealTimeMail to 1 and the six IsShow flags to 0, and names
                        // each custom report after its own column, again on every MasterSettings
                        // row.
                        strSQL = "Update MasterSettings set IsSendRealTimeMail=1,IsShowDailyCustomReport1=0,IsShowDailyCustomReport2=0,IsShowDailyCustomReport3=0,IsShowMonthlyCustomReport1=0,IsShowMonthlyCustomReport2=0,IsShowMonthlyCustomReport3=0,DailyCustomizeReport1Name='DailyCustomizeReport1', DailyCustomizeReport2Name='DailyCustomizeReport2', DailyCustomizeReport3Name='DailyCustomizeReport3',MonthlyCustomizeReport1Name='MonthlyCustomizeReport1',MonthlyCustomizeReport2Name='MonthlyCustomizeReport2',MonthlyCustomizeReport3Name='MonthlyCustomizeReport3'";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        // The literal is the current year followed by -01-01, quoted as text for
                        // the database to convert. For a clock year Y the value sent is 'Y-01-01'.
                        strSQL = "Update MasterSettings set AttendanceYearStartOn='" + DateTime.Now.Year + "-01-01'";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);


                        // EmployeeAddedFromService is added here, but the next UPDATE does not set
                        // it, so existing employees keep NULL there.
                        strSQL = "ALTER TABLE Employees Add PushNotificationId Text(50),IsSendApproveDeclineSMS int,IsSendPushNotification int,EmployeeAddedFromService int";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        strSQL = "Update Employees set PushNotificationId='',IsSendApproveDeclineSMS=0,IsSendPushNotification=0";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);


                        // Only three of those four columns are added to the audit table;
                        // EmployeeAddedFromService is not among them.
                        strSQL = "ALTER TABLE EmployeesAudit Add PushNotificationId Text(50),IsSendApproveDeclineSMS int,IsSendPushNotification int";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        strSQL = "Update Employees set PushNotificationId='',IsSendApproveDeclineSMS=0,IsSendPushNotification=0";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);
                    }
                    else if (DatabaseGlobal.DatabaseType.ToLower() == "oracle")
                    {
                        // Each Oracle ALTER has its own try, so a rerun where the columns exist
                        // continues to the UPDATEs. Oracle commits implicitly around DDL, so a
                        // later rollback only undoes the UPDATEs run after the last ALTER.
                        try
                        {
                        strSQL = "ALTER TABLE MASTERSETTINGS ADD (ISSENDREALTIMEMAIL NUMBER(10,0), ISSHOWDAILYCUSTOMREPORT1 NUMBER(10,0)," +
                        "ISSHOWDAILYCUSTOMREPORT2 NUMBER(10,0),ISSHOWDAILYCUSTOMREPORT3 NUMBER(10,0),ISSHOWMONTHLYCUSTOMREPORT1 NUMBER(10,0)," +
                        "ISSHOWMONTHLYCUSTOMREPORT2 NUMBER(10,0),ISSHOWMONTHLYCUSTOMREPORT3 NUMBER(10,0),DAILYCUSTOMIZEREPORT1NAME VARCHAR2(50)," +
                        "DAILYCUSTOMIZEREPORT2NAME VARCHAR2(50),DAILYCUSTOMIZEREPORT3NAME VARCHAR2(50),MONTHLYCUSTOMIZEREPORT1NAME VARCHAR2(50)," +
                        "MONTHLYCUSTOMIZEREPORT2NAME VARCHAR2(50),MONTHLYCUSTOMIZEREPORT3NAME VARCHAR2(50))";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);
                        }
                        catch (Exception e1) { }

                        // This UPDATE is not wrapped in a try. If these columns were missing it
                        // would throw, the catch would roll back, and its message would be
                        // returned.
                        strSQL = "Update MasterSettings set IsSendRealTimeMail=1,IsShowDailyCustomReport1=0,IsShowDailyCustomReport2=0,IsShowDailyCustomReport3=0,IsShowMonthlyCustomReport1=0,IsShowMonthlyCustomReport2=0,IsShowMonthlyCustomReport3=0,DailyCustomizeReport1Name='DailyCustomizeReport1', DailyCustomizeReport2Name='DailyCustomizeReport2', DailyCustomizeReport3Name='DailyCustomizeReport3',MonthlyCustomizeReport1Name='MonthlyCustomizeReport1',MonthlyCustomizeReport2Name='MonthlyCustomizeReport2',MonthlyCustomizeReport3Name='MonthlyCustomizeReport3'";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        // Oracle's DATE literal needs the YYYY-MM-DD form. The year followed by
                        // -01-01 gives the first of January of the current year.
                        strSQL = "Update MasterSettings set AttendanceYearStartOn=DATE '" + DateTime.Now.Year + "-01-01'";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        try
                        {
                        strSQL = "ALTER TABLE EMPLOYEES ADD (PUSHNOTIFICATIONID VARCHAR2(50),ISSENDAPPROVEDECLINESMS NUMBER(10,0),ISSENDPUSHNOTIFICATION NUMBER(10,0),EMPLOYEEADDEDFROMSERVICE NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);
                        }
                        catch (Exception e1) { }

                        // Resets the three new employee columns on every row, leaving
                        // EmployeeAddedFromService NULL as in the other branches.
                        strSQL = "Update Employees set PushNotificationId='',IsSendApproveDeclineSMS=0,IsSendPushNotification=0";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);


                        try
                        {
                        strSQL = "ALTER TABLE EMPLOYEESAUDIT ADD (PUSHNOTIFICATIONID VARCHAR2(50),ISSENDAPPROVEDECLINESMS NUMBER(10,0),ISSENDPUSHNOTIFICATION NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);
                        }
                        catch (Exception e1) { }

                        strSQL = "Update Employees set PushNotificationId='',IsSendApproveDeclineSMS=0,IsSendPushNotification=0";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);
                    }
                    else
                    {
                        // Any DatabaseType other than exactly MS Access or any casing of oracle
                        // lands here and uses SQL Server types, with no inner try blocks.
                        strSQL = "ALTER TABLE MasterSettings ADD IsSendRealTimeMail int,IsShowDailyCustomReport1 int,IsShowDailyCustomReport2 int," +
                        "IsShowDailyCustomReport3 int,IsShowMonthlyCustomReport1 int,IsShowMonthlyCustomReport2 int,IsShowMonthlyCustomReport3 int," +
                        "DailyCustomizeReport1Name varchar(50),DailyCustomizeReport2Name varchar(50),DailyCustomizeReport3Name varchar(50)," +
                        "MonthlyCustomizeReport1Name varchar(50),MonthlyCustomizeReport2Name varchar(50),MonthlyCustomizeReport3Name varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        strSQL = "Update MasterSettings set IsSendRealTimeMail=1,IsShowDailyCustomReport1=0,IsShowDailyCustomReport2=0,IsShowDailyCustomReport3=0,IsShowMonthlyCustomReport1=0,IsShowMonthlyCustomReport2=0,IsShowMonthlyCustomReport3=0,DailyCustomizeReport1Name='DailyCustomizeReport1', DailyCustomizeReport2Name='DailyCustomizeReport2', DailyCustomizeReport3Name='DailyCustomizeReport3',MonthlyCustomizeReport1Name='MonthlyCustomizeReport1',MonthlyCustomizeReport2Name='MonthlyCustomizeReport2',MonthlyCustomizeReport3Name='MonthlyCustomizeReport3'";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        // Uses the same quoted year-plus-01-01 text as the Access branch.
                        strSQL = "Update MasterSettings set AttendanceYearStartOn='" + DateTime.Now.Year + "-01-01'";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);


                        // As in the Access branch, EmployeeAddedFromService is added but left NULL
                        // on existing rows.
                        strSQL = "ALTER TABLE Employees Add PushNotificationId varchar(50),IsSendApproveDeclineSMS int,IsSendPushNotification int,EmployeeAddedFromService int";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        strSQL = "Update Employees set PushNotificationId='',IsSendApproveDeclineSMS=0,IsSendPushNotification=0";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);


                        strSQL = "ALTER TABLE EmployeesAudit Add PushNotificationId varchar(50),IsSendApproveDeclineSMS int,IsSendPushNotification int";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                        strSQL = "Update Employees set PushNotificationId='',IsSendApproveDeclineSMS=0,IsSendPushNotification=0";
                        eTime_ExecuteNonQueryWithTransaction(strSQL, tran);
                    }

                    // Written last inside the transaction, so the version advances only when every
                    // earlier statement in the chosen branch succeeded. A later call then reads
                    // the 7.0 string and skips this method entirely.
                    strSQL = "Update MasterSettings set Version='Pelvalio Smart Office Suite 7.0'";
                    eTime_ExecuteNonQueryWithTransaction(strSQL, tran);

                    // Updates the caller's object through the ref parameter just before Commit.
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 7.0";
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    // Undoes the uncommitted statements of the second phase. Changes from the
                    // first phase were never part of this transaction and stay in place.
                    tran.Rollback();
                    // The message is the caller's only sign of failure; errors in the first phase
                    // are swallowed and never reported.
                    return ex.Message;
                }
            }
            // Returns an empty string both after a successful commit and when the stored version
            // was not the 6.9 string.
            return "";
        }
    }
}
