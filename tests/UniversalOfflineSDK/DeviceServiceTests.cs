using FaceTerminal;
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
                var changed = device.SetPassWord("12345678", "87654321");
                var withOld = device.DeviceConfig();
                var withNew = new DeviceService(address, "87654321").DeviceConfig();

                Assert.True(widget.success, widget.msg);
                Assert.True(config.success, config.msg);
                Assert.Equal(new[] { 1, 0, 7 }, new[] { config.data.showIp, config.data.showDeviceKey, config.data.showPeopleNum });
                Assert.True(changed.success, changed.msg);
                Assert.False(withOld.success);
                Assert.True(withNew.success, withNew.msg);
                Assert.Equal(7, withNew.data.showPeopleNum);
            }
            finally
            {
                terminal.Stop();
            }
        }
    }
}
