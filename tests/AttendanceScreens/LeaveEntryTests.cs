/*
 * Tests leave entry through the entries list, the assign dialog, the leave summary and
 * EmployeeLeaveEntryDAL called directly, each against a new database in which employee 1 is E101.
 * Tests seed leave types, balances, entries and approval rows with SQL, act through a form or a
 * DAL method, and then compare messages, grid cells and EmployeesLeavesBalance rows. Balances are
 * counted in days: a leave of 4 to 5 March takes 2 days, and a leave that is cut or deleted gives
 * back the days it no longer covers. AssignLeave is the shared helper that fills
 * frmAssignEmployeeLeaveEntry for the first employee and returns the message shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using pelteLin;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using TorroTec;
using Xunit;

namespace Tests.AttendanceScreens
{
    [Collection("Database")]
    public class LeaveEntryTests
    {
        [Fact]
        public void LeaveAssignedFromTheEntriesScreenIsSavedAndListed()
        {
            Screens.NewDatabaseWithEmployee();
            // The first login's upgrade steps add the leave types; CL is one of them.
            int LeaveTypeId = Convert.ToInt32(Screens.Select("select LeaveTypeId from LeaveTypes where LeaveTypeCode='CL'").Rows[0][0]);
            // A 2025 balance of 10 CL days leaves room for the two days asked, and the last
            // assertion expects 8 afterward.
            Screens.Sql("insert into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(1," + LeaveTypeId + ",10,2025)");

            string message = "";
            string listed;
            using (frmEmployeeLeaveEntries frmList = new frmEmployeeLeaveEntries())
            {
                frmList.Show();
                // The list's date range covers all of March, so the new 4 to 5 March entry falls
                // inside it when the grid is read.
                Screens.Control<DateTimePicker>(frmList, "dtp_FromDate").Value = new DateTime(2025, 3, 1);
                Screens.Control<DateTimePicker>(frmList, "dtp_ToDate").Value = new DateTime(2025, 3, 31);

                // One callback handles the assign dialog and then frm_MessageBox, so message is
                // set only if that message box appears.
                Screens.Drive(() => Screens.Field<ToolStripButton>(frmList, "toolStripButton1").PerformClick(), dialog =>
                {
                    if (dialog is frmAssignEmployeeLeaveEntry)
                    {
                        // SelectedValue is set to the leave type id read above, not to a display
                        // text.
                        Screens.Control<ComboBox>(dialog, "drp_LeaveType").SelectedValue = LeaveTypeId;
                        Screens.Control<DateTimePicker>(dialog, "dtp_FromDate").Value = new DateTime(2025, 3, 4);
                        Screens.Control<DateTimePicker>(dialog, "dtp_ToDate").Value = new DateTime(2025, 3, 5);
                        // Only the first employee row is ticked, through its chk_Emp check-box
                        // cell.
                        Screens.Control<DataGridView>(dialog, "DG_Employee").Rows[0].Cells["chk_Emp"].Value = true;
                        Screens.Control<Button>(dialog, "btn_AssignLeave").PerformClick();
                    }
                    else if (dialog is frm_MessageBox)
                    {
                        message = Screens.Control<TextBox>(dialog, "txt_Message").Text;
                    }
                });
                // Single fails unless exactly one leave entry is listed for March.
                DataGridViewRow row = Screens.Control<DataGridView>(frmList, "DG_EmployeeLeaveEntry").Rows.Cast<DataGridViewRow>().Single();
                listed = row.Cells["EmployeeCode"].Value + " " + row.Cells["LeaveTypeCode"].Value + " " + row.Cells["TotalLeaveDays"].Value;
            }

            Assert.Contains("Leave Assigned Successfully for Employee-E101", message);
            // 4 and 5 March: both days count, as they do in the balance.
            Assert.Equal("E101 CL 2", listed);
            // 10 - 2 = 8: the balance row drops by the two days listed.
            Assert.Equal(8.0, Convert.ToDouble(Screens.Select("select LeaveBalance from EmployeesLeavesBalance where EmployeeId=1").Rows[0][0]));
        }

        /// <summary>Assigns the leave to the first employee on frmAssignEmployeeLeaveEntry; returns the message shown.</summary>
        private static string AssignLeave(int LeaveTypeId, DateTime FromDate, DateTime ToDate)
        {
            // Every dialog that the click raises is read through its txt_Message box, so message
            // ends up with the text of the last one.
            string message = "";
            using (frmAssignEmployeeLeaveEntry frm = new frmAssignEmployeeLeaveEntry())
            {
                // The dialog is shown before its controls are set, so the values are not
                // overwritten by whatever the form fills in when it loads.
                frm.Show();
                Screens.Control<ComboBox>(frm, "drp_LeaveType").SelectedValue = LeaveTypeId;
                Screens.Control<DateTimePicker>(frm, "dtp_FromDate").Value = FromDate;
                Screens.Control<DateTimePicker>(frm, "dtp_ToDate").Value = ToDate;
                Screens.Control<DataGridView>(frm, "DG_Employee").Rows[0].Cells["chk_Emp"].Value = true;
                // The assign button is clicked inside Screens.Drive, which passes each dialog it
                // raises to the callback.
                Screens.Drive(() => Screens.Control<Button>(frm, "btn_AssignLeave").PerformClick(), dialog => message = Screens.Control<TextBox>(dialog, "txt_Message").Text);
            }
            return message;
        }

        [Fact]
        public void LeaveRefusedForWantOfBalanceLeavesTheLeaveItWouldHaveReplaced()
        {
            Screens.NewDatabaseWithEmployee();
            // An approved CL on 4 and 5 March; PL, which may not go below zero, has 1 day left.
            Screens.Sql("insert into EmployeeLeaveEntries(EmployeeId,LeaveTypeId,LeaveDate,ToDate,LeaveStatus,IsApproved) select 1,LeaveTypeId,#2025-03-04#,#2025-03-05#,'1',1 from LeaveTypes where LeaveTypeCode='CL'");
            Screens.Sql("update LeaveTypes set IsAllowNegativeBalance=0 where LeaveTypeCode='PL'");
            int LeaveTypeId = Convert.ToInt32(Screens.Select("select LeaveTypeId from LeaveTypes where LeaveTypeCode='PL'").Rows[0][0]);
            // PL has a balance of 1 day and may not go below zero.
            Screens.Sql("insert into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(1," + LeaveTypeId + ",1,2025)");

            // PL for 4 and 5 March needs 2 days against a balance of 1, so the assignment must be
            // refused.
            Assert.Contains("No more leaves are available for this leave type for Employee-E101", AssignLeave(LeaveTypeId, new DateTime(2025, 3, 4), new DateTime(2025, 3, 5)));
            // The CL entry must survive with its original dates; a refusal that had already
            // removed or trimmed the CL it overlaps fails this string.
            Assert.Equal("CL 2025-03-04 2025-03-05", string.Join(" ", Screens.Select("select LeaveTypeCode,LeaveDate,ToDate from EmployeeLeaveEntries inner join LeaveTypes on EmployeeLeaveEntries.LeaveTypeId=LeaveTypes.LeaveTypeId").Rows.Cast<System.Data.DataRow>()
                .Select(r => r[0] + " " + Convert.ToDateTime(r[1]).ToString("yyyy-MM-dd") + " " + Convert.ToDateTime(r[2]).ToString("yyyy-MM-dd"))));
        }

        [Fact]
        public void ApprovedLeaveCutByANewOneGivesBackTheDayItNoLongerCovers()
        {
            Screens.NewDatabaseWithEmployee();
            // An approved CL from 3 to 5 March, already taken from the 10 days of CL.
            int LeaveTypeId = Convert.ToInt32(Screens.Select("select LeaveTypeId from LeaveTypes where LeaveTypeCode='CL'").Rows[0][0]);
            // The approved CL covers three days, 3 to 5 March.
            Screens.Sql("insert into EmployeeLeaveEntries(EmployeeId,LeaveTypeId,LeaveDate,ToDate,LeaveStatus,IsApproved) values(1," + LeaveTypeId + ",#2025-03-03#,#2025-03-05#,'1',1)");
            // 10 - 3 = 7 days are left for 2025.
            Screens.Sql("insert into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(1," + LeaveTypeId + ",7,2025)");

            // The new CL overlaps the old one on 5 March. The old entry is cut to 3 and 4 March,
            // which gives 1 day back (7 + 1 = 8), and the two new days are then taken (8 - 2 = 6).
            AssignLeave(LeaveTypeId, new DateTime(2025, 3, 5), new DateTime(2025, 3, 6));

            // 3 and 4 March stay, 5 and 6 March are the new leave: 4 days of the 10.
            Assert.Equal(6.0, Convert.ToDouble(Screens.Select("select LeaveBalance from EmployeesLeavesBalance where EmployeeId=1").Rows[0][0]));
        }

        [Fact]
        public void MigratedLeaveOfAnEmployeeWithNoBalanceRowIsSaved()
        {
            Screens.NewDatabaseWithEmployee();
            // CL allows 10 days a year; E101 has no balance row for 2025.
            int LeaveTypeId = Convert.ToInt32(Screens.Select("select LeaveTypeId from LeaveTypes where LeaveTypeCode='CL'").Rows[0][0]);
            // The entry carries one id and one code in its ArrayLists, with dates as yyyy-MM-dd
            // strings, and it is already approved.
            EmployeeLeaveEntry objLeave = new EmployeeLeaveEntry { EmployeeIds = new System.Collections.ArrayList { "1" }, EmployeeCodes = new System.Collections.ArrayList { "E101" }, LeaveTypeId = LeaveTypeId, LeaveDate = "2025-03-04", ToDate = "2025-03-05", LeaveStatus = "1", IsApproved = 1 };

            // The migration variant is called directly, with no form involved, and its message is
            // returned.
            string message = new EmployeeLeaveEntryDAL().AssignEmployeeLeaveEntryForMigration(objLeave, "");

            Assert.Contains("Leave Assigned Successfully for Employee-E101", message);
            // Exactly one entry must be saved with the requested dates, even though no balance row
            // existed.
            Assert.Equal(1, Screens.Select("select * from EmployeeLeaveEntries where EmployeeId=1 and LeaveDate=#2025-03-04# and ToDate=#2025-03-05#").Rows.Count);
            // With no 2025 row beforehand, one must be created: 10 yearly days minus the 2 taken
            // gives 8.
            Assert.Equal(8.0, Convert.ToDouble(Screens.Select("select LeaveBalance from EmployeesLeavesBalance where EmployeeId=1 and LeaveYear=2025").Rows[0][0]));
        }

        [Fact]
        public void LeaveWithALaterEndDateMovesItsApprovalRowsToTheNewDates()
        {
            Screens.NewDatabaseWithEmployee();
            // A CL from 4 to 5 March waits for role group 1; it is changed to end on 6 March.
            Screens.Sql("insert into EmployeeLeaveEntryApprovals(LeaveTypeId,EmployeeId,LeaveFromDate,ToDate,RoleGroupId,IsApproved) values(1,1,#2025-03-04#,#2025-03-05#,1,0)");
            // OlderFromDate and OlderToDate match the row inserted above; LeaveDate and ToDate
            // carry the new range.
            EmployeeLeaveEntry objLeave = new EmployeeLeaveEntry { EmployeeIds = new System.Collections.ArrayList { "1" }, LeaveTypeId = 1, LeaveDate = "2025-03-04", ToDate = "2025-03-06", OlderFromDate = "2025-03-04", OlderToDate = "2025-03-05" };

            new EmployeeLeaveEntryDAL().AssignEmployeeLeaveEntryForMultiApprovalUpdate(objLeave);

            // Single fails if the update added a second approval row instead of moving the
            // existing one.
            System.Data.DataRow row = Screens.Select("select LeaveFromDate,ToDate from EmployeeLeaveEntryApprovals").Rows.Cast<System.Data.DataRow>().Single();
            // The start date stays 4 March and only the end moves to 6 March.
            Assert.Equal("2025-03-04 2025-03-06", Convert.ToDateTime(row[0]).ToString("yyyy-MM-dd") + " " + Convert.ToDateTime(row[1]).ToString("yyyy-MM-dd"));
        }

        [Fact]
        public void MultiApprovalLeaveOverAnApprovedLeaveDeletesItAndGivesBackItsDays()
        {
            Screens.NewDatabaseWithEmployee();
            // An approved CL on 4 and 5 March, taken from the 10 days of CL.
            int LeaveTypeId = Convert.ToInt32(Screens.Select("select LeaveTypeId from LeaveTypes where LeaveTypeCode='CL'").Rows[0][0]);
            // The approved CL covers 4 and 5 March.
            Screens.Sql("insert into EmployeeLeaveEntries(EmployeeId,LeaveTypeId,LeaveDate,ToDate,LeaveStatus,IsApproved) values(1," + LeaveTypeId + ",#2025-03-04#,#2025-03-05#,'1',1)");
            // 10 - 2 = 8 days are left after that leave.
            Screens.Sql("insert into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(1," + LeaveTypeId + ",8,2025)");

            // An approved check from 3 to 7 March covers the whole CL entry.
            new EmployeeLeaveEntryDAL().CheckEmployeeLeaveEntryMultiAproval(new EmployeeLeaveEntry { EmployeeId = 1, LeaveDate = "2025-03-03", ToDate = "2025-03-07", IsApproved = 1 });

            // The covered entry must be deleted outright.
            Assert.Equal(0, Screens.Select("select * from EmployeeLeaveEntries").Rows.Count);
            // 8 + 2 = 10: the deleted entry's two days go back to the balance.
            Assert.Equal(10.0, Convert.ToDouble(Screens.Select("select LeaveBalance from EmployeesLeavesBalance where EmployeeId=1").Rows[0][0]));
        }

        [Fact]
        public void DatesSplitAtTheWeeklyOffKeepTheWorkingDaysAfterTheLastOne()
        {
            Screens.NewDatabaseWithEmployee();
            // Every category gets Sunday as its first weekly off, so employee 1's category has it
            // whichever category that is.
            Screens.Sql("update Categories set IsWeeklyOff1=1, WeeklyOff1Day='Sunday'");
            EmployeeLeaveEntryDAL objDAL = new EmployeeLeaveEntryDAL();

            // Monday 3 to Wednesday 12 March 2025, Sunday 9 March off; then 3 to 5 March, no day off;
            // then 9 to 12 March, starting on the day off.
            Assert.Equal(new object[] { "2025-03-03,2025-03-08", "2025-03-10,2025-03-12" }, objDAL.SplitDateWithWOAndHO("1", new DateTime(2025, 3, 3), new DateTime(2025, 3, 12)).ToArray());
            // ToArray on the returned list gives object[], so the expected arrays are typed
            // object[] as well. A range with no weekly off comes back as one piece equal to the
            // input.
            Assert.Equal(new object[] { "2025-03-03,2025-03-05" }, objDAL.SplitDateWithWOAndHO("1", new DateTime(2025, 3, 3), new DateTime(2025, 3, 5)).ToArray());
            // A range that starts on the off day leaves that day out: 9 March is skipped and the
            // only piece starts on 10 March.
            Assert.Equal(new object[] { "2025-03-10,2025-03-12" }, objDAL.SplitDateWithWOAndHO("1", new DateTime(2025, 3, 9), new DateTime(2025, 3, 12)).ToArray());
        }

        [Fact]
        public void BalanceEditedFromTheLeaveSummaryGoesToTheLeaveTypeOfEachSelectedCell()
        {
            Screens.NewDatabaseWithEmployee();

            using (frmEmployeesLeaveSummary frm = new frmEmployeesLeaveSummary())
            {
                frm.Show();
                DataGridView grid = Screens.Control<DataGridView>(frm, "DG_EmployeeLeaveSummary");
                // The selection is cleared first, so only the two cells chosen below are edited.
                grid.ClearSelection();
                // The CL and PL balance cells of E101 are selected.
                foreach (string header in new[] { "CL-Balance", "PL-Balance" })
                {
                    // Columns are found by header text; Single fails if a header is missing or
                    // repeated.
                    DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == header);
                    grid.Rows[0].Cells[column.Index].Selected = true;
                }
                // One edit to 5 is expected to reach the leave type of each selected cell.
                Screens.Drive(() => Screens.Field<ToolStripMenuItem>(frm, "editEmployeeLeaveBalanceToolStripMenuItem").PerformClick(), dialog =>
                {
                    Screens.Control<TextBox>(dialog, "txt_LeaveBalance").Text = "5";
                    Screens.Control<Button>(dialog, "btn_Update").PerformClick();
                });
            }

            // LeaveBalance is converted to double, so 5 prints as "5". Ordering by LeaveTypeCode
            // puts CL before PL.
            Assert.Equal("CL 5, PL 5", string.Join(", ", Screens.Select("select LeaveTypeCode,LeaveBalance from EmployeesLeavesBalance inner join LeaveTypes on EmployeesLeavesBalance.LeaveTypeId=LeaveTypes.LeaveTypeId where EmployeeId=1 order by LeaveTypeCode").Rows.Cast<System.Data.DataRow>()
                .Select(r => r[0] + " " + Convert.ToDouble(r[1]))));
        }

        [Fact]
        public void LeaveEntryIsListedByCompanyAndDeletedFromTheEntriesScreen()
        {
            Screens.NewDatabaseWithEmployee();
            // One approved CL day on 4 March is the single entry to list and delete.
            Screens.Sql("insert into EmployeeLeaveEntries(EmployeeId,LeaveTypeId,LeaveDate,ToDate,LeaveStatus,IsApproved) select 1,LeaveTypeId,#2025-03-04#,#2025-03-04#,'1',1 from LeaveTypes where LeaveTypeCode='CL'");

            List<string> texts;
            using (frmEmployeeLeaveEntries frmList = new frmEmployeeLeaveEntries())
            {
                frmList.Show();
                Screens.Control<DateTimePicker>(frmList, "dtp_FromDate").Value = new DateTime(2025, 3, 1);
                Screens.Control<DateTimePicker>(frmList, "dtp_ToDate").Value = new DateTime(2025, 3, 31);
                // Selecting company 1 filters the grid; the row must then show the company,
                // department and category short names.
                Screens.Control<ComboBox>(frmList, "drp_Company").SelectedValue = 1;
                DataGridViewRow row = Screens.Control<DataGridView>(frmList, "DG_EmployeeLeaveEntry").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("C1 D1 CAT", row.Cells["CompanySName"].Value + " " + row.Cells["DepartmentSName"].Value + " " + row.Cells["CategorySName"].Value);
                row.Selected = true;

                // The delete button acts on its mouse-down; its question is answered Yes.
                ToolStripButton btnDelete = Screens.Field<ToolStripButton>(frmList, "toolStripButton2");
                // OnMouseDown is protected on ToolStripItem, so it is invoked by reflection with a
                // left-button press. Drive's last argument answers the confirmation with
                // DialogResult.Yes.
                texts = Screens.Drive(() => typeof(ToolStripItem).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(btnDelete, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }), null, DialogResult.Yes);
            }

            // Some dialog must report the deletion.
            Assert.Contains(texts, text => text.Contains("Deleted Successfully"));
            // The entry must be gone from the table, not only from the grid.
            Assert.Equal(0, Screens.Select("select * from EmployeeLeaveEntries").Rows.Count);
        }

        [Fact]
        public void ViewOnlyUserCannotDeleteALeaveEntryAfterTheGridReloads()
        {
            Screens.NewDatabaseWithEmployee();
            Screens.Sql("insert into EmployeeLeaveEntries(EmployeeId,LeaveTypeId,LeaveDate,ToDate,LeaveStatus,IsApproved) select 1,LeaveTypeId,#2025-03-04#,#2025-03-04#,'1',1 from LeaveTypes where LeaveTypeCode='CL'");
            // A non-admin user of company 1 with only the leave entries' view permission (59), signed in.
            Screens.Sql("insert into SystemUsers(LoginName,LoginPassword,IsAdmin,RoleName,RecordStatus) values('viewer','" + CommonFunction.Encrypt("viewer") + "',0,'viewer',1)");
            Screens.Sql("insert into UserCompanies(UserId,CompanyId) select UserId,1 from SystemUsers where LoginName='viewer'");
            Screens.Sql("insert into UserPermissions(UserId,PermissionId) select UserId,59 from SystemUsers where LoginName='viewer'");
            SystemUser objSystemUser = new SystemUser { LoginName = "viewer", LoginPassword = CommonFunction.Encrypt("viewer") };
            MasterDetail objMasterDetail = new MasterDetail();
            // An empty string from UserLogin is taken as a successful login; it fills the two
            // objects that are then set as the signed-in user.
            Assert.Equal("", new LoginDAL().UserLogin(ref objSystemUser, ref objMasterDetail, false, false));
            // User.objSystemUser and User.objMasterDetail are set through the type name, so the
            // forms opened next see this user.
            User.objSystemUser = objSystemUser;
            User.objMasterDetail = objMasterDetail;

            using (frmEmployeeLeaveEntries frmList = new frmEmployeeLeaveEntries())
            {
                frmList.Show();
                Screens.Control<DateTimePicker>(frmList, "dtp_FromDate").Value = new DateTime(2025, 3, 1);
                Screens.Control<DateTimePicker>(frmList, "dtp_ToDate").Value = new DateTime(2025, 3, 31);
                // Typing in the code box reloads the grid.
                Screens.Control<TextBox>(frmList, "txt_EmpCode").Text = "E101";
                Screens.Control<DataGridView>(frmList, "DG_EmployeeLeaveEntry").Rows.Cast<DataGridViewRow>().Single().Selected = true;

                // The user can press the delete button only while it is enabled; its question is answered Yes.
                ToolStripButton btnDelete = Screens.Field<ToolStripButton>(frmList, "toolStripButton2");
                // The delete is attempted only while the button is enabled. Either way, the entry
                // must remain, so the test passes whether the button is disabled or the delete is
                // refused.
                if (btnDelete.Enabled)
                    Screens.Drive(() => typeof(ToolStripItem).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(btnDelete, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }), null, DialogResult.Yes);
            }

            // The single leave entry must still be there.
            Assert.Equal(1, Screens.Select("select * from EmployeeLeaveEntries").Rows.Count);
        }
    }
}
