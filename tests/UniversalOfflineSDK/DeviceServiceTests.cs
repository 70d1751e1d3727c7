/*
 * Runs DeviceService calls against an in-process Terminal that PersonServiceTests.StartTerminal
 * starts with the password "12345678" and whose address it hands back through the out parameter.
 * Each test makes its SDK calls first and asserts afterwards. The terminal is stopped in finally,
 * so a failed assertion still shuts it down.
 */
using System.Reflection;
using FaceTerminal;
using Newtonsoft.Json.Linq;
using UniversalOfflineSDK;
using Xunit;

namespace Tests.UniversalOfflineSDK
{
    public class DeviceServiceTests
    {
        [Fact]
        public void SettingAndPassword_AgainstTerminal_SettingReadBackAndNewPasswordRequired()
        {
            string address;
            Terminal terminal = PersonServiceTests.StartTerminal("12345678", out address);
            try
            {
                var device = new DeviceService(address, "12345678");

                var widget = device.WidgetConfig(new WidgetConfigParam { showIp = 1, showPeopleNum = 7 });
                var config = device.DeviceConfig();
                // The password changes only after the first config read. The next call reuses the
                // old password and is expected to fail, while a fresh service with the new one
                // must succeed.
                var changed = device.SetPassWord("12345678", "87654321");
                var withOld = device.DeviceConfig();
                var withNew = new DeviceService(address, "87654321").DeviceConfig();

                Assert.True(widget.success, widget.msg);
                Assert.True(config.success, config.msg);
                // showDeviceKey is never set in the widget call, so it is expected to read back as
                // 0.
                Assert.Equal(new[] { 1, 0, 7 }, new[] { config.data.showIp, config.data.showDeviceKey, config.data.showPeopleNum });
                Assert.True(changed.success, changed.msg);
                Assert.False(withOld.success);
                Assert.True(withNew.success, withNew.msg);
                // Reading 7 through the new password shows the widget settings survived the
                // password change.
                Assert.Equal(7, withNew.data.showPeopleNum);
            }
            finally
            {
                terminal.Stop();
            }
        }

        [Fact]
        public void LogoAndConfig_PlusSlashAndAmpersand_ReachTerminalWhole()
        {
            // A 1x1 PNG whose base64 holds '+' and '/'.
            const string png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR42mNg+88AAAIUAQY6sy/AAAAAAElFTkSuQmCC";
            string address;
            Terminal terminal = PersonServiceTests.StartTerminal("12345678", out address);
            try
            {
                var device = new DeviceService(address, "12345678");

                var logo = device.ChangeLogo(png);
                // The ampersand and spaces must reach the terminal and come back unaltered.
                var set = device.SetConfig(new SetConfigParam { companyName = "Tea & Coffee" });
                var config = device.DeviceConfig();

                // The SDK has no call that reads the logo back, so it is read from the terminal's settings.
                var settings = (JObject)typeof(Terminal).GetField("settings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(terminal);
                Assert.True(logo.success, logo.msg);
                // An exact string match shows the '+' and '/' characters were not altered in
                // transit.
                Assert.Equal(png, (string)settings["logo"]);
                Assert.True(set.success, set.msg);
                Assert.Equal("Tea & Coffee", config.data.companyName);
            }
            finally
            {
                terminal.Stop();
            }
        }
    }
}
