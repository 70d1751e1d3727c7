/*
 * Upgrades a database schema from 7.0 to 7.1, but only while MasterSettings still holds the 7.0
 * version text. After that check, one of three engine branches runs (Access, SQL Server or
 * Oracle). Each branch sends its own dialect of ALTER, CREATE, UPDATE and INSERT statements, so a
 * change made in one branch has to be repeated by hand in the others. Monthly log tables are named
 * from the current clock, so which tables a run touches depends on the month it runs in. Only the
 * version read at the start and the version stamp at the end sit outside try blocks, so only those
 * two statements can throw to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// All statements go through eTime_ExecuteScalar and eTime_ExecuteNonQuery. Which SQL dialect
    /// is used depends only on pelteLin.DatabaseGlobal.DatabaseType.
    /// </summary>
    public partial class LoginDAL : DatabaseGlobal
    {
        /// <summary>
        /// Upgrades the schema from 7.0 to 7.1 for the database type in
        /// pelteLin.DatabaseGlobal.DatabaseType. Every step sits in its own try with an empty
        /// catch. A failing statement (a table that doesn't exist, a column that already exists, a
        /// syntax the engine rejects) ends only the rest of its own block, and the next block still
        /// runs. Because of this, the order of statements inside a block decides what a rerun does.
        /// </summary>
        private string OfficueSuite70to71(ref MasterDetail objMasterDetail)
        {
            // qsql is reused for every statement in the method. Each assignment replaces the whole
            // text before the next execute call, so no statement depends on what an earlier one
            // left in it.
            string qsql = string.Empty;
            string version = "";
            qsql = "Select Version from MasterSettings";
            // The scalar result becomes a string and is compared as a whole below. Extra spaces or
            // a different casing in the stored Version make the match fail, and then the whole
            // upgrade is skipped.
            version = eTime_ExecuteScalar(qsql).ToString();
            // string.Equals with no comparer is an exact, case-sensitive match. The last step
            // rewrites Version to the 7.1 text, so a second call after a finished run matches
            // nothing and returns "" without sending a statement. The blocks below run again only
            // while Version still reads 7.0.
            if (version.Equals("Pelvalio Smart Office Suite 7.0"))
            {
                // "MS Access" and "SQL Server" must match exactly, including case. The Oracle test
                // lowercases first, so "Oracle" and "ORACLE" both select it. A type that matches
                // none of the three runs no schema statement, yet the Version update after the
                // branches still runs.
                if (pelteLin.DatabaseGlobal.DatabaseType == "MS Access")
                {
                    // The ALTER comes before the UPDATE, so the 'WorkDuration+OT' default is
                    // written to every Categories row only when the column has just been created.
                    // On a rerun the ALTER throws because the column exists, so values changed
                    // since then are not overwritten. Most later blocks use the same add-then-fill
                    // order.
                    try
                    {
                        qsql = "ALTER TABLE Categories Add TotalDurationFormula Text(100)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set TotalDurationFormula='WorkDuration+OT'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A single flag column is added and then set to 0 for every MasterSettings
                    // row. If the ALTER succeeds but this UPDATE never completes, the null
                    // backfill near the end of this branch sets the missing values.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add  IsDeluserMaAsDeorResi int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set  IsDeluserMaAsDeorResi=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Both columns are added in one ALTER. If either already exists the statement
                    // throws, and this block writes neither default (1 for IsNewUserInDefault, 0
                    // for IsAddUserInDevice).
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add  IsNewUserInDefault int,IsAddUserInDevice int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set  IsNewUserInDefault=1,IsAddUserInDevice=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Month numbers go into table names without zero padding, so a run in May
                    // targets a name ending in _5_ plus the four-digit year. Only the current
                    // month's table gets the coordinate columns here; every later statement in
                    // this block acts on the previous month's table. If the current-month ALTER
                    // throws (table missing, or columns already there), the previous-month part of
                    // this block is skipped.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add Lattitude text(50),Longitude text(50)";
                        eTime_ExecuteNonQuery(qsql);

                        // Run in January, the shifted date falls in December, so the name ends in
                        // _12_ followed by the previous year.
                        tablesearch = "DeviceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add Lattitude text(50),Longitude text(50)";
                        eTime_ExecuteNonQuery(qsql);
                        // Existing rows of the previous month's log get empty coordinates instead
                        // of whatever the new columns hold. This runs only when the ALTER just
                        // above succeeded on that table.
                        qsql = "Update " + tablesearch + " set Lattitude='',Longitude=''";
                        eTime_ExecuteNonQuery(qsql);
                        // A second ALTER on the same previous-month table. If the coordinate ALTER
                        // above threw, this one never runs here. The two blocks that follow repeat
                        // the previous-month work in their own tries, so the table can still get
                        // these columns.
                        qsql = "ALTER TABLE " + tablesearch + " Add AttenndanceMarkingType varchar(50),AttMarkAndroidIMEINo varchar(50),ManagerRemarks varchar(200),LogRecordLocation varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        // Every existing row in the previous-month table is marked 'Biometric'.
                        // The later DeviceLogs_ blocks that write '' into this column run their
                        // UPDATE only after a successful ADD. Once this column exists, their ADD
                        // throws first and the 'Biometric' values stay.
                        qsql = "Update " + tablesearch + " set AttenndanceMarkingType='Biometric',AttMarkAndroidIMEINo='',ManagerRemarks='',LogRecordLocation='',Lattitude='',Longitude=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The same previous-month statements as in the block above, but with no
                        // current-month ALTER in front. A missing or already altered current-month
                        // table therefore cannot stop them.
                        string tablesearch = string.Empty;
                        // AddMonths(-1).Month gives the previous month's number, 4 when run in
                        // May. Both the month and the year are taken from the shifted date.
                        tablesearch = "DeviceLogs_" + DateTime.Now.AddMonths(-1).Month.ToString() + "_" + DateTime.Now.AddMonths(-1).Year.ToString();
                        // The previous month's table is the only target in this block. If it
                        // already has the coordinate columns, this ALTER throws and the marking
                        // columns below are not attempted either.
                        qsql = "ALTER TABLE " + tablesearch + " Add Lattitude varchar(50),Longitude varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set Lattitude='',Longitude=''";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE " + tablesearch + " Add AttenndanceMarkingType varchar(50),AttMarkAndroidIMEINo varchar(50),ManagerRemarks varchar(200),LogRecordLocation varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttenndanceMarkingType='Biometric',AttMarkAndroidIMEINo='',ManagerRemarks='',LogRecordLocation='',Lattitude='',Longitude=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Two float columns are added to the AttendanceLogs month tables, current
                        // month first. If the current month's ALTER throws, the previous month is
                        // skipped. No UPDATE follows, so the new columns in existing rows get no
                        // value from this code.
                        string tablesearch = string.Empty;
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add DailyLateLOP float,DailyEarlyLOP float";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add DailyLateLOP float,DailyEarlyLOP float";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A third, separate try with the same previous-month DeviceLogs work. When one
                    // of the two blocks above has already added the columns, this ALTER throws at
                    // once and nothing else is written.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add Lattitude varchar(50),Longitude varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set Lattitude='',Longitude=''";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE " + tablesearch + " Add AttenndanceMarkingType varchar(50),AttMarkAndroidIMEINo varchar(50),ManagerRemarks varchar(200),LogRecordLocation varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttenndanceMarkingType='Biometric',AttMarkAndroidIMEINo='',ManagerRemarks='',LogRecordLocation='',Lattitude='',Longitude=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The Devices update comes first and runs every time this block is reached,
                    // whatever state the Employees table is in. Every device whose DeviceId is 5
                    // or less gets type 'Attendance'. If this update throws, the Employees ALTER
                    // below is skipped.
                    try
                    {
                        qsql = "update Devices set DeviceType='Attendance' where DeviceId<=5";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE Employees Add ShiftPatternAssignedOn DateTime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The 'ShiftBeginTime' default is written only right after the column is
                    // created, so a rerun leaves the stored choice alone.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add CalcAutoShiftAsPer Text(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set CalcAutoShiftAsPer='ShiftBeginTime'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // ReturnValue is a text column, so existing command rows get the string '0',
                    // not a number.
                    try
                    {
                        qsql = "ALTER TABLE DeviceCommands Add ReturnValue Text(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update DeviceCommands set ReturnValue='0'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A long chain. It adds IMEI columns to EmployeesAudit and Employees, four
                    // columns to the base DeviceLogs table and the web-attendance flag to both
                    // employee tables, then widens four MultiShiftAttendanceLogs columns. The
                    // first statement that throws ends the chain. So if EmployeesAudit already has
                    // AndroidDeviceIMEINo, none of the later steps in this block run, including
                    // the widening.
                    try
                    {
                        qsql = "ALTER TABLE EmployeesAudit Add AndroidDeviceIMEINo Text(50)";
                        eTime_ExecuteNonQuery(qsql);
                        // The audit IMEI column is filled with a single space, not an empty
                        // string. The Employees column below gets the same value.
                        qsql = "Update EmployeesAudit set AndroidDeviceIMEINo=' '";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE Employees Add AndroidDeviceIMEINo Text(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set AndroidDeviceIMEINo=' '";
                        eTime_ExecuteNonQuery(qsql);
                        // LogRecordLocation is declared at 100 characters, twice the width of the
                        // other three columns added here. The UPDATE after it marks every existing
                        // base log row 'Biometric'.
                        qsql = "ALTER TABLE DeviceLogs Add AttenndanceMarkingType Text(50),AttMarkAndroidIMEINo Text(50),ManagerRemarks Text(50),LogRecordLocation Text(100)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update DeviceLogs set AttenndanceMarkingType='Biometric',AttMarkAndroidIMEINo='',ManagerRemarks='',LogRecordLocation=''";
                        eTime_ExecuteNonQuery(qsql);
                        // The flag goes to EmployeesAudit before Employees. The two separate
                        // blocks further down add the same flag to each table on its own, in case
                        // this chain stops early.
                        qsql = "ALTER TABLE EmployeesAudit Add IsMarkAndroidWebAttendance Number";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update EmployeesAudit set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE Employees Add IsMarkAndroidWebAttendance Number";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                        // ALTER COLUMN changes the type of a column that already exists instead of
                        // adding one. These four statements run only when every statement above in
                        // this block has succeeded.
                        qsql = "ALTER TABLE MultiShiftAttendanceLogs ALTER COLUMN ReportPunchRecords Text(2000)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE MultiShiftAttendanceLogs ALTER COLUMN PunchDevicesName Text(2000)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE MultiShiftAttendanceLogs ALTER COLUMN PunchDirections Text(2000)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE MultiShiftAttendanceLogs ALTER COLUMN PunchRecords Text(2000)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The base DeviceLogs columns are added one per try, so a column that is
                    // already there does not stop the others. The '' fill follows only a
                    // successful ADD, so a column created earlier in this method keeps its values,
                    // such as the 'Biometric' marking.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add AttenndanceMarkingType Text(100)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttenndanceMarkingType=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The IMEI column follows the same pattern: its own try, filled with '' only
                    // when it has just been added.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add AttMarkAndroidIMEINo Text(100)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttMarkAndroidIMEINo=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // ManagerRemarks follows the same pattern. If the chain above has already
                    // added it at 50 characters, this ADD of a 100-character column throws and the
                    // existing width stays.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add ManagerRemarks Text(100)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set ManagerRemarks=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // LogRecordLocation follows the same pattern, in its own try so the three
                    // columns above do not affect it.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add LogRecordLocation Text(100)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set LogRecordLocation=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The loop walks nine monthly tables. It starts five months back, steps one
                    // month at a time and stops after the month three ahead, because the bound
                    // DateTime.Now.AddMonths(3) is read again on every pass. A run in May covers
                    // December through August. A month with no table yet makes each ALTER throw,
                    // and the empty catch moves on.
                    for (DateTime tabChecker = DateTime.Now.AddMonths(-5); tabChecker <= DateTime.Now.AddMonths(3); tabChecker = tabChecker.AddMonths(1))
                    {
                        // Each month gets four tries, one column each, so a table that already has
                        // one column still gets the other three. That makes 36 independent
                        // attempts across the loop.
                        try
                        {
                            string tablesearch = string.Empty;
                            // Month and year both come from tabChecker, so stepping from December
                            // into January also moves the year in the name.
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch + " Add AttenndanceMarkingType Text(100)";
                            eTime_ExecuteNonQuery(qsql);
                            // The blank fill runs only after a successful ADD. A month table that
                            // got 'Biometric' from an earlier block throws at the ADD and keeps
                            // that value.
                            qsql = "Update " + tablesearch + " set AttenndanceMarkingType=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // The IMEI column for this month gets its own try, so a failure on the
                        // marking column above does not skip it.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch + " Add AttMarkAndroidIMEINo Text(100)";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set AttMarkAndroidIMEINo=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // ManagerRemarks for this month, with the same one-column-per-try pattern.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch + " Add ManagerRemarks Text(100)";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set ManagerRemarks=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // LogRecordLocation for this month. It is the last of the four attempts
                        // before tabChecker moves one month forward.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch + " Add LogRecordLocation Text(100)";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set LogRecordLocation=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Payroll-related columns are added to Employees first and then to
                    // EmployeesAudit in the same try. If Employees already has any of them, this
                    // block leaves the audit table unchanged.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add BankAccountNumber Text(50),ModeOfPayment Text(50),ESINo Text(50),ESIDispensary Text(50),PFNo Text(50),SalaryStructureId int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EmployeesAudit Add BankAccountNumber Text(50),ModeOfPayment Text(50),ESINo Text(50),ESIDispensary Text(50),PFNo Text(50),SalaryStructureId int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Six shift columns are added in one statement and no defaults are written, so
                    // existing shift rows get no value for them from this code.
                    try
                    {
                        qsql = "ALTER TABLE Shifts Add ShiftScheduleType Text(50),HalfDayStartFrom Text(50),HalfDayGraceTime int,IsMarkHalfDayTime int,HalfDayDays Text(50),MarkHalfDayTime Text(50)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Identity and contract columns go to Employees, then to EmployeesAudit. As in
                    // the payroll block, a throw on the first table skips the second.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add Nationality Text(50),DutiesAndResponsibilities Text(50),PassportNumber Text(50),DurationOfEmpFromDate DateTime,DurationOfEmpToDate DateTime,IsContractEmployeeAtt int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EmployeesAudit Add Nationality Text(50),DutiesAndResponsibilities Text(50),PassportNumber Text(50),DurationOfEmpFromDate DateTime,DurationOfEmpToDate DateTime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Two expiry date columns go to both employee tables, Employees first. A throw
                    // on Employees skips EmployeesAudit.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add PassportExpireOn Datetime,FRINExpireOn Datetime";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EmployeesAudit Add PassportExpireOn Datetime,FRINExpireOn Datetime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The CompOff type change applies only to the base AttendanceLogs table. The
                    // monthly copies are not touched here.
                    try
                    {
                        qsql = "alter table AttendanceLogs alter column CompOff float";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // LeaveCreditFromDate is added to each employee table in its own try, so
                    // EmployeesAudit still gets it in the next block when Employees already has
                    // it.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add LeaveCreditFromDate DateTime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The audit copy of LeaveCreditFromDate, independent of the block above.
                    try
                    {
                        qsql = "ALTER TABLE EmployeesAudit Add LeaveCreditFromDate DateTime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The column is added with no default, so existing settings rows get no path
                    // from this code.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add AppPhysicalPath Text(200)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The recalculation flag is added with no fill, so existing rows get no value
                    // from this code.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add IsCheckAttRecalculation Number";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Both resignation-related columns are added together in one statement. Either
                    // both are added or, if one already exists, neither is.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add IsResignEmpNotPFor Number,NotPresentDays Number";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The rounding flag for categories is added with no default written.
                    try
                    {
                        qsql = "ALTER TABLE Categories Add IsRoundOTtoNearestHour Number";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // IsProrated is set to 0 for every existing leave type, but only right after
                    // the column is created.
                    try
                    {
                        qsql = "ALTER TABLE LeaveTypes Add IsProrated Number";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update LeaveTypes set IsProrated =0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // TotalDuration is added to the base table, then the current month, then the
                    // previous month, in that order. A throw at any of them skips the ones after
                    // it.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "AttendanceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add TotalDuration Number";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add TotalDuration Number";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add TotalDuration Number";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // IsMetro is set to 0 for every existing company, but only when the column is
                    // newly added.
                    try
                    {
                        qsql = "ALTER TABLE Companies Add IsMetro Number";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Companies set IsMetro =0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The monthly limit is a double column, and existing leave types get no value
                    // for it from this code.
                    try
                    {
                        qsql = "ALTER TABLE LeaveTypes Add MaxTakePerMonth double";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The employee-code settings are added as a pair with no defaults.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add IsAutoGenerateEmpCode Number,EmpCodePrefix Text(50)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The prefix and length settings are stored as text columns, Length included.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add Prefix Text(50),Length Text(50)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A second, separate attempt at the audit web-attendance flag. If the long
                    // chain above has already added it, this ADD throws before the zero fill.
                    try
                    {
                        qsql = "ALTER TABLE EmployeesAudit Add IsMarkAndroidWebAttendance Number";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update EmployeesAudit set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The same separate attempt for the Employees copy of the flag.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add IsMarkAndroidWebAttendance Number";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Five nullable provision flags are added in one statement and then all set to
                    // 0. The UPDATE runs only when all five were added together.
                    try
                    {
                        qsql = "Alter table MasterSettings Add SMSprovision int null,RestrictedHolidayprovision int null,CompOffprovision int null,MultiShift int null,ShiftRoster int null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The engine assigns ids through the AUTOINCREMENT primary key. If the table
                    // already exists the CREATE throws and this block does nothing else.
                    try
                    {
                        qsql = "Create table EmployeeLeaveManualEntry(EmployeeLeaveManualEntryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, LeaveTypeId Number not null, CreditedDate DateTime not null, CreditedCycle DateTime not null, Credited Double not null)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The template body is ntext and the name is limited to 50 characters. Both
                    // are required, so an insert without either is rejected.
                    try
                    {
                        qsql = "Create table DocumentTemplate(DocumentTemplateId   AUTOINCREMENT Not Null Primary key, TemplateText ntext not null, TemplateName Text(50) not null)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Every column here is NOT NULL, so inserts must supply employee, date and the
                    // recalculation flag.
                    try
                    {
                        qsql = "Create table EmployeeAttendanceEntry(EmployeeAttendanceEntryId   AUTOINCREMENT Not Null Primary key, EmployeeId Number not null, AttendanceDate DateTime not null,IsRecalRequired Number Not Null)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // CREATE and INSERT share one try. The default row is inserted only when the
                    // table was created in this call, so a rerun cannot add a second default row.
                    // The table holds four late bands and four early bands, each with a minimum, a
                    // maximum and a deduction percent.
                    try
                    {
                        qsql = "Create table PRoll_DailyLOPSettings(DailyLOPSettingsId   AUTOINCREMENT Not Null Primary key, IsDailyLateEarlySettings Number not null, LateDuration1Min Number not null, LateDuration1Max float not null, LateDuration1DeductionPer float not null, LateDuration2Min Number not null, LateDuration2Max float not null, LateDuration2DeductionPer float not null, LateDuration3Min Number not null, LateDuration3Max float not null, LateDuration3DeductionPer float not null,  LateDuration4Min Number not null, LateDuration4Max float not null, LateDuration4DeductionPer float not null, EarlyDuration1Min Number not null, EarlyDuration1Max float not null, EarlyDuration1DeductionPer float not null, EarlyDuration2Min Number not null, EarlyDuration2Max float not null, EarlyDuration2DeductionPer float not null, EarlyDuration3Min Number not null, EarlyDuration3Max float not null, EarlyDuration3DeductionPer float not null, EarlyDuration4Min Number not null, EarlyDuration4Max float not null, EarlyDuration4DeductionPer float not null,SalaryHeadIds nvarchar(500) not null)";
                        eTime_ExecuteNonQuery(qsql);
                        // Values map to columns by position. IsDailyLateEarlySettings is 0. Late
                        // bands 1 to 4 get Min/Max of 0/10, 30/120, 150/200 and 250/350, each with
                        // deduction 0.00. The early bands repeat the same four pairs, and
                        // SalaryHeadIds is ''.
                        qsql = "INSERT INTO PRoll_DailyLOPSettings(IsDailyLateEarlySettings, LateDuration1Min, LateDuration1Max, LateDuration1DeductionPer, LateDuration2Min, LateDuration2Max, LateDuration2DeductionPer, LateDuration3Min, LateDuration3Max, LateDuration3DeductionPer, LateDuration4Min, LateDuration4Max, LateDuration4DeductionPer, EarlyDuration1Min, EarlyDuration1Max, EarlyDuration1DeductionPer, EarlyDuration2Min, EarlyDuration2Max, EarlyDuration2DeductionPer, EarlyDuration3Min, EarlyDuration3Max, EarlyDuration3DeductionPer, EarlyDuration4Min, EarlyDuration4Max, EarlyDuration4DeductionPer,SalaryHeadIds) values(0, 0, 10, 0.00, 30, 120, 0.00, 150, 200, 0.00, 250, 350, 0.00, 0, 10, 0.00, 30, 120, 0.00, 150, 200, 0.00, 250, 350, 0.00,'')";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Every column except the id allows nulls, and this block writes no rows.
                    try
                    {
                        qsql = "CREATE TABLE PreserveEmployeeAttendance(PreserveEmployeeAttendanceId AUTOINCREMENT Not Null Primary key,AttendanceDate DateTime,EmployeeId Number,Remarks Text(100))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Existing employees get EmployeeAddedFromService set to 0, but only right
                    // after the column is created.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add EmployeeAddedFromService int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set EmployeeAddedFromService=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // CategoryId is added in its own try, after the block that creates the table.
                    // It therefore runs whether the table was just created or already existed. The
                    // default row inserted above gets no CategoryId value from this code.
                    try
                    {
                        qsql = "ALTER TABLE PRoll_DailyLOPSettings Add CategoryId int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Both category flags are added in one statement and set to 0 together. If one
                    // column exists, neither is filled.
                    try
                    {
                        qsql = "ALTER TABLE Categories Add IsCalLateEarlyForAbsent int,IsMarkWOPHOP int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set IsCalLateEarlyForAbsent=0,IsMarkWOPHOP=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Existing categories get the 'Within Shift Worked Duration' formula text only
                    // when the column is new.
                    try
                    {
                        qsql = "ALTER TABLE Categories Add WorkDurationFormula Text(200)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set WorkDurationFormula ='Within Shift Worked Duration'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Each UPDATE replaces only nulls, so values already set stay as they are, and
                    // running this again changes nothing already filled. The three share one try,
                    // so if the first column is missing the other two are skipped.
                    try
                    {
                        qsql = "update MasterSettings set DefaultGroupByReports='Department Wise' where DefaultGroupByReports is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set AttendanceLockOn=1 where AttendanceLockOn is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set QuarterDayLeaveDuration=1000 where QuarterDayLeaveDuration is null";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // This backfills the three flags added at the top of this branch, for rows
                    // that are still null, for example when one of those earlier UPDATEs never
                    // completed. The values are written as quoted strings into the int columns.
                    try
                    {
                        qsql = "update MasterSettings set IsDeluserMaAsDeorResi='0' where IsDeluserMaAsDeorResi is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set IsNewUserInDefault='1' where IsNewUserInDefault is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set IsAddUserInDevice='0' where IsAddUserInDevice is null";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A connection settings table is created and one row of values is inserted in
                    // the same try. The row is therefore added only when the table is new.
                    try
                    {
                        qsql = "CREATE TABLE FetchControllerLogs (DatabaseType  Text,Authentication Text,DatabaseServer Text,DatabaseName Text,UserName Text,DatabasePassword Text,PortNumber Text)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "insert into FetchControllerLogs(DatabaseType,Authentication,DatabaseServer,DatabaseName,UserName,DatabasePassword,PortNumber) values('SQL Server','Windows Autentication','LocalHost','SmartOffice','','SmartOffice','1521')";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (pelteLin.DatabaseGlobal.DatabaseType == "SQL Server")
                {
                    // The SQL Server branch uses the same add-then-fill pattern with int and
                    // varchar types. Its statement order differs from the Access branch, so each
                    // change has to be located separately in each branch.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add  IsDeluserMaAsDeorResi int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set  IsDeluserMaAsDeorResi=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Both flags are added in one ALTER. If either exists already, neither default
                    // is written.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add  IsNewUserInDefault int,IsAddUserInDevice int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set  IsNewUserInDefault=1,IsAddUserInDevice=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The current and previous month DeviceLogs tables get coordinate columns,
                    // current month first. No fill UPDATE follows, and a throw on the current
                    // month skips the previous month.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add Lattitude varchar(50),Longitude varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "DeviceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add Lattitude varchar(50),Longitude varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // In this branch the base AttendanceLogs table also gets the two LOP columns,
                    // before the two month tables. A throw on the base table skips both month
                    // tables.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "AttendanceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add DailyLateLOP float,DailyEarlyLOP float";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add DailyLateLOP float,DailyEarlyLOP float";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add DailyLateLOP float,DailyEarlyLOP float";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // DeviceCommands gets ReturnValue with a '0' fill. A later block in this
                    // branch repeats it, and once this one has added the column, that repeat
                    // throws at its ADD.
                    try
                    {
                        qsql = "ALTER TABLE DeviceCommands Add ReturnValue varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update DeviceCommands set ReturnValue='0'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Only the current month's table is targeted, qualified with the dbo schema.
                    // Its four columns are added together and then filled, with 'Biometric' for
                    // the marking type.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "dbo.DeviceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add AttenndanceMarkingType varchar(50),AttMarkAndroidIMEINo varchar(50),ManagerRemarks varchar(200),LogRecordLocation varchar(500)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttenndanceMarkingType='Biometric',AttMarkAndroidIMEINo='',ManagerRemarks='',LogRecordLocation=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }

                    // The auto-shift rule column gets 'ShiftBeginTime' only when it has just been
                    // created.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add CalcAutoShiftAsPer varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set CalcAutoShiftAsPer='ShiftBeginTime'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The Devices update runs first on every pass through this block. The
                    // Employees ALTER is reached only if that update succeeds.
                    try
                    {
                        qsql = "update Devices set DeviceType='Attendance' where DeviceId<=5";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE Employees Add ShiftPatternAssignedOn DateTime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Same chain as the Access branch, with dbo-qualified names for the first
                    // tables and varchar(4000) for the widened columns. The first throw ends the
                    // chain, so the widening runs only when every ADD before it succeeds.
                    try
                    {
                        qsql = "ALTER TABLE dbo.EmployeesAudit Add AndroidDeviceIMEINo varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update dbo.EmployeesAudit set AndroidDeviceIMEINo=' '";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE dbo.Employees Add AndroidDeviceIMEINo varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update dbo.Employees set AndroidDeviceIMEINo=' '";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE dbo.DeviceLogs Add AttenndanceMarkingType varchar(50),AttMarkAndroidIMEINo varchar(50),ManagerRemarks varchar(200),LogRecordLocation varchar(500)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update dbo.DeviceLogs set AttenndanceMarkingType='Biometric',AttMarkAndroidIMEINo='',ManagerRemarks='',LogRecordLocation=''";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EmployeesAudit Add IsMarkAndroidWebAttendance int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update EmployeesAudit set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE Employees Add IsMarkAndroidWebAttendance int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                        // ALTER COLUMN resizes existing MultiShiftAttendanceLogs columns instead
                        // of adding new ones.
                        qsql = "ALTER TABLE MultiShiftAttendanceLogs ALTER COLUMN ReportPunchRecords varchar(4000)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE MultiShiftAttendanceLogs ALTER COLUMN PunchDevicesName varchar(4000)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE MultiShiftAttendanceLogs ALTER COLUMN PunchDirections varchar(4000)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE MultiShiftAttendanceLogs ALTER COLUMN PunchRecords varchar(4000)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Categories gets the total-duration formula column at 500 characters, filled
                    // only when newly added.
                    try
                    {
                        qsql = "ALTER TABLE Categories Add TotalDurationFormula varchar(500)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set TotalDurationFormula='WorkDuration+OT'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The base DeviceLogs columns are added one per try, each filled with '' only
                    // after its own successful ADD. A column the chain above already created keeps
                    // its 'Biometric' or other values.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add AttenndanceMarkingType varchar(500)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttenndanceMarkingType=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The IMEI column gets its own try, independent of the marking column above.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add AttMarkAndroidIMEINo varchar(500)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttMarkAndroidIMEINo=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // ManagerRemarks gets its own try. If the chain above has already added it,
                    // this ADD throws and the fill is skipped.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add ManagerRemarks varchar(500)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set ManagerRemarks=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // LogRecordLocation gets its own try, the last of the four base DeviceLogs
                    // columns.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add LogRecordLocation varchar(500)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set LogRecordLocation=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The same nine-month walk as in the Access branch: five months back through
                    // three months ahead, one month per pass. Months with no table make each ALTER
                    // throw and the loop moves on.
                    for (DateTime tabChecker = DateTime.Now.AddMonths(-5); tabChecker <= DateTime.Now.AddMonths(3); tabChecker = tabChecker.AddMonths(1))
                    {
                        // Four tries per month, one per column, so a table that has some of the
                        // columns still gets the rest.
                        try
                        {
                            string tablesearch = string.Empty;
                            // Month and year both come from tabChecker, so crossing a year
                            // boundary changes both parts of the name together.
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch + " Add AttenndanceMarkingType varchar(500)";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set AttenndanceMarkingType=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // The IMEI column for this month, in its own try.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch + " Add AttMarkAndroidIMEINo varchar(500)";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set AttMarkAndroidIMEINo=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // ManagerRemarks for this month, in its own try.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch + " Add ManagerRemarks varchar(500)";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set ManagerRemarks=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // LogRecordLocation for this month. It is the last attempt before
                        // tabChecker moves one month forward.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch + " Add LogRecordLocation varchar(500)";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set LogRecordLocation=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Besides the payroll columns, this block creates the Designations and
                    // Locations tables, whose identity(1,1) ids start at 1 and step by 1. They
                    // follow the two employee ALTERs in one try, so they are created only when
                    // both ALTERs succeed.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add BankAccountNumber varchar(50),ModeOfPayment varchar(50),ESINo varchar(50),ESIDispensary varchar(50),PFNo varchar(50),SalaryStructureId int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EmployeesAudit Add BankAccountNumber varchar(50),ModeOfPayment varchar(50),ESINo varchar(50),ESIDispensary varchar(50),PFNo varchar(50),SalaryStructureId int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "CREATE TABLE dbo.Designations(DesignationId int  identity(1,1),DesignationsName varchar(50),DesignationCode varchar(50),NormalNoticePeriodRequired int,ProbationNoticePeriodRequired int)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "CREATE TABLE dbo.Locations(LocationId int  identity(1,1),LocationName varchar(50),LocationCode varchar(50))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // LeaveCreditFromDate for Employees, in its own try so the audit table is
                    // handled separately.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add LeaveCreditFromDate DateTime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // LeaveCreditFromDate for EmployeesAudit, run even when the Employees copy
                    // already exists.
                    try
                    {
                        qsql = "ALTER TABLE EmployeesAudit Add LeaveCreditFromDate DateTime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The employee-code pair is added together, with the prefix as nvarchar.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add IsAutoGenerateEmpCode int,EmpCodePrefix nvarchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Prefix and Length are stored as nvarchar text in this branch too.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add Prefix nvarchar(50),Length nvarchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The resignation-related columns are added as a pair, with no defaults
                    // written.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add IsResignEmpNotPFor int,NotPresentDays int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Ids come from the identity column, starting at 1. A table that already
                    // exists makes the CREATE throw and leaves its rows alone.
                    try
                    {
                        qsql = "CREATE TABLE dbo.PreserveEmployeeAttendance(PreserveEmployeeAttendanceId int  identity(1,1),AttendanceDate DateTime,EmployeeId int,Remarks varchar(500))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The three data columns are NOT NULL, and ids come from the identity column.
                    try
                    {
                        qsql = "Create table dbo.EmployeeAttendanceEntry(EmployeeAttendanceEntryId int  identity(1,1), EmployeeId int not null, AttendanceDate DateTime not null,IsRecalRequired int Not Null)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // NText holds the template body. Both body and name are required on insert.
                    try
                    {
                        qsql = "Create table dbo.DocumentTemplate(DocumentTemplateId  int  identity(1,1), TemplateText NText not null, TemplateName nvarchar(50) not null)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The CompOff type change applies to the base AttendanceLogs table only.
                    try
                    {
                        qsql = "alter table AttendanceLogs alter column CompOff float";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The rounding flag is added to categories with no default written.
                    try
                    {
                        qsql = "ALTER TABLE Categories Add IsRoundOTtoNearestHour int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Four tables in order: base, previous month, two months back, current month.
                    // A missing or already altered table stops the ones after it. Run in March,
                    // the third name ends in _1_ with the same year; run in January, it ends in
                    // _11_ with the year before. If that table does not exist, the current month
                    // is skipped.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "AttendanceLogs";
                        qsql = "ALTER TABLE " + tablesearch + " Add TotalDuration int";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add TotalDuration int";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.AddMonths(-2).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-2).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add TotalDuration int";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch + " Add TotalDuration int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Here both employee tables get IsContractEmployeeAtt along with the other
                    // identity columns. A throw on Employees skips the audit table.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add Nationality varchar(50),DutiesAndResponsibilities varchar(50),PassportNumber varchar(50),DurationOfEmpFromDate DateTime,DurationOfEmpToDate DateTime,IsContractEmployeeAtt int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EmployeesAudit Add Nationality varchar(50),DutiesAndResponsibilities varchar(50),PassportNumber varchar(50),DurationOfEmpFromDate DateTime,DurationOfEmpToDate DateTime,IsContractEmployeeAtt int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Two expiry date columns go to both employee tables, Employees first.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add PassportExpireOn Datetime,FRINExpireOn Datetime";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EmployeesAudit Add PassportExpireOn Datetime,FRINExpireOn Datetime";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Decimal(10,2) stores up to eight digits before the point and two after, so
                    // 99999999.99 is the largest limit it can hold.
                    try
                    {
                        qsql = "ALTER TABLE LeaveTypes Add MaxTakePerMonth Decimal(10,2)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // IsProrated is set to 0 for every leave type, but only after a successful
                    // ADD.
                    try
                    {
                        qsql = "ALTER TABLE LeaveTypes Add IsProrated int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update LeaveTypes set IsProrated =0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A separate attempt at the audit web-attendance flag. It throws at the ADD if
                    // the chain above has already created it.
                    try
                    {
                        qsql = "ALTER TABLE EmployeesAudit Add IsMarkAndroidWebAttendance int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update EmployeesAudit set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A separate attempt at the Employees copy of the flag, with the same
                    // behaviour.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add IsMarkAndroidWebAttendance int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The recalculation flag is added with no fill.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add IsCheckAttRecalculation int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Credited is a float here, and ids come from the identity column starting at
                    // 1.
                    try
                    {
                        qsql = "Create table dbo.EmployeeLeaveManualEntry(EmployeeLeaveManualEntryId int identity(1,1), EmployeeId int not null, LeaveTypeId int not null, CreditedDate DateTime not null, CreditedCycle DateTime not null, Credited float not null)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // Six shift columns are added in one ALTER with no defaults. If any one
                    // exists, none are added.
                    try
                    {
                        qsql = "ALTER TABLE Shifts Add ShiftScheduleType varchar(50),HalfDayStartFrom varchar(50),HalfDayGraceTime int,IsMarkHalfDayTime int,HalfDayDays varchar(50),MarkHalfDayTime varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // CREATE and INSERT share one try, so the default row goes in only when the
                    // table is new. The band values match the Access branch position for position.
                    try
                    {
                        qsql = "Create table dbo.PRoll_DailyLOPSettings(DailyLOPSettingsId   int identity(1,1), IsDailyLateEarlySettings int not null, LateDuration1Min int not null, LateDuration1Max float not null, LateDuration1DeductionPer float not null, LateDuration2Min int not null, LateDuration2Max float not null, LateDuration2DeductionPer float not null, LateDuration3Min int not null, LateDuration3Max float not null, LateDuration3DeductionPer float not null,  LateDuration4Min int not null, LateDuration4Max float not null, LateDuration4DeductionPer float not null, EarlyDuration1Min int not null, EarlyDuration1Max float not null, EarlyDuration1DeductionPer float not null, EarlyDuration2Min int not null, EarlyDuration2Max float not null, EarlyDuration2DeductionPer float not null, EarlyDuration3Min int not null, EarlyDuration3Max float not null, EarlyDuration3DeductionPer float not null, EarlyDuration4Min int not null, EarlyDuration4Max float not null, EarlyDuration4DeductionPer float not null,SalaryHeadIds nvarchar(500) not null)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "INSERT INTO PRoll_DailyLOPSettings(IsDailyLateEarlySettings, LateDuration1Min, LateDuration1Max, LateDuration1DeductionPer, LateDuration2Min, LateDuration2Max, LateDuration2DeductionPer, LateDuration3Min, LateDuration3Max, LateDuration3DeductionPer, LateDuration4Min, LateDuration4Max, LateDuration4DeductionPer, EarlyDuration1Min, EarlyDuration1Max, EarlyDuration1DeductionPer, EarlyDuration2Min, EarlyDuration2Max, EarlyDuration2DeductionPer, EarlyDuration3Min, EarlyDuration3Max, EarlyDuration3DeductionPer, EarlyDuration4Min, EarlyDuration4Max, EarlyDuration4DeductionPer,SalaryHeadIds) values(0, 0, 10, 0.00, 30, 120, 0.00, 150, 200, 0.00, 250, 350, 0.00, 0, 10, 0.00, 30, 120, 0.00, 150, 200, 0.00, 250, 350, 0.00,'')";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // IsMetro is set to 0 for existing companies only when the column is new.
                    try
                    {
                        qsql = "ALTER TABLE Companies Add IsMetro int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Companies set IsMetro =0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // CategoryId is added in its own try after the table block, so it is attempted
                    // whether or not the table was just created.
                    try
                    {
                        qsql = "ALTER TABLE PRoll_DailyLOPSettings Add CategoryId int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A repeat of the ReturnValue block above. Once that block has added the
                    // column, this ADD throws and the '0' fill is skipped.
                    try
                    {
                        qsql = "ALTER TABLE DeviceCommands Add ReturnValue varchar(50)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update DeviceCommands set ReturnValue='0'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The work-duration formula default is written only right after the column is
                    // created.
                    try
                    {
                        qsql = "ALTER TABLE Categories Add WorkDurationFormula nvarchar(200)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set WorkDurationFormula ='Within Shift Worked Duration'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // AppPhysicalPath is added with no value written.
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add AppPhysicalPath varchar(200)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        qsql = "ALTER TABLE MasterSettings Add IsAutoGenerateEmpCode int,EmpCodePrefix nvarhcar(50)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Five nullable provision flags are added together and all set to 0. The
                    // UPDATE runs only when all five were added.
                    try
                    {
                        qsql = "Alter table MasterSettings Add SMSprovision int null,RestrictedHolidayprovision int null,CompOffprovision int null,MultiShift int null,ShiftRoster int null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Ten nullable payroll feature flags are added in one statement and all set to
                    // 0. If any one already exists, none are added and none are set.
                    try
                    {
                        qsql = "Alter table MasterSettings Add LabourWelfarFundProvision int null,EmployeeLoan int null,EmployeeAdvance int null,EmployeeBonus int null,EmployeeVOLPF int null,EmployeeReimbrusment int null,EmployeeArrear int null,EmployeeLeaveEncashment int null,EmployeeGratuity int null,ProfessionalTax int null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set LabourWelfarFundProvision=0,EmployeeLoan=0,EmployeeAdvance=0,EmployeeBonus=0,EmployeeVOLPF=0,EmployeeReimbrusment=0,EmployeeArrear=0,EmployeeLeaveEncashment=0,EmployeeGratuity=0,ProfessionalTax=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The UPDATE here runs only when this ADD succeeds, that is, only when
                    // MultiShift and ShiftRoster were still missing after the block above. It then
                    // also zeroes the three other provision flags.
                    try
                    {
                        qsql = "Alter table MasterSettings Add MultiShift int null,ShiftRoster int null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // EmployeeAddedFromService is set to 0 for existing employees, but only when
                    // newly added.
                    try
                    {
                        qsql = "ALTER TABLE Employees Add EmployeeAddedFromService int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set EmployeeAddedFromService=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Both category flags are added in one ALTER and zeroed together.
                    try
                    {
                        qsql = "ALTER TABLE Categories Add IsCalLateEarlyForAbsent int,IsMarkWOPHOP int";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set IsCalLateEarlyForAbsent=0,IsMarkWOPHOP=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // These updates replace nulls only, so running them again leaves values that
                    // are already set unchanged. A throw on the first skips the other two.
                    try
                    {
                        qsql = "update MasterSettings set DefaultGroupByReports='Department Wise' where DefaultGroupByReports is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set AttendanceLockOn=1 where AttendanceLockOn is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set QuarterDayLeaveDuration=1000 where QuarterDayLeaveDuration is null";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Backfills the three user flags wherever they are still null, with the values
                    // written as quoted strings.
                    try
                    {
                        qsql = "update MasterSettings set IsDeluserMaAsDeorResi='0' where IsDeluserMaAsDeorResi is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set IsNewUserInDefault='1' where IsNewUserInDefault is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set IsAddUserInDevice='0' where IsAddUserInDevice is null";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The connection settings table uses varchar(255) columns. Its single row is
                    // inserted only when the CREATE succeeds in this call.
                    try
                    {
                        qsql = "CREATE TABLE dbo.FetchControllerLogs (DatabaseType  varchar(255),Authentication varchar(255),DatabaseServer varchar(255),DatabaseName varchar(255),UserName varchar(255),DatabasePassword varchar(255),PortNumber varchar(255))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "insert into FetchControllerLogs(DatabaseType,Authentication,DatabaseServer,DatabaseName,UserName,DatabasePassword,PortNumber) values('SQL Server','Windows Autentication','LocalHost','SmartOffice','','SmartOffice','1521')";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // UsersFP gets a nullable DeviceId column, with no value written for existing
                    // rows.
                    try
                    {
                        qsql = "ALTER TABLE UsersFP Add DeviceId int";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (pelteLin.DatabaseGlobal.DatabaseType.ToLower() == "oracle")
                {
                    // The Oracle branch uses the parenthesised ADD (column type) form and
                    // NUMBER(10,0) for integer flags. DDL names are written in upper case while
                    // UPDATEs use mixed case; Oracle resolves unquoted names case-insensitively,
                    // so both reach the same table.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD  (ISDELUSERMAASDEORRESI NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set  IsDeluserMaAsDeorResi=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The base AttendanceLogs table, then the current month, then the previous
                    // month, with NUMBER(10,2) columns. A throw at one skips the rest. ToUpper
                    // only changes the text of the unquoted name.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "AttendanceLogs";
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (DAILYLATELOP NUMBER(10,2),DAILYEARLYLOP NUMBER(10,2))";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (DAILYLATELOP NUMBER(10,2),DAILYEARLYLOP NUMBER(10,2))";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (DAILYLATELOP NUMBER(10,2),DAILYEARLYLOP NUMBER(10,2))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Both user flags are added in one ALTER, then set to 1 and 0.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD  (ISNEWUSERINDEFAULT NUMBER(10,0),ISADDUSERINDEVICE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set  IsNewUserInDefault=1,IsAddUserInDevice=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // ReturnValue is VARCHAR2(50) and is filled with '0' only when newly added.
                    try
                    {
                        qsql = "ALTER TABLE DEVICECOMMANDS Add (RETURNVALUE VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update DeviceCommands set ReturnValue='0'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The formula column is VARCHAR2(50) here, and the default is written only
                    // after a successful ADD.
                    try
                    {
                        qsql = "ALTER TABLE CATEGORIES ADD (TOTALDURATIONFORMULA VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set TotalDurationFormula='WorkDuration+OT'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Only the current month's DeviceLogs table is targeted. Three marking columns
                    // are added together, then the UPDATE runs.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (ATTENNDANCEMARKINGTYPE VARCHAR2(50),ATTMARKANDROIDIMEINO VARCHAR2(50),MANAGERREMARKS VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttenndanceMarkingType='Biometric',AttMarkAndroidIMEINo='',ManagerRemarks='',LogRecordLocation=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The auto-shift rule column gets 'ShiftBeginTime' only when just created.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS Add (CALCAUTOSHIFTASPER VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update MasterSettings set CalcAutoShiftAsPer='ShiftBeginTime'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The Devices update runs first on every pass through this block.
                    // SHIFTPATTERNASSIGNEDON uses DATE, which in Oracle also keeps the time of
                    // day.
                    try
                    {
                        qsql = "update Devices set DeviceType='Attendance' where DeviceId<=5";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EMPLOYEES ADD (SHIFTPATTERNASSIGNEDON Date)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The same chain as in the other branches, with VARCHAR2 and NUMBER types. The
                    // first throw ends the rest, including the Employees flag steps.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEESAUDIT ADD (ANDROIDDEVICEIMEINO VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                        // Oracle stores an empty string literal as NULL, so the single space gives
                        // these rows a non-null IMEI value.
                        qsql = "Update EmployeesAudit set AndroidDeviceIMEINo=' '";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EMPLOYEES ADD (ANDROIDDEVICEIMEINO VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set AndroidDeviceIMEINo=' '";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE DEVICELOGS ADD (ATTENNDANCEMARKINGTYPE VARCHAR2(50),ATTMARKANDROIDIMEINO VARCHAR2(50),MANAGERREMARKS VARCHAR2(50),LOGRECORDLOCATION VARCHAR2(500))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update DeviceLogs set AttenndanceMarkingType='Biometric',AttMarkAndroidIMEINo='',MANAGERREMARKS=''";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EMPLOYEESAUDIT ADD (ISMARKANDROIDWEBATTENDANCE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update EmployeesAudit set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EMPLOYEES ADD (ISMARKANDROIDWEBATTENDANCE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The base DEVICELOGS columns are added one per try. Each '' fill follows only
                    // a successful ADD, and in Oracle that '' leaves the column NULL.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (ATTENNDANCEMARKINGTYPE VARCHAR2(500))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttenndanceMarkingType=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The IMEI column gets its own try, filled only when just added.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (ATTMARKANDROIDIMEINO VARCHAR2(500))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set AttMarkAndroidIMEINo=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // ManagerRemarks gets its own try. If the chain above already created it, the
                    // ADD throws.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (MANAGERREMARKS VARCHAR2(500))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update " + tablesearch + " set ManagerRemarks=''";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // LogRecordLocation gets its own try.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "DeviceLogs";
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (LOGRECORDLOCATION VARCHAR2(500))";
                        eTime_ExecuteNonQuery(qsql);
                        // A single space, unlike the '' fills above, gives existing rows a
                        // non-null value, since Oracle treats '' as NULL.
                        qsql = "Update " + tablesearch + " set LogRecordLocation=' '";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The same nine-month walk as in the other branches: five months back through
                    // three ahead. Missing tables make each ALTER throw and the loop continues.
                    for (DateTime tabChecker = DateTime.Now.AddMonths(-5); tabChecker <= DateTime.Now.AddMonths(3); tabChecker = tabChecker.AddMonths(1))
                    {
                        // Four tries per month, one column each. ALTER uses the upper-cased name
                        // and UPDATE the mixed-case one, which Oracle resolves to the same
                        // unquoted table.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (ATTENNDANCEMARKINGTYPE VARCHAR2(500))";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set AttenndanceMarkingType=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // The IMEI column for this month, in its own try.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (ATTMARKANDROIDIMEINO VARCHAR2(500))";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set AttMarkAndroidIMEINo=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // ManagerRemarks for this month, in its own try.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (MANAGERREMARKS VARCHAR2(500))";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set ManagerRemarks=''";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                        // LogRecordLocation for this month, filled with a single space so the
                        // value is not NULL.
                        try
                        {
                            string tablesearch = string.Empty;
                            tablesearch = "DeviceLogs_" + tabChecker.Month.ToString() + "_" + tabChecker.Year.ToString();
                            qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (LOGRECORDLOCATION VARCHAR2(500))";
                            eTime_ExecuteNonQuery(qsql);
                            qsql = "Update " + tablesearch + " set LogRecordLocation=' '";
                            eTime_ExecuteNonQuery(qsql);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Payroll columns go to EMPLOYEES and then EMPLOYEESAUDIT. A throw on the
                    // first skips the second.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEES ADD (BANKACCOUNTNUMBER VARCHAR2(50),MODEOFPAYMENT VARCHAR2(50),ESINO VARCHAR2(50),ESIDISPENSARY VARCHAR2(50),PFNO VARCHAR2(50),SALARYSTRUCTUREID NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EMPLOYEESAUDIT ADD (BANKACCOUNTNUMBER VARCHAR2(50),MODEOFPAYMENT VARCHAR2(50),ESINO VARCHAR2(50),ESIDISPENSARY VARCHAR2(50),PFNO VARCHAR2(50),SALARYSTRUCTUREID NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // DESIGNATIONS has no identity column. Ids come from the trigger created in a
                    // later block when an insert leaves DESIGNATIONID null.
                    try
                    {
                        qsql = "CREATE TABLE DESIGNATIONS(DESIGNATIONID NUMBER(10,0),DESIGNATIONSNAME VARCHAR2(50),DESIGNATIONCODE VARCHAR2(50),NORMALNOTICEPERIODREQUIRED NUMBER(10,0),PROBATIONNOTICEPERIODREQUIRED NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // LOCATIONS likewise relies on a later trigger to fill LOCATIONID.
                    try
                    {
                        qsql = "CREATE TABLE LOCATIONS(LOCATIONID NUMBER(10,0),LOCATIONNAME VARCHAR2(50),LOCATIONCODE VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // TEMPLATETEXT is a VARCHAR2(4000) here, and both text columns are NOT NULL.
                    try
                    {
                        qsql = "CREATE TABLE DOCUMENTTEMPLATE(DOCUMENTTEMPLATEID  NUMBER(10,0), TEMPLATETEXT VARCHAR2(4000) NOT NULL, TEMPLATENAME VARCHAR2(50) NOT NULL)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // Before each insert that leaves the id null, the trigger sets it to the
                    // table's current maximum id plus one. NVL turns an empty table's null maximum
                    // into 0, so the first row gets 1; existing ids 1, 2 and 5 make the next one
                    // 6. CREATE OR REPLACE lets a rerun replace the trigger instead of failing.
                    // Because it has its own try, it runs whether or not the table CREATE above
                    // succeeded.
                    try
                    {
                        qsql = "CREATE OR REPLACE TRIGGER  \"TGR_DOCUMENTTEMPLATE\"  BEFORE insert on \"DOCUMENTTEMPLATE\" for each row  WHEN (new.DOCUMENTTEMPLATEID IS NULL) begin SELECT (SELECT NVL(MAX(DOCUMENTTEMPLATEID),0)+1  FROM DOCUMENTTEMPLATE) INTO :new.DOCUMENTTEMPLATEID FROM   dual; end;";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // EMPLOYEEATTENDANCEENTRY columns are all nullable here. Its id comes from the
                    // trigger block further down.
                    try
                    {
                        qsql = "CREATE TABLE EMPLOYEEATTENDANCEENTRY(EMPLOYEEATTENDANCEENTRYID NUMBER(10,0), EMPLOYEEID NUMBER(10,0), ATTENDANCEDATE DATE,ISRECALREQUIRED NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // The employee-code pair is added together.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD (ISAUTOGENERATEEMPCODE NUMBER(10,0),EMPCODEPREFIX VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // PREFIX and LENGTH are added as VARCHAR2(50) text.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD (PREFIX VARCHAR2(50),LENGTH VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // The same max-plus-one trigger for EMPLOYEEATTENDANCEENTRY, in its own try so
                    // it is created or replaced even when the table already existed.
                    try
                    {
                        qsql = "CREATE OR REPLACE TRIGGER  \"TGR_EMPLOYEEATTENDANCEENTRY\"  BEFORE insert on \"EMPLOYEEATTENDANCEENTRY\" for each row  WHEN (new.EMPLOYEEATTENDANCEENTRYID IS NULL) begin SELECT (SELECT NVL(MAX(EMPLOYEEATTENDANCEENTRYID),0)+1  FROM EMPLOYEEATTENDANCEENTRY) INTO :new.EMPLOYEEATTENDANCEENTRYID FROM   dual; end;";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // The max-plus-one trigger for LOCATIONS.
                    try
                    {
                        qsql = "CREATE OR REPLACE TRIGGER  \"TGR_LOCATIONS\"  BEFORE insert on \"LOCATIONS\" for each row  WHEN (new.LOCATIONID IS NULL) begin SELECT (SELECT NVL(MAX(LOCATIONID),0)+1  FROM LOCATIONS) INTO :new.LOCATIONID FROM   dual; end;";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // The base table name is written in upper case directly; the month names are
                    // upper-cased after being built. Order: base, previous month, two months back,
                    // current month. A throw stops the tables after it.
                    try
                    {
                        string tablesearch = string.Empty;
                        tablesearch = "ATTENDANCELOGS";
                        qsql = "ALTER TABLE " + tablesearch + " ADD (TOTALDURATION NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.AddMonths(-1).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-1).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (TOTALDURATION NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.AddMonths(-2).Month.ToString() + "_" + System.DateTime.Now.AddMonths(-2).Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (TOTALDURATION NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        tablesearch = "AttendanceLogs_" + System.DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
                        qsql = "ALTER TABLE " + tablesearch.ToUpper() + " ADD (TOTALDURATION NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // The max-plus-one trigger for DESIGNATIONS, in its own try like the other
                    // table triggers.
                    try
                    {
                        qsql = "CREATE OR REPLACE TRIGGER  \"TGR_DESIGNATIONS\"  BEFORE insert on \"DESIGNATIONS\" for each row  WHEN (new.DESIGNATIONID IS NULL) begin SELECT (SELECT NVL(MAX(DESIGNATIONID),0)+1  FROM DESIGNATIONS) INTO :new.DESIGNATIONID FROM   dual; end;";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // CREATE, trigger and INSERT run in that order in one try. The INSERT leaves
                    // DAILYLOPSETTINGSID out, so the trigger must exist first to fill it; without
                    // it the row's id would be null. Because all three share the try, a rerun
                    // where the table exists adds no second row and does not replace the trigger
                    // here.
                    try
                    {
                        qsql = "CREATE TABLE PROLL_DAILYLOPSETTINGS(DAILYLOPSETTINGSID   NUMBER(10,0), ISDAILYLATEEARLYSETTINGS NUMBER(10,0), LATEDURATION1MIN NUMBER(10,0), LATEDURATION1MAX FLOAT, LATEDURATION1DEDUCTIONPER FLOAT, LATEDURATION2MIN  NUMBER(10,0) , LATEDURATION2MAX FLOAT, LATEDURATION2DEDUCTIONPER FLOAT, LATEDURATION3MIN  NUMBER(10,0) , LATEDURATION3MAX FLOAT, LATEDURATION3DEDUCTIONPER FLOAT,  LATEDURATION4MIN  NUMBER(10,0) , LATEDURATION4MAX FLOAT, LATEDURATION4DEDUCTIONPER FLOAT, EARLYDURATION1MIN  NUMBER(10,0) , EARLYDURATION1MAX FLOAT, EARLYDURATION1DEDUCTIONPER FLOAT, EARLYDURATION2MIN  NUMBER(10,0) , EARLYDURATION2MAX FLOAT, EARLYDURATION2DEDUCTIONPER FLOAT, EARLYDURATION3MIN  NUMBER(10,0) , EARLYDURATION3MAX FLOAT, EARLYDURATION3DEDUCTIONPER FLOAT, EARLYDURATION4MIN  NUMBER(10,0) , EARLYDURATION4MAX FLOAT, EARLYDURATION4DEDUCTIONPER FLOAT,SALARYHEADIDS varchar2(500))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "CREATE OR REPLACE TRIGGER  \"TGR_PROLL_DAILYLOPSETTINGS\"  BEFORE insert on \"PROLL_DAILYLOPSETTINGS\" for each row  WHEN (new.DAILYLOPSETTINGSID IS NULL) begin SELECT (SELECT NVL(MAX(DAILYLOPSETTINGSID),0)+1  FROM PROLL_DAILYLOPSETTINGS) INTO :new.DAILYLOPSETTINGSID FROM   dual; end;";
                        eTime_ExecuteNonQuery(qsql);
                        // SALARYHEADIDS gets a single space instead of '', which Oracle would
                        // store as NULL. The other values match the default row in the other
                        // branches.
                        qsql = "INSERT INTO PRoll_DailyLOPSettings(IsDailyLateEarlySettings, LateDuration1Min, LateDuration1Max, LateDuration1DeductionPer, LateDuration2Min, LateDuration2Max, LateDuration2DeductionPer, LateDuration3Min, LateDuration3Max, LateDuration3DeductionPer, LateDuration4Min, LateDuration4Max, LateDuration4DeductionPer, EarlyDuration1Min, EarlyDuration1Max, EarlyDuration1DeductionPer, EarlyDuration2Min, EarlyDuration2Max, EarlyDuration2DeductionPer, EarlyDuration3Min, EarlyDuration3Max, EarlyDuration3DeductionPer, EarlyDuration4Min, EarlyDuration4Max, EarlyDuration4DeductionPer,SALARYHEADIDS) values(0, 0, 10, 0.00, 30, 120, 0.00, 150, 200, 0.00, 250, 350, 0.00, 0, 10, 0.00, 30, 120, 0.00, 150, 200, 0.00, 250, 350, 0.00,' ')";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // The work-duration formula default is written only after a successful ADD.
                    try
                    {
                        qsql = "ALTER TABLE CATEGORIES ADD (WORKDURATIONFORMULA VARCHAR2(200))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set WorkDurationFormula ='Within Shift Worked Duration'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // Here both employee tables get ISCONTRACTEMPLOYEEATT. A throw on EMPLOYEES
                    // skips EMPLOYEESAUDIT.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEES ADD (NATIONALITY VARCHAR2(50),DUTIESANDRESPONSIBILITIES VARCHAR2(50),PASSPORTNUMBER VARCHAR2(50),DURATIONOFEMPFROMDATE DATE,DURATIONOFEMPTODATE DATE,ISCONTRACTEMPLOYEEATT NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EMPLOYEESAUDIT ADD (NATIONALITY VARCHAR2(50),DUTIESANDRESPONSIBILITIES VARCHAR2(50),PASSPORTNUMBER VARCHAR2(50),DURATIONOFEMPFROMDATE DATE,DURATIONOFEMPTODATE DATE,ISCONTRACTEMPLOYEEATT NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // Both expiry dates use DATE, and EMPLOYEES is altered first.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEES ADD (PASSPORTEXPIREON DATE,FRINEXPIREON DATE)";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "ALTER TABLE EMPLOYEESAUDIT ADD (PASSPORTEXPIREON DATE,FRINEXPIREON DATE)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // LEAVECREDITFROMDATE for EMPLOYEES, in its own try.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEES ADD (LEAVECREDITFROMDATE DATE)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // The audit copy, attempted even when EMPLOYEES already has the column.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEESAUDIT ADD (LEAVECREDITFROMDATE DATE)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // MODIFY changes COMPOFF's type on the base ATTENDANCELOGS table only.
                    try
                    {
                        qsql = "ALTER TABLE ATTENDANCELOGS  MODIFY COMPOFF NUMBER(10,2)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // Six shift columns are added in one ALTER with no defaults.
                    try
                    {
                        qsql = "ALTER TABLE SHIFTS ADD (SHIFTSCHEDULETYPE VARCHAR2(50),HALFDAYSTARTFROM VARCHAR2(50),HALFDAYGRACETIME NUMBER(10,0),ISMARKHALFDAYTIME NUMBER(10,0),HALFDAYDAYS VARCHAR2(50),MARKHALFDAYTIME VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // Unlike the other Oracle tables, this trigger shares a try with its CREATE
                    // TABLE. It is therefore created only when the table is new, and a rerun on an
                    // existing table does not replace it.
                    try
                    {
                        qsql = "CREATE TABLE PRESERVEEMPLOYEEATTENDANCE(PRESERVEEMPLOYEEATTENDANCEID NUMBER(10,0) ,ATTENDANCEDATE DATE,EMPLOYEEID NUMBER(10,0),REMARKS VARCHAR2(500))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "CREATE OR REPLACE TRIGGER  \"TGR_PRESERVEEMPLOYEEATTENDANCE\"  BEFORE insert on \"PRESERVEEMPLOYEEATTENDANCE\" for each row  WHEN (new.PRESERVEEMPLOYEEATTENDANCEID IS NULL) begin SELECT (SELECT NVL(MAX(PRESERVEEMPLOYEEATTENDANCEID),0)+1  FROM PRESERVEEMPLOYEEATTENDANCE) INTO :new.PRESERVEEMPLOYEEATTENDANCEID FROM   dual; end;";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // ISMETRO is set to 0 for existing companies only when the column is new.
                    try
                    {
                        qsql = "ALTER TABLE COMPANIES ADD (ISMETRO NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Companies set IsMetro =0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // ISPRORATED is set to 0 for existing leave types only after a successful ADD.
                    try
                    {
                        qsql = "ALTER TABLE LEAVETYPES ADD (ISPRORATED NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update LeaveTypes set IsProrated =0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // CREDITED is NUMBER(10,2). The id column is filled by the trigger in the next
                    // block.
                    try
                    {
                        qsql = "CREATE TABLE EMPLOYEELEAVEMANUALENTRY(EMPLOYEELEAVEMANUALENTRYID NUMBER(10,0),EmployeeId NUMBER(10,0),LeaveTypeId NUMBER(10,0),CreditedDate Date,CreditedCycle Date,Credited NUMBER(10,2))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // The max-plus-one trigger for EMPLOYEELEAVEMANUALENTRY, in its own try.
                    try
                    {
                        qsql = "CREATE OR REPLACE TRIGGER  \"TGR_EMPLOYEELEAVEMANUALENTRY\"  BEFORE insert on \"EMPLOYEELEAVEMANUALENTRY\" for each row  WHEN (new.EMPLOYEELEAVEMANUALENTRYID IS NULL) begin SELECT (SELECT NVL(MAX(EMPLOYEELEAVEMANUALENTRYID),0)+1  FROM EMPLOYEELEAVEMANUALENTRY) INTO :new.EMPLOYEELEAVEMANUALENTRYID FROM   dual; end;";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // A repeat of the RETURNVALUE block above. Once that block has added the
                    // column, this ADD throws before the fill.
                    try
                    {
                        qsql = "ALTER TABLE DEVICECOMMANDS Add (RETURNVALUE VARCHAR2(50))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update DeviceCommands set ReturnValue='0'";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // APPPHYSICALPATH is added with no value written.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD (APPPHYSICALPATH VARCHAR2(200))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {

                    }
                    // MAXTAKEPERMONTH is NUMBER(10,2): up to eight digits before the point and two
                    // after.
                    try
                    {
                        qsql = "ALTER TABLE LEAVETYPES ADD (MAXTAKEPERMONTH NUMBER(10,2))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The resignation pair is added together with no defaults.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD (ISRESIGNEMPNOTPFOR NUMBER(10,0),NOTPRESENTDAYS NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Five provision flags are added and zeroed together. The UPDATE needs all
                    // five to have been added.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS Add (SMSPROVISION NUMBER(10,0),RESTRICTEDHOLIDAYPROVISION NUMBER(10,0),COMPOFFPROVISION NUMBER(10,0),MULTISHIFT NUMBER(10,0),SHIFTROSTER NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Ten payroll feature flags are added in one ALTER and zeroed together. A
                    // single existing column stops all ten.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD (LABOURWELFARFUNDPROVISION NUMBER(10,0),EMPLOYEELOAN NUMBER(10,0),EMPLOYEEADVANCE NUMBER(10,0),EMPLOYEEBONUS NUMBER(10,0),EMPLOYEEVOLPF NUMBER(10,0),EMPLOYEEREIMBRUSMENT NUMBER(10,0),EMPLOYEEARREAR NUMBER(10,0),EMPLOYEELEAVEENCASHMENT NUMBER(10,0),EMPLOYEEGRATUITY NUMBER(10,0),PROFESSIONALTAX NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set LabourWelfarFundProvision=0,EmployeeLoan=0,EmployeeAdvance=0,EmployeeBonus=0,EmployeeVOLPF=0,EmployeeReimbrusment=0,EmployeeArrear=0,EmployeeLeaveEncashment=0,EmployeeGratuity=0,ProfessionalTax=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The UPDATE here runs only when this ADD succeeds, which needs MULTISHIFT and
                    // SHIFTROSTER to still be missing. It then also resets the other three
                    // provision flags to 0.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD (MultiShift NUMBER(10,0),ShiftRoster NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        qsql = "Alter table MasterSettings Add MultiShift int null,ShiftRoster int null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set SMSprovision=0,RestrictedHolidayprovision=0,CompOffprovision=0,MultiShift=0,ShiftRoster=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // EMPLOYEEADDEDFROMSERVICE is set to 0 only when newly added.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEES ADD (EMPLOYEEADDEDFROMSERVICE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set EmployeeAddedFromService=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The rounding flag is added with no default.
                    try
                    {
                        qsql = "ALTER TABLE CATEGORIES Add (ISROUNDOTTONEARESTHOUR  NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // CATEGORYID is added in its own try, so it is attempted whether or not the
                    // settings table was new.
                    try
                    {
                        qsql = "ALTER TABLE PROLL_DAILYLOPSETTINGS ADD (CATEGORYID NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Both category flags are added and zeroed together.
                    try
                    {
                        qsql = "ALTER TABLE CATEGORIES ADD (ISCALLATEEARLYFORABSENT NUMBER(10,0),ISMARKWOPHOP NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Categories set IsCalLateEarlyForAbsent=0,IsMarkWOPHOP=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A separate attempt at the audit web-attendance flag. It throws at the ADD if
                    // the chain above already created it.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEESAUDIT ADD (ISMARKANDROIDWEBATTENDANCE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update EmployeesAudit set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // The recalculation flag is added with no value written.
                    try
                    {
                        qsql = "ALTER TABLE MASTERSETTINGS ADD (ISCHECKATTRECALCULATION NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // A separate attempt at the EMPLOYEES copy of the flag.
                    try
                    {
                        qsql = "ALTER TABLE EMPLOYEES ADD (ISMARKANDROIDWEBATTENDANCE NUMBER(10,0))";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "Update Employees set IsMarkAndroidWebAttendance=0";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Nulls only: values already set stay unchanged, and a rerun has no effect on
                    // filled rows.
                    try
                    {
                        qsql = "update MasterSettings set DefaultGroupByReports='Department Wise' where DefaultGroupByReports is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set AttendanceLockOn=1 where AttendanceLockOn is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set QuarterDayLeaveDuration=1000 where QuarterDayLeaveDuration is null";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // Backfills the three user flags wherever they are still null.
                    try
                    {
                        qsql = "update MasterSettings set IsDeluserMaAsDeorResi='0' where IsDeluserMaAsDeorResi is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set IsNewUserInDefault='1' where IsNewUserInDefault is null";
                        eTime_ExecuteNonQuery(qsql);
                        qsql = "update MasterSettings set IsAddUserInDevice='0' where IsAddUserInDevice is null";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                    // In Oracle, INT defines an integer NUMBER column. This one is added to
                    // USERSFP with no value written.
                    try
                    {
                        qsql = "ALTER TABLE USERSFP ADD (DEVICEID INT)";
                        eTime_ExecuteNonQuery(qsql);
                    }
                    catch (Exception)
                    {
                    }
                }
                //Update tab version
                qsql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 7.1'";
                // This statement is outside every try. It runs after the branch however many
                // blocks inside it failed, so the table is marked 7.1 even when some steps did not
                // apply. An exception here reaches the caller, and the line below is then not
                // reached.
                eTime_ExecuteNonQuery(qsql);
                // Keeps the caller's object in step with the table. Only the Version property
                // changes; the ref parameter itself is never reassigned.
                objMasterDetail.Version = "Pelvalio Smart Office Suite 7.1";
            }
            // Returns "" on every path, with or without an upgrade. Failures inside the blocks are
            // swallowed, so the return value carries no status.
            return "";
        }
    }
}
