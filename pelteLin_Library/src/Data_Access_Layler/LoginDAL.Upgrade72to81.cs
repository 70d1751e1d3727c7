/*
 * Upgrades an existing database's schema from any of seven accepted 7.2–8.0 version strings to the
 * 8.1 layout, then stamps the new version in MasterSettings and on the caller's MasterDetail
 * object. The stored version is read once, and if it matches none of the accepted strings nothing
 * is changed. Otherwise DatabaseType selects an MS Access, SQL Server or Oracle branch. Each
 * branch sends its own dialect of ALTER TABLE, CREATE TABLE and UPDATE statements through
 * eTime_ExecuteNonQuery. Every change sits in its own try block whose exception is discarded, so a
 * failing statement stops only the rest of its block while later blocks still run. The final
 * version stamp sits outside those blocks and runs whether or not the individual changes
 * succeeded.
 */
#region

using System;
using pelteLin;

#endregion

namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : DatabaseGlobal
    {
        /// <summary>
        ///     Upgrades the database from Suite 7.2 - 8.0 to Suite 8.1
        /// </summary>
        private string OfficueSuite72to81(ref ClassObj.MasterDetail objMasterDetail)
        {
            // strsql is the one statement buffer for every query below. Each assignment replaces
            // the previous text just before the next execute call, so a statement's text is only
            // valid until the following assignment.
            var strsql = string.Empty;

            // strVersion holds the stored version text. The branch choice and the final stamp both
            // depend on it matching one of the accepted strings exactly.
            var strVersion = "";

            // Version is read from MasterSettings with eTime_ExecuteScalar. Converting the result
            // with ToString lets the Equals checks below compare its text form. This read is
            // outside any try block, so an exception here leaves the method before anything is
            // changed.
            strsql = "Select Version from MasterSettings";
            strVersion = eTime_ExecuteScalar(strsql).ToString();

            // Matching is exact, case-sensitive string equality against seven full product
            // strings. A stored value with other casing, extra spaces or another version,
            // including a database already at 8.1, skips the upgrade and returns an empty string.
            // In that case the schema, MasterSettings and objMasterDetail are left untouched. The
            // stamp at the end moves the version to 8.1, so a second call on the same database
            // takes this no-op path.
            if (strVersion.Equals("Pelvalio Smart Office Suite 7.2") || strVersion.Equals("Pelvalio Smart Office Suite 7.5") ||
                strVersion.Equals("Pelvalio Smart Office Suite 7.6") || strVersion.Equals("Pelvalio Smart Office Suite 7.7") ||
                strVersion.Equals("Pelvalio Smart Office Suite 7.8") || strVersion.Equals("Pelvalio Smart Office Suite 7.9") ||
                strVersion.Equals("Pelvalio Smart Office Suite 8.0"))
            {
                #region For Access DB

                // The Access and SQL Server branches compare DatabaseType exactly, while the
                // Oracle branch lower-cases it first, so "Oracle" and "ORACLE" both reach it. A
                // value matching none of the three skips every schema change but still falls
                // through to the version stamp after the chain.
                if (DatabaseType == "MS Access")
                {
                    #region update database

                    // Each try block is one unit of work: the first statement that throws abandons
                    // the rest of that block only. On a rerun over a partly upgraded database, an
                    // ALTER that adds an existing column throws and is swallowed here. Later
                    // blocks still execute, which is what lets the sequence run again without
                    // stopping.
                    try
                    {
                        // Both company code columns are requested in one Access ALTER, with Number
                        // and Text(50). The SQL Server and Oracle branches use int/nvarchar and
                        // NUMBER/VARCHAR2 for the same pair.
                        strsql = "ALTER TABLE Companies Add IsAutoGenerateEmpCode Number,EmpCodePrefix Text(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The two suffix columns on CustomizeFormatSettings are added with no seed
                        // value. No later statement in this method refers to them, so a failure
                        // here affects nothing else.
                        strsql = "ALTER TABLE CustomizeFormatSettings Add EmpCodeSuffixText Text(50),EmpDCodeSuffixText Text(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // OverrideEmployeesLeavesBalance is dropped together with its rows. Once
                        // it is gone, later runs throw here because the table no longer exists,
                        // and the catch absorbs that. OveEmpLeavesBalance is created further down
                        // as a separate table.
                        strsql = "drop table OverrideEmployeesLeavesBalance";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsMarkWOAHOAforLDur is added without a seed here. The unconditional
                        // Categories update at the end of this branch sets it to 1 on every row.
                        strsql = "ALTER TABLE Categories Add IsMarkWOAHOAforLDur Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // A new column starts as NULL on existing Categories rows, and this method
                        // writes no value into IsDeductBreakDuInOTWOHP.
                        strsql = "ALTER TABLE Categories Add IsDeductBreakDuInOTWOHP Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // CarryForwardLimit starts as NULL for every existing allotment row, and
                        // no update in this method seeds it.
                        strsql = "ALTER TABLE LeaveAllotmentByCategoryId Add CarryForwardLimit Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Remarks is Text(100) in Access, the same width as the varchar(100) and
                        // VARCHAR2(100) used in the other two branches.
                        strsql = "ALTER TABLE EmployeeLeaveManualEntry Add Remarks Text(100)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsUseHHmmss is added with no seed, so existing Categories rows keep NULL
                        // until the application writes them.
                        strsql = "ALTER TABLE Categories Add IsUseHHmmss Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsLateEarlyInStatus is added unseeded in its own block, so its success
                        // does not depend on the IsUseHHmmss block above.
                        strsql = "ALTER TABLE Categories Add IsLateEarlyInStatus Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // TimeGroupId is a plain Number column on Shifts with no constraint
                        // declared here, and existing shifts hold NULL in it.
                        strsql = "ALTER TABLE Shifts Add TimeGroupId Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The update follows the ALTER in the same block, so it runs only when the
                        // column was just created. On a rerun the ALTER throws first and the
                        // stored IsMasterClient value is not reset. The update has no WHERE
                        // clause, so every MasterSettings row gets 0.
                        strsql = "Alter table MasterSettings Add IsMasterClient Number";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set IsMasterClient=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // AppExpiredOn is a DateTime column left NULL; no value is written into it
                        // anywhere in this method.
                        strsql = "Alter table MasterSettings Add AppExpiredOn DateTime";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The overtime columns go first onto the base AttendanceLogs table, then
                        // onto the current-month and previous-month tables. All five statements
                        // share one block. If the base ALTER throws, for example because the
                        // columns exist, the month tables are not touched. If the current-month
                        // table does not exist, the previous-month one is skipped as well.
                        strsql = "ALTER TABLE AttendanceLogs Add OverTime1 Number,OverTime2 Number";
                        eTime_ExecuteNonQuery(strsql);

                        // Sets both overtime columns to 0 on every existing base row, so they hold
                        // 0 instead of NULL. This is skipped whenever the ALTER above threw.
                        strsql = "update AttendanceLogs set OverTime1=0,OverTime2=0";
                        eTime_ExecuteNonQuery(strsql);

                        // Month tables are named AttendanceLogs_<month>_<year> from the local
                        // clock, with the month unpadded. Month 3 gives AttendanceLogs_3_<year>
                        // and month 11 gives AttendanceLogs_11_<year>. Only the current and
                        // previous month tables are altered here; month tables further back are
                        // not touched by this method.
                        var currentMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.Month +
                                                                  "_" +
                                                                  DateTime.Now.Year;

                        // The identifier is built by concatenation from clock values only. The
                        // name must match the existing month table exactly, or the ALTER throws
                        // and the previous-month step below is skipped.
                        strsql = "ALTER TABLE " + currentMonthAttendanceLogsTableName +
                                 " Add OverTime1 Number,OverTime2 Number";
                        eTime_ExecuteNonQuery(strsql);

                        // AddMonths(-1) handles the year boundary. When the current month is 1,
                        // Month becomes 12 and Year becomes the prior year, so the name becomes
                        // AttendanceLogs_12_<prior year>.
                        var previousMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.AddMonths(-1).Month +
                                                                  "_" +
                                                                  DateTime.Now.AddMonths(-1).Year;

                        // The previous-month ALTER is the last statement in the block. If it
                        // fails, for example because no table exists for that month, no other
                        // statement is lost.
                        strsql = "ALTER TABLE " + previousMonthAttendanceLogsTableName +
                                 " Add OverTime1 Number,OverTime2 Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Seven columns are added to the base AttendanceLogs in one statement:
                        // four Text(50) columns that the update below fills with '00:00', and
                        // three Number columns. The time values are therefore stored as text, not
                        // as Access date values.
                        strsql = "ALTER TABLE AttendanceLogs Add BeginTime text(50),EndTime text(50),TotalDurationInHHMM  text(50),DeductedBreakDuration Number,LateGoingInHHMM  text(50),EarlyComingInHHMM  text(50),ShiftDuration Number";
                        eTime_ExecuteNonQuery(strsql);

                        // Every row gets '00:00' in the text columns and 0 in
                        // DeductedBreakDuration and ShiftDuration, so existing rows read as zero
                        // rather than NULL. The update covers all rows of the table. It is skipped
                        // when the ALTER above threw.
                        strsql = "update AttendanceLogs set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);

                        // The name is recomputed because the previous block's variable is local to
                        // that try block. The rule is the same: unpadded month, underscore,
                        // four-digit year.
                        var currentMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.Month +
                                                                  "_" +
                                                                  DateTime.Now.Year;

                        // The current-month table gets the same seven columns. If an earlier run
                        // already added them, this ALTER throws and both the seeding and the
                        // previous-month steps that follow are skipped.
                        strsql = "ALTER TABLE " + currentMonthAttendanceLogsTableName + " Add BeginTime text(50),EndTime text(50),TotalDurationInHHMM  text(50),DeductedBreakDuration Number,LateGoingInHHMM  text(50),EarlyComingInHHMM  text(50),ShiftDuration Number";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update " + currentMonthAttendanceLogsTableName + " set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);

                        // Same previous-month rule as the overtime block: month 1 rolls back to
                        // month 12 of the year before.
                        var tempPreviousMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                      DateTime.Now.AddMonths(-1).Month +
                                                                      "_" +
                                                                      DateTime.Now.AddMonths(-1).Year;

                        // Adds the same seven columns to the previous-month table; this step is
                        // reached only after the base and current-month steps have succeeded.
                        strsql = "ALTER TABLE " + tempPreviousMonthAttendanceLogsTableName + " Add BeginTime text(50),EndTime text(50),TotalDurationInHHMM  text(50),DeductedBreakDuration Number,LateGoingInHHMM  text(50),EarlyComingInHHMM  text(50),ShiftDuration Number";
                        eTime_ExecuteNonQuery(strsql);

                        // Seeding the previous-month table is the final step of the block. A
                        // failure here leaves its new columns at NULL but affects nothing else.
                        strsql = "update " + tempPreviousMonthAttendanceLogsTableName + " set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Prefix and Length on Companies are both Text(50), so Length is stored as
                        // text rather than a number. No seed is written.
                        strsql = "ALTER TABLE Companies Add Prefix Text(50),Length Text(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // AdvanceCategory is set to 0 for every MasterSettings row only when the
                        // column is newly created. A rerun throws at the ALTER and skips the
                        // update.
                        strsql = "Alter table MasterSettings Add AdvanceCategory Number";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set AdvanceCategory=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsSingleAttTable is written before the PayrollVersion ALTER, so it is
                        // set on every run, not just the first. The value is '0' when
                        // IsWebApplication is true and '1' otherwise, and it goes to every
                        // MasterSettings row.
                        if (IsWebApplication)
                            strsql = "update MasterSettings set IsSingleAttTable='0'";
                        else
                            strsql = "update MasterSettings set IsSingleAttTable='1'";

                        eTime_ExecuteNonQuery(strsql);

                        // PayrollVersion and PyrollLicenseKey are created together. If they
                        // already exist, the ALTER throws and the update that follows is skipped,
                        // so a stored license key is not overwritten on a rerun.
                        strsql = "Alter table MasterSettings Add PayrollVersion Text(50),PyrollLicenseKey Text(250)";
                        eTime_ExecuteNonQuery(strsql);

                        // Seeds the fixed payroll label into PayrollVersion and writes the key
                        // column on every MasterSettings row, only right after the columns were
                        // created.
                        strsql = "update MasterSettings set PayrollVersion='SmartOffice Payroll 7.0',PyrollLicenseKey=''";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LastLeaveRunOn is seeded with a fixed early date literal in
                        // year-month-day form, so existing rows hold a date rather than NULL. The
                        // seed is skipped on a rerun because the ALTER throws first.
                        strsql = "Alter table MasterSettings Add LastLeaveRunOn DateTime";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set LastLeaveRunOn='1900-01-01'";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // UANNo is added on its own to Employees. Unlike several other Employees
                        // columns in this branch, no matching EmployeesAudit column is added with
                        // it.
                        strsql = "ALTER TABLE Employees Add  UANNo Text(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Two nullable Number flags are added, then both are set to 0 in one
                        // update. That update needs both columns, so it can only succeed after
                        // this ALTER created them.
                        strsql = "Alter table Categories Add IsSetMissedPunchStatus Number null,IsSetMEStatus Number null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update Categories set IsSetMissedPunchStatus=0,IsSetMEStatus=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsCheckTillLastOut follows the same add-then-zero pattern. The zeroing
                        // runs only on the pass that creates the column.
                        strsql = "Alter table Categories Add IsCheckTillLastOut Number null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update Categories set IsCheckTillLastOut=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Two add-and-seed pairs share this block. If IsConMissPunchInPrAb already
                        // exists, the first ALTER throws and IsCheckMissPunchForAll is neither
                        // added nor seeded by this block, even when it is absent. Both seeds set
                        // 1, not 0, on every Categories row.
                        strsql = "ALTER TABLE Categories Add  IsConMissPunchInPrAb Number";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Categories set  IsConMissPunchInPrAb =1";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE Categories Add  IsCheckMissPunchForAll Number";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Categories set  IsCheckMissPunchForAll =1";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LeaveCreditDay is added with no seed, so existing MasterSettings rows
                        // hold NULL.
                        strsql = "ALTER TABLE MasterSettings Add  LeaveCreditDay Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsGenerateCompanyWise is declared int in this Access statement, while
                        // most neighbouring Access columns use Number. No value is seeded.
                        strsql = "ALTER TABLE MasterSettings Add  IsGenerateCompanyWise int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Both break-punch window columns go onto Shifts in one statement and
                        // start as NULL for existing shifts.
                        strsql = "ALTER TABLE Shifts Add  BreakPunchBeginBefore Number,BreakPunchEndAfter Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LastUpdatedOn is added to Employees here and to EmployeesAudit in the
                        // next block. Because they are separate blocks, either one can succeed
                        // while the other fails.
                        strsql = "ALTER TABLE Employees Add  LastUpdatedOn DateTime";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The audit copy of LastUpdatedOn is also left NULL for existing rows.
                        strsql = "ALTER TABLE EmployeesAudit Add  LastUpdatedOn DateTime";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // AUTOINCREMENT makes PreserveEmployeeAttendanceId an Access counter
                        // primary key, so inserts need not supply it. The table is created empty.
                        strsql = "CREATE TABLE PreserveEmployeeAttendance(PreserveEmployeeAttendanceId AUTOINCREMENT Not Null Primary key,AttendanceDate DateTime,EmployeeId Number,Remarks Text(100))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // DataCollectorService has no key column, and the insert that follows
                        // writes its only starting row. If the CREATE throws because the table
                        // exists, the insert is skipped, so reruns do not add a second row.
                        strsql = "CREATE TABLE DataCollectorService(IsExportLogs Number,IsCollectDeviceLogs Number,DeviceLogsScheduledTime Text(100),DeviceLogsLastRun Text(100),DeviceLogsInterval Text(100),ExportDevicelogsPath Text(100),IsFTPUpload int,FTPDeviceLogsPath Text(100),FTPAttendanceLogsPath Text(100),IsProxyEnable int,FTPProxyServer Text(100),FTPProxyPort Text(100),FTPUserName Text(100),FileNameFormat Text(100),IsPrefix int,PrefixText Text(100),FileExtension Text(100),FieldSeparator Text(100),CreateFileLastDownload int,CheckedDeviceIds Memo,IsDownloadOnCloud Number,IsCaptureLogs Number,CheckMisedLogsDays Number)";
                            eTime_ExecuteNonQuery(strsql);

                            // Values map in order to IsCollectDeviceLogs, DeviceLogsInterval,
                            // CheckedDeviceIds and CheckMisedLogsDays. All are quoted literals,
                            // including the numeric columns. Every other column of the row starts
                            // as NULL.
                            strsql = "Insert into DataCollectorService(IsCollectDeviceLogs,DeviceLogsInterval,CheckedDeviceIds,CheckMisedLogsDays) values('1','30','','3')";
                            eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // OveEmpLeavesBalance gets an AUTOINCREMENT primary key and a Number
                        // LeaveBalance. It is created empty and is separate from the table dropped
                        // near the start of this branch.
                        strsql = "CREATE TABLE OveEmpLeavesBalance(OveEmpLeavesBalanceId AUTOINCREMENT Not Null Primary key,CreditedCycle DateTime,EmployeeId Number,LeaveTypeId Number,LeaveBalance Number,Remarks Text(100))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Six payroll columns go to Employees, then the same six to
                        // EmployeesAudit. If the Employees ALTER throws, the audit table is not
                        // altered by this block.
                        strsql = "ALTER TABLE Employees Add BankAccountNumber Text(50),ModeOfPayment Text(50),ESINo Text(50),ESIDispensary Text(50),PFNo Text(50),SalaryStructureId int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE EmployeesAudit Add BankAccountNumber Text(50),ModeOfPayment Text(50),ESINo Text(50),ESIDispensary Text(50),PFNo Text(50),SalaryStructureId int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // PRoll_DailyLOPSettings holds four late and four early duration tiers,
                        // each with Min, Max and DeductionPer columns, plus SalaryHeadIds. Every
                        // one of these is NOT NULL, so an insert must supply each of them, as the
                        // next statement does.
                        strsql = "Create table PRoll_DailyLOPSettings(DailyLOPSettingsId   AUTOINCREMENT Not Null Primary key, IsDailyLateEarlySettings Number not null, LateDuration1Min Number not null, LateDuration1Max float not null, LateDuration1DeductionPer float not null, LateDuration2Min Number not null, LateDuration2Max float not null, LateDuration2DeductionPer float not null, LateDuration3Min Number not null, LateDuration3Max float not null, LateDuration3DeductionPer float not null,  LateDuration4Min Number not null, LateDuration4Max float not null, LateDuration4DeductionPer float not null, EarlyDuration1Min Number not null, EarlyDuration1Max float not null, EarlyDuration1DeductionPer float not null, EarlyDuration2Min Number not null, EarlyDuration2Max float not null, EarlyDuration2DeductionPer float not null, EarlyDuration3Min Number not null, EarlyDuration3Max float not null, EarlyDuration3DeductionPer float not null, EarlyDuration4Min Number not null, EarlyDuration4Max float not null, EarlyDuration4DeductionPer float not null,SalaryHeadIds Text(100) not null)";
                        eTime_ExecuteNonQuery(strsql);

                        // Seeds one row with IsDailyLateEarlySettings 0. Both late and early use
                        // tiers 0–10, 30–120, 150–200 and 250–350, every deduction percentage is
                        // 0.00, and SalaryHeadIds is the quoted empty literal. The row is inserted
                        // only when the CREATE succeeded, so the table holds one seed row.
                        strsql = "INSERT INTO PRoll_DailyLOPSettings(IsDailyLateEarlySettings, LateDuration1Min, LateDuration1Max, LateDuration1DeductionPer, LateDuration2Min, LateDuration2Max, LateDuration2DeductionPer, LateDuration3Min, LateDuration3Max, LateDuration3DeductionPer, LateDuration4Min, LateDuration4Max, LateDuration4DeductionPer, EarlyDuration1Min, EarlyDuration1Max, EarlyDuration1DeductionPer, EarlyDuration2Min, EarlyDuration2Max, EarlyDuration2DeductionPer, EarlyDuration3Min, EarlyDuration3Max, EarlyDuration3DeductionPer, EarlyDuration4Min, EarlyDuration4Max, EarlyDuration4DeductionPer,SalaryHeadIds) values(0, 0, 10, 0.00, 30, 120, 0.00, 150, 200, 0.00, 250, 350, 0.00, 0, 10, 0.00, 30, 120, 0.00, 150, 200, 0.00, 250, 350, 0.00,'')";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // CategoryId is added in its own block after the create. It therefore
                        // reaches PRoll_DailyLOPSettings whether the table was just created or
                        // already existed, and the seed row gets NULL in it.
                        strsql = "ALTER TABLE PRoll_DailyLOPSettings Add CategoryId Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // tableName is reused for three targets in order: base table, current
                        // month, previous month. A failure at any step stops the later ones.
                        var tableName = "AttendanceLogs";
                        strsql = "ALTER TABLE " + tableName + " Add DailyLateLOP float,DailyEarlyLOP float";
                        eTime_ExecuteNonQuery(strsql);

                        // The current-month name follows the AttendanceLogs_<month>_<year> rule
                        // with the month unpadded.
                        tableName = "AttendanceLogs_" +
                                    DateTime.Now.Month +
                                    "_" +
                                    DateTime.Now.Year;

                        strsql = "ALTER TABLE " + tableName + " Add DailyLateLOP float,DailyEarlyLOP float";
                        eTime_ExecuteNonQuery(strsql);

                        // The previous month comes from AddMonths(-1), so month 1 maps to month 12
                        // of the prior year.
                        tableName = "AttendanceLogs_" +
                                    DateTime.Now.AddMonths(-1).Month +
                                    "_" +
                                    DateTime.Now.AddMonths(-1).Year;

                        // The previous-month ALTER ends the block. The new float columns are not
                        // seeded anywhere in this block, so they start as NULL.
                        strsql = "ALTER TABLE " + tableName + " Add DailyLateLOP float,DailyEarlyLOP float";
                        eTime_ExecuteNonQuery(strsql);

                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // Every category gets the text 'WorkDuration+OT' in TotalDurationFormula.
                        // The value is stored as plain data and is not evaluated in this method.
                        // The seed runs only on the pass that creates the column.
                        strsql = "ALTER TABLE Categories Add TotalDurationFormula Text(100)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Categories set TotalDurationFormula='WorkDuration+OT'";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // Designations and Locations are created in one block, so if Designations
                        // already exists, the Locations CREATE is never reached by this block.
                        strsql = "CREATE TABLE Designations(DesignationId AUTOINCREMENT Not Null Primary key,DesignationsName Text(50),DesignationCode Text(50),NormalNoticePeriodRequired int,ProbationNoticePeriodRequired int)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "CREATE TABLE Locations(LocationId AUTOINCREMENT Not Null Primary key,LocationName Text(50),LocationCode Text(50))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // CCMailId and IsIncludeManagerInCC are added here and requested again in
                        // a later block, and whichever runs second throws on the existing columns.
                        // In that later block the ALTER is the last statement, so the two
                        // CTakeUnlimitedLe changes before it still apply.
                        strsql = "ALTER TABLE MasterSettings Add  CCMailId Text(50),IsIncludeManagerInCC Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // CloudCompanyName and CloudURL are added in separate blocks, so either
                        // can succeed without the other.
                        strsql = "ALTER TABLE MasterSettings Add  CloudCompanyName Text(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // CloudURL is Text(50), the same width as CloudCompanyName, and is left
                        // NULL.
                        strsql = "ALTER TABLE MasterSettings Add  CloudURL Text(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // ShiftGroupCode starts as NULL for existing shift groups; nothing here
                        // fills it.
                        strsql = "ALTER TABLE ShiftGroups Add  ShiftGroupCode Text(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }
                    try
                    {
                        // PRoll_Month has an AUTOINCREMENT key. Every date and day-count column
                        // except LastPayrollProcessOn is NOT NULL, so inserts must provide them.
                        strsql = "Create table PRoll_Month(PayrollMonthId AUTOINCREMENT Not Null Primary key, PayrollMonth DateTime not null, PayrollBeginDate DateTime not null, PayrollEndDate DateTime not null, SalaryCalendayDays float not null, IsAttendanceLocked Number not null, LastPayrollProcessOn DateTime null)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Ten provision flags are added as nullable int columns in one statement,
                        // then all ten are set to 0 on every row. The zeroing is skipped on a
                        // rerun because the ALTER throws first.
                        strsql = "Alter table MasterSettings Add LabourWelfarFundProvision int null,EmployeeLoan int null,EmployeeAdvance int null,EmployeeBonus int null,EmployeeVOLPF int null,EmployeeReimbrusment int null,EmployeeArrear int null,EmployeeLeaveEncashment int null,EmployeeGratuity int null,ProfessionalTax int null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set LabourWelfarFundProvision=0,EmployeeLoan=0,EmployeeAdvance=0,EmployeeBonus=0,EmployeeVOLPF=0,EmployeeReimbrusment=0,EmployeeArrear=0,EmployeeLeaveEncashment=0,EmployeeGratuity=0,ProfessionalTax=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // CTakeUnlimitedLe is added to Employees and then to EmployeesAudit before
                        // the repeated CC mail ALTER. A failure on the Employees step skips the
                        // other two statements.
                        strsql = "ALTER TABLE Employees Add  CTakeUnlimitedLe Number";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE EmployeesAudit Add  CTakeUnlimitedLe Number";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE MasterSettings Add  CCMailId Text(50),IsIncludeManagerInCC Number";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // AdminId is added to Devices. Only on the pass that creates the column is
                        // every existing device row set to 16.
                        strsql = "ALTER TABLE Devices Add  AdminId Number";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Devices set  AdminId =16";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Five more provision flags follow the add-then-zero pattern on
                        // MasterSettings.
                        strsql = "Alter table MasterSettings Add SMSprovision int null,RestrictedHolidayprovision int null,CompOffprovision int null,MultiShift int null,ShiftRoster int null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Fifteen report switches are added as nullable int columns and zeroed on
                        // every MasterSettings row. If the ALTER throws, the zeroing update is
                        // skipped.
                        strsql = "Alter table MasterSettings Add WeeklyAttendance int null,YearlySummaryReport int null,LeaveEntryReport int null,RestrictedHolidayReport int null,CompOffEntryReport int null,WeeklyOffHolidayPresentReport int null,OutDoorEntryReport int null,LeaveSummaryReport int null,GenerateMemo int null,RandomCheckReport int null,FlatFileFormat int null,AbnormalityReport int null,EmployeeDetailsReport int null,CustomizeReport int null,ExportToExcel int null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set WeeklyAttendance=0,YearlySummaryReport=0,LeaveEntryReport=0,RestrictedHolidayReport=0,CompOffEntryReport=0,WeeklyOffHolidayPresentReport=0,OutDoorEntryReport=0,LeaveSummaryReport=0,GenerateMemo=0,RandomCheckReport=0,FlatFileFormat=0,AbnormalityReport=0,EmployeeDetailsReport=0,CustomizeReport=0,ExportToExcel=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // This update has no ALTER before it, so it runs on every pass through the
                        // branch and sets both flags to 1 on every Categories row, replacing
                        // earlier values. It needs IsMarkWOPHOP to exist already, because no
                        // statement in this method adds it. If either column is absent, the update
                        // throws and is swallowed.
                        strsql = "update Categories set IsMarkWOPHOP=1,IsMarkWOAHOAforLDur=1";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    #endregion
                }

                #endregion

                #region For Sql DB

                else if (DatabaseType == "SQL Server")
                {
                    #region update database

                    // The SQL Server branch uses the same independent-block pattern with varchar,
                    // nvarchar and int types. Its block order differs from the Access branch, and
                    // each block depends only on the tables it names.
                    try
                    {
                        strsql = "ALTER TABLE CustomizeFormatSettings Add EmpCodeSuffixText varchar(50),EmpDCodeSuffixText varchar(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // AppExpiredOn is a nullable DateTime column; no value is written here.
                        strsql = "Alter table MasterSettings Add AppExpiredOn DateTime";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // DataCollectorService has the same layout as in Access, with
                        // CheckedDeviceIds as varchar(2000) in place of Memo. The seed insert
                        // again follows the CREATE, so it runs only once.
                        strsql = "CREATE TABLE DataCollectorService(IsExportLogs int,IsCollectDeviceLogs int,DeviceLogsScheduledTime varchar(100),DeviceLogsLastRun varchar(100),DeviceLogsInterval varchar(100),ExportDevicelogsPath varchar(100),IsFTPUpload int,FTPDeviceLogsPath varchar(100),FTPAttendanceLogsPath varchar(100),IsProxyEnable int,FTPProxyServer varchar(100),FTPProxyPort varchar(100),FTPUserName varchar(100),FileNameFormat varchar(100),IsPrefix int,PrefixText varchar(100),FileExtension varchar(100),FieldSeparator varchar(100),CreateFileLastDownload int,CheckedDeviceIds varchar(2000),IsDownloadOnCloud int,IsCaptureLogs int,CheckMisedLogsDays int)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Insert into DataCollectorService(IsCollectDeviceLogs,DeviceLogsInterval,CheckedDeviceIds,CheckMisedLogsDays) values('1','30','','3')";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                       // ignored
                    }

                    try
                    {
                        // Six statements build approval workflow storage. They create role groups,
                        // their members, workflow definitions with three role-group slots, and
                        // approval tables for leave, out-door and attendance-regularize entries.
                        // identity(1,1) numbers rows 1, 2, 3 and so on. If RoleGroup already
                        // exists, the block stops at its first CREATE and none of the later tables
                        // or the Locations columns are added by it.
                        strsql = "Create table dbo.RoleGroup(RoleGroupId int identity(1,1), RoleGroupName nvarchar(50) not null, Description nvarchar(500) not null)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Create table dbo.RoleGroupEmployees(RoleGroupEmployeeId int identity(1,1), RoleGroupId int not null, EmployeeId int not null)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Create table dbo.ApprovalWorkFlow(ApprovalWorkFlowId int identity(1,1),WorkFlowName nvarchar(50),WorkFlowDescription nvarchar(50), RoleGroup1Id int not null, RoleGroup2Id int not null, RoleGroup3Id int not null, EntityType nvarchar(50) not null)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Create table dbo.EmployeeLeaveEntryApprovals(EmployeeLeaveEntryApprovalId int identity(1,1),LeaveFromDate DateTime,LeaveToDate DateTime,EmployeeId int, RoleGroupId int not null,LeaveTypeId int not null, IsApproved int not null)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Create table dbo.EmployeeOutDoorEntryApprovals(EmployeOutDoorEntryApprovalId int identity(1,1),ODBeginDateTime DateTime,ODEndDateTime DateTime,EmployeeId int, RoleGroupId int not null, IsApproved int not null)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Create table dbo.EmployeeAttRegularizeEntryApprovals(EmployeeAttRegularizeEntryApprovalId int identity(1,1),AttLogDate DateTime,EmployeeId int, RoleGroupId int not null, IsApproved int not null)";
                        eTime_ExecuteNonQuery(strsql);

                        // Three workflow id columns are added to Locations, which must already
                        // exist. Being last in the block, this step is reached only when all five
                        // CREATE statements above succeeded.
                        strsql = "Alter table Locations Add LeaveApprovalWorkFlowId int,OdApprovalWorkFlowId int,AttRegularizeApprovalWorkFlowId int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // OveEmpLeavesBalance uses identity(1,1) for its id and float for
                        // LeaveBalance, so fractional balances such as 1.5 are kept.
                        strsql = "CREATE TABLE dbo.OveEmpLeavesBalance(OveEmpLeavesBalanceId int identity(1,1),CreditedCycle DateTime,EmployeeId int,LeaveTypeId int,LeaveBalance float,Remarks varchar(300))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }



                    try
                    {
                        // IsMasterClient is added as int, and every row is set to 0 only on the
                        // pass that creates it.
                        strsql = "Alter table MasterSettings Add IsMasterClient int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set IsMasterClient=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // CloudURL is varchar(50) and unseeded, in its own block separate from
                        // CloudCompanyName.
                        strsql = "ALTER TABLE MasterSettings Add  CloudURL varchar(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE MasterSettings Add  CloudCompanyName varchar(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // ShiftGroupCode is varchar(50) and starts as NULL for existing shift
                        // groups.
                        strsql = "ALTER TABLE ShiftGroups Add  ShiftGroupCode varchar(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The overtime columns are int here and go to the base and two month
                        // tables with the same block rules as in the Access branch. A failure at
                        // the base table stops the month-table steps.
                        strsql = "ALTER TABLE AttendanceLogs Add OverTime1 int,OverTime2 int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update AttendanceLogs set OverTime1=0,OverTime2=0";
                        eTime_ExecuteNonQuery(strsql);

                        // Same AttendanceLogs_<month>_<year> rule with an unpadded month.
                        var currentMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.Month +
                                                                  "_" +
                                                                  DateTime.Now.Year;

                        strsql = "ALTER TABLE " + currentMonthAttendanceLogsTableName +
                                 " Add OverTime1 int,OverTime2 int";
                        eTime_ExecuteNonQuery(strsql);

                        // Previous month via AddMonths(-1), so month 1 maps to month 12 of the
                        // prior year.
                        var previousMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.AddMonths(-1).Month +
                                                                  "_" +
                                                                  DateTime.Now.AddMonths(-1).Year;

                        strsql = "ALTER TABLE " + previousMonthAttendanceLogsTableName +
                                 " Add OverTime1 int,OverTime2 int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Seven columns are added to the base table, with the time text columns as
                        // varchar(50) and the rest as int. The seeding update follows only if this
                        // succeeds.
                        strsql = "ALTER TABLE AttendanceLogs Add BeginTime varchar(50),EndTime varchar(50),TotalDurationInHHMM  varchar(50),DeductedBreakDuration int,LateGoingInHHMM  varchar(50),EarlyComingInHHMM  varchar(50),ShiftDuration int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update AttendanceLogs set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);

                        var currentMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.Month +
                                                                  "_" +
                                                                  DateTime.Now.Year;

                        // tempAttLogTableName is built from the same clock parts as
                        // currentMonthAttendanceLogsTableName and yields the same name, so the
                        // seeding update hits the table altered just before it.
                        var tempAttLogTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.Month +
                                                                  "_" +
                                                                  DateTime.Now.Year;

                        strsql = "ALTER TABLE " + currentMonthAttendanceLogsTableName + " Add BeginTime varchar(50),EndTime varchar(50),TotalDurationInHHMM  varchar(50),DeductedBreakDuration int,LateGoingInHHMM  varchar(50),EarlyComingInHHMM  varchar(50),ShiftDuration int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update " + tempAttLogTableName + " set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);

                        // Previous-month name for the final ALTER and update of this block.
                        var previousMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.AddMonths(-1).Month +
                                                                  "_" +
                                                                  DateTime.Now.AddMonths(-1).Year;

                        strsql = "ALTER TABLE " + previousMonthAttendanceLogsTableName + " Add BeginTime varchar(50),EndTime varchar(50),TotalDurationInHHMM  varchar(50),DeductedBreakDuration int,LateGoingInHHMM  varchar(50),EarlyComingInHHMM  varchar(50),ShiftDuration int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update " + previousMonthAttendanceLogsTableName + " set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                       // ignored
                    }

                    try
                    {
                        // Drops OverrideEmployeesLeavesBalance and its rows. After the first
                        // successful drop, this statement throws on each later run and the catch
                        // absorbs it.
                        strsql = "drop table OverrideEmployeesLeavesBalance";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // SystemUsers gets an EmployeeId int with no seed, so existing users hold
                        // NULL.
                        strsql = "ALTER TABLE SystemUsers Add EmployeeId int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // CarryForwardLimit is int here and left NULL for existing allotments.
                        strsql = "ALTER TABLE LeaveAllotmentByCategoryId Add CarryForwardLimit int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LastLeaveRunOn is seeded from the year-month-day literal only on the
                        // pass that creates it.
                        strsql = "Alter table MasterSettings Add LastLeaveRunOn DateTime";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set LastLeaveRunOn='1900-01-01'";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsMarkWOAHOAforLDur is added unseeded here. The unconditional update at
                        // the end of this branch sets it to 1.
                        strsql = "ALTER TABLE Categories Add IsMarkWOAHOAforLDur int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE Categories Add IsDeductBreakDuInOTWOHP int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Remarks on EmployeeLeaveManualEntry is varchar(100) and unseeded.
                        strsql = "ALTER TABLE EmployeeLeaveManualEntry Add Remarks varchar(100)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        //ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE Categories Add IsLateEarlyInStatus int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // As in Access, IsSingleAttTable is rewritten on every run, before the
                        // PayrollVersion ALTER can throw. The value is '0' for a web application
                        // and '1' otherwise.
                        if (IsWebApplication)
                            strsql = "update MasterSettings set IsSingleAttTable='0'";
                        else
                            strsql = "update MasterSettings set IsSingleAttTable='1'";

                        eTime_ExecuteNonQuery(strsql);

                        // The payroll columns are created together. A rerun throws here, and the
                        // update that would overwrite PayrollVersion and the key is skipped.
                        strsql = "Alter table MasterSettings Add PayrollVersion varchar(50),PyrollLicenseKey varchar(250)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set PayrollVersion='SmartOffice Payroll 7.0',PyrollLicenseKey=''";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsUseHHmmss is int and unseeded.
                        strsql = "ALTER TABLE Categories Add IsUseHHmmss int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // TimeGroupId is int with no constraint declared here.
                        strsql = "ALTER TABLE Shifts Add TimeGroupId int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LeaveCreditDay is int and unseeded.
                        strsql = "ALTER TABLE MasterSettings Add  LeaveCreditDay int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE MasterSettings Add  IsGenerateCompanyWise int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Both break-punch window columns are int and are added together in one
                        // statement.
                        strsql = "ALTER TABLE Shifts Add  BreakPunchBeginBefore int,BreakPunchEndAfter int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // AdvanceCategory is a nullable int, zeroed only when it is newly created.
                        strsql = "Alter table MasterSettings Add AdvanceCategory int null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set AdvanceCategory=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The CC mail pair is added here and requested again in a later block,
                        // where it is the last statement so its failure there costs nothing.
                        strsql = "ALTER TABLE MasterSettings Add  CCMailId varchar(50),IsIncludeManagerInCC int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // One combined ALTER adds a long list of nullable payroll, exit and
                        // identity-document columns to Employees, including UANNo. The \t and \r\n
                        // escapes are only whitespace to SQL Server. A single statement applies
                        // whole or not at all, so if any listed column already exists, none are
                        // added. The narrower ALTERs below can still add their own subsets.
                        strsql = "Alter table Employees Add\t[ISESINo] [bit] NULL,\r\n\t[ISPFNo] [bit] NULL,\r\n[PFNoDeptFile] [varchar](50) NULL,\r\n\t[IsRestrictPFcontri] [bit] NULL,\r\n\t[IsZeroPension] [bit] NULL,\r\n\t[IsZeroPT] [bit] NULL,\r\n\t[IsTDSApplicable] [bit] NULL,\r\n\t[WardCircle] [varchar](50) NULL,\r\n\t[IsMetro] [bit] NULL,\r\n\t[IsEmployerPFRestrict] [bit] NULL,\r\n\t[IsContractEmployee] [bit] NULL,\r\n\t[ISGratuity] [bit] NULL,\r\n\t[ReasonForLeaving] [varchar](50) NULL,\r\n\t[ResignationCode] [char](2) NULL,\r\n\t[SettlementDate] [datetime] NULL,\r\n\t[SalaryHoldFrom] [datetime] NULL,\r\n\t[IsFinalSettlementDone] [bit] NULL,\r\n\t[PFApplicabilityEffectiveFrom] [datetime] NULL,\r\n\t[RestrictEmployeePFEffectiveFrom] [datetime] NULL,\r\n\t[ZeroPensionApplicabilityEffectiveFrom] [datetime] NULL,\r\n\t[ZeroPTApplicabilityFrom] [datetime] NULL,\r\n\t[ESIApplicabilityEffectiveFrom] [datetime] NULL,\r\n\t[RestrictEmployerPFEffectiveFrom] [datetime] NULL,\r\n\t[ESIApplicabilityFirstHalf] [bit] NULL,\r\n\t[ESIApplicabilitySecondHalf] [bit] NULL,\r\n\t[ProbationCompletionDate] [datetime] NULL,\r\n\t[FinalSettlementSalaryHoldFrom] [datetime] NULL,\r\n\t[ExitInterviewDate] [datetime] NULL,\r\n\t[ExitInterviewRemarks] [varchar](500) NULL,\r\n\t[ExitRemarks] [varchar](50) NULL,\r\n\t[ResignationSubmittedOn] [datetime] NULL,\r\n\t[TentativeLeavingDate] [datetime] NULL,\r\n\t[ShortFallInNotice] [int] NULL,\r\n\t[NoticePeriodDays] [int] NULL,\r\n\t[SpouseName] [nvarchar](50) NULL,\r\n\t[DateOfJoiningPF] [datetime] NULL,\r\n\t[DateOfExitPF] [datetime] NULL,\r\n\t[FinancialInstitutionId] [int] NULL,\r\n\t[DrivingLicenseNo] [varchar](50) NULL,\r\n\t[AadharCardNo] [varchar](50) NULL,\r\n\t[RationCardNo] [varchar](50) NULL,\r\n\t[PassportNo] [varchar](50) NULL,\r\n\t[UANNo] [nvarchar](50) NULL,\r\n\t[SalaryCalculateFrom] [datetime] NULL";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The same combined column list goes to EmployeesAudit in its own block,
                        // so it can succeed or fail independently of the Employees statement.
                        strsql = "Alter table EmployeesAudit Add\t[ISESINo] [bit] NULL,\r\n\t[ISPFNo] [bit] NULL,\r\n[PFNoDeptFile] [varchar](50) NULL,\r\n\t[IsRestrictPFcontri] [bit] NULL,\r\n\t[IsZeroPension] [bit] NULL,\r\n\t[IsZeroPT] [bit] NULL,\r\n\t[IsTDSApplicable] [bit] NULL,\r\n\t[WardCircle] [varchar](50) NULL,\r\n\t[IsMetro] [bit] NULL,\r\n\t[IsEmployerPFRestrict] [bit] NULL,\r\n\t[IsContractEmployee] [bit] NULL,\r\n\t[ISGratuity] [bit] NULL,\r\n\t[ReasonForLeaving] [varchar](50) NULL,\r\n\t[ResignationCode] [char](2) NULL,\r\n\t[SettlementDate] [datetime] NULL,\r\n\t[SalaryHoldFrom] [datetime] NULL,\r\n\t[IsFinalSettlementDone] [bit] NULL,\r\n\t[PFApplicabilityEffectiveFrom] [datetime] NULL,\r\n\t[RestrictEmployeePFEffectiveFrom] [datetime] NULL,\r\n\t[ZeroPensionApplicabilityEffectiveFrom] [datetime] NULL,\r\n\t[ZeroPTApplicabilityFrom] [datetime] NULL,\r\n\t[ESIApplicabilityEffectiveFrom] [datetime] NULL,\r\n\t[RestrictEmployerPFEffectiveFrom] [datetime] NULL,\r\n\t[ESIApplicabilityFirstHalf] [bit] NULL,\r\n\t[ESIApplicabilitySecondHalf] [bit] NULL,\r\n\t[ProbationCompletionDate] [datetime] NULL,\r\n\t[FinalSettlementSalaryHoldFrom] [datetime] NULL,\r\n\t[ExitInterviewDate] [datetime] NULL,\r\n\t[ExitInterviewRemarks] [varchar](500) NULL,\r\n\t[ExitRemarks] [varchar](50) NULL,\r\n\t[ResignationSubmittedOn] [datetime] NULL,\r\n\t[TentativeLeavingDate] [datetime] NULL,\r\n\t[ShortFallInNotice] [int] NULL,\r\n\t[NoticePeriodDays] [int] NULL,\r\n\t[SpouseName] [nvarchar](50) NULL,\r\n\t[DateOfJoiningPF] [datetime] NULL,\r\n\t[DateOfExitPF] [datetime] NULL,\r\n\t[FinancialInstitutionId] [int] NULL,\r\n\t[DrivingLicenseNo] [varchar](50) NULL,\r\n\t[AadharCardNo] [varchar](50) NULL,\r\n\t[RationCardNo] [varchar](50) NULL,\r\n\t[PassportNo] [varchar](50) NULL,\r\n\t[UANNo] [nvarchar](50) NULL,\r\n\t[SalaryCalculateFrom] [datetime] NULL";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The six payroll columns are repeated as a separate statement. It
                        // succeeds only when none of the six exist yet, for example when the
                        // combined ALTER above failed on some other column.
                        strsql = "Alter table Employees Add\t\r\n\r\n [BankAccountNumber]                      VARCHAR (50)   NULL,\r\n [ModeOfPayment]                      VARCHAR (50)   NULL,\r\n [ESINo]                      VARCHAR (50)   NULL,\r\n [ESIDispensary]                      VARCHAR (50)   NULL,\r\n [PFNo]                      VARCHAR (50)   NULL,\r\n [SalaryStructureId]                     int  NULL";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Audit-table copy of the six payroll columns, in its own block.
                        strsql = "Alter table EmployeesAudit Add\t\r\n\r\n [BankAccountNumber]                      VARCHAR (50)   NULL,\r\n [ModeOfPayment]                      VARCHAR (50)   NULL,\r\n [ESINo]                      VARCHAR (50)   NULL,\r\n [ESIDispensary]                      VARCHAR (50)   NULL,\r\n [PFNo]                      VARCHAR (50)   NULL,\r\n [SalaryStructureId]                     int  NULL";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The identity-document columns are added on their own. If the combined
                        // ALTER already created them, this throws and is swallowed.
                        strsql = "Alter table Employees Add\t\r\n\r\n [DrivingLicenseNo]                      VARCHAR (50)   NULL,\r\n    [AadharCardNo]                          VARCHAR (50)   NULL,\r\n    [RationCardNo]                          VARCHAR (50)   NULL,\r\n    [PassportNo]    VARCHAR (50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Audit-table copy of the identity-document columns, likewise absorbed if
                        // they already exist.
                        strsql = "Alter table EmployeesAudit Add\t\r\n [DrivingLicenseNo]                      VARCHAR (50)   NULL,\r\n    [AadharCardNo]                          VARCHAR (50)   NULL,\r\n    [RationCardNo]                          VARCHAR (50)   NULL,\r\n    [PassportNo]    VARCHAR (50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // In PRoll_Month, SalaryCalendayDays is decimal(5,2), which holds values
                        // up to 999.99, and IsAttendanceLocked is bit. Only LastPayrollProcessOn
                        // may be NULL.
                        strsql = "Create table dbo.PRoll_Month(PayrollMonthId int identity(1,1), PayrollMonth datetime not null, PayrollBeginDate datetime not null, PayrollEndDate DateTime not null, SalaryCalendayDays decimal(5,2) not null, IsAttendanceLocked bit not null, LastPayrollProcessOn datetime null)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Every column except the identity key is NOT NULL. Amount is
                        // decimal(12,2), so stored values keep exactly two decimal places.
                        strsql = "Create table dbo.Proll_EmployeeIndependentEarnings(IndependentPayId int identity(1,1),EmployeeId int  not null,PayrollMonth datetime not null, Amount Decimal(12,2) not null, IndependentType nvarchar(50) not null, IndependentId int not null, ModeOfPayment nvarchar(50) not null)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Companies gets a responsible-person text column, three group ids, a
                        // state id and an ESI flag, all nullable and unseeded.
                        strsql = "Alter table Companies Add [ResponsiblePerson] VARCHAR (50)   NULL,\r\n    [PFGroupId]         INT            NULL,\r\n    [PTGroupId]         INT            NULL,\r\n    [ESIGroupId]        INT            NULL,\r\n    [IsESIApplicable]   INT            NULL,\r\n    [StateId]           INT            NULL";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // CTakeUnlimitedLe is added to Employees, then EmployeesAudit, then the
                        // repeated CC mail ALTER runs last. A failure on the Employees step skips
                        // both later statements.
                        strsql = "ALTER TABLE Employees Add  CTakeUnlimitedLe int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE EmployeesAudit Add  CTakeUnlimitedLe int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE MasterSettings Add  CCMailId varchar(50),IsIncludeManagerInCC int";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // AdminId is added as int, and existing devices are set to 16 only on the
                        // pass that creates the column.
                        strsql = "ALTER TABLE Devices Add  AdminId int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Devices set  AdminId =16";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // As in Access, if IsConMissPunchInPrAb already exists, the second column
                        // is neither added nor seeded by this block. Both seeds set 1 on every
                        // row.
                        strsql = "ALTER TABLE Categories Add  IsConMissPunchInPrAb int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Categories set  IsConMissPunchInPrAb =1";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE Categories Add  IsCheckMissPunchForAll int";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Categories set  IsCheckMissPunchForAll =1";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Five provision flags are added as nullable int and zeroed only right
                        // after creation.
                        strsql = "Alter table MasterSettings Add SMSprovision int null,RestrictedHolidayprovision int null,CompOffprovision int null,MultiShift int null,ShiftRoster int null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Fifteen report switches are added as nullable int. The zeroing update is
                        // skipped if the ALTER throws.
                        strsql = "Alter table MasterSettings Add WeeklyAttendance int null,YearlySummaryReport int null,LeaveEntryReport int null,RestrictedHolidayReport int null,CompOffEntryReport int null,WeeklyOffHolidayPresentReport int null,OutDoorEntryReport int null,LeaveSummaryReport int null,GenerateMemo int null,RandomCheckReport int null,FlatFileFormat int null,AbnormalityReport int null,EmployeeDetailsReport int null,CustomizeReport int null,ExportToExcel int null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set WeeklyAttendance=0,YearlySummaryReport=0,LeaveEntryReport=0,RestrictedHolidayReport=0,CompOffEntryReport=0,WeeklyOffHolidayPresentReport=0,OutDoorEntryReport=0,LeaveSummaryReport=0,GenerateMemo=0,RandomCheckReport=0,FlatFileFormat=0,AbnormalityReport=0,EmployeeDetailsReport=0,CustomizeReport=0,ExportToExcel=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The two status flags are added together and zeroed together. The update
                        // needs both columns to exist.
                        strsql = "Alter table Categories Add IsSetMissedPunchStatus int null,IsSetMEStatus int null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update Categories set IsSetMissedPunchStatus=0,IsSetMEStatus=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LastUpdatedOn on Employees is unseeded and independent of the
                        // EmployeesAudit block further down.
                        strsql = "ALTER TABLE Employees Add  LastUpdatedOn DateTime";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // UANNo is also in the combined Employees ALTER above. Whichever statement
                        // reaches the column first adds it, and the other throws and is swallowed.
                        strsql = "ALTER TABLE Employees Add  UANNo varchar(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LastUpdatedOn on EmployeesAudit, in its own block.
                        strsql = "ALTER TABLE EmployeesAudit Add  LastUpdatedOn DateTime";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The company code pair uses int and nvarchar(50) here.
                        strsql = "ALTER TABLE Companies Add IsAutoGenerateEmpCode int,EmpCodePrefix nvarchar(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Prefix and Length are both nvarchar(50), so Length is held as text.
                        strsql = "ALTER TABLE Companies Add Prefix nvarchar(50),Length nvarchar(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsCheckTillLastOut is zeroed only on the pass that creates it.
                        strsql = "Alter table Categories Add IsCheckTillLastOut int null";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update Categories set IsCheckTillLastOut=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Runs on every pass, with no guarding ALTER, and sets both flags to 1 on
                        // all Categories rows, replacing any earlier values. IsMarkWOPHOP is not
                        // added anywhere in this method, so the update relies on it already
                        // existing.
                        strsql = "update Categories set IsMarkWOPHOP=1,IsMarkWOAHOAforLDur=1";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    #endregion
                }

                #endregion

                #region For Oracle DB

                else if (DatabaseType.ToLower() == "oracle")
                {
                    #region update database

                    try
                    {
                        // Oracle DDL wraps added columns in parentheses and uses VARCHAR2 and
                        // NUMBER(10,0). DDL names are upper case while the seeding updates use
                        // mixed case. Oracle folds unquoted identifiers to upper case, so both
                        // refer to the same objects.
                        strsql = "ALTER TABLE EMPLOYEES ADD  (UANNO VARCHAR2(50))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Both suffix columns are added in one parenthesised list and left NULL.
                        strsql = "ALTER TABLE CUSTOMIZEFORMATSETTINGS ADD (EMPCODESUFFIXTEXT VARCHAR2(50),EMPDCODESUFFIXTEXT VARCHAR2(50))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // APPEXPIREDON uses Oracle DATE and is left NULL.
                        strsql = "ALTER TABLE MASTERSETTINGS ADD (APPEXPIREDON DATE)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Same DataCollectorService layout with upper-case names and
                        // VARCHAR2(2000) for the device id list. The seed insert follows the
                        // CREATE, so it runs only once. Its quoted numbers go into NUMBER columns
                        // through Oracle's implicit conversion.
                        strsql = "CREATE TABLE DATACOLLECTORSERVICE(ISEXPORTLOGS NUMBER(10,0),ISCOLLECTDEVICELOGS NUMBER(10,0),DEVICELOGSSCHEDULEDTIME VARCHAR2(100),DEVICELOGSLASTRUN VARCHAR2(100),DEVICELOGSINTERVAL VARCHAR2(100),EXPORTDEVICELOGSPATH VARCHAR2(100),ISFTPUPLOAD NUMBER(10,0),FTPDEVICELOGSPATH VARCHAR2(100),FTPATTENDANCELOGSPATH VARCHAR2(100),ISPROXYENABLE NUMBER(10,0),FTPPROXYSERVER VARCHAR2(100),FTPPROXYPORT VARCHAR2(100),FTPUSERNAME VARCHAR2(100),FILENAMEFORMAT VARCHAR2(100),ISPREFIX NUMBER(10,0),PREFIXTEXT VARCHAR2(100),FILEEXTENSION VARCHAR2(100),FIELDSEPARATOR VARCHAR2(100),CREATEFILELASTDOWNLOAD NUMBER(10,0),CHECKEDDEVICEIDS VARCHAR2(2000),ISDOWNLOADONCLOUD NUMBER(10,0),ISCAPTURELOGS NUMBER(10,0),CHECKMISEDLOGSDAYS NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Insert into DataCollectorService(IsCollectDeviceLogs,DeviceLogsInterval,CheckedDeviceIds,CheckMisedLogsDays) values('1','30','','3')";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // ADVANCECATEGORY is NUMBER(10,0), zeroed only right after creation.
                        strsql = "ALTER TABLE MASTERSETTINGS ADD (ADVANCECATEGORY NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set AdvanceCategory=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // ISMASTERCLIENT follows the add-then-zero pattern; a rerun throws at the
                        // ALTER and keeps stored values.
                        strsql = "ALTER TABLE MASTERSETTINGS ADD (ISMASTERCLIENT NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set IsMasterClient=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // A single column may be added without parentheses in Oracle, which is the
                        // form used for CLOUDURL and CLOUDCOMPANYNAME.
                        strsql = "ALTER TABLE MASTERSETTINGS ADD  CLOUDURL VARCHAR2(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE MASTERSETTINGS ADD  CLOUDCOMPANYNAME VARCHAR2(50)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The company code columns are added together and left NULL.
                        strsql = "ALTER TABLE COMPANIES ADD (ISAUTOGENERATEEMPCODE NUMBER(10,0),EMPCODEPREFIX VARCHAR2(50))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // IsSingleAttTable is rewritten on every run, before the payroll ALTER:
                        // '0' for a web application, '1' otherwise.
                        if (IsWebApplication)
                            strsql = "update MasterSettings set IsSingleAttTable='0'";
                        else
                            strsql = "update MasterSettings set IsSingleAttTable='1'";

                        eTime_ExecuteNonQuery(strsql);

                        // If the payroll columns already exist, this throws and the seeding update
                        // below is skipped, so stored values survive a rerun.
                        strsql = "ALTER TABLE MASTERSETTINGS ADD (PAYROLLVERSION VARCHAR2(50),PYROLLLICENSEKEY VARCHAR2(250))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set PayrollVersion='SmartOffice Payroll 7.0',PyrollLicenseKey=''";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE EMPLOYEELEAVEMANUALENTRY ADD (REMARKS VARCHAR2(100))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // ISMARKWOAHOAFORLDUR is added unseeded, and the final update of this
                        // branch sets it to 1.
                        strsql = "ALTER TABLE CATEGORIES ADD (ISMARKWOAHOAFORLDUR NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE CATEGORIES ADD (ISDEDUCTBREAKDUINOTWOHP NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE CATEGORIES ADD (ISLATEEARLYINSTATUS NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // CARRYFORWARDLIMIT is NUMBER(10,0) and left NULL for existing allotments.
                        strsql = "ALTER TABLE LEAVEALLOTMENTBYCATEGORYID ADD (CARRYFORWARDLIMIT NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE CATEGORIES ADD (ISUSEHHMMSS NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // ISCHECKTILLLASTOUT is nullable and zeroed only on the pass that creates
                        // it.
                        strsql = "ALTER TABLE CATEGORIES ADD (ISCHECKTILLLASTOUT NUMBER(10,0) NULL)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update Categories set IsCheckTillLastOut=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE SHIFTS ADD (TIMEGROUPID NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Overtime columns go to the base table, then the two month tables. A
                        // failure at any step skips the rest of the block.
                        strsql = "ALTER TABLE ATTENDANCELOGS ADD (OVERTIME1 NUMBER(10,0),OVERTIME2 NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update AttendanceLogs set OverTime1=0,OverTime2=0";
                        eTime_ExecuteNonQuery(strsql);

                        var currentMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.Month +
                                                                  "_" +
                                                                  DateTime.Now.Year;

                        // ToUpper matches the upper-case DDL style. The identifier is unquoted, so
                        // Oracle resolves AttendanceLogs_3_<year> and ATTENDANCELOGS_3_<year> to
                        // the same table either way.
                        strsql = "ALTER TABLE " + currentMonthAttendanceLogsTableName.ToUpper() +
                                 " ADD (OVERTIME1 NUMBER(10,0),OVERTIME2 NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        var previousMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.AddMonths(-1).Month +
                                                                  "_" +
                                                                  DateTime.Now.AddMonths(-1).Year;

                        // Previous month via AddMonths(-1), so month 1 maps to month 12 of the
                        // prior year, upper-cased the same way.
                        strsql = "ALTER TABLE " + previousMonthAttendanceLogsTableName.ToUpper() +
                                 " ADD ( OVERTIME1 NUMBER(10,0),OVERTIME2 NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Seven columns are added to the base table, with the time text columns as
                        // VARCHAR2(50) and the rest as NUMBER(10,0).
                        strsql = "ALTER TABLE ATTENDANCELOGS ADD (BEGINTIME VARCHAR2(50),ENDTIME VARCHAR2(50),TOTALDURATIONINHHMM  VARCHAR2(50),DEDUCTEDBREAKDURATION NUMBER(10,0),LATEGOINGINHHMM  VARCHAR2(50),EARLYCOMINGINHHMM  VARCHAR2(50),SHIFTDURATION NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update AttendanceLogs set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);

                        var currentMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.Month +
                                                                  "_" +
                                                                  DateTime.Now.Year;

                        // The month table names here are passed without ToUpper. Being unquoted,
                        // they resolve to the same tables as the upper-cased names in the overtime
                        // block.
                        strsql = "ALTER TABLE " + currentMonthAttendanceLogsTableName + " ADD (BEGINTIME VARCHAR2(50),ENDTIME VARCHAR2(50),TOTALDURATIONINHHMM  VARCHAR2(50),DEDUCTEDBREAKDURATION NUMBER(10,0),LATEGOINGINHHMM  VARCHAR2(50),EARLYCOMINGINHHMM  VARCHAR2(50),SHIFTDURATION NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update " + currentMonthAttendanceLogsTableName + " set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);

                        var previousMonthAttendanceLogsTableName = "AttendanceLogs_" +
                                                                  DateTime.Now.AddMonths(-1).Month +
                                                                  "_" +
                                                                  DateTime.Now.AddMonths(-1).Year;

                        strsql = "ALTER TABLE " + previousMonthAttendanceLogsTableName + " ADD (BEGINTIME VARCHAR2(50),ENDTIME VARCHAR2(50),TOTALDURATIONINHHMM  VARCHAR2(50),DEDUCTEDBREAKDURATION NUMBER(10,0),LATEGOINGINHHMM  VARCHAR2(50),EARLYCOMINGINHHMM  VARCHAR2(50),SHIFTDURATION NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        // Seeding the previous-month table ends the block.
                        strsql = "update " + previousMonthAttendanceLogsTableName + " set BeginTime='00:00',EndTime='00:00',DeductedBreakDuration=0,ShiftDuration=0,TotalDurationInHHMM='00:00',LateGoingInHHMM='00:00',EarlyComingInHHMM='00:00'";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // PREFIX and LENGTH are both VARCHAR2(50), so LENGTH is held as text.
                        strsql = "ALTER TABLE COMPANIES ADD (PREFIX VARCHAR2(50),LENGTH VARCHAR2(50))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Two add-and-seed pairs share this block. An existing
                        // ISCONMISSPUNCHINPRAB stops the block before the second column is added.
                        // Both seeds set 1.
                        strsql = "ALTER TABLE CATEGORIES ADD  (ISCONMISSPUNCHINPRAB NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Categories set  IsConMissPunchInPrAb =1";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE CATEGORIES ADD  (ISCHECKMISSPUNCHFORALL NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Categories set  IsCheckMissPunchForAll =1";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The CC mail pair is added here and again in a later block, where it is
                        // the last statement.
                        strsql = "ALTER TABLE MASTERSETTINGS ADD  (CCMAILID VARCHAR2(50),ISINCLUDEMANAGERINCC NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE MASTERSETTINGS ADD  (ISGENERATECOMPANYWISE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE SHIFTS ADD  (BREAKPUNCHBEGINBEFORE NUMBER(10,0),BREAKPUNCHENDAFTER NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE MASTERSETTINGS ADD  (LEAVECREDITDAY NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LASTUPDATEDON is an Oracle DATE on Employees, independent of the
                        // audit-table block below.
                        strsql = "ALTER TABLE EMPLOYEES ADD  (LASTUPDATEDON DATE)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        strsql = "ALTER TABLE EMPLOYEESAUDIT ADD  (LASTUPDATEDON DATE)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // LASTLEAVERUNON is a DATE seeded from a year-month-day string. The update
                        // relies on Oracle converting that string under the session's date format.
                        // It runs only on the pass that creates the column.
                        strsql = "ALTER TABLE MASTERSETTINGS ADD (LASTLEAVERUNON DATE)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set LastLeaveRunOn='1900-01-01'";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // This drop has no guard, so it runs whenever this branch runs and any
                        // rows in PROLL_MONTH are removed. The next block recreates the table with
                        // its own column types. If the table does not exist, the drop throws and
                        // is absorbed.
                        strsql = "DROP TABLE PROLL_MONTH";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // PROLL_MONTH is recreated without an identity column. PAYROLLMONTHID is a
                        // plain NUMBER(10,0) that the trigger in the next block fills.
                        // SALARYCALENDAYDAYS is NUMBER(10,0), so it stores whole numbers only.
                        strsql = "CREATE TABLE PROLL_MONTH(PAYROLLMONTHID NUMBER(10,0),PAYROLLMONTH DATE,PAYROLLBEGINDATE DATE,PAYROLLENDDATE DATE,SALARYCALENDAYDAYS NUMBER(10,0), ISATTENDANCELOCKED NUMBER(10,0)  NULL, LASTPAYROLLPROCESSON DATE NULL)";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // The BEFORE INSERT trigger fills PAYROLLMONTHID only when the insert
                        // leaves it NULL, using NVL(MAX(id),0)+1. On an empty table the first row
                        // gets 1; with a highest id of 7 the next gets 8. An insert that supplies
                        // its own id keeps it. CREATE OR REPLACE lets this statement succeed on
                        // reruns, and it has its own block.
                        strsql = "CREATE OR REPLACE TRIGGER  \"TGR_PROLL_MONTH\"  BEFORE insert on \"PROLL_MONTH\" for each row  WHEN (new.PAYROLLMONTHID IS NULL) begin SELECT (SELECT NVL(MAX(PAYROLLMONTHID),0)+1  FROM PROLL_MONTH) INTO :new.PAYROLLMONTHID FROM   dual; end;";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // OVEEMPLEAVESBALANCE gets the same MAX+1 trigger pattern, but here the
                        // trigger shares the table's block. When the CREATE TABLE throws because
                        // the table exists, the trigger statement is not reached. LEAVEBALANCE is
                        // NUMBER(10,0), so whole numbers only.
                        strsql = "CREATE TABLE OVEEMPLEAVESBALANCE(OVEEMPLEAVESBALANCEID NUMBER(10,0),CREDITEDCYCLE DATE,EMPLOYEEID NUMBER(10,0),LEAVETYPEID NUMBER(10,0),LEAVEBALANCE NUMBER(10,0),REMARKS VARCHAR2(300))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "CREATE OR REPLACE TRIGGER  \"TGR_OVEEMPLEAVESBALANCE\"  BEFORE insert on \"OVEEMPLEAVESBALANCE\" for each row  WHEN (new.OVEEMPLEAVESBALANCEID IS NULL) begin SELECT (SELECT NVL(MAX(OVEEMPLEAVESBALANCEID),0)+1  FROM OVEEMPLEAVESBALANCE) INTO :new.OVEEMPLEAVESBALANCEID FROM   dual; end;";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // CTAKEUNLIMITEDLE is added to Employees, then EmployeesAudit, then the
                        // repeated CC mail ALTER runs last. A failure on the first step skips the
                        // other two.
                        strsql = "ALTER TABLE EMPLOYEES ADD  (CTAKEUNLIMITEDLE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE EMPLOYEESAUDIT ADD  (CTAKEUNLIMITEDLE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "ALTER TABLE MASTERSETTINGS ADD  (CCMAILID VARCHAR2(50),ISINCLUDEMANAGERINCC NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Both status flags are nullable, added together and zeroed together only
                        // right after creation.
                        strsql = "ALTER TABLE CATEGORIES ADD (ISSETMISSEDPUNCHSTATUS NUMBER(10,0) NULL,ISSETMESTATUS NUMBER(10,0) NULL)";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update Categories set IsSetMissedPunchStatus=0,IsSetMEStatus=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // ADMINID is added to Devices, and existing rows are set to 16 only on the
                        // pass that creates it.
                        strsql = "ALTER TABLE DEVICES ADD  (ADMINID NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "Update Devices set  AdminId =16";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Five provision flags are added as NUMBER(10,0) and zeroed on every
                        // MasterSettings row when created.
                        strsql = "ALTER TABLE MASTERSETTINGS Add (SMSPROVISION NUMBER(10,0),RESTRICTEDHOLIDAYPROVISION NUMBER(10,0),COMPOFFPROVISION NUMBER(10,0),MULTISHIFT NUMBER(10,0),SHIFTROSTER NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // Fifteen report switches are added in one parenthesised list. The zeroing
                        // update is skipped if the ALTER throws.
                        strsql = "ALTER TABLE MASTERSETTINGS ADD (WEEKLYATTENDANCE NUMBER(10,0),YEARLYSUMMARYREPORT NUMBER(10,0),LEAVEENTRYREPORT NUMBER(10,0),RESTRICTEDHOLIDAYREPORT NUMBER(10,0),COMPOFFENTRYREPORT NUMBER(10,0),WEEKLYOFFHOLIDAYPRESENTREPORT NUMBER(10,0),OUTDOORENTRYREPORT NUMBER(10,0),LEAVESUMMARYREPORT NUMBER(10,0),GENERATEMEMO NUMBER(10,0),RANDOMCHECKREPORT NUMBER(10,0),FLATFILEFORMAT NUMBER(10,0),ABNORMALITYREPORT NUMBER(10,0),EMPLOYEEDETAILSREPORT NUMBER(10,0),CUSTOMIZEREPORT NUMBER(10,0),EXPORTTOEXCEL NUMBER(10,0))";
                        eTime_ExecuteNonQuery(strsql);

                        strsql = "update MasterSettings set WeeklyAttendance=0,YearlySummaryReport=0,LeaveEntryReport=0,RestrictedHolidayReport=0,CompOffEntryReport=0,WeeklyOffHolidayPresentReport=0,OutDoorEntryReport=0,LeaveSummaryReport=0,GenerateMemo=0,RandomCheckReport=0,FlatFileFormat=0,AbnormalityReport=0,EmployeeDetailsReport=0,CustomizeReport=0,ExportToExcel=0";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    try
                    {
                        // This update runs on every pass through the Oracle branch and sets both
                        // flags to 1 on all Categories rows. It depends on IsMarkWOPHOP existing
                        // already, since nothing in this method adds it.
                        strsql = "update Categories set IsMarkWOPHOP=1,IsMarkWOAHOAforLDur=1";
                        eTime_ExecuteNonQuery(strsql);
                    }
                    catch (Exception ex)
                    {
                        // ignored
                    }

                    #endregion
                }

                #endregion

                // The version stamp sits outside every try block. It runs after whichever branch
                // ran, or after none if DatabaseType matched no branch. Any exception it raises
                // leaves the method. It writes every MasterSettings row, and the next call then
                // reads the 8.1 string and skips the upgrade.
                strsql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 8.1'";
                eTime_ExecuteNonQuery(strsql);
                // objMasterDetail is passed by ref, but only its Version property is assigned and
                // the reference is not replaced. The caller's object shows the new string only
                // when the upgrade path ran and the stamp above succeeded.
                objMasterDetail.Version = "Pelvalio Smart Office Suite 8.1";
            }

            // The method returns an empty string on both paths. The outcome is visible only
            // through MasterSettings, objMasterDetail.Version, or an exception from the version
            // read or the stamp.
            return string.Empty;
        }
    }
}
