/*
 * Upgrades the database schema one version at a time, from 5.6 to 5.7 and from 5.7 to 5.8. Each
 * step first reads the version string stored in MasterSettings and acts only when it equals the
 * step's source version exactly. It then opens a transaction on the shared objOleDbConnection and
 * runs DDL in one of two dialects picked by DatabaseType. Before committing, it writes the new
 * version both to MasterSettings and to the caller's MasterDetail. Because a committed 5.6 step
 * leaves 5.7 stored, running the steps in ascending order carries a 5.6 database through both.
 */
using System;
using pelteLin;
using pelteLin_Library.ClassObj;
using System.Data.OleDb;

namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL :DatabaseGlobal
    {
        #region Version Changing Function
        /// <summary>
        /// Returns an empty string when the stored version is not 5.6 or when the upgrade commits,
        /// and the exception message when any statement fails; objMasterDetail is changed only on
        /// the success path.
        /// </summary>
        private string OfficeSuite56to57(ref MasterDetail objMasterDetail)
        {
            string Query = string.Empty;
            string version = "";
            Query = "Select Version from MasterSettings";
            // Runs outside the transaction, so the version is read before any change is made.
            version = eTime_ExecuteScalar(Query).ToString();
            // Equals is an exact, case-sensitive match, so any other stored text, including 5.7 or
            // a later version, skips the whole step.
            if (version.Equals("Pelvalio Smart Office Suite 5.6"))
            {
                // Every statement below is passed this transaction, so the new tables, the seed
                // row and the version change commit or roll back together.
                OleDbTransaction objOleDbTransaction = objOleDbConnection.BeginTransaction();
                try
                {
                    // Only the exact text "MS Access" takes the Access dialect (AUTOINCREMENT,
                    // YesNo, Text); any other DatabaseType value gets the identity(1,1)/varchar
                    // dialect in the else branch.
                    if (DatabaseType == "MS Access")
                    {
                        // The three Is flags are YesNo here but int in the other branch, so code
                        // reading them must handle both representations.
                        Query = "CREATE TABLE EmployeeFamilyMember (EmployeeFamilyMemberId AUTOINCREMENT Not Null Primary key,EmployeeId Number,IsNominated YesNo,IsDependent YesNo,IsCoveredUnderMediclaim YesNo,Name Text,DateOfBirth Text,Nationality Text,Gender Text,BloodGroup Text,Profession Text,Relationship Text,MedicalHistory Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // Two group columns plus Field1 to Field31; the seed insert below supplies
                        // exactly these 33 values in the same order.
                        Query = "CREATE TABLE CustomizeReport (CustomizeReportId AUTOINCREMENT Not Null Primary key,Group1 Text,Group2 Text,Field1 Text,Field2 Text,Field3 Text,Field4 Text,Field5 Text,Field6 Text,Field7 Text,Field8 Text,Field9 Text,Field10 Text,Field11 Text,Field12 Text,Field13 Text,Field14 Text,Field15 Text,Field16 Text,Field17 Text,Field18 Text,Field19 Text,Field20 Text,Field21 Text,Field22 Text,Field23 Text,Field24 Text,Field25 Text,Field26 Text,Field27 Text,Field28 Text,Field29 Text,Field30 Text,Field31 Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // Seeds one default layout row: Group1 and Group2 hold column names, and
                        // each Field value has three $-separated parts, e.g.
                        // 'false$EmployeeCode$Employee Code' splits into false, the column
                        // EmployeeCode and the caption Employee Code.
                        Query = "Insert Into CustomizeReport(Group1,Group2,Field1,Field2,Field3,Field4,Field5,Field6,Field7,Field8,Field9,Field10,Field11,Field12,Field13,Field14,Field15,Field16,Field17,Field18,Field19,Field20,Field21,Field22,Field23,Field24,Field25,Field26,Field27,Field28,Field29,Field30,Field31) values('AttendanceDate','DepartmentSName','false$AttendanceDate$Attendance Date','false$EmployeeCode$Employee Code','false$EmployeeName$Employee Name','false$DepartmentSName$Department','false$Designation$Designation','false$DOJ$DOJ','false$DOR$DOR','false$EmployementType$EmployementType','false$Location$Location','false$Grade$Grade','false$Team$Team','false$ShiftName$Shift Name','false$ShiftCode$Shift Code','false$BeginTime$Begin Time','false$EndTime$End Time','false$InTime$In Time','false$OutTime$Out Time','false$Duration$Duration','false$LateBy$LateBy','false$EarlyBy$EarlyBy','false$LeaveType$LeaveType','false$LeaveStatus$Leave Status','false$LeaveRemarks$Leave Remarks','false$IsonSpecialOff$IsonSpecialOff','false$PunchRecords$Punch Records','false$P1Status$P1Status','false$P2Status$P2Status','false$P3Status$P3Status','false$OverTime$Over Time','false$AttStatus$Att Status','false$StatusCode$Status Code')";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);
                    }
                    else
                    {
                        // The table gets a named primary key constraint because identity(1,1)
                        // alone does not make the column a key.
                        Query = "CREATE TABLE EmployeeFamilyMember (EmployeeFamilyMemberId  Int identity(1,1),EmployeeId int,IsNominated int,IsDependent int,IsCoveredUnderMediclaim int,Name varchar(255),DateOfBirth varchar(255),Nationality varchar(255),Gender varchar(255),BloodGroup varchar(255),Profession varchar(255),Relationship varchar(255),MedicalHistory varchar(255),CONSTRAINT EmployeeFamilyMember_PK PRIMARY KEY (EmployeeFamilyMemberId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE CustomizeReport (CustomizeReportId Int identity(1,1),Group1 varchar(255),Group2 varchar(255),Field1 varchar(255),Field2 varchar(255),Field3 varchar(255),Field4 varchar(255),Field5 varchar(255),Field6 varchar(255),Field7 varchar(255),Field8 varchar(255),Field9 varchar(255),Field10 varchar(255),Field11 varchar(255),Field12 varchar(255),Field13 varchar(255),Field14 varchar(255),Field15 varchar(255),Field16 varchar(255),Field17 varchar(255),Field18 varchar(255),Field19 varchar(255),Field20 varchar(255),Field21 varchar(255),Field22 varchar(255),Field23 varchar(255),Field24 varchar(255),Field25 varchar(255),Field26 varchar(255),Field27 varchar(255),Field28 varchar(255),Field29 varchar(255),Field30 varchar(255),Field31 varchar(255),CONSTRAINT CustomizeReport_PK PRIMARY KEY (CustomizeReportId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // Same layout as the Access seed except the last two fields: Field30 is
                        // 'false$Status$Status' instead of 'false$AttStatus$Att Status', and
                        // Field31's caption is StatusCode instead of Status Code.
                        Query = "Insert Into CustomizeReport(Group1,Group2,Field1,Field2,Field3,Field4,Field5,Field6,Field7,Field8,Field9,Field10,Field11,Field12,Field13,Field14,Field15,Field16,Field17,Field18,Field19,Field20,Field21,Field22,Field23,Field24,Field25,Field26,Field27,Field28,Field29,Field30,Field31) values('AttendanceDate','DepartmentSName','false$AttendanceDate$Attendance Date','false$EmployeeCode$Employee Code','false$EmployeeName$Employee Name','false$DepartmentSName$Department','false$Designation$Designation','false$DOJ$DOJ','false$DOR$DOR','false$EmployementType$EmployementType','false$Location$Location','false$Grade$Grade','false$Team$Team','false$ShiftName$Shift Name','false$ShiftCode$Shift Code','false$BeginTime$Begin Time','false$EndTime$End Time','false$InTime$In Time','false$OutTime$Out Time','false$Duration$Duration','false$LateBy$LateBy','false$EarlyBy$EarlyBy','false$LeaveType$LeaveType','false$LeaveStatus$Leave Status','false$LeaveRemarks$Leave Remarks','false$IsonSpecialOff$IsonSpecialOff','false$PunchRecords$Punch Records','false$P1Status$P1Status','false$P2Status$P2Status','false$P3Status$P3Status','false$OverTime$Over Time','false$Status$Status','false$StatusCode$StatusCode')";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);
                    }

                    // No WHERE clause, so every MasterSettings row gets the new version; because
                    // it is inside the transaction, a rollback leaves 5.6 stored and the step runs
                    // again next time.
                    Query = "Update MasterSettings set Version='Pelvalio Smart Office Suite 5.7'";
                    eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);
                    // Mirrors the stored version into the caller's object so it reflects the
                    // upgrade without rereading MasterSettings.
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 5.7";

                    // Committed only after every statement has succeeded; until then none of the
                    // changes are kept.
                    objOleDbTransaction.Commit();
                }
                catch (Exception ex)
                {
                    // Undoes every statement already run in this step, and the error comes back as
                    // the return value rather than being rethrown, so callers must check for a
                    // non-empty string.
                    objOleDbTransaction.Rollback();
                    return ex.Message;
                }
            }
            // Reached both when the version did not match and after a successful commit; only
            // objMasterDetail.Version tells these apart.
            return "";
        }

        /// <summary>
        /// Same pattern as the 5.6 step, but it adds the recruitment, project, timesheet and
        /// training tables and three columns to existing tables, and it disposes the transaction in
        /// a finally block.
        /// </summary>
        private string OfficeSuite57to58(ref MasterDetail objMasterDetail)
        {
            string Query = string.Empty;
            string version = "";
            Query = "Select Version from MasterSettings";
            version = eTime_ExecuteScalar(Query).ToString();
            // A database still at 5.6 does not match here, so the 5.6 step must have committed
            // first in the same run or an earlier one.
            if (version.Equals("Pelvalio Smart Office Suite 5.7"))
            {
                OleDbTransaction objOleDbTransaction = objOleDbConnection.BeginTransaction();
                try
                {
                    if (DatabaseType == "MS Access")
                    {
                        Query = "CREATE TABLE JobTitles (JobTitleId AUTOINCREMENT Not Null Primary key,JobTitleName Text,Description Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // JobTitleId and HiringManagerId are plain Number columns with no foreign
                        // key declared, so nothing in the schema enforces that they refer to
                        // existing rows.
                        Query = "CREATE TABLE Vacancies (VacancyId AUTOINCREMENT Not Null Primary key,JobTitleId Number,VacancyName Text,HiringManagerId Number,NumberOfPosition Number,Description Text,IsActive YesNo)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE Candidates (CandidateId AUTOINCREMENT Not Null Primary key,VacancyId Number,CandidateStatus Text,CandidateName Text,Address Text,City Text,State Text,ZipCode Text,Country Text,MobileNumber Text,eMail Text,Keywords Text,Comment Text,DateOfApplication DateTime,MaritialStatus Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE Customers (CustomerId AUTOINCREMENT Not Null Primary key,CustomerName Text,Description Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE Projects (ProjectId AUTOINCREMENT Not Null Primary key,CustomerId Number,ProjectName Text,ProjectAdminId Number,Description Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE ProjectActivity (ProjectActivityId  AUTOINCREMENT Not Null Primary key,ProjectId Number,ActivityName Text,Description Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // One timesheet row per employee and date range; TimeSheetHours rows point
                        // back to it through EmployeesTimeSheetId.
                        Query = "CREATE TABLE EmployeesTimeSheet (EmployeesTimeSheetId   AUTOINCREMENT Not Null Primary key,EmployeeId Number,StartDate DateTime,EndDate DateTime)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // Holds one hours column per weekday for a single project and activity
                        // within a timesheet.
                        Query = "CREATE TABLE TimeSheetHours (TimeSheetHoursId   AUTOINCREMENT Not Null Primary key,EmployeesTimeSheetId Number,ProjectId Number,ProjectActivityId Number,MondayHour Number,TuesdayHour Number,WednesdayHour Number,ThursdayHour Number,FridayHour Number,SaturdayHour Number,SundayHour Number)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE Training (TrainingId  AUTOINCREMENT Not Null Primary key,CourseName Text,CompanyId Number,DateSchedule DateTime,CoordinatorId Number,Status Text,TrainingTime Text,Location Text, Description Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE EmployeeTraining (EmployeeTrainingId AUTOINCREMENT Not Null Primary key,TrainingId Number,EmployeeId Number,Status Text)";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // ALTER statements need SMSSettings, DeviceLogs and EmployeesLeavesBalance
                        // to exist already; if one is missing or already has the column, the
                        // statement throws and the whole step rolls back.
                        Query = "ALTER TABLE SMSSettings ADD IsAllInOutPunches YesNo";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "ALTER TABLE DeviceLogs ADD SMSFlag YesNo";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // Adds two columns in a single ALTER, so both are added or neither.
                        Query = "ALTER TABLE EmployeesLeavesBalance ADD LeaveYear Number,LeaveLapse Number";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);
                    }
                    else
                    {
                        // This branch uses sized varchar(50) and varchar(500) columns, unlike the
                        // 5.7 step's varchar(255), so longer text is rejected by the database
                        // here.
                        Query = "CREATE TABLE JobTitles (JobTitleId Int identity(1,1),JobTitleName varchar(50),Description varchar(500),CONSTRAINT JobTitle_PK PRIMARY KEY (JobTitleId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE Vacancies (VacancyId Int identity(1,1),JobTitleId int,VacancyName varchar(50),HiringManagerId int,NumberOfPosition int,Description varchar(500),IsActive int,CONSTRAINT Vacancies_PK PRIMARY KEY (VacancyId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // Declares no primary key constraint in this branch, unlike the Access
                        // branch, though CandidateId is still an identity column.
                        Query = "CREATE TABLE Candidates (CandidateId Int identity(1,1),VacancyId int,CandidateStatus varchar(50),CandidateName varchar(50),Address varchar(500),City varchar(50),State varchar(50),ZipCode varchar(50),Country varchar(50),MobileNumber varchar(50),eMail varchar(50),Keywords varchar(500),Comment varchar(500),DateOfApplication DateTime,MaritialStatus varchar(50))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE Customers (CustomerId Int identity(1,1),CustomerName varchar(50),Description varchar(500),CONSTRAINT Customers_PK PRIMARY KEY (CustomerId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE Projects (ProjectId Int identity(1,1),CustomerId int,ProjectName varchar(50),ProjectAdminId int,Description varchar(500),CONSTRAINT Projects_PK PRIMARY KEY (ProjectId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE ProjectActivity (ProjectActivityId Int identity(1,1),ProjectId int,ActivityName varchar(50),Description varchar(500),CONSTRAINT ProjectActivity_PK PRIMARY KEY (ProjectActivityId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE EmployeesTimeSheet (EmployeesTimeSheetId   Int identity(1,1),EmployeeId Int,StartDate DateTime,EndDate DateTime,CONSTRAINT EmployeesTimeSheet_PK PRIMARY KEY (EmployeesTimeSheetId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // Hours are Int in this branch, so only whole hours can be stored per day.
                        Query = "CREATE TABLE TimeSheetHours (TimeSheetHoursId   Int identity(1,1),EmployeesTimeSheetId Int,ProjectId Int,ProjectActivityId Int,MondayHour Int,TuesdayHour Int,WednesdayHour Int,ThursdayHour Int,FridayHour Int,SaturdayHour Int,SundayHour Int,CONSTRAINT TimeSheetHours_PK PRIMARY KEY (TimeSheetHoursId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE Training (TrainingId Int identity(1,1),CourseName varchar(50),CompanyId int,DateSchedule DateTime,CoordinatorId int,Status varchar(50),TrainingTime varchar(50),Location varchar(50), Description varchar(500),CONSTRAINT Training_PK PRIMARY KEY (TrainingId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "CREATE TABLE EmployeeTraining (EmployeeTrainingId Int identity(1,1),TrainingId int,EmployeeId int,Status Varchar(50),CONSTRAINT EmployeeTraining_PK PRIMARY KEY (EmployeeTrainingId))";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        // Flag columns are int in this dialect where the Access branch uses YesNo.
                        Query = "ALTER TABLE SMSSettings ADD IsAllInOutPunches int";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "ALTER TABLE DeviceLogs ADD SMSFlag int";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);

                        Query = "ALTER TABLE EmployeesLeavesBalance ADD LeaveYear Int,LeaveLapse Int";
                        eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);
                    }

                    // Written inside the transaction, so 5.8 is stored only if every schema change
                    // above succeeded.
                    Query = "Update MasterSettings set Version='Pelvalio Smart Office Suite 5.8'";
                    eTime_ExecuteNonQueryWithTransaction(Query, objOleDbTransaction);
                    // Updated before Commit, on the same path as the 5.6 step.
                    objMasterDetail.Version = "Pelvalio Smart Office Suite 5.8";

                    objOleDbTransaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rolls back every statement of this step and returns the message; the finally
                    // block still runs afterwards.
                    objOleDbTransaction.Rollback();
                    return ex.Message;
                }
                finally
                {
                    // Runs after either a commit or a rollback, releasing the transaction in both
                    // cases.
                    objOleDbTransaction.Dispose();
                }
            }
            // Empty for both "not at 5.7, skipped" and "upgraded to 5.8".
            return "";
        }
        #endregion
    }
}
