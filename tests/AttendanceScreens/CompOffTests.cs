/*
 * Assigns comp-off to employee E101 through the entries screen and checks the stored result. Each
 * test builds a fresh database with a comp-off balance of 2 for the current year, opens
 * frmEmployeeCompOffEntries and clicks its add button inside Screens.Drive. Drive hands each form
 * that opens to the callback, which fills frmAssignEmployeeCompOff, ticks the employee and presses
 * Add. The tests then read the entry list, the saved leave dates and the remaining balance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using pelteLin;
using Xunit;

namespace Tests.AttendanceScreens
{
    [Collection("Database")]
    public class CompOffTests
    {
        [Fact]
        public void CompOffAssignedFromTheEntriesScreenTakesTheBalanceAndIsListed()
        {
            Screens.NewDatabaseWithEmployee();
            // Comp-off is leave type 2 (COFF), added by the first login's upgrade steps. The screen
            // assigns it for today by default, against the balance of the year that holds today.
            Screens.Sql("insert into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(1,2,2," + DateTime.Today.Year + ")");

            // Starts empty so the Contains check fails plainly if no frm_MessageBox appeared.
            string message = "";
            string listed;
            using (frmEmployeeCompOffEntries frmList = new frmEmployeeCompOffEntries())
            {
                frmList.Show();
                Screens.Drive(() => Screens.Field<ToolStripButton>(frmList, "bindingNavigatorAddNewItem").PerformClick(), dialog =>
                {
                    if (dialog is frmAssignEmployeeCompOff)
                    {
                        // E101 is the only employee in the fresh database, so it is the first row
                        // of the assignment grid.
                        Screens.Control<DataGridView>(dialog, "DG_EmployeeCompOff").Rows[0].Cells["chk_Emp"].Value = true;
                        Screens.Control<Button>(dialog, "btn_AddCompOff").PerformClick();
                    }
                    else if (dialog is frm_MessageBox)
                    {
                        // frm_MessageBox is an ordinary form with no msgbox_text field, so Drive
                        // passes it to this callback and its text is read from its TextBox.
                        message = Screens.Control<TextBox>(dialog, "txt_Message").Text;
                    }
                });
                // Read before the using block disposes the screen; Single requires the list to
                // hold exactly the one new entry.
                listed = Screens.Control<DataGridView>(frmList, "DG_EmployeeCompOff").Rows.Cast<DataGridViewRow>().Single().Cells["EmployeeCode"].Value.ToString();
            }

            Assert.Contains("Compoff Assigned Successfully for -E101", message);
            Assert.Equal("E101", listed);
            // One full day, the default, is taken from the balance of 2, leaving 1.
            Assert.Equal(1.0, Convert.ToDouble(Screens.Select("select LeaveBalance from EmployeesLeavesBalance where EmployeeId=1 and LeaveTypeId=2").Rows[0][0]));
        }

        [Fact]
        public void PartDayCompOffCoversItsFromDateAlone()
        {
            Screens.NewDatabaseWithEmployee();
            Screens.Sql("insert into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(1,2,2," + DateTime.Today.Year + ")");
            // The 16th of the current month, so the dates stay in the year whose balance was
            // inserted.
            DateTime dt16 = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 16);

            using (frmEmployeeCompOffEntries frmList = new frmEmployeeCompOffEntries())
            {
                frmList.Show();
                Screens.Drive(() => Screens.Field<ToolStripButton>(frmList, "bindingNavigatorAddNewItem").PerformClick(), dialog =>
                {
                    if (dialog is frmAssignEmployeeCompOff)
                    {
                        // Half day on the 16th; To Date, disabled by the choice, left on the 15th.
                        Screens.Control<DateTimePicker>(dialog, "dtp_ToDate").Value = dt16.AddDays(-1);
                        Screens.Control<DateTimePicker>(dialog, "dtp_FromDate").Value = dt16;
                        Screens.Control<RadioButton>(dialog, "rbtn_HalfDay").Checked = true;
                        Screens.Control<DataGridView>(dialog, "DG_EmployeeCompOff").Rows[0].Cells["chk_Emp"].Value = true;
                        Screens.Control<Button>(dialog, "btn_AddCompOff").PerformClick();
                    }
                });
            }

            // Both saved dates equal the 16th even though To Date showed the 15th, so the stored
            // range came from From Date alone.
            System.Data.DataRow drEntry = Screens.Select("select LeaveDate,ToDate from EmployeeLeaveEntries where EmployeeId=1 and LeaveTypeId=2").Rows[0];
            Assert.Equal(dt16, Convert.ToDateTime(drEntry["LeaveDate"]));
            Assert.Equal(dt16, Convert.ToDateTime(drEntry["ToDate"]));
            // A half day takes 0.5 from the balance: 2 - 0.5 = 1.5.
            Assert.Equal(1.5, Convert.ToDouble(Screens.Select("select LeaveBalance from EmployeesLeavesBalance where EmployeeId=1 and LeaveTypeId=2").Rows[0][0]));
        }
    }
}
