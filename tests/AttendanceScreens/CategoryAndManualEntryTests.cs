/*
 * Drives the category and manual-entry screens end to end against a fresh database, then checks
 * with SQL the rows they wrote. Each screen test resets the database with
 * Screens.NewDatabaseWithEmployee, opens frmMain and clicks a menu item or button through
 * Screens.Drive, whose callback is handed each dialog that opens so it can fill that dialog in and
 * press its buttons. The Database collection groups these tests with the others that share that
 * database. The last test skips the screens and calls the data access layer directly on a month
 * log table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using pelteLin;
using Xunit;

namespace Tests.AttendanceScreens
{
    [Collection("Database")]
    public class CategoryAndManualEntryTests
    {
        [Fact]
        public void CategoryAddedThenEditedThroughMasterCategoryIsStoredWithTheEditedValues()
        {
            Screens.NewDatabaseWithEmployee();
            frmMain main = new frmMain();
            main.Show();
            // The callback runs for frmCategory and then for each frmAddEditCategory it opens:
            // first from btn_Add, where CategoryId is 0, then from btn_Edit on the newly added
            // row, where CategoryId is not 0.
            Screens.Drive(() => Screens.Field<ToolStripMenuItem>(main, "categoryToolStripMenuItem").PerformClick(), dialog =>
            {
                if (dialog is frmCategory)
                {
                    Screens.Control<Button>(dialog, "btn_Add").PerformClick();
                    DataGridView grid = Screens.Control<DataGridView>(dialog, "DG_Category");
                    // The added category is the grid's last row.
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["CategoryName"];
                    Screens.Control<Button>(dialog, "btn_Edit").PerformClick();
                }
                else if (dialog is frmAddEditCategory frmEdit)
                {
                    // Added with a Min OT of 30 and a round-off of 30 minutes, then renamed; the
                    // edit keeps the Min OT and the round-off it loads.
                    if (frmEdit.CategoryId == 0)
                    {
                        Screens.Control<MaskedTextBox>(dialog, "txt_MinOT").Text = "30";
                        Screens.Control<ComboBox>(dialog, "drp_RoundOff").SelectedItem = "30";
                    }
                    Screens.Control<TextBox>(dialog, "txt_CategotyName").Text = frmEdit.CategoryId == 0 ? "Day Staff" : "Night Staff";
                    Screens.Control<TextBox>(dialog, "txt_ShortName").Text = frmEdit.CategoryId == 0 ? "DS" : "NS";
                    Screens.Control<Button>(dialog, "btn_Save").PerformClick();
                }
            });
            main.Hide();

            // Ordered by CategoryId, the seeded category comes first with an empty MinOT, which
            // leaves the trailing space. The added row appears once and renamed, so the edit
            // updated it instead of inserting a second row.
            Assert.Equal(new[] { "Category CAT ", "Night Staff NS 30" }, Screens.Select("select CategoryName, CategorySName, MinOT from Categories where RecordStatus=1 order by CategoryId")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]));
            // The round-off chosen when adding must survive the edit, which did not set
            // drp_RoundOff again.
            Assert.Equal("30", Screens.Select("select RoundOffToNearest from Categories where CategoryName='Night Staff'").Rows[0][0]);
        }

        [Fact]
        public void CategoryWithNonNumericDailyHrsDurationIsRefusedWithAMessageAndNotSaved()
        {
            Screens.NewDatabaseWithEmployee();
            Exception saveError = null;
            frmMain main = new frmMain();
            main.Show();
            // Drive returns the text of each message box shown while it ran, which is searched
            // below.
            List<string> texts = Screens.Drive(() => Screens.Field<ToolStripMenuItem>(main, "categoryToolStripMenuItem").PerformClick(), dialog =>
            {
                if (dialog is frmCategory)
                    Screens.Control<Button>(dialog, "btn_Add").PerformClick();
                else if (dialog is frmAddEditCategory)
                {
                    Screens.Control<TextBox>(dialog, "txt_CategotyName").Text = "Day Staff";
                    Screens.Control<TextBox>(dialog, "txt_ShortName").Text = "DS";
                    Screens.Control<MaskedTextBox>(dialog, "txt_MinOT").Text = "30";
                    Screens.Control<TextBox>(dialog, "txt_DailyHrsDuration").Text = "abc";
                    // Recorded here so that a throwing Save still lets the dialog close.
                    saveError = Record.Exception(() => Screens.Control<Button>(dialog, "btn_Save").PerformClick());
                }
            });
            main.Hide();

            // Bad input must give a message, not an exception out of btn_Save.
            Assert.Null(saveError);
            Assert.Contains(texts, text => text.Contains("Please enter 'Daily Hrs Duration' as a valid numeric value."));
            // Only the seeded category remains, so the refused entry wrote nothing.
            Assert.Equal(1, Screens.Select("select * from Categories").Rows.Count);
        }

        [Fact]
        public void ManualPunchesForTwoEmployeesEnteredFromDeviceLogsLandInTheMonthsLogTable()
        {
            Screens.NewDatabaseWithEmployee();
            // A second employee with device code 102 beside the seeded 101, so the manual entry
            // must write one punch for each.
            Screens.Sql("insert into Employees(EmployeeCode,StringCode,NumericCode,EmployeeName,EmployeeCodeInDevice,CompanyId,DepartmentId,CategoryId,Gender,DOJ,DOR,Status,ShiftType,RecordStatus) values('E102','E',102,'Ravi','102',1,1,1,'Male',#2020-01-01#,#3000-01-01#,'Working','Single Shift in a Day',1)");
            frmMain main = new frmMain();
            main.Show();
            Screens.Field<ToolStripButton>(main, "toolStripButton_DeviceLogs").PerformClick();
            // Device logs opens as an MDI child of main, not as a modal dialog, so it is found
            // among MdiChildren.
            Form frmLogs = main.MdiChildren.OfType<frmEmployeeDeviceLogs>().Single();
            Screens.Drive(() => Screens.Control<Button>(frmLogs, "btn_ManualEntry").PerformClick(), dialog =>
            {
                if (dialog is frmAssignEmployeeManualEntry)
                {
                    Screens.Control<DateTimePicker>(dialog, "dtp_FromDate").Value = new DateTime(2025, 3, 4);
                    Screens.Control<DateTimePicker>(dialog, "dtp_ToDate").Value = new DateTime(2025, 3, 4);
                    Screens.Control<DateTimePicker>(dialog, "dtp_Time").Value = new DateTime(2025, 3, 4, 9, 30, 0);
                    // Checking chk_Emp on every row selects both employees for the entry.
                    foreach (DataGridViewRow row in Screens.Control<DataGridView>(dialog, "DG_Employee").Rows)
                        row.Cells["chk_Emp"].Value = true;
                    Screens.Control<Button>(dialog, "btn_AssignManualEntry").PerformClick();
                }
            });
            frmLogs.Close();
            main.Hide();

            // Punches dated 4 March 2025 land in DeviceLogs_3_2025, the table for month 3 of 2025.
            // Each has direction in and DeviceId 5, as the manual entry writes them.
            Assert.Equal(new[] { "101 09:30 in 5", "102 09:30 in 5" }, Screens.Select("select UserId, LogDate, Direction, DeviceId from DeviceLogs_3_2025 order by UserId")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + Convert.ToDateTime(r[1]).ToString("HH:mm") + " " + r[2] + " " + r[3]));
        }

        [Fact]
        public void WebDeviceLogsOfTheMonthTableAreListedByAFilterNamingTheLogTable()
        {
            Screens.NewDatabaseWithEmployee();
            // The raw log goes into DeviceLogs, and TransferLogstoMonthWiseTable then moves it
            // into the March 2025 month table.
            Screens.Sql("insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection) values(#2025-03-05#,1,'101',#2025-03-04 09:00#,'in','in')");
            new pelteLin_Library.Data_Access_Layler.MigrationDAL().TransferLogstoMonthWiseTable();
            pelteLin_Library.Data_Access_Layler.DataGridDAL objDAL = new pelteLin_Library.Data_Access_Layler.DataGridDAL();

            // March 2025 alone, then December 2024 to March 2025.
            foreach (string[] request in new[] { new[] { "WebDeviceLog", "2025-03-01" }, new[] { "BackupWebDeviceLog", "2025-03-01" }, new[] { "WebDeviceLog", "2024-12-01" } })
                Assert.Equal(new object[] { "101" }, objDAL.getDataGridRecordsWithMaxRecords(request[0], "DeviceLogs.UserId='101'", 0, request[1], "2025-03-31").Rows.Cast<System.Data.DataRow>().Select(r => r["UserId"]));
        }
    }
}
