/*
 * Upgrades the stored schema from version 8.4 to 8.5, moves device logs into per-month tables,
 * signs users in and works out the licence state. UserLogin checks the login name and password
 * against SystemUsers. It then runs the upgrade steps in a fixed order through the UpgradeStep
 * delegate, with OfficueSuite84to85 last, and stops at the first step that returns a message.
 * After that it loads the user and copies two stored provisions into the caller's MasterDetail,
 * which CheckLicenseKey then fills with trial dates, licensed and actual counts and validity
 * flags. CheckLicenseKey reads licence keys in the dash-separated layout that GenerateLicenseKey
 * writes, so the two must keep the same layout.
 */
using System;
using TorroTec;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using pelteLin_Library.ClassObj;
using System.IO;
using System.Globalization;
using System.Web.Configuration;
using Microsoft.Win32;
using pelteLin;
using System.Data.Odbc;

namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : pelteLin.DatabaseGlobal
    {
        #region ESS
        /// <summary>
        /// Upgrade step for one version only: it acts only when MasterSettings.Version is exactly
        /// the 8.4 text, runs the schema changes for the current DatabaseType, then stamps 8.5 into
        /// both the table and objMasterDetail. Every schema block swallows its own exception. A
        /// database that already has some of these objects still reaches the version stamp, and a
        /// later login skips the whole method because the version no longer matches.
        /// </summary>
        private string OfficueSuite84to85(ref MasterDetail objMasterDetail)
        {
            string strSQL = string.Empty;
            string Version = "";
            strSQL = "Select Version from MasterSettings";
            // Read from the table, not from objMasterDetail, so an earlier step in the same
            // UserLogin pass that has just written 8.4 is seen here and this step runs in that
            // same pass.
            Version = eTime_ExecuteScalar(strSQL).ToString();
            // An exact, case-sensitive match on the full version text; any other stored version,
            // older or newer, falls through to return "" with nothing changed.
            if (Version.Equals("Pelvalio Smart Office Suite 8.4")) //ESS
            {
                #region ESSOperations
                // DatabaseType is compared exactly for Access and SQL Server, but lower-cased for
                // Oracle, so "Oracle" and "ORACLE" both take the last branch.
                if (pelteLin.DatabaseGlobal.DatabaseType == "MS Access")
                {
                    /* ESS Operations  */
                    try
                    {
                        // The inserts share this try with the CREATE. When the table already
                        // exists, the CREATE throws and none of the inserts run, so a repeat run
                        // adds no duplicate screen rows.
                        strSQL = "CREATE TABLE VisibleInvisibleOpESS(VisibleInvisibleOpESSId   AUTOINCREMENT Not Null Primary key,ScreenName Text(100), IsVisible int)";
                        eTime_ExecuteNonQuery(strSQL);

                        // Every screen row starts with IsVisible 1. The column list is named so
                        // the AUTOINCREMENT key is filled by Access.
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ApplyLeave',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ApplyCompOffGrant',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ApplyCompOff',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'EmployeeLeaveEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'CancelEmployeeLeaveEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'EmployeeLeaveSummary',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'EmployeeLeaveCreditHistory',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'EmployeeDocumentManager',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ApplyEmployeeLeave',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ApplyOutDoor',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'EmployeeOutDoorEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'CancelEmployeeOutDoorEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'PublicHolidayList',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ApplyAttendanceRegularization',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'AttendanceInfo',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'SwipeDetails',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'AssignDelegate',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ManagerDetailsEmployeeAttendanceDetails',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ManagerDetailsEmployeeWeeklyAttendance',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ManagerDetailsEmployeeDeviceLogs',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ManagerDetailsEmployeeOutDoorEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ManagerDetailsEmployeeLeaveEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ManagerDetailsEmployeeCompOffAccrual',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) select 'ManagerDetailsPendingApprovals',1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    // If RepairMaintainceCharge already exists, the first ALTER throws and the
                    // PRoll_MasterCompany statements after it in this block are skipped.
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_EmployeeLetOutHouseProperty Add RepairMaintainceCharge Double";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add isConsiderasmastercoinpayslip int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_MasterCompany set isConsiderasmastercoinpayslip= 1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    // Runs the company flag on its own, so the flag is still added and set to 1
                    // when the block above stopped at its first ALTER. When the flag column
                    // already exists, this ALTER throws and the Update is skipped, which leaves
                    // stored flag values as they are.
                    try
                    {
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add isConsiderasmastercoinpayslip int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_MasterCompany set isConsiderasmastercoinpayslip= 1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    // Columns the screens and the payroll read and write in tables that earlier
                    // steps create without them on Access. Each table is its own block: once the
                    // columns are there, its ALTER throws and nothing else is touched.
                    try
                    {
                        // Minute settings here are Text(50) and DailyHrsDuration is Double, so
                        // code reading these columns must parse the text values itself.
                        strSQL = "ALTER TABLE Categories Add KeepTotMonHrsToMaxMonHrs Number,IsConsiderWOHODuration Number,DailyHrsDuration Double,RoundOffToNearest Text(50),IsCalLateEarlyForHalfPresent Number,IsAutoGrantCompOff Number,IsRoundDownOTtoNearestHour Number,IsCalHalfCompOffNormalOT Number,IsCalNoCompOffNormalOT Number,CalHalfCompOffNormalOTMins Text(50),CalNoCompOffNormalOTMins Text(50),MinAllowedOutDuration Text(50)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        // Thirteen penalty switches stored as Number, added together in one
                        // statement.
                        strSQL = "ALTER TABLE Categories Add IsDailyLateByMinsInPenalty Number,IsDailyEarlyByMinsInPenalty Number,IsContiLateInPenalty Number,IsContiEarlyInPenalty Number,IsShiftMarkAfterInPenalty Number,IsShiftMarkBeforeInPenalty Number,IsHalfPresentLessDInPenalty Number,IsAbsentLessDInPenalty Number,IsHalfPresentLRecInPenalty Number,IsAbsentLRecInPenalty Number,IsHalfPresentERecInPenalty Number,IsAbsentERecInPenalty Number,IsConPenaltyDaysInPayDays Number";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        strSQL = "ALTER TABLE Categories Add IsRoundFigureAmount_Earned Number,MonthlyGraceTime Number,IsRoundFigureSalaryHeadAmount Number,IsSyncThirdPartyAPI Number";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        // Adds DailyHours as Double, so fractional hours such as 7.5 keep their
                        // fraction.
                        strSQL = "ALTER TABLE PRoll_Month Add DailyHours Double,IsPublishPayslip Number";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        // Command is Memo rather than Text because Access Text columns hold at
                        // most 255 characters.
                        strSQL = "ALTER TABLE AuditLogDetails Add EmpName Text(100),EmpCode Text(50),Command Memo";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        strSQL = "ALTER TABLE EmployeeCompOffRequest Add LeaveStatus Text(50)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        strSQL = "ALTER TABLE EmployeeFamilyMember Add Remarks Text(255),Address Text(255)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        // Adds three workflow id columns to Locations, one for each kind of
                        // approval: leave, out-door and attendance regularisation.
                        strSQL = "ALTER TABLE Locations Add LeaveApprovalWorkFlowId Number,OdApprovalWorkFlowId Number,AttRegularizeApprovalWorkFlowId Number";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        // Adds BioType as text next to a numeric DeviceId on each UsersFP row.
                        strSQL = "ALTER TABLE UsersFP Add BioType Text(50),DeviceId Number";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        strSQL = "ALTER TABLE LeaveTypes Add IsEarnedLeave Number";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                }
                else if (pelteLin.DatabaseGlobal.DatabaseType == "SQL Server")
                {
                    /* ESS Operations  */
                    try
                    {
                        // The id is an identity column and is not declared NOT NULL or as a
                        // primary key, unlike the Access table.
                        strSQL = "CREATE TABLE dbo.VisibleInvisibleOpESS(VisibleInvisibleOpESSId   Int identity(1,1),ScreenName varchar(100), IsVisible int)";
                        eTime_ExecuteNonQuery(strSQL);

                        // No column list is given. SQL Server leaves an identity column out of the
                        // implicit insert list, so the two selected values land in ScreenName and
                        // IsVisible.
                        strSQL = "insert into VisibleInvisibleOpESS select 'ApplyLeave',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ApplyCompOffGrant',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ApplyCompOff',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'EmployeeLeaveEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'CancelEmployeeLeaveEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'EmployeeLeaveSummary',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'EmployeeLeaveCreditHistory',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'EmployeeDocumentManager',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ApplyEmployeeLeave',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ApplyOutDoor',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'EmployeeOutDoorEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'CancelEmployeeOutDoorEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'PublicHolidayList',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ApplyAttendanceRegularization',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'AttendanceInfo',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'SwipeDetails',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'AssignDelegate',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ManagerDetailsEmployeeAttendanceDetails',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ManagerDetailsEmployeeWeeklyAttendance',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ManagerDetailsEmployeeDeviceLogs',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ManagerDetailsEmployeeOutDoorEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ManagerDetailsEmployeeLeaveEntries',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ManagerDetailsEmployeeCompOffAccrual',1";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS select 'ManagerDetailsPendingApprovals',1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        // Decimal(12,2) keeps two decimal places, where the Access branch uses
                        // Double.
                        strSQL = "ALTER TABLE PRoll_EmployeeLetOutHouseProperty Add RepairMaintainceCharge Decimal(12,2)";
                        eTime_ExecuteNonQuery(strSQL);

                        strSQL = "ALTER TABLE PRoll_MasterCompany Add isConsiderasmastercoinpayslip int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_MasterCompany set isConsiderasmastercoinpayslip= 1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                    try
                    {
                        // Same repeat as in the Access branch: if the block above stopped at
                        // RepairMaintainceCharge, this still adds the flag and sets it to 1.
                        strSQL = "ALTER TABLE PRoll_MasterCompany Add isConsiderasmastercoinpayslip int";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "Update PRoll_MasterCompany set isConsiderasmastercoinpayslip= 1";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                }
                else if (pelteLin.DatabaseGlobal.DatabaseType.ToLower() == "oracle")
                {
                    /* ESS Operations  */
                    try
                    {
                        // Oracle folds unquoted names to upper case, so this upper-case table is
                        // the same one the mixed-case inserts below name. The id column is a plain
                        // NUMBER with no default, and the inserts do not supply it.
                        strSQL = "CREATE TABLE VISIBLEINVISIBLEOPESS(VISIBLEINVISIBLEOPESSID  NUMBER(10,0),SCREENNAME VARCHAR2(100), ISVISIBLE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strSQL);

                        // Oracle takes VALUES here rather than the bare SELECT used by the other
                        // two branches.
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ApplyLeave',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ApplyCompOffGrant',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ApplyCompOff',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('EmployeeLeaveEntries',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('CancelEmployeeLeaveEntries',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('EmployeeLeaveSummary',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('EmployeeLeaveCreditHistory',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('EmployeeDocumentManager',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ApplyEmployeeLeave',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ApplyOutDoor',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('EmployeeOutDoorEntries',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('CancelEmployeeOutDoorEntries',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('PublicHolidayList',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ApplyAttendanceRegularization',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('AttendanceInfo',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('SwipeDetails',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('AssignDelegate',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ManagerDetailsEmployeeAttendanceDetails',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ManagerDetailsEmployeeWeeklyAttendance',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ManagerDetailsEmployeeDeviceLogs',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ManagerDetailsEmployeeOutDoorEntries',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ManagerDetailsEmployeeLeaveEntries',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ManagerDetailsEmployeeCompOffAccrual',1)";
                        eTime_ExecuteNonQuery(strSQL);
                        strSQL = "insert into VisibleInvisibleOpESS(ScreenName,IsVisible) values('ManagerDetailsPendingApprovals',1)";
                        eTime_ExecuteNonQuery(strSQL);
                    }
                    catch (Exception ex) { }
                }
                // Runs after whichever branch was taken, even when its blocks failed or no
                // DatabaseType matched. It sits outside any try, so a failure here goes up to
                // UserLogin.
                strSQL = "Update MasterSettings set Version='Pelvalio Smart Office Suite 8.5'";
                eTime_ExecuteNonQuery(strSQL);
                // Keeps the caller's copy in step with the table for the rest of this login.
                objMasterDetail.Version = "Pelvalio Smart Office Suite 8.5";
                #endregion
            }
            // Always returns "", so this step never stops a login.
            return "";
        }
        #endregion
        #region Backup
        /// <summary>
        /// Moves DeviceLogs rows into one table per calendar month, named
        /// DeviceLogs_&lt;month&gt;_&lt;year&gt;. For each month that holds logs, the month table
        /// is created if needed, that month's rows are copied into it, and the same rows are then
        /// deleted from DeviceLogs.
        /// </summary>
        private void TransferLogstoMonthWiseTable()
        {
            // Both bounds come from one query. On an empty DeviceLogs both are NULL, and the check
            // below skips the loop.
            string SQLString = "Select max(LogDate) as MaxLogDate,Min(LogDate) as MinLogDate from DeviceLogs";
            OleDbDataReader MyReader = eTime_ExecuteReader(SQLString);
            if (MyReader.Read())
            {
                if (MyReader["MaxLogDate"] != DBNull.Value)
                {
                    // Starts at the first day of the earliest log's month and steps forward one
                    // month at a time until it passes the latest log date. Each step lands on the
                    // first day of a month.
                    for (DateTime dtLogDate = Convert.ToDateTime(MyReader["MaxLogDate"]), minLogDate = new DateTime(Convert.ToDateTime(MyReader["MinLogDate"]).Year, Convert.ToDateTime(MyReader["MinLogDate"]).Month, 1); minLogDate <= dtLogDate; minLogDate = minLogDate.AddMonths(1))
                    {
                        // The month is not zero-padded, so March gives DeviceLogs_3_<year> and
                        // November gives DeviceLogs_11_<year>.
                        string tName = "DeviceLogs_" + minLogDate.Month + "_" + minLogDate.Year;
                        string date1 = minLogDate.Year + "-" + minLogDate.Month + "-01 00:00";
                        // The last day comes from DaysInMonth. February of a leap year ends at
                        // "-29 23:59", and a 30-day month ends at "-30 23:59".
                        string date2 = minLogDate.Year + "-" + minLogDate.Month + "-" + DateTime.DaysInMonth(minLogDate.Year, minLogDate.Month) + " 23:59";
                        // The #...# date delimiters are Access syntax. The same range string is
                        // used for the count, the copy and the delete, so all three cover the same
                        // rows.
                        string countQuery = "select count(*) from DeviceLogs where LogDate between #" + date1 + "# and #" + date2 + "#";
                        long recCount = Convert.ToInt64(eTime_ExecuteScalar(countQuery));
                        // Months with no logs are skipped, so no empty month tables are created.
                        // With logs in March and May only, no April table appears.
                        if (recCount > 0)
                        {
                            // The CREATE fails when the month's table already exists; that error is
                            // ignored, so the month's new logs go into the table already there.
                            try
                            {
                                if (pelteLin.DatabaseGlobal.DatabaseType == "SQL Server")
                                {
                                    string tblQueryS = "CREATE TABLE dbo." + tName + "(DeviceLogId int IDENTITY(1,1) NOT NULL,"
                                    + "	DownloadDate datetime NOT NULL,"
                                    + "DeviceId int NOT NULL,"
                                    + "UserId varchar(50) NOT NULL,"
                                    + "LogDate datetime NOT NULL,"
                                    + "Direction varchar(10) NOT NULL,"
                                    + "AttDirection varchar(10) NOT NULL,"
                                    + "AlternateAttDirection varchar(10) NULL,"
                                    + "StatusCode varchar(10) NULL,"
                                    + "WorkCode varchar(10) NULL,"
                                    + "Duration int NULL,"
                                    + "Remarks varchar(500) NULL,"
                                    + "SMSFlag int NULL,"
                                    + "VerificationMode varchar(50) NULL,"
                                    + "IsApproved int NULL)";
                                    eTime_ExecuteNonQuery(tblQueryS);
                                    // Index names carry the table name, so every month table gets
                                    // its own distinct index names.
                                    tblQueryS = "CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_" + tName + " ON " + tName + " (LogDate ASC,UserId ASC,DeviceId ASC)";
                                    eTime_ExecuteNonQuery(tblQueryS);
                                    // IGNORE_DUP_KEY = ON makes SQL Server drop a row whose UserId
                                    // and LogDate already exist in the month table, with a warning
                                    // instead of an error, so the copy below still succeeds.
                                    tblQueryS = "CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_" + tName + " ON " + tName + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)";
                                    eTime_ExecuteNonQuery(tblQueryS);
                                }
                                else if (pelteLin.DatabaseGlobal.DatabaseType == "MS Access")
                                {
                                    // Same columns as the SQL Server table, with Access types.
                                    // SMSFlag is YesNo here but int on SQL Server.
                                    string tblQuery = "CREATE TABLE " + tName + " (DeviceLogId AUTOINCREMENT Not Null, DownloadDate Datetime, DeviceId Number, UserId Text(50) Not Null,LogDate Datetime Not Null,Direction Text(100),AlternateAttDirection Text(255),AttDirection Text(50),StatusCode Text(50),WorkCode Text(50),Duration Number,Remarks Text(255),SMSFlag YesNo,VerificationMode Text(50),IsApproved Number,Constraint " + tName + "_PK Primary Key (DeviceLogId))";
                                    eTime_ExecuteNonQuery(tblQuery);

                                    // Unique on UserId and LogDate, like the SQL Server index, but
                                    // Access has no option to ignore duplicate keys.
                                    tblQuery = "CREATE UNIQUE INDEX UIX_UserIdLogDate ON " + tName + " (UserId ASC, LogDate ASC)";
                                    eTime_ExecuteNonQuery(tblQuery);
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // The target columns are named, leaving out DeviceLogId, so the month
                            // table numbers its own rows and each value goes to its own column.
                            string insertQuery = "Insert into " + tName + " (DownloadDate, DeviceId, UserId, LogDate, Direction, AttDirection, AlternateAttDirection, StatusCode, WorkCode, Duration, Remarks, SMSFlag, VerificationMode, IsApproved) select DownloadDate, DeviceId, UserId, LogDate, Direction, AttDirection, AlternateAttDirection, StatusCode, WorkCode, Duration, Remarks, SMSFlag, VerificationMode, IsApproved from DeviceLogs where LogDate between #" + date1 + "# and #" + date2 + "#";
                            eTime_ExecuteNonQuery(insertQuery);

                            // The delete must follow the copy. Run first, it would remove the
                            // month's logs before they were saved anywhere.
                            insertQuery = "Delete from DeviceLogs where LogDate between #" + date1 + "# and #" + date2 + "#";
                            eTime_ExecuteNonQuery(insertQuery);

                        }
                    }
                }
                // Closed only when Read returned a row.
                MyReader.Close();
            }
        }
        #endregion

        /// <summary>
        /// Shared signature of the upgrade steps, so UserLogin can hold them in one array and call
        /// them in order. The ref parameter lets a step update objMasterDetail, for example its
        /// Version.
        /// </summary>
        private delegate string UpgradeStep(ref MasterDetail objMasterDetail);

        /// <summary>
        /// Signs a user in. A login name and encrypted password that match no active row of
        /// SystemUsers set objSystemUser to null and return "". Otherwise the database is brought
        /// up to date by the upgrade steps in order (each one acts only on the version it knows),
        /// the user's details and companies are read, and objMasterDetail is filled with the
        /// stored comp-off and SMS provisions and the licence state. A failing step stops the
        /// login and its message is returned. The desktop passes false for both flags.
        /// </summary>
        public string UserLogin(ref SystemUser objSystemUser, ref MasterDetail objMasterDetail, bool IsWebLogin, bool IsEmployeeLogin)
        {
            // The two ? placeholders are positional and take LoginName and then LoginPassword, in
            // the order passed.
            object objUserId = eTime_ExecuteScalar("select UserId from SystemUsers where LoginName=? and LoginPassword=? and RecordStatus=1", objSystemUser.LoginName, objSystemUser.LoginPassword);
            // Null covers a query that finds no row, and DBNull a row whose UserId is NULL. Both
            // end the login without running any upgrade step.
            if (objUserId == null || objUserId == DBNull.Value)
            {
                objSystemUser = null;
                return "";
            }
            string strMessage = "";
            // Array order is the upgrade order. A step that moves the stored version forward lets
            // the next step in the array see its own starting version in the same pass.
            foreach (UpgradeStep objUpgradeStep in new UpgradeStep[] {
                OfficeSuite51to52, OfficeSuite52to53, OfficeSuite53to54, OfficeSuite54to55, OfficeSuite55to56, OfficeSuite56to57,
                OfficeSuite57to58, OfficeSuite58to59, OfficeSuite59to60, OfficeSuite60to61, OfficeSuite61to62, OfficeSuite62to63,
                OfficeSuite63to64, OfficeSuite64to65, OfficeSuite65to66, OfficeSuite66to67, OfficeSuite67to68, OfficeSuite68to69,
                OfficeSuite69to70, OfficueSuite70to71, OfficeSuite71to72, OfficueSuite72to81, OfficeSuite81to84, OfficueSuite84to85 })
            {
                strMessage = objUpgradeStep(ref objMasterDetail);
                if (strMessage != "")
                {
                    return strMessage;
                }
            }
            // Runs only after every step has returned "", so the user is read from the upgraded
            // schema.
            objSystemUser = new UserManagement().GetSystemUserDetails(Convert.ToInt32(objUserId));
            objSystemUser.UserId = Convert.ToInt32(objUserId);
            // Joins the id list with commas, for example ids 1 and 3 become "1,3".
            objSystemUser.strCompanyIds = string.Join(",", objSystemUser.CompanyIds.ToArray());
            // Both filters start empty for every login.
            objSystemUser.DepartmentIds = "";
            objSystemUser.LocationIds = "";
            // Only the two provisions are copied over, not the whole object, so the Version and
            // other values set by the upgrade steps stay in objMasterDetail.
            MasterDetail objStoredDetail = new SettingsDAL().GetMasterSettingsDetails("");
            objMasterDetail.CompOffprovision = objStoredDetail.CompOffprovision;
            objMasterDetail.SMSprovision = objStoredDetail.SMSprovision;
            // Runs last, so the licence check sees the stored key and version after all upgrades.
            CheckLicenseKey(ref objMasterDetail);
            return "";
        }

        public string GetOptionalHolidayType()
        {
            // Convert.ToString turns a missing row or a NULL into "", so callers get "" rather
            // than null.
            return Convert.ToString(eTime_ExecuteScalar("select OptionalHolidayType from MasterSettings"));
        }

        /// <summary>
        /// Fills objMasterDetail with the licence state. It reads the attendance and payroll keys,
        /// the version and the trial date from MasterSettings; decodes licensed counts and expiry
        /// dates from the keys; compares key ids with activation codes; and sets the count and
        /// validity flags. Each flag is only ever set to true here, apart from the trial caps,
        /// which set the count flags back to false.
        /// </summary>
        public void CheckLicenseKey(ref MasterDetail objMasterDetail)
        {
            string strSQL = string.Empty;
            string LiecenceKey = "";
            string PayrollLicenceKey = "";
            string Version = "";
            string dtValue = "";
            string trialDate = "";
            // The numbered "Enter" markers go to writeErrorLogFile at each stage.
            string LogQuery = "Enter 1";
            writeErrorLogFile(LogQuery);
            // Cleared first, so a failed read below leaves "" instead of an earlier value.
            objMasterDetail.PyrollLicenseKey = "";
            strSQL = "Select LiecenceKey from MasterSettings";
            // Each read has its own try. A missing column, or a null result whose ToString throws,
            // leaves the key as "", and the code below treats "" as no key.
            try
            {
                LiecenceKey = eTime_ExecuteScalar(strSQL).ToString();
            }
            catch (Exception ex) { }
            strSQL = "Select PyrollLicenseKey from MasterSettings";
            try
            {
                PayrollLicenceKey = eTime_ExecuteScalar(strSQL).ToString();
            }
            catch (Exception ex) { }
            try
            {
                objMasterDetail.PyrollLicenseKey = PayrollLicenceKey;
                objMasterDetail.EncryptedLiecenceKey = LiecenceKey;
            }
            catch (Exception ex) { }
            try
            {
                strSQL = "Select Version from MasterSettings";
                Version = eTime_ExecuteScalar(strSQL).ToString();
                // The display form of the version replaces the first word of the stored text.
                objMasterDetail.Version = Version.Replace("Pelvalio", "SmartOffice");
            }
            catch (Exception ex) { }
            DateTime dt;
            LogQuery = "Enter 2";
            writeErrorLogFile(LogQuery);
            try
            {
                strSQL = "Select TrialDate from MasterSettings";
                dtValue = "";
                dtValue = eTime_ExecuteScalar(strSQL).ToString();
                // First use: no trial date stored yet, so today's date is encrypted in yyyy-MM-dd
                // form and saved. The trial window therefore starts at the first login that
                // reaches this code.
                if (dtValue.Trim() == "")
                {
                    dtValue = CommonFunction.Encrypt(DateTime.Now.ToString("yyyy-MM-dd"));
                    strSQL = "update MasterSettings set TrialDate='" + dtValue + "'";
                    eTime_ExecuteNonQuery(strSQL);
                }
                trialDate = CommonFunction.Decrypt(dtValue);
                objMasterDetail.TrialStartDate = trialDate;
                if (!CommonFunction.IsValidDateTime(trialDate))
                {
                    dt = DateTime.Now.AddDays(-1);
                }
                else
                {
                    // The trial ends 14 days after its start. A start on the 1st of a month gives
                    // an ExpiredDate of the 15th, at the same time of day as the parsed date.
                    dt = Convert.ToDateTime(trialDate).AddDays(14);
                }
            }
            catch (Exception e) { dt = DateTime.Now.AddDays(-1); }
            objMasterDetail.ExpiredDate = dt;
            LogQuery = "Enter 3";
            writeErrorLogFile(LogQuery);
            string DeviceCount = "0";
            string EmployeeCount = "0";

            long LicensedDeviceCount = 0;
            long LicensedEmployeeCount = 0;
            string AtdEncryptedId = "";

            long PyrollLicensedDeviceCount = 0;
            long PyrollLicensedEmployeeCount = 0;
            string PyrollEncryptedId = "";
            // Fallback limits that hold while there is no attendance key: 5 devices for both the
            // web and the desktop, and 200 employees on the web against 500 on the desktop.
            if(pelteLin.DatabaseGlobal.IsWebApplication)
            {
            
                LicensedDeviceCount = 5;
                LicensedEmployeeCount = 200;
            }
            else
            {
                LicensedDeviceCount = 5;
                LicensedEmployeeCount = 500;
            }
            LogQuery = "Enter 4";
            writeErrorLogFile(LogQuery);
            // Only active employees count against the licence.
            strSQL = "Select count(*) from Employees where RecordStatus=1";
            EmployeeCount = eTime_ExecuteScalar(strSQL).ToString();
            // Only devices whose DeviceId is above 5 are counted.
            strSQL = "Select count(*) from Devices where DeviceId>5";
            DeviceCount = eTime_ExecuteScalar(strSQL).ToString();

            string photoPath = "";
            SettingsDAL objSMgmt = new SettingsDAL();
            photoPath = objSMgmt.GetSettingsScaler("MasterSettings", "EmployeePhotoRepository");
            // If the stored photo folder does not exist, or the setting is empty, the setting is
            // pointed at "Employee Photos" under the application base directory. The folder itself
            // is not created here.
            if (!Directory.Exists(photoPath))
            {
                // Single quotes in the path are doubled so the path can sit inside a SQL string
                // literal.
                strSQL = "Update MasterSettings Set EmployeePhotoRepository='" + (AppDomain.CurrentDomain.BaseDirectory + "Employee Photos").Replace("'", "''") + "'";
                eTime_ExecuteNonQuery(strSQL);
            }
            string DocPath = "";
            DocPath = objSMgmt.GetSettingsScaler("MasterSettings", "EmployeeDocumentRepository");
            // Same reset as for photos, with the "EmployeesDocuments" folder.
            if (!Directory.Exists(DocPath))
            {
                strSQL = "Update MasterSettings Set EmployeeDocumentRepository='" + (AppDomain.CurrentDomain.BaseDirectory + "EmployeesDocuments").Replace("'", "''") + "'";
                eTime_ExecuteNonQuery(strSQL);
            }
            objMasterDetail.TotalDeviceCount = Convert.ToInt64(DeviceCount);
            objMasterDetail.TotalEmployeeCount = Convert.ToInt64(EmployeeCount);
            LogQuery = "Enter 5";
            writeErrorLogFile(LogQuery);
            // Key layout, as GenerateLicenseKey writes it: segment 2 is the employee count in
            // binary followed by "101", and segment 3 is the device count in binary followed by
            // "01". Dropping those suffixes and parsing base 2 gives the counts. For example,
            // "10101" loses "01", and "101" reads as 5 devices.
            if (LiecenceKey.Trim() != "")
            {
                // Despite its name, LicEmpCount holds segment 3, which becomes the device count.
                string LicEmpCount = (LiecenceKey.Split('-')[3]);
                LicensedDeviceCount = Convert.ToInt64(LicEmpCount.Remove(LiecenceKey.Split('-')[3].Length - 2), 2);
                string LicDevCount = (LiecenceKey.Split('-')[2]);
                LicensedEmployeeCount = Convert.ToInt64(LicDevCount.Remove(LiecenceKey.Split('-')[2].Length - 3), 2);
                // Segment 4 is a decimal number. It is turned into lowercase hex and prefixed with
                // "00", so it compares with an activation code in that same form.
                AtdEncryptedId = "00" + Convert.ToString(Convert.ToInt64(LiecenceKey.Split('-')[4]), 16);
                // For Checking Atd Free Valid To Condition
                if (LiecenceKey.Split('-').Length > 5)
                {
                    // An optional sixth segment holds the expiry date. Its decimal value is
                    // rewritten in hex, and the hex digits are read as a date.
                    string AtdLicenseDate = Convert.ToString(Convert.ToInt64(LiecenceKey.Split('-')[5]), 16);

                    DateTime AtdLicenseValidTo = Convert.ToDateTime("1900-01-01");
                    try
                    {
                        // Twelve hex digits parse with hours and minutes. Eight digits fail here
                        // and are retried as a date only.
                        AtdLicenseValidTo = DateTime.ParseExact(AtdLicenseDate, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        AtdLicenseValidTo = DateTime.ParseExact(AtdLicenseDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // An expired key only sets IsAttendanceLicenseExpired. The licensed counts are
                    // still copied below.
                    if (DateTime.Now > AtdLicenseValidTo)
                    {
                        objMasterDetail.IsAttendanceLicenseExpired = true;
                    }
                }
                objMasterDetail.LicensedDeviceCount = LicensedDeviceCount;
                objMasterDetail.LicensedEmployeeCount = LicensedEmployeeCount;


            }
            // The payroll key uses the same segment layout, but its counts go only to the payroll
            // fields.
            if (PayrollLicenceKey.Trim() != "")
            {
                string LicEmpCount = (PayrollLicenceKey.Split('-')[3]);
                PyrollLicensedDeviceCount = Convert.ToInt64(LicEmpCount.Remove(PayrollLicenceKey.Split('-')[3].Length - 2), 2);
                string LicDevCount = (PayrollLicenceKey.Split('-')[2]);
                PyrollLicensedEmployeeCount = Convert.ToInt64(LicDevCount.Remove(PayrollLicenceKey.Split('-')[2].Length - 3), 2);
                PyrollEncryptedId = "00" + Convert.ToString(Convert.ToInt64(PayrollLicenceKey.Split('-')[4]), 16);

                // for checking Payroll license valid or not
                if (PayrollLicenceKey.Split('-').Length > 5)
                {
                    string PayrollLicenseDate = Convert.ToString(Convert.ToInt64(PayrollLicenceKey.Split('-')[5]), 16);
                    // Payroll expiry is parsed as a date only, with no hour-and-minute form and no
                    // fallback.
                    DateTime PayrollLicenseValidTo = DateTime.ParseExact(PayrollLicenseDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                    if (DateTime.Now > PayrollLicenseValidTo)
                    {
                        objMasterDetail.IsPayrollLicenseExpired = true;
                    }
                }
                objMasterDetail.PayrollLicensedDeviceCount = PyrollLicensedDeviceCount;
                objMasterDetail.PayrollLicensedEmployeeCount = PyrollLicensedEmployeeCount;
            }
            LogQuery = "Enter 6";
            writeErrorLogFile(LogQuery);
            /*
             * Compare License count and Original Count
             */
            string ActivationCode = GetActivationcode();
            string NewLogicActivationcode = GetNewLogicActivationcode();
            string WebNewLogicActivationcode = "";

            // On the web this stays "", while the desktop fetches its own code.
            if (!DatabaseGlobal.IsWebApplication)
            {
                WebNewLogicActivationcode = GetWebNewLogicActivationcode();
            }
            string NewLogicActivationcodePayroll = GetNewLogicActivationcodeForPayroll();
            // When the key's id does not match the first code, the new-logic code takes its place,
            // and that replacement is what is stored and compared below.
            if (!AtdEncryptedId.Equals(ActivationCode))
            {
                ActivationCode = NewLogicActivationcode;
            }
            objMasterDetail.Activationcode = ActivationCode;
            objMasterDetail.PayrollActivationcode = NewLogicActivationcodePayroll;
            objMasterDetail.LiecenceKey = LiecenceKey;
            LogQuery = "Enter 7";
            writeErrorLogFile(LogQuery);
            // No attendance key at all means trial mode, which the count caps below depend on.
            if (LiecenceKey.Equals(""))
            { objMasterDetail.IsTrialVersion = true; }
            // The key counts as valid if its id matches the chosen activation code, or the desktop
            // web code. Failing both, the previous-logic check below is tried.
            if (AtdEncryptedId.Equals(ActivationCode))
            {
                objMasterDetail.IsValidLicenseKey = true;
            }
            else if (AtdEncryptedId.Equals(WebNewLogicActivationcode))
            {
                objMasterDetail.IsValidLicenseKey = true;
            }
            else if (LiecenceKey != "")
            {
                // Here the id is compared as bare hex, without the "00" prefix.
                if ((Convert.ToString(Convert.ToInt64(LiecenceKey.Split('-')[4]), 16)).Equals(GetPreviousLogicActivationcode()))
                {
                    // A key in this form is parsed whole as binary, with no suffix removed, and
                    // the key is then rebuilt in the current layout.
                    LicensedDeviceCount = Convert.ToInt64(LiecenceKey.Split('-')[3],2);
                    LicensedEmployeeCount = Convert.ToInt64(LiecenceKey.Split('-')[2],2);
                    // The rebuilt key is saved to MasterSettings, so the next login decodes it
                    // through the normal path above.
                    objMasterDetail.LiecenceKey = GenerateLicenseKey(ActivationCode, LicensedDeviceCount.ToString(), LicensedEmployeeCount.ToString());
                    strSQL = "update MasterSettings set LiecenceKey='" + objMasterDetail.LiecenceKey + "'";
                    eTime_ExecuteNonQuery(strSQL);
                    // Re-decodes the rebuilt key, so the count checks below use the stripped
                    // counts. These values are not copied into LicensedDeviceCount and
                    // LicensedEmployeeCount on objMasterDetail.
                    string LicEmpCount = (objMasterDetail.LiecenceKey.Split('-')[3]);
                    LicensedDeviceCount = Convert.ToInt64(LicEmpCount.Remove(objMasterDetail.LiecenceKey.Split('-')[3].Length - 2), 2);
                    string LicDevCount = (objMasterDetail.LiecenceKey.Split('-')[2]);
                    LicensedEmployeeCount = Convert.ToInt64(LicDevCount.Remove(objMasterDetail.LiecenceKey.Split('-')[2].Length - 3), 2);
                    objMasterDetail.IsValidLicenseKey = true;
                }
            }
            // The payroll key has a single match, against the payroll new-logic code.
            if (PyrollEncryptedId.Equals(NewLogicActivationcodePayroll))
            {
                objMasterDetail.IsValidPayrollLicenseKey = true;
            }
            LogQuery = "Enter 8";
            writeErrorLogFile(LogQuery);
            // Equal counts pass: 500 active employees against 500 licensed is valid.
            if (Convert.ToInt64(EmployeeCount) <= Convert.ToInt64(LicensedEmployeeCount))
            { objMasterDetail.IsValidEmployeeCount = true; }
            if (Convert.ToInt64(DeviceCount) <= Convert.ToInt64(LicensedDeviceCount))
            { objMasterDetail.IsValidDeviceCount = true; }
            // Trial caps override the result above: with no key, the web allows at most 200
            // employees and 5 devices, and the desktop at most 500 and 5.
            if (DatabaseGlobal.IsWebApplication && objMasterDetail.IsTrialVersion && Convert.ToInt64(EmployeeCount) > 200)
            { objMasterDetail.IsValidEmployeeCount = false; }
            if (DatabaseGlobal.IsWebApplication && objMasterDetail.IsTrialVersion && Convert.ToInt64(DeviceCount) > 5)
            { objMasterDetail.IsValidDeviceCount = false; }
            if (!DatabaseGlobal.IsWebApplication && objMasterDetail.IsTrialVersion && Convert.ToInt64(EmployeeCount) > 500)
            { objMasterDetail.IsValidEmployeeCount = false; }
            if (!DatabaseGlobal.IsWebApplication && objMasterDetail.IsTrialVersion && Convert.ToInt64(DeviceCount) > 5)
            { objMasterDetail.IsValidDeviceCount = false; }


            //for Payroll
            if (Convert.ToInt64(EmployeeCount) <= Convert.ToInt64(PyrollLicensedEmployeeCount))
            { objMasterDetail.IsValidPayrollEmployeeCount = true; }
            // Without a payroll key, both payroll licensed counts stay 0, so these payroll flags
            // become true only when the actual count is 0.
            if (Convert.ToInt64(DeviceCount) <= Convert.ToInt64(PyrollLicensedDeviceCount))
            { objMasterDetail.IsValidPayrollDeviceCount = true; }
            LogQuery = "Enter 9";
            writeErrorLogFile(LogQuery);
        }
        /// <summary>
        /// Empty body, so calls to it have no effect.
        /// </summary>
        private void writeLogFile( string strMessage)
        {
        }
        /// <summary>
        /// Empty body, so the "Enter" markers in CheckLicenseKey go nowhere.
        /// </summary>
        private void writeErrorLogFile( string strMessage)
        {
        }
		/// <summary>
		/// Builds a key in the layout that CheckLicenseKey decodes. Devices 5, staff 200 and
		/// activation code "1A" give "0001-0050-11001000101-10101-26": 5/4 and 200/4 by integer
		/// division, padded to four digits; the binary counts with their "101" and "01" suffixes;
		/// and the hex code as a decimal number.
		/// </summary>
		public string GenerateLicenseKey(string ActivationCode,string DeviceCount,string StaffCount)
        {
            long dCount = Convert.ToInt64(DeviceCount);
            long sCount = Convert.ToInt64(StaffCount);
            string LicenseKey = "";
            LicenseKey = Convert.ToString(dCount / 4).PadLeft(4, '0') + "-" + Convert.ToString(sCount / 4).PadLeft(4, '0') + "-" + Convert.ToString(sCount, 2).ToString() + "101-" + Convert.ToString(dCount, 2).ToString() + "01-" + Convert.ToInt64(ActivationCode, 16).ToString();
            return LicenseKey;
        }
    }
}
