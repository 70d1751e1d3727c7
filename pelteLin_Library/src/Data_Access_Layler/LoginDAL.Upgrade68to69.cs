/*
 * Upgrades the application's database schema from the 6.8 release to 6.9, and prunes attendance
 * entry rows, as part of the partial LoginDAL class that gets its query helpers and OLE DB
 * connection from DatabaseGlobal. The upgrade reads the stored version. Only when it matches the
 * 6.8 string does it run a dialect-specific list of ALTER, CREATE and UPDATE statements for MS
 * Access, Oracle or, by default, SQL Server, on one transaction opened on the shared
 * objOleDbConnection. After the version row is rewritten and the transaction commits, the caller's
 * MasterDetail carries the new version string and an empty string is returned. A failure rolls
 * back and returns the exception message instead. The attendance cleanup is a separate routine
 * that deletes old rows and may empty the table, depending on category settings.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler		//v3.3
{
    public partial class LoginDAL : pelteLin.DatabaseGlobal
    {
        #region(Office Suite3.1ToSQlConvert)

        /// <summary>
        /// Acts once per database: after a successful run the stored version is no longer the 6.8
        /// string, so a second call does nothing. An empty result means either nothing was needed
        /// or the upgrade succeeded. A non-empty result is the message of the exception that
        /// aborted it. objMasterDetail is passed by ref and only its Version property is changed.
        /// </summary>
        private string OfficeSuite68to69(ref MasterDetail objMasterDetail) //v3.0
        {
            string strText = string.Empty;
            string strProduct = "";
            strText = "Select Version from MasterSettings";
            // The scalar result is converted with ToString outside any try block. A query error,
            // or a null result (ToString on null throws), reaches the caller as an exception
            // instead of a returned message.
            strProduct = eTime_ExecuteScalar(strText).ToString();
            // Exact, case-sensitive comparison: any other stored value, including a later version
            // or one with extra whitespace, skips the whole block and the method returns an empty
            // string.
            if (strProduct.Equals("Pelvalio Smart Office Suite 6.8"))
            {
                try
                {
                    // ShiftGroups is dropped before the transaction starts so the CREATE TABLE
                    // ShiftGroups below cannot collide with an existing table of that name. Any
                    // error, such as the table not existing, is swallowed so the upgrade still
                    // proceeds.
                    strText = "Drop TABLE ShiftGroups";
                    eTime_ExecuteNonQuery(strText);
                }
                catch (Exception Ex1)
                {
                }
                // Every later statement runs on this transaction except the dbo.ShiftGroups drop
                // and the final EffectiveFrom backfill. A failure in any of them triggers the
                // rollback in the catch and leaves the stored version at 6.8.
                OleDbTransaction myTxn = objOleDbConnection.BeginTransaction();
                try
                {
                    // The Access test is exact and case-sensitive, while the Oracle test
                    // lowercases first. Any value matching neither, including a differently cased
                    // "MS Access", falls through to the SQL Server dialect in the else branch.
                    if (pelteLin.DatabaseGlobal.DatabaseType == "MS Access")
                    {
                        // Access DDL uses Number for numeric flags, Text(n) for strings and
                        // AUTOINCREMENT primary keys. Each UPDATE that fills a column comes after
                        // the ALTER that adds it.
                        strText = "ALTER TABLE Employees Add EffectiveFrom DateTime";
                        // strText is reused for every statement and only ever holds the most
                        // recent SQL. Each statement is executed on myTxn in the order written.
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Employees Add ShiftPatternAssignedOn DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE EmployeeLeaveEntries Add IsAutoDeduct Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Employees Add  MultiShiftGroupId Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE MultiShifts Add  MultiShiftGroupId Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // Inserts that omit MultiShiftGroupId get the next AUTOINCREMENT number. A
                        // group's shift ids are kept together in one Text(200) column, so that
                        // list is at most 200 characters.
                        strText = "CREATE TABLE MultiShiftGroups(MultiShiftGroupId  AUTOINCREMENT Not Null Primary key,MultiShiftGroupSName Text(50),Description Text,MultiShiftGroupFName Text(50),ShiftIds Text(200))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE MasterSettings Add  OptionalHolidayType Text(50)";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // Every existing MasterSettings row gets 'RestrictedHoliday', so code
                        // reading the new column sees a value rather than null.
                        strText = "Update MasterSettings set  OptionalHolidayType='RestrictedHoliday'";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // Created after the pre-transaction drop. If a ShiftGroups table still
                        // exists because that drop failed, this statement throws and the whole
                        // upgrade rolls back.
                        strText = "CREATE TABLE ShiftGroups(ShiftGroupId  AUTOINCREMENT Not Null Primary key,ShiftGroupCode Text(50),Description Text,ShiftGroupName Text(50),ShiftIds Text(200))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "CREATE TABLE HolidayGroups(HolidayGroupId  AUTOINCREMENT Not Null Primary key,HolidayGroupCode Text(50),HolidayGroupName Text(50),Description Text)";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Holidays Add  HolidayGroupId Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // Existing holidays get group id 0 instead of null. AUTOINCREMENT ids for
                        // new groups start at 1, so 0 is never a real HolidayGroupId.
                        strText = "Update Holidays  set HolidayGroupId=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Categories Add FlexiShiftId Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set FlexiShiftId=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // One ALTER adds three columns at once. The update then gives every
                        // existing shift the 'Static' schedule type with zero flexi duration and
                        // zero break.
                        strText = "ALTER TABLE Shifts Add ShiftScheduleType Text(50),FlexiShiftDuration Number,FlexiShiftBreakDuration Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Shifts set ShiftScheduleType='Static',FlexiShiftDuration=0,FlexiShiftBreakDuration=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // IsBackgroundLeaveRunning starts at 0 for every MasterSettings row.
                        strText = "ALTER TABLE MasterSettings Add  IsBackgroundLeaveRunning Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update MasterSettings  set IsBackgroundLeaveRunning=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Shifts Add HalfDayStartFrom Text(50),HalfDayGraceTime Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // Every existing shift gets a half-day start of '14:30', stored as text
                        // rather than a time type, and a grace time of 0.
                        strText = "Update Shifts set HalfDayStartFrom='14:30',HalfDayGraceTime=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        strText = "ALTER TABLE SystemUsers Add LastLogin Text(50)";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // LastLogin is a text column, so existing users get an empty string rather
                        // than null.
                        strText = "Update SystemUsers set LastLogin=''";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);


                        // Adds all the late and early deduction settings to Categories in one
                        // statement. If any column in the list fails, the whole statement fails
                        // and the transaction rolls back.
                        strText = "ALTER TABLE Categories Add IsAdjustLateComWithEarly int,AdjustLateComWithEarlyDays int, IsDeductCon_Le_Ab_LateByDays int,IsDeduct_Le_Ab_LateByMins int,IsDeduct_Le_Ab_EarlByMins int,IsPerformSameConsecutiveLate int,IsDeductContiLateLeave int,IsDeductLateByLeave int,IsDeductEarlyByLeave int,DeductContiLateLeaveDay Text(50),DeductContiLateLeaveType1 int,DeductContiLateLeaveType2 int,DeductContiLateLeaveType3 int,DeductContiLateLeaveLateFor int,LateEarlyRecurringType Text(50),DeductLateByLeaveDay Text(50),DeductLateByLeaveType1 int,DeductLateByLeaveType2 int,DeductLateByLeaveType3 int,DeductLateByLeaveLateFor int,DeductEarlyByLeaveDay Text(50),DeductEarlyByLeaveType1 int,DeductEarlyByLeaveType2 int,DeductEarlyByLeaveType3 int,DeductEarlyByLeaveEarlyFor int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        // Only the flag columns and LateEarlyRecurringType get defaults here. The
                        // Day, Type1 to Type3 and LateFor/EarlyFor columns added above stay null
                        // on existing rows.
                        strText = "Update Categories set IsAdjustLateComWithEarly=0,AdjustLateComWithEarlyDays=0,IsDeductCon_Le_Ab_LateByDays=0,IsDeduct_Le_Ab_LateByMins=0,IsDeduct_Le_Ab_EarlByMins=0,IsPerformSameConsecutiveLate=0,IsDeductContiLateLeave=0,IsDeductLateByLeave=0,IsDeductEarlyByLeave=0,LateEarlyRecurringType='Daily Basis'";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);


                        strText = "ALTER TABLE Categories Add IsDeductCon_Le_Ab_EarlyByDays Number,IsMarkConEarly Number,AbsentTypeConEarly Text(50),ConEarlyDay Number,IsDeductContiEarlyLeave Number,DeductContiEarlyLeaveDay Text(50),DeductContiEarlyLeaveType1 Number,DeductContiEarlyLeaveType2 Number,DeductContiEarlyLeaveType3 Number,DeductContiEarlyLeaveEarlyFor Number,IsPerformSameConsecutiveEarly Number";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // Every early column gets a value here. The two Day text columns get 'Full
                        // Day', ConEarlyDay and DeductContiEarlyLeaveEarlyFor get 1, and the rest
                        // get 0.
                        strText = "Update Categories set IsDeductCon_Le_Ab_EarlyByDays=0,IsMarkConEarly=0,AbsentTypeConEarly='Full Day',ConEarlyDay=1,IsDeductContiEarlyLeave=0,DeductContiEarlyLeaveDay='Full Day',DeductContiEarlyLeaveType1=0,DeductContiEarlyLeaveType2=0,DeductContiEarlyLeaveType3=0,DeductContiEarlyLeaveEarlyFor=1,IsPerformSameConsecutiveEarly=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        // These four updates must come after the resets above because they turn
                        // combined flags back on from the settings a category already has. <>0
                        // matches any nonzero value, for example -1 as well as 1, whereas the
                        // Oracle and SQL Server branches test =1.
                        strText = "Update Categories set IsDeductCon_Le_Ab_EarlyByDays=1 where IsMarkConEarly<>0 or IsDeductContiEarlyLeave<>0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // IsDeductContiLateLeave was just reset to 0, so a category is flagged
                        // here only when its existing IsMark is nonzero. The next two updates work
                        // the same way on IsMarkHalfDay_LateBy and IsMarkHalfDay_EarlyGoing.
                        strText = "Update Categories set IsDeductCon_Le_Ab_LateByDays=1 where IsMark<>0 or IsDeductContiLateLeave<>0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeduct_Le_Ab_LateByMins=1 where IsMarkHalfDay_LateBy<>0 or IsDeductLateByLeave<>0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeduct_Le_Ab_EarlByMins=1 where IsMarkHalfDay_EarlyGoing<>0 or IsDeductEarlyByLeave<>0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                    }
                    else if (pelteLin.DatabaseGlobal.DatabaseType.ToLower() == "oracle")
                    {
                        // Oracle DDL wraps added columns in parentheses and uses Date,
                        // NUMBER(10,0) and VARCHAR2. The unquoted upper-case names here match the
                        // mixed-case names in the UPDATE statements because Oracle folds unquoted
                        // identifiers to upper case.
                        strText = "ALTER TABLE EMPLOYEES Add (EFFECTIVEFROM Date)";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE EMPLOYEES Add (SHIFTPATTERNASSIGNEDON Date)";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE EMPLOYEELEAVEENTRIES Add (ISAUTODEDUCT NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update EmployeeLeaveEntries set IsAutoDeduct =0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE MULTISHIFTS Add ( MULTISHIFTGROUPID NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Employees Add ( MultiShiftGroupId NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // These Oracle tables declare no identity column; the trigger created
                        // right after each table supplies the id.
                        strText = "CREATE TABLE MULTISHIFTGROUPS(MULTISHIFTGROUPID  NUMBER(10,0),MULTISHIFTGROUPSNAME VARCHAR2(50),DESCRIPTION VARCHAR2(200),MULTISHIFTGROUPFNAME VARCHAR2(50),SHIFTIDS VARCHAR2(200))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // Before each insert that leaves MULTISHIFTGROUPID null, the trigger sets
                        // it to the current maximum plus 1. NVL turns an empty table's null
                        // maximum into 0, so an empty table gives 1 and a table whose highest id
                        // is 7 gives 8. Inserts that supply an id are left unchanged. The quoted
                        // names are case-sensitive and must match the upper-case table name.
                        strText = "CREATE OR REPLACE TRIGGER  \"TGR_MULTISHIFTGROUPS\"  BEFORE insert on \"MULTISHIFTGROUPS\" for each row  WHEN (new.MULTISHIFTGROUPID IS NULL) begin SELECT (SELECT NVL(MAX(MULTISHIFTGROUPID),0)+1  FROM MULTISHIFTGROUPS) INTO :new.MULTISHIFTGROUPID FROM   dual; end;";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // Same pattern as MULTISHIFTGROUPS: a plain NUMBER id filled by the
                        // trigger that follows. HOLIDAYGROUPS below works the same way.
                        strText = "CREATE TABLE SHIFTGROUPS(SHIFTGROUPID NUMBER(10,0)  ,SHIFTGROUPCODE VARCHAR2(50),DESCRIPTION VARCHAR2(1000),SHIFTGROUPNAME VARCHAR2(50),SHIFTIDS VARCHAR2(200))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "CREATE OR REPLACE TRIGGER  \"TGR_SHIFTGROUPS\"  BEFORE insert on \"SHIFTGROUPS\" for each row  WHEN (new.SHIFTGROUPID IS NULL) begin SELECT (SELECT NVL(MAX(SHIFTGROUPID),0)+1  FROM SHIFTGROUPS) INTO :new.SHIFTGROUPID FROM   dual; end;";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "CREATE TABLE HOLIDAYGROUPS(HOLIDAYGROUPID NUMBER(10,0)  ,HOLIDAYGROUPCODE VARCHAR2(50),DESCRIPTION VARCHAR2(1000),HOLIDAYGROUPNAME VARCHAR2(50))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "CREATE OR REPLACE TRIGGER  \"TGR_HOLIDAYGROUPS\"  BEFORE insert on \"HOLIDAYGROUPS\" for each row  WHEN (new.HOLIDAYGROUPID IS NULL) begin SELECT (SELECT NVL(MAX(HOLIDAYGROUPID),0)+1  FROM HOLIDAYGROUPS) INTO :new.HOLIDAYGROUPID FROM   dual; end;";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE HOLIDAYS Add ( HOLIDAYGROUPID NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Holidays  set HolidayGroupId=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE CATEGORIES Add (FLEXISHIFTID NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set FlexiShiftId=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE SHIFTS Add (SHIFTSCHEDULETYPE VARCHAR2(50),FLEXISHIFTDURATION NUMBER(10,0),FLEXISHIFTBREAKDURATION NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Shifts set ShiftScheduleType='Static',FlexiShiftDuration=0,FlexiShiftBreakDuration=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE MASTERSETTINGS Add ( ISBACKGROUNDLEAVERUNNING NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update MasterSettings  set IsBackgroundLeaveRunning=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE SHIFTS Add (HALFDAYSTARTFROM VARCHAR2(50),HALFDAYGRACETIME NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Shifts set HalfDayStartFrom='14:30',HalfDayGraceTime=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE SYSTEMUSERS Add (LASTLOGIN VARCHAR2(50))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update SystemUsers set LastLogin=''";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);


                        // Oracle form of the same late/early column list. Each int becomes
                        // NUMBER(10,0) and each text column becomes VARCHAR2(50).
                        strText = "ALTER TABLE CATEGORIES Add (ISADJUSTLATECOMWITHEARLY NUMBER(10,0),ADJUSTLATECOMWITHEARLYDAYS NUMBER(10,0),ISDEDUCTCON_LE_AB_LATEBYDAYS NUMBER(10,0),ISDEDUCT_LE_AB_LATEBYMINS NUMBER(10,0),ISDEDUCT_LE_AB_EARLBYMINS NUMBER(10,0),ISPERFORMSAMECONSECUTIVELATE NUMBER(10,0),ISDEDUCTCONTILATELEAVE NUMBER(10,0),ISDEDUCTLATEBYLEAVE NUMBER(10,0),ISDEDUCTEARLYBYLEAVE NUMBER(10,0),DEDUCTCONTILATELEAVEDAY VARCHAR2(50),DEDUCTCONTILATELEAVETYPE1 NUMBER(10,0),DEDUCTCONTILATELEAVETYPE2 NUMBER(10,0),DEDUCTCONTILATELEAVETYPE3 NUMBER(10,0),DEDUCTCONTILATELEAVELATEFOR NUMBER(10,0),LATEEARLYRECURRINGTYPE VARCHAR2(50),DEDUCTLATEBYLEAVEDAY VARCHAR2(50),DEDUCTLATEBYLEAVETYPE1 NUMBER(10,0),DEDUCTLATEBYLEAVETYPE2 NUMBER(10,0),DEDUCTLATEBYLEAVETYPE3 NUMBER(10,0),DEDUCTLATEBYLEAVELATEFOR NUMBER(10,0),DEDUCTEARLYBYLEAVEDAY VARCHAR2(50),DEDUCTEARLYBYLEAVETYPE1 NUMBER(10,0),DEDUCTEARLYBYLEAVETYPE2 NUMBER(10,0),DEDUCTEARLYBYLEAVETYPE3 NUMBER(10,0),DEDUCTEARLYBYLEAVEEARLYFOR NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        strText = "Update Categories set IsAdjustLateComWithEarly=0,AdjustLateComWithEarlyDays=0,IsDeductCon_Le_Ab_LateByDays=0,IsDeduct_Le_Ab_LateByMins=0,IsDeduct_Le_Ab_EarlByMins=0,IsPerformSameConsecutiveLate=0,IsDeductContiLateLeave=0,IsDeductLateByLeave=0,IsDeductEarlyByLeave=0,LateEarlyRecurringType='Daily Basis'";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // In this branch OptionalHolidayType is added later in the sequence. No
                        // statement before it uses the column, so the position makes no
                        // difference.
                        strText = "ALTER TABLE MASTERSETTINGS Add ( OPTIONALHOLIDAYTYPE VARCHAR2(50))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update MasterSettings set  OptionalHolidayType='RestrictedHoliday'";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        strText = "ALTER TABLE CATEGORIES Add (ISDEDUCTCON_LE_AB_EARLYBYDAYS NUMBER(10,0),ISMARKCONEARLY NUMBER(10,0),ABSENTTYPECONEARLY VARCHAR2(50),CONEARLYDAY NUMBER(10,0),ISDEDUCTCONTIEARLYLEAVE NUMBER(10,0),DEDUCTCONTIEARLYLEAVEDAY VARCHAR2(50),DEDUCTCONTIEARLYLEAVETYPE1 NUMBER(10,0),DEDUCTCONTIEARLYLEAVETYPE2 NUMBER(10,0),DEDUCTCONTIEARLYLEAVETYPE3 NUMBER(10,0),DEDUCTCONTIEARLYLEAVEEARLYFOR NUMBER(10,0),ISPERFORMSAMECONSECUTIVEEARLY NUMBER(10,0))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeductCon_Le_Ab_EarlyByDays=0,IsMarkConEarly=0,AbsentTypeConEarly='Full Day',ConEarlyDay=1,IsDeductContiEarlyLeave=0,DeductContiEarlyLeaveDay='Full Day',DeductContiEarlyLeaveType1=0,DeductContiEarlyLeaveType2=0,DeductContiEarlyLeaveType3=0,DeductContiEarlyLeaveEarlyFor=1,IsPerformSameConsecutiveEarly=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        // Oracle tests =1, so only flags stored as exactly 1 carry over into the
                        // combined columns. The early-by-days flags it reads were just reset to 0.
                        strText = "Update Categories set IsDeductCon_Le_Ab_EarlyByDays=1 where IsMarkConEarly=1 or IsDeductContiEarlyLeave=1";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeductCon_Le_Ab_LateByDays=1 where IsMark=1 or IsDeductContiLateLeave=1";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeduct_Le_Ab_LateByMins=1 where IsMarkHalfDay_LateBy=1 or IsDeductLateByLeave=1";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeduct_Le_Ab_EarlByMins=1 where IsMarkHalfDay_EarlyGoing=1 or IsDeductEarlyByLeave=1";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                    }
                    else
                    {
                        try
                        {
                            // The SQL Server branch drops dbo.ShiftGroups again through the
                            // non-transactional helper before creating it below. Any error is
                            // ignored, as with the first drop.
                            strText = "Drop TABLE dbo.ShiftGroups";
                            eTime_ExecuteNonQuery(strText);
                        }
                        catch (Exception Ex1)
                        {
                        }
                        // SQL Server types: DateTime, int and varchar. Unlike the Access branch,
                        // this branch also sets IsAutoDeduct to 0 on existing leave entries right
                        // after adding it.
                        strText = "ALTER TABLE Employees Add EffectiveFrom DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Employees Add ShiftPatternAssignedOn DateTime";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE EmployeeLeaveEntries Add IsAutoDeduct int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update EmployeeLeaveEntries set IsAutoDeduct =0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        strText = "ALTER TABLE MultiShifts Add  MultiShiftGroupId int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        strText = "ALTER TABLE Employees Add  MultiShiftGroupId int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        // identity(1,1) gives the first row id 1 and each later insert the
                        // previous value plus 1. Unlike the Access branch, no primary key is
                        // declared. The new tables are created in the dbo schema.
                        strText = "CREATE TABLE dbo.MultiShiftGroups(MultiShiftGroupId  int  identity(1,1),MultiShiftGroupSName varchar(50),Description varchar(200),MultiShiftGroupFName varchar(50),ShiftIds varchar(200))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "CREATE TABLE dbo.ShiftGroups(ShiftGroupId int  identity(1,1),ShiftGroupCode varchar(50),Description varchar(1000),ShiftGroupName varchar(50),ShiftIds varchar(200))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "CREATE TABLE dbo.HolidayGroups(HolidayGroupId int  identity(1,1),HolidayGroupCode varchar(50),Description varchar(1000),HolidayGroupName varchar(50))";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Holidays Add  HolidayGroupId int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Holidays  set HolidayGroupId=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Categories Add FlexiShiftId int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set FlexiShiftId=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Shifts Add ShiftScheduleType varchar(50),FlexiShiftDuration int,FlexiShiftBreakDuration int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Shifts set ShiftScheduleType='Static',FlexiShiftDuration=0,FlexiShiftBreakDuration=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE MasterSettings Add  IsBackgroundLeaveRunning int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update MasterSettings  set IsBackgroundLeaveRunning=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE Shifts Add HalfDayStartFrom varchar(50),HalfDayGraceTime int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Shifts set HalfDayStartFrom='14:30',HalfDayGraceTime=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        strText = "ALTER TABLE SystemUsers Add LastLogin varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update SystemUsers set LastLogin=''";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);


                        strText = "ALTER TABLE Categories Add IsAdjustLateComWithEarly int,AdjustLateComWithEarlyDays int,IsDeductCon_Le_Ab_LateByDays int,IsDeduct_Le_Ab_LateByMins int,IsDeduct_Le_Ab_EarlByMins int,IsPerformSameConsecutiveLate int,IsDeductContiLateLeave int,IsDeductLateByLeave int,IsDeductEarlyByLeave int,DeductContiLateLeaveDay varchar(50),DeductContiLateLeaveType1 int,DeductContiLateLeaveType2 int,DeductContiLateLeaveType3 int,DeductContiLateLeaveLateFor int,LateEarlyRecurringType varchar(50),DeductLateByLeaveDay varchar(50),DeductLateByLeaveType1 int,DeductLateByLeaveType2 int,DeductLateByLeaveType3 int,DeductLateByLeaveLateFor int,DeductEarlyByLeaveDay varchar(50),DeductEarlyByLeaveType1 int,DeductEarlyByLeaveType2 int,DeductEarlyByLeaveType3 int,DeductEarlyByLeaveEarlyFor int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        strText = "Update Categories set IsAdjustLateComWithEarly=0,AdjustLateComWithEarlyDays=0,IsDeductCon_Le_Ab_LateByDays=0,IsDeduct_Le_Ab_LateByMins=0,IsDeduct_Le_Ab_EarlByMins=0,IsPerformSameConsecutiveLate=0,IsDeductContiLateLeave=0,IsDeductLateByLeave=0,IsDeductEarlyByLeave=0,LateEarlyRecurringType='Daily Basis'";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "ALTER TABLE MasterSettings Add  OptionalHolidayType varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update MasterSettings set  OptionalHolidayType='RestrictedHoliday'";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        strText = "ALTER TABLE Categories Add IsDeductCon_Le_Ab_EarlyByDays int,IsMarkConEarly int,AbsentTypeConEarly varchar(50),ConEarlyDay int,IsDeductContiEarlyLeave int,DeductContiEarlyLeaveDay varchar(50),DeductContiEarlyLeaveType1 int,DeductContiEarlyLeaveType2 int,DeductContiEarlyLeaveType3 int,DeductContiEarlyLeaveEarlyFor int,IsPerformSameConsecutiveEarly int";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeductCon_Le_Ab_EarlyByDays=0,IsMarkConEarly=0,AbsentTypeConEarly='Full Day',ConEarlyDay=1,IsDeductContiEarlyLeave=0,DeductContiEarlyLeaveDay='Full Day',DeductContiEarlyLeaveType1=0,DeductContiEarlyLeaveType2=0,DeductContiEarlyLeaveType3=0,DeductContiEarlyLeaveEarlyFor=1,IsPerformSameConsecutiveEarly=0";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                        // As in the Oracle branch, these four updates match only flags equal to 1.
                        // They must run after the default values are set above.
                        strText = "Update Categories set IsDeductCon_Le_Ab_EarlyByDays=1 where IsMarkConEarly=1 or IsDeductContiEarlyLeave=1";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeductCon_Le_Ab_LateByDays=1 where IsMark=1 or IsDeductContiLateLeave=1";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeduct_Le_Ab_LateByMins=1 where IsMarkHalfDay_LateBy=1 or IsDeductLateByLeave=1";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);
                        strText = "Update Categories set IsDeduct_Le_Ab_EarlByMins=1 where IsMarkHalfDay_EarlyGoing=1 or IsDeductEarlyByLeave=1";
                        eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                    }
                    // Rewritten inside the transaction, so the version changes only if every
                    // schema statement before it succeeded. This new value is what keeps the 6.8
                    // check from running the upgrade again.
                    strText = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.9'";
                    eTime_ExecuteNonQueryWithTransaction(strText, myTxn);

                    // The in-memory MasterDetail is updated before Commit. If Commit throws, the
                    // catch returns the error but this object already holds the 6.9 string.
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 6.9";
                    myTxn.Commit();

                    // Runs after Commit and outside the transaction, so the new EffectiveFrom
                    // column is already committed. It copies each employee's DOJ into
                    // EffectiveFrom, overwriting any value.
                    strText = "Update Employees set EffectiveFrom=DOJ";
                    eTime_ExecuteNonQuery(strText);

                }
                catch (Exception Ex)
                {
                    // Rolls back the statements run on myTxn and returns the exception text to the
                    // caller instead of rethrowing.
                    myTxn.Rollback();
                    return Ex.Message;
                }
            }
            // Reached when the stored version did not match, or when the upgrade finished without
            // an exception.
            return "";
        }

        #endregion

        #region(EmployeeAttendanceEntry)
        /// <summary>
        /// Trims EmployeeAttendanceEntry. It always removes entries two or more months old, and it
        /// empties the table completely when any category with RecordStatus 1 has one of the
        /// prefix, suffix or both WO-and-H absent flags set.
        /// </summary>
        private void CheckAndDeleteEmployeeAtendanceEntry()
        {
            // The cutoff is today minus two calendar months, formatted as yyyy-MM-dd inside #
            // delimiters (the Access date literal syntax). The time of day is dropped and <=
            // includes the cutoff day itself. AddMonths clamps the day, so a run on the 31st uses
            // the last day of a shorter target month, such as the 30th.
            string strText = "Delete from EmployeeAttendanceEntry where AttendanceDate<=#" + DateTime.Now.AddMonths(-2).ToString("yyyy-MM-dd") + "#";
            eTime_ExecuteNonQuery(strText);
            // Only whether any row comes back is used; none of the selected columns is read.
            strText = "Select * from Categories where (IsPrefixMarkWOAndHAbsent=1 or IsSuffixMarkWOAndHAbsent=1 or IsBothMarkWOAndHAbsent=1)  and RecordStatus=1 ";
            OleDbDataReader dr = eTime_ExecuteReader(strText);
            // When at least one matching category exists, every entry is deleted, not just old
            // ones. The dated delete above therefore only changes the result when no such category
            // exists.
            if (dr.HasRows)
            {
                strText = "Delete from EmployeeAttendanceEntry";
                eTime_ExecuteNonQuery(strText);
            }
            // Closes the reader whether or not it had rows.
            dr.Close();        //v3.3
        }

        #endregion
    }
}
