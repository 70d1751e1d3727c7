/*
 * Tests the screens that list users held on attendance terminals and change their privilege, name
 * or pass window, with one test for each kind of terminal. Each test first seeds a terminal on its
 * own address through that terminal's SDK calls and inserts a Devices row pointing at the same
 * address. It then opens the list form and handles every dialog the form raises in one
 * Screens.Drive callback, reading grid cells and clicking menu items. Afterward it reconnects
 * through the SDK to read the stored privilege, or it checks the rows read back or the terminal
 * object's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using pelteLin;
using Xunit;

namespace Tests.AttendanceScreens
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
            // Connect_Net must succeed before SSR_SetUserInfo, which stores user 101 named Asha
            // with an empty password, privilege 0 and enabled.
            Assert.True(objDevice.Connect_Net("127.0.5.1", 4370));
            objDevice.SSR_SetUserInfo(1, "101", "Asha", "", 0, true);
            // The Devices row carries the same address as the terminal seeded above, with CommKey
            // 0 and an empty model.
            Screens.Sql("insert into Devices(DeviceFName,DeviceSName,IpAddress,CommKey,ConnectionType,DeviceModel) values('Gate','G1','127.0.5.1','0','TCP/IP','')");

            string listed = "";
            using (frmDevices frmList = new frmDevices())
            {
                frmList.Show();
                // One callback serves two dialogs in turn: the users list, whose menu item opens
                // the privilege dialog, and then that privilege dialog.
                Screens.Drive(() => Screens.Control<Button>(frmList, "btn_UsersInDevice").PerformClick(), dialog =>
                {
                    if (dialog is frmUsersInDevice)
                    {
                        DataGridView grid = Screens.Control<DataGridView>(dialog, "dg_EmployeesBio");
                        // Single fails unless the terminal lists exactly one user.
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

            // Privilege 0, written above, is listed as Common User.
            Assert.Equal("101 Asha Common User", listed);
            // The form's session is over, so a fresh connection and ReadAllUserID load the user
            // table before SSR_GetAllUserInfo returns its first entry.
            Assert.True(objDevice.Connect_Net("127.0.5.1", 4370));
            objDevice.ReadAllUserID(1);
            string code, name, password;
            int privilege;
            bool enabled;
            Assert.True(objDevice.SSR_GetAllUserInfo(1, out code, out name, out password, out privilege, out enabled));
            // Choosing Administrator is expected to reach the terminal as privilege 2.
            Assert.Equal(2, privilege);
        }

        [Fact]
        public void UsersOfAnFkTerminalAreReadThroughItsDeviceListAndTheirPrivilegeWritten()
        {
            Screens.NewDatabaseWithEmployee();
            // A stand-in FK terminal holding user 101 with a finger (backup 0) and a card (11).
            Assert.Equal(1, FKAttendDLL.FK_ConnectNet(1, "127.0.5.2", 5005, 5000, 0, 0, 1261));
            FKAttendDLL.FK_PutEnrollData_StringID(1, "101", 0, 0, new byte[0], 0);
            FKAttendDLL.FK_PutEnrollData_StringID(1, "101", 11, 0, new byte[0], 0);
            FKAttendDLL.FK_SetUserName_StringID(1, "101", "Asha");
            // The SDK connection is closed before the form opens its own connection to the same
            // terminal.
            FKAttendDLL.FK_DisConnect(1);
            // The Devices row marks the terminal with model Smart2, the model the device list form
            // works with.
            Screens.Sql("insert into Devices(DeviceFName,DeviceSName,IpAddress,CommKey,ConnectionType,DeviceModel) values('Gate','G2','127.0.5.2','0','TCP/IP','Smart2')");

            string listed = "";
            using (frmDevices_Hysoon frmList = new frmDevices_Hysoon())
            {
                frmList.Show();
                Screens.Drive(() => Screens.Control<Button>(frmList, "btn_UsersInDevice").PerformClick(), dialog =>
                {
                    if (dialog is frmUsersInDevice_Hysoon)
                    {
                        DataGridViewRow row = Screens.Control<DataGridView>(dialog, "dg_EmployeesBio").Rows.Cast<DataGridViewRow>().Single();
                        listed = row.Cells["EmployeeCodeInDevice"].Value + " " + row.Cells["EmployeeName"].Value + " FP " + row.Cells["FPCount"].Value + " card " + row.Cells["CardNumber"].Value;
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

            // The one finger entry counts as FP 1, and the card entry is shown as Yes rather than
            // as a number.
            Assert.Equal("101 Asha FP 1 card Yes", listed);
            // The terminal is opened again through the SDK to read back what the form wrote.
            Assert.Equal(1, FKAttendDLL.FK_ConnectNet(1, "127.0.5.2", 5005, 5000, 0, 0, 1261));
            FKAttendDLL.FK_ReadAllUserID(1);
            string enroll = "";
            int backup = 0, privilege = 0, enabled = 0;
            // A return of 1 means a user was read; with one user on the terminal, that user is
            // 101, and privilege comes back through its ref argument.
            Assert.Equal(1, FKAttendDLL.FK_GetAllUserID_StringID(1, ref enroll, ref backup, ref privilege, ref enabled));
            // The connection is closed before the privilege is checked, so a failed assertion does
            // not leave it open.
            FKAttendDLL.FK_DisConnect(1);
            Assert.Equal(2, privilege);
        }

        [Fact]
        public void AnvizUsersKeepTheirRecordWhenTheirPrivilegeOrNameIsWritten()
        {
            Screens.NewDatabaseWithEmployee();
            // A stand-in Anviz terminal (old SDK) holding users 101 and 102 with name, password and card.
            Assert.Equal(1, TimeAttendance.AnvizNew.CKT_RegisterNet(0, "127.0.5.4"));
            foreach (int id in new[] { 101, 102 })
            {
                // CardNo 500 + id gives 601 for user 101 and 602 for user 102. Name and Password
                // are byte arrays in the system's default encoding.
                TimeAttendance.AnvizNew.PERSONINFO person = new TimeAttendance.AnvizNew.PERSONINFO { PersonID = id, Name = Encoding.Default.GetBytes("User" + id), Password = Encoding.Default.GetBytes("12"), CardNo = 500 + id };
                TimeAttendance.AnvizNew.CKT_ModifyPersonInfo(0, ref person);
            }
            TimeAttendance.AnvizNew.CKT_Disconnect();
            Screens.Sql("insert into Devices(DeviceFName,DeviceSName,IpAddress,CommKey,ConnectionType,DeviceModel) values('Gate','G4','127.0.5.4','0','TCP/IP','')");
            // The database names device user 101 as Asha; after the name sync, the grid is
            // expected to show this name in place of User101.
            Screens.Sql("insert into EmployeesBio(EmployeeCodeInDevice,EmployeeName,BioId) values('101','Asha',-1)");

            List<string> listed = new List<string>();
            using (frmDevices frmList = new frmDevices())
            {
                frmList.Show();
                Screens.Drive(() => Screens.Control<Button>(frmList, "btn_UsersInDeviceAnviz").PerformClick(), dialog =>
                {
                    if (dialog is frmUsersInDevice_Anviz)
                    {
                        DataGridView grid = Screens.Control<DataGridView>(dialog, "dg_EmployeesBio");
                        // Each menu item on user 101 alone, then the list read again from the device.
                        foreach (string item in new[] { "updatePrivilegeToolStripMenuItem", "syncDatabaseNameToolStripMenuItem" })
                        {
                            // Clearing the selection before each pass keeps the grid's earlier or
                            // default selection from adding other users to the action.
                            grid.ClearSelection();
                            grid.Rows[0].Selected = true;
                            Screens.Field<ToolStripMenuItem>(dialog, item).PerformClick();
                            // Row 0 is read only after the refresh, so it shows what the terminal
                            // holds and not what the grid held before.
                            Screens.Control<Button>(dialog, "btn_Refresh").PerformClick();
                            DataGridViewRow row = grid.Rows[0];
                            listed.Add(row.Cells["EmployeeCodeInDevice"].Value + " " + row.Cells["EmployeeName"].Value + " " + row.Cells["DetailedPrivilege"].Value + " card " + row.Cells["CardNumber"].Value + " password " + row.Cells["BioPassword"].Value);
                        }
                    }
                    else if (dialog is frmUpdatePrivilege)
                    {
                        Screens.Control<ComboBox>(dialog, "drp_Privilege").SelectedItem = "Administrator";
                        Screens.Control<Button>(dialog, "btn_Update").PerformClick();
                    }
                });
            }

            // After the privilege write, the name is still User101, and card 601 and password 12
            // are kept. After the name sync, the name is Asha, and the privilege, card and
            // password still hold.
            Assert.Equal(new[] { "101 User101 Administrator card 601 password 12", "101 Asha Administrator card 601 password 12" }, listed);
        }

        [Fact]
        public void SelvoTroUserUnblockedCanPassFromNowOn()
        {
            Screens.NewDatabaseWithEmployee();
            string address;
            // StartTerminal hands back through address where the terminal listens. The same key
            // string is passed to PersonService and stored as the device's CommKey.
            FaceTerminal.Terminal terminal = Tests.UniversalOfflineSDK.PersonServiceTests.StartTerminal("12345678", out address);
            try
            {
                // Person 101 is created on the terminal before the form loads, so the form has a
                // user to unblock.
                Assert.True(new global::UniversalOfflineSDK.PersonService(address, "12345678").PersonCreate(new global::UniversalOfflineSDK.PersonCreateParam { id = "101", name = "Asha" }).success);
                Screens.Sql("insert into Devices(DeviceFName,DeviceSName,IpAddress,CommKey,ConnectionType,DeviceModel) values('Gate','G7','" + address + "','12345678','TCP/IP','')");

                using (frmUploadUsersTodevice_SelvoTro frm = new frmUploadUsersTodevice_SelvoTro())
                {
                    frm.Show();
                    // The device is ticked by matching its IpAddress cell to the started
                    // terminal's address, and employee 101 by its device code; each Single fails
                    // unless exactly one row matches.
                    Screens.Control<DataGridView>(frm, "DG_Devices").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["IpAddress"].Value.ToString() == address).Cells["chk_clm"].Value = true;
                    Screens.Control<DataGridView>(frm, "dg_EmployeesBio").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["EmployeeCodeInDevice"].Value.ToString() == "101").Cells["chk_AllEmp"].Value = true;
                    System.ComponentModel.BackgroundWorker worker = Screens.Field<System.ComponentModel.BackgroundWorker>(frm, "BG_UnBlock");
                    // As the Unblock Users button (hidden on this screen) does.
                    worker.RunWorkerAsync();
                    // The wait pumps messages every 10 ms and gives up after one minute, so the
                    // worker's events raised on this thread can run.
                    for (DateTime end = DateTime.Now.AddMinutes(1); worker.IsBusy && DateTime.Now < end; System.Threading.Thread.Sleep(10))
                        Application.DoEvents();
                }

                // The terminal's pass window of person 101.
                object person = ((System.Collections.IEnumerable)Screens.Field<object>(terminal, "persons")).Cast<object>().Single();
                // permissionEnd is a nullable DateTime. A null compares as false with >, so the
                // assertion passes only with an end time later than now.
                Assert.True((DateTime?)person.GetType().GetField("permissionEnd").GetValue(person) > DateTime.Now);
            }
            finally
            {
                terminal.Stop();
            }
        }

        [Fact]
        public void AnvizTerminalThatLogsOutLeavesTheConnectedList()
        {
            Screens.NewDatabaseWithEmployee();
            Screens.Sql("insert into Devices(DeviceFName,DeviceSName,IpAddress,CommKey,ConnectionType,DeviceModel) values('Gate','G5','127.0.5.5','0','TCP/IP','')");

            using (frmUploadUsersTodevice_AnvizNewSDK frm = new frmUploadUsersTodevice_AnvizNewSDK())
            {
                frm.Show();
                // Only the G5 device is ticked, matched by its IpAddress cell.
                Screens.Control<DataGridView>(frm, "DG_Devices").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["IpAddress"].Value.ToString() == "127.0.5.5").Cells["chk_clm"].Value = true;
                Screens.Control<Button>(frm, "btn_ConnectDevice").PerformClick();
                // Each call reads the terminal's replies, as the screen's timer does.
                System.Reflection.MethodInfo GetDeviceEntries = frm.GetType().GetMethod("GetDeviceEntries", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // The first call is expected to put the connected terminal into
                // dg_ConnectedDevices, whose ConnectedDeviceId cell is read next.
                GetDeviceEntries.Invoke(frm, null);
                DataGridView connected = Screens.Control<DataGridView>(frm, "dg_ConnectedDevices");
                // The disconnect is sent on the form's own anviz_handle for the id shown in the
                // grid; the second GetDeviceEntries must then take that row out.
                AnvizDemo.AnvizNew.CCHex_ClientDisconnect(frm.anviz_handle, Convert.ToInt32(connected.Rows[0].Cells["ConnectedDeviceId"].Value));
                GetDeviceEntries.Invoke(frm, null);

                // No connected row may remain after the terminal logs out.
                Assert.Equal(0, connected.Rows.Count);
            }
        }
    }
}
