using System;
using System.Linq;
using System.Windows.Forms;
using pelteLin;
using Xunit;

namespace Tests.Screens002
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
            Screens.Sql("insert into EmployeesLeavesBalance(EmployeeId,LeaveTypeId,LeaveBalance,LeaveYear) values(1," + LeaveTypeId + ",10,2025)");

            string message = "";
            string listed;
            using (frmEmployeeLeaveEntries frmList = new frmEmployeeLeaveEntries())
            {
                frmList.Show();
                Screens.Control<DateTimePicker>(frmList, "dtp_FromDate").Value = new DateTime(2025, 3, 1);
                Screens.Control<DateTimePicker>(frmList, "dtp_ToDate").Value = new DateTime(2025, 3, 31);

                Screens.Drive(() => Screens.Field<ToolStripButton>(frmList, "toolStripButton1").PerformClick(), dialog =>
                {
                    if (dialog is frmAssignEmployeeLeaveEntry)
                    {
                        Screens.Control<ComboBox>(dialog, "drp_LeaveType").SelectedValue = LeaveTypeId;
                        Screens.Control<DateTimePicker>(dialog, "dtp_FromDate").Value = new DateTime(2025, 3, 4);
                        Screens.Control<DateTimePicker>(dialog, "dtp_ToDate").Value = new DateTime(2025, 3, 5);
                        Screens.Control<DataGridView>(dialog, "DG_Employee").Rows[0].Cells["chk_Emp"].Value = true;
                        Screens.Control<Button>(dialog, "btn_AssignLeave").PerformClick();
                    }
                    else if (dialog is frm_MessageBox)
                    {
                        message = Screens.Control<TextBox>(dialog, "txt_Message").Text;
                    }
                });
                DataGridViewRow row = Screens.Control<DataGridView>(frmList, "DG_EmployeeLeaveEntry").Rows.Cast<DataGridViewRow>().Single();
                listed = row.Cells["EmployeeCode"].Value + " " + row.Cells["LeaveTypeCode"].Value + " " + row.Cells["TotalLeaveDays"].Value;
            }

            Assert.Contains("Leave Assigned Successfully for Employee-E101", message);
            // 4 and 5 March: both days count, as they do in the balance.
            Assert.Equal("E101 CL 2", listed);
            Assert.Equal(8.0, Convert.ToDouble(Screens.Select("select LeaveBalance from EmployeesLeavesBalance where EmployeeId=1").Rows[0][0]));
        }
    }
}
