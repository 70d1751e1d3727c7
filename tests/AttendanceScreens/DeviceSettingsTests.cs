/*
 * Tests that a push server address set on a terminal from the device screens can be read back.
 * Each test inserts its Devices row and sets MasterSettings.DeviceType before any form is created.
 * The first test opens the server settings dialog from the device list form several times through
 * Screens.Drive. Each opening gets a callback that either sets values or reads them back. The
 * second test starts a terminal object on the G6 device's address, pushes settings from
 * frm_SetRealTimeSettings and checks the terminal's Settings text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using pelteLin;
using Xunit;

namespace Tests.AttendanceScreens
{
    /// <summary>
    /// Tests in the same xUnit collection run one at a time, which these tests need because each
    /// one rebuilds the database with Screens.NewDatabaseWithEmployee.
    /// </summary>
    [Collection("Database")]
    public class DeviceSettingsTests
    {
        [Fact]
        public void PushServerAddressSetOnAnFkTerminalThroughItsDeviceListIsReadBack()
        {
            Screens.NewDatabaseWithEmployee();
            Screens.Sql("insert into Devices(DeviceFName,DeviceSName,IpAddress,CommKey,ConnectionType,DeviceModel) values('Gate','G3','127.0.5.3','0','TCP/IP','Smart2')");
            Screens.Sql("update MasterSettings set DeviceType='Smart2'");

            // Both strings start empty, so a dialog callback that never runs leaves "" behind and
            // the final assertions fail.
            string read = "", pushed = "";
            using (frmDevices_Hysoon frmList = new frmDevices_Hysoon())
            {
                frmList.Show();
                // open wraps Screens.Drive: each call clicks a button on frmList and hands the
                // dialog it raises to onDialog, so every call is a separate opening.
                Action<string, Action<Form>> open = (button, onDialog) => Screens.Drive(() => Screens.Control<Button>(frmList, button).PerformClick(), onDialog);
                // address formats the dialog's host and port boxes as host:port, the form that
                // both assertions compare.
                Func<Form, string> address = dialog => Screens.Control<TextBox>(dialog, "txt_serverHost").Text + ":" + Screens.Control<TextBox>(dialog, "txt_serverPort").Text;
                // Set in one opening of the server settings screen, Get in the next.
                open("btn_ServerSettings", dialog =>
                {
                    // Only the host is typed here; the port keeps what the dialog shows, and the
                    // read-back expects 9999.
                    Screens.Control<TextBox>(dialog, "txt_serverHost").Text = "10.0.0.7";
                    Screens.Control<Button>(dialog, "btn_Set").PerformClick();
                });
                open("btn_ServerSettings", dialog =>
                {
                    Screens.Control<Button>(dialog, "btn_Get").PerformClick();
                    read = address(dialog);
                });
                // The real-time settings screen saves an address and pushes it to the Smart2 terminals.
                open("btn_RealTimeSettings", dialog =>
                {
                    Screens.Control<TextBox>(dialog, "txt_serverHost").Text = "10.0.0.8";
                    Screens.Control<TextBox>(dialog, "txt_serverPort").Text = "6001";
                    Screens.Control<Button>(dialog, "btn_SaveSettings").PerformClick();
                    // btn_SaveSettings runs before btn_Set, so the values pushed to the terminals
                    // are the ones just saved.
                    Screens.Control<Button>(dialog, "btn_Set").PerformClick();
                });
                open("btn_ServerSettings", dialog =>
                {
                    Screens.Control<Button>(dialog, "btn_Get").PerformClick();
                    pushed = address(dialog);
                });
            }

            // The first Get must return the host that Set wrote, with the port unchanged.
            Assert.Equal("10.0.0.7:9999", read);
            // The later Get must show the host and port that the real-time settings screen pushed.
            Assert.Equal("10.0.0.8:6001", pushed);
        }

        [Fact]
        public void ServerAddressIsPushedToASmart5TerminalWhoseCommKeyIsBlank()
        {
            Screens.NewDatabaseWithEmployee();
            Screens.Sql("insert into Devices(DeviceFName,DeviceSName,IpAddress,CommKey,ConnectionType,DeviceModel) values('Gate','G6','127.0.5.6','','TCP/IP','Smart5')");
            Screens.Sql("update MasterSettings set DeviceType='Smart5'");
            // The terminal listens on the G6 address at port 5005 before the form pushes to it.
            // The finally block stops it even when an assertion fails.
            IndigoFaceTerminal.Terminal terminal = new IndigoFaceTerminal.Terminal("127.0.5.6", 5005, 0);
            terminal.Start();
            try
            {
                List<string> texts;
                using (frm_SetRealTimeSettings frm = new frm_SetRealTimeSettings())
                {
                    frm.Show();
                    Screens.Control<TextBox>(frm, "txt_serverHost").Text = "10.0.0.9";
                    Screens.Control<TextBox>(frm, "txt_serverPort").Text = "6002";
                    texts = Screens.Drive(() =>
                    {
                        Screens.Control<Button>(frm, "btn_SaveSettings").PerformClick();
                        Screens.Control<Button>(frm, "btn_Set").PerformClick();
                    });
                }

                // The success text names the device by its short name, G6.
                Assert.Contains(texts, text => text.Contains("Set Successfuly for Device - G6"));
                // This form of Assert.Contains checks for a substring: the pushed host must appear
                // somewhere in the terminal's Settings text.
                Assert.Contains("10.0.0.9", terminal.Settings);
            }
            finally
            {
                terminal.Stop();
            }
        }
    }
}
