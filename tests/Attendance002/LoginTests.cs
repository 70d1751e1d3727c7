using System.Reflection;
using System.Windows.Forms;
using pelteLin;
using pelteLin_Library.Data_Access_Layler;
using Xunit;

namespace Tests.Attendance002
{
    /// <summary>
    /// The login screen as Program.Main shows it, on a fresh database at 5.1.
    /// </summary>
    [Collection("Database")]
    public class LoginTests
    {
        /// <summary>
        /// Types the name and password into frmLogin and presses Login; returns the message boxes shown.
        /// </summary>
        internal static Dialogs LogIn(string LoginName, string Password, out frmLogin frm)
        {
            Library001.LoginTests.NewDatabase();
            User.objSystemUser = null;
            frm = new frmLogin();
            frm.Show();
            Control(frm, "txt_Login").Text = LoginName;
            Control(frm, "txt_Password").Text = Password;
            using (Dialogs dialogs = new Dialogs())
            {
                ((Button)Control(frm, "btn_Login")).PerformClick();
                return dialogs;
            }
        }

        private static Control Control(Form frm, string Name)
        {
            return (Control)frm.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        [Fact]
        public void RightPasswordClimbsTheDatabaseSetsTheUserAndClosesTheLogin()
        {
            Dialogs dialogs = LogIn("smart", "smart", out frmLogin frm);

            Assert.Empty(dialogs.Messages);
            Assert.Empty(dialogs.Forms);
            Assert.Equal("smart", User.objSystemUser.LoginName);
            Assert.Equal("Pelvalio Smart Office Suite 8.4", new SettingsDAL().GetSettingsScaler("MasterSettings", "Version"));
            Assert.True(frm.IsDisposed);
        }

        [Theory]
        [InlineData("wrong")]
        [InlineData("")]
        public void WrongOrEmptyPasswordIsRefusedWithTheCodesMessage(string Password)
        {
            Dialogs dialogs = LogIn("smart", Password, out frmLogin frm);

            Assert.Equal(new[] { "Please enter valid LoginName and Password" }, dialogs.Messages);
            Assert.Null(User.objSystemUser);
            Assert.False(frm.IsDisposed);
            frm.Dispose();
        }
    }
}
