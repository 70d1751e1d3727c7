using System;
using System.Linq;
using System.Windows.Forms;
using pelteLin;
using Xunit;

namespace Tests.Screens002
{
    [Collection("Database")]
    public class DeviceUsersTests
    {
        [Fact]
        public void UsersOfTheDeviceInTheDevicesTableAreReadAndTheirPrivilegeWritten()
        {
            Screens.NewDatabaseWithEmployee();
            // A stand-in ZK terminal of its own (one per loopback address) holding one user.
            zkemkeeper.CZKEM objDevice = new zkemkeeper.CZKEM();
            Assert.True(objDevice.Connect_Net("127.0.5.1", 4370));
            objDevice.SSR_SetUserInfo(1, "101", "Asha", "", 0, true);
            Screens.Sql("insert into Devices(DeviceFName,DeviceSName,IpAddress,CommKey,ConnectionType,DeviceModel) values('Gate','G1','127.0.5.1','0','TCP/IP','')");

            string listed = "";
            using (frmDevices frmList = new frmDevices())
            {
                frmList.Show();
                Screens.Drive(() => Screens.Control<Button>(frmList, "btn_UsersInDevice").PerformClick(), dialog =>
                {
                    if (dialog is frmUsersInDevice)
                    {
                        DataGridView grid = Screens.Control<DataGridView>(dialog, "dg_EmployeesBio");
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single();
                        listed = row.Cells["EmployeeCodeInDevice"].Value + " " + row.Cells["EmployeeName"].Value + " " + row.Cells["DetailedPrivilege"].Value;
                        row.Selected = true;
                        Screens.Field<ToolStripMenuItem>(dialog, "updatePrivilegeToolStripMenuItem").PerformClick();
                    }
                    else if (dialog is frmUpdatePrivilege)
                    {
                        Screens.Control<ComboBox>(dialog, "drp_Privilege").SelectedItem = "Administrator";
                        Screens.Control<Button>(dialog, "btn_Update").PerformClick();
                    }
                });
            }

            Assert.Equal("101 Asha Common User", listed);
            Assert.True(objDevice.Connect_Net("127.0.5.1", 4370));
            objDevice.ReadAllUserID(1);
            string code, name, password;
            int privilege;
            bool enabled;
            Assert.True(objDevice.SSR_GetAllUserInfo(1, out code, out name, out password, out privilege, out enabled));
            Assert.Equal(2, privilege);
        }
    }
}
