/*
 * Tests the database settings screen, the migration screen's import from a third-party database,
 * and two data-access routines that the import depends on. The settings test snapshots
 * DatabaseSettings.txt from the output folder, saves through the form and compares the file with
 * the snapshot. Each import test starts with Screens.NewDatabaseWithEmployee and then calls
 * Migrate. Migrate writes a source script made of the base schema plus the test's rows, fills in
 * the migration form, presses Import and waits for the background worker to finish. The tests then
 * search the returned dialog texts or read tables of the program's own database back with
 * Screens.Select.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pelteLin;
using pelteLin_Library.Data_Access_Layler;
using Xunit;

namespace Tests.AttendanceScreens
{
    /// <summary>
    /// DatabaseSettings.txt as the settings screen writes it, and the migration screen's import
    /// into the program's own database.
    /// </summary>
    [Collection("Database")]
    public class DatabaseSettingsTests
    {
        /// <summary>
        /// Saving without editing anything must reproduce the file exactly, so any line the form
        /// drops, reorders or reformats on save fails the comparison.
        /// </summary>
        [Fact]
        public void SettingsScreenSavesTheTenLinesTheProgramReads()
        {
            // The file is read before the form is created, so the snapshot holds the shipped
            // content and not whatever the form writes.
            string strSettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseSettings.txt");
            string[] strShipped = File.ReadAllLines(strSettingsFile);

            // Show raises the form's Load event, so whatever the form reads on load is in place
            // before the save; the using block then disposes the form.
            using (frm_DatabaseSettings frm = new frm_DatabaseSettings())
            {
                frm.Show();
                // Button.PerformClick raises Click only when the button can be selected, which
                // needs a visible form and is another reason for the Show above.
                Screens.Field<Button>(frm, "btn_Save").PerformClick();
            }

            // The count guards the snapshot itself: a shipped file with other than ten lines fails
            // here even if the save leaves it unchanged.
            Assert.Equal(10, strShipped.Length);
            // Assert.Equal compares the two string arrays element by element, so a changed, added
            // or lost line all fail.
            Assert.Equal(strShipped, File.ReadAllLines(strSettingsFile));
        }

        /// <summary>
        /// Two employees and four punches in February and March: the import must bring both
        /// employees in, add rows to the February table that already exists, and create the March
        /// table.
        /// </summary>
        [Fact]
        public void EveryPunchOfAThirdPartyDatabaseLandsInItsMonthTable()
        {
            Screens.NewDatabaseWithEmployee();
            // Our February table exists, March's does not.
            Screens.Sql("select * into DeviceLogs_2_2025 from DeviceLogs where DeviceLogId=0");
            // The source: the base schema's tables, with the same masters, E101 and a new E102, a
            // terminal and their punches in February and March.
            List<string> texts = Migrate(@"
INSERT INTO Companies (CompanyFName, CompanySName, RecordStatus) VALUES ('Company', 'C1', 1);
INSERT INTO Departments (DepartmentFName, DepartmentSName, CompanyId, RecordStatus) VALUES ('Department', 'D1', 1, 1);
INSERT INTO Categories (CategoryName, CategorySName, RecordStatus) VALUES ('Category', 'CAT', 1);
INSERT INTO Employees (EmployeeCode, EmployeeName, EmployeeCodeInDevice, CompanyId, DepartmentId, CategoryId, DOJ, DOC, DOR, DOB, Status, RecordStatus) VALUES ('E101', 'Asha', '101', 1, 1, 1, #2020-01-01#, #2020-01-01#, #3000-01-01#, #1990-01-01#, 'Working', 1);
INSERT INTO Employees (EmployeeCode, EmployeeName, EmployeeCodeInDevice, CompanyId, DepartmentId, CategoryId, DOJ, DOC, DOR, DOB, Status, RecordStatus) VALUES ('E102', 'Ravi', '102', 1, 1, 1, #2020-01-01#, #2020-01-01#, #3000-01-01#, #1990-01-01#, 'Working', 1);
INSERT INTO Devices (DeviceFName, DeviceSName, DeviceDirection) VALUES ('Gate', 'G1', 'in');
INSERT INTO DeviceLogs (DownloadDate, DeviceId, UserId, LogDate, Direction, AttDirection) VALUES (#2025-03-31#, 6, '101', #2025-02-03 09:00#, 'in', 'in');
INSERT INTO DeviceLogs (DownloadDate, DeviceId, UserId, LogDate, Direction, AttDirection) VALUES (#2025-03-31#, 6, '102', #2025-02-03 09:05#, 'in', 'in');
INSERT INTO DeviceLogs (DownloadDate, DeviceId, UserId, LogDate, Direction, AttDirection) VALUES (#2025-03-31#, 6, '101', #2025-03-03 09:00#, 'in', 'in');
INSERT INTO DeviceLogs (DownloadDate, DeviceId, UserId, LogDate, Direction, AttDirection) VALUES (#2025-03-31#, 6, '102', #2025-03-03 09:05#, 'in', 'in');
");

            // Listed joins the first column of every row with single spaces, so the rows E101 and
            // E102 become "E101 E102". The ORDER BY in each query fixes that order.
            Func<string, string> Listed = strSql => string.Join(" ", Screens.Select(strSql).Rows.Cast<DataRow>().Select(r => r[0]));
            // Migrate returns every dialog text it met, so success is searched for in any of them
            // rather than in one message.
            Assert.Contains(texts, text => text.Contains("Completed Successfully"));
            // E101 is already in the new database, so exactly two codes here means the import
            // matched that employee instead of adding it a second time, and added E102.
            Assert.Equal("E101 E102", Listed("select EmployeeCode from Employees order by EmployeeCode"));
            // DeviceLogs_2_2025 was created empty above, so both February punches must have been
            // appended to an existing month table.
            Assert.Equal("101 102", Listed("select UserId from DeviceLogs_2_2025 order by UserId"));
            // No March table existed before the import, so this query only returns rows if the
            // import created DeviceLogs_3_2025 for the March punches.
            Assert.Equal("101 102", Listed("select UserId from DeviceLogs_3_2025 order by UserId"));
        }

        /// <summary>
        /// Imports employees and punches from a source database of the base schema plus
        /// strSourceRows through the migration screen; returns the texts of the dialogs met.
        /// </summary>
        private static List<string> Migrate(string strSourceRows, string strAlsoChecked = null)
        {
            // A new Guid gives each call its own script name under the temp Screens folder, so
            // parallel or repeated runs do not write over one another's source.
            string strSource = Path.Combine(Path.GetTempPath(), "Screens", Guid.NewGuid().ToString("N") + ".sql");
            // The test rows are appended after the base schema script, so they run once its tables
            // exist. Each caller's verbatim string begins with a line break, which keeps the first
            // INSERT off the schema's last line.
            File.WriteAllText(strSource, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartOffice.sql")) + strSourceRows);

            // error stays null unless RunWorkerCompleted reports an exception.
            Exception error = null;
            List<string> texts;
            using (MigrationeThirdPartyFormat frm = new MigrationeThirdPartyFormat())
            {
                frm.Show();
                Screens.Control<ComboBox>(frm, "drp_DatabaseType").SelectedItem = "MS Access";
                // The file box gets the script's path with the extension changed to .mdb, not the
                // .sql path written above.
                Screens.Control<TextBox>(frm, "txt_FilePath").Text = Path.ChangeExtension(strSource, ".mdb");
                // Employees and device logs are ticked on every call; a caller can tick one more
                // box by its control name through strAlsoChecked.
                Screens.Control<CheckBox>(frm, "chk_Employee").Checked = true;
                Screens.Control<CheckBox>(frm, "chk_DeviceLogs").Checked = true;
                if (strAlsoChecked != null)
                    Screens.Control<CheckBox>(frm, strAlsoChecked).Checked = true;
                // The worker is fetched before Import is pressed, so the completion handler is
                // attached before any work can finish.
                BackgroundWorker worker = Screens.Field<BackgroundWorker>(frm, "backgroundWorker1");
                // BackgroundWorker passes an exception thrown in DoWork to RunWorkerCompleted as
                // e.Error instead of throwing it, so capturing it here is how the test sees a
                // failure on the worker thread.
                worker.RunWorkerCompleted += (s, e) => error = e.Error;
                // The texts that Screens.Drive returns are what each caller searches for its
                // success or error messages.
                texts = Screens.Drive(() =>
                {
                    Screens.Control<Button>(frm, "btn_Import").PerformClick();
                    // IsBusy turns false only when the completion posted to this thread's message
                    // queue is processed, so the loop pumps messages every 10 ms. It stops after
                    // two minutes; if the worker is still busy then, error can still be null, and
                    // the caller's text assertions are what catch the unfinished import.
                    for (DateTime end = DateTime.Now.AddMinutes(2); worker.IsBusy && DateTime.Now < end; System.Threading.Thread.Sleep(10))
                        Application.DoEvents();
                });
            }
            // A worker exception fails the test here, before any caller looks at the texts.
            Assert.Null(error);
            return texts;
        }

        /// <summary>
        /// The source holds only E102 and leaves out DOB, which every other source row fills. The
        /// import must name that employee instead of reporting success.
        /// </summary>
        [Fact]
        public void ThirdPartyEmployeeThatIsNotImportedIsReportedInsteadOfSuccess()
        {
            Screens.NewDatabaseWithEmployee();
            // E102 has no date of birth.
            List<string> texts = Migrate(@"
INSERT INTO Companies (CompanyFName, CompanySName, RecordStatus) VALUES ('Company', 'C1', 1);
INSERT INTO Departments (DepartmentFName, DepartmentSName, CompanyId, RecordStatus) VALUES ('Department', 'D1', 1, 1);
INSERT INTO Categories (CategoryName, CategorySName, RecordStatus) VALUES ('Category', 'CAT', 1);
INSERT INTO Employees (EmployeeCode, EmployeeName, EmployeeCodeInDevice, CompanyId, DepartmentId, CategoryId, DOJ, DOC, DOR, Status, RecordStatus) VALUES ('E102', 'Ravi', '102', 1, 1, 1, #2020-01-01#, #2020-01-01#, #3000-01-01#, 'Working', 1);
");

            // Both conditions are needed: the failure must be reported, and no success message may
            // appear beside it.
            Assert.DoesNotContain(texts, text => text.Contains("Completed Successfully"));
            // The failing employee is named in the form "EmployeeCode-E102".
            Assert.Contains(texts, text => text.Contains("EmployeeCode-E102"));
        }

        /// <summary>
        /// The source adds leave columns and a LeaveEntries table to the base schema, then one
        /// approved day of a new leave type. The leave entries box is ticked through Migrate's
        /// second argument.
        /// </summary>
        [Fact]
        public void ThirdPartyLeaveThatIsRefusedIsReportedInsteadOfSuccess()
        {
            Screens.NewDatabaseWithEmployee();
            // A day of marriage leave (a type new here, no negative balance) of E101, who has no balance of it.
            List<string> texts = Migrate(@"
ALTER TABLE LeaveTypes ADD COLUMN LeaveTypeFName Text, LeaveTypeSName Text, IsAllowNegativeBalance Number;
CREATE TABLE LeaveEntries (LeaveEntryId AUTOINCREMENT Not Null Primary key, EmployeeId Number, LeaveTypeId Number, LeaveStatus Text(50), FromDate DateTime, ToDate DateTime, IsApproved Number, ApprovedBy Text(50), Remarks Text(255), LastModifiedBy Text(50));
INSERT INTO Companies (CompanyFName, CompanySName, RecordStatus) VALUES ('Company', 'C1', 1);
INSERT INTO Departments (DepartmentFName, DepartmentSName, CompanyId, RecordStatus) VALUES ('Department', 'D1', 1, 1);
INSERT INTO Categories (CategoryName, CategorySName, RecordStatus) VALUES ('Category', 'CAT', 1);
INSERT INTO Employees (EmployeeCode, EmployeeName, EmployeeCodeInDevice, CompanyId, DepartmentId, CategoryId, DOJ, DOC, DOR, DOB, Status, RecordStatus) VALUES ('E101', 'Asha', '101', 1, 1, 1, #2020-01-01#, #2020-01-01#, #3000-01-01#, #1990-01-01#, 'Working', 1);
INSERT INTO LeaveTypes (LeaveTypeFName, LeaveTypeSName, YearlyLimit, RecordStatus, IsAllowNegativeBalance) VALUES ('Marriage Leave', 'ML', 3, 1, 0);
INSERT INTO LeaveEntries (EmployeeId, LeaveTypeId, LeaveStatus, FromDate, ToDate, IsApproved) VALUES (1, 1, 'FullDay', #2025-03-04#, #2025-03-04#, 1);
", "chk_LeaveEntries");

            Assert.DoesNotContain(texts, text => text.Contains("Completed Successfully"));
            // The refusal must name the employee by code, in the form "Employee-E101".
            Assert.Contains(texts, text => text.Contains("No Leave Balance for Employee-E101"));
        }

        /// <summary>
        /// The import meets a month whose attendance is locked and must report it instead of
        /// success.
        /// </summary>
        [Fact]
        public void ThirdPartyOutdoorEntryInALockedMonthIsReportedInsteadOfSuccess()
        {
            Screens.NewDatabaseWithEmployee();
            // A February 2025 payroll month with IsAttendanceLocked set to 1 covers the 3 February
            // outdoor entry in the source.
            Screens.Sql("insert into PRoll_Month(PayrollMonth,PayrollBeginDate,PayrollEndDate,SalaryCalendayDays,IsAttendanceLocked) values(#2025-02-01#,#2025-02-01#,#2025-02-28#,28,1)");
            // An approved outdoor day of E101 in February, whose attendance is locked here.
            List<string> texts = Migrate(@"
CREATE TABLE SpecialEntries (SpecialEntryId AUTOINCREMENT Not Null Primary key, EmployeeId Number, Duration Number, FromDate DateTime, ToDate DateTime, BeginTime Text(50), EndTime Text(50), IsApproved Number, ApprovedBy Text(50), Remarks Text(255), LastModifiedBy Text(50));
INSERT INTO Companies (CompanyFName, CompanySName, RecordStatus) VALUES ('Company', 'C1', 1);
INSERT INTO Departments (DepartmentFName, DepartmentSName, CompanyId, RecordStatus) VALUES ('Department', 'D1', 1, 1);
INSERT INTO Categories (CategoryName, CategorySName, RecordStatus) VALUES ('Category', 'CAT', 1);
INSERT INTO Employees (EmployeeCode, EmployeeName, EmployeeCodeInDevice, CompanyId, DepartmentId, CategoryId, DOJ, DOC, DOR, DOB, Status, RecordStatus) VALUES ('E101', 'Asha', '101', 1, 1, 1, #2020-01-01#, #2020-01-01#, #3000-01-01#, #1990-01-01#, 'Working', 1);
INSERT INTO SpecialEntries (EmployeeId, Duration, FromDate, ToDate, BeginTime, EndTime, IsApproved) VALUES (1, 540, #2025-02-03#, #2025-02-03#, '09:00', '18:00', 1);
", "chk_SpecialEntries");

            Assert.DoesNotContain(texts, text => text.Contains("Completed Successfully"));
            // The locked-month message must reach one of the dialogs shown during the import.
            Assert.Contains(texts, text => text.Contains("Attendance has been locked"));
        }

        /// <summary>
        /// Calls the data-access method directly, with all values as strings and numbers in a
        /// Hashtable, to check that the quote in Remarks does not stop the punches from being
        /// written.
        /// </summary>
        [Fact]
        public void ApprovedOutdoorEntryWithAnApostropheInItsRemarksStillGetsItsInAndOutPunches()
        {
            Screens.NewDatabaseWithEmployee();

            // As the third-party import hands each approved outdoor entry over.
            new EmployeeSpecialEntryDAL().AssignEmployeeSpecialEntry(new Hashtable { { "EmployeeSpecialEntryId", 0 }, { "EmployeeId", "1" }, { "Duration", "540" },
                { "SpecialEntryDate", "2025-02-03" }, { "ToDate", "2025-02-03" }, { "BeginTime", "09:00" }, { "EndTime", "18:00" }, { "IsApproved", 1 }, { "ApprovedBy", "smart" },
                { "Remarks", "Client's site" }, { "LastModifiedBy", "smart" }, { "OutDoorType", "Official" }, { "LastModifiedDate", "2025-02-03 10:00:00" },
                { "AppliedDate", "2025-02-03 10:00" }, { "ApplicableSession", "All" }, { "ODApplicationStatus", "Approved" } }, "");

            // The approved 09:00 to 18:00 outdoor day must add exactly two rows for user 101 under
            // DeviceId 2, one for each end of the day.
            Assert.Equal(2, Screens.Select("select * from DeviceLogs where DeviceId=2 and UserId='101'").Rows.Count);
        }

        [Fact]
        public void TransferMovesEachLogOfTheMonthOnceIntoItsMonthTableNullsKept()
        {
            Screens.NewDatabaseWithEmployee();
            // The first log fills every column, with AttDirection and AlternateAttDirection
            // different from Direction, so the copy is shown to keep each one apart.
            Screens.Sql("insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection,AlternateAttDirection,Duration,IsApproved) values(#2025-04-30#,1,'101',#2025-04-01 09:00#,'in','out','alt',5,1)");
            // The second log leaves Duration and IsApproved null, so the test shows that the nulls
            // survive the move.
            Screens.Sql("insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection,AlternateAttDirection) values(#2025-04-30#,1,'101',#2025-04-01 18:00#,'out','in','alt')");
            // The third log belongs to another user on another day and has Duration 0, so a zero
            // is told apart from a null.
            Screens.Sql("insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection,AlternateAttDirection,Duration,IsApproved) values(#2025-04-30#,1,'102',#2025-04-02 09:00#,'in','in','in',0,1)");

            // The transfer reads the April logs from DeviceLogs and must write them to
            // DeviceLogs_4_2025.
            new MigrationDAL().TransferLogstoMonthWiseTable();

            // Each row is flattened to pipe-separated text with the date cut to minutes. DBNull
            // joins as an empty string, so the 18:00 row ends in two bars. Exactly three rows in
            // LogDate order show that each log was copied once.
            Assert.Equal(new[] { "101|2025-04-01 09:00|in|out|alt|5|1", "101|2025-04-01 18:00|out|in|alt||", "102|2025-04-02 09:00|in|in|in|0|1" },
                Screens.Select("select UserId, LogDate, Direction, AttDirection, AlternateAttDirection, Duration, IsApproved from DeviceLogs_4_2025 order by LogDate").Rows.Cast<DataRow>()
                    .Select(r => string.Join("|", r[0], Convert.ToDateTime(r[1]).ToString("yyyy-MM-dd HH:mm"), r[2], r[3], r[4], r[5], r[6])));
            // DeviceLogs must be empty afterward, so a transfer that copied the rows without
            // removing them fails here.
            Assert.Equal(0, Screens.Select("select * from DeviceLogs").Rows.Count);
        }

        [Fact]
        public void TransferMovesTheLastMonthsLogsWhenTheyFallOnAnEarlierDayThanTheFirstLog()
        {
            // The January log falls on the 20th and the February log on the 10th, an earlier day
            // of the month than the first log's.
            Screens.NewDatabaseWithEmployee();
            Screens.Sql("insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection) values(#2025-02-28#,1,'101',#2025-01-20 09:00#,'in','in')");
            Screens.Sql("insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection) values(#2025-02-28#,1,'101',#2025-02-10 09:00#,'in','in')");

            new MigrationDAL().TransferLogstoMonthWiseTable();

            // Single also fails if the January log lands in the February table beside the February
            // one.
            Assert.Equal(new DateTime(2025, 2, 10, 9, 0, 0), Convert.ToDateTime(Screens.Select("select LogDate from DeviceLogs_2_2025").Rows.Cast<DataRow>().Single()[0]));
            // Both logs must have left DeviceLogs, including the January one that went to its own
            // month table.
            Assert.Equal(0, Screens.Select("select * from DeviceLogs").Rows.Count);
        }
    }
}
