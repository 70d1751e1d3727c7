/*
 * Drives the login form as a user would, then checks what the login left behind. Each test gets a
 * fresh database or reuses the current one, fills the name and password fields found by
 * reflection, and clicks Login while a Dialogs instance closes and records any message box. It
 * then checks the signed-in user, the stored settings and whether the form closed. The static
 * User.objSystemUser, the connection in DatabaseGlobal and the database itself are shared with the
 * other test classes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using pelteLin;
using pelteLin_Library.Data_Access_Layler;
using Xunit;

namespace Tests.Attendance
{
    /// <summary>
    /// The login screen as Program.Main shows it, on a fresh database at 5.1.
    /// </summary>
    [Collection("Database")]
    public class LoginTests
    {
        /// <summary>
        /// Types the name and password into frmLogin and presses Login, on a fresh database unless
        /// the login is again on the same one; returns the message boxes shown.
        /// </summary>
        internal static Dialogs LogIn(string LoginName, string Password, out frmLogin frm, bool IsNewDatabase = true)
        {
            if (IsNewDatabase)
            {
                Library.LoginTests.NewDatabase();
            }
            // Cleared before every login, so a null afterwards proves that this login signed
            // nobody in, not that an earlier test's user was missing.
            User.objSystemUser = null;
            frm = new frmLogin();
            frm.Show();
            Control(frm, "txt_Login").Text = LoginName;
            Control(frm, "txt_Password").Text = Password;
            // The watcher must exist before the click: its timer ticks inside the modal loop of
            // any message box the click opens and closes it, so PerformClick can return. It is
            // disposed on return, but its recorded lists stay readable.
            using (Dialogs dialogs = new Dialogs())
            {
                ((Button)Control(frm, "btn_Login")).PerformClick();
                return dialogs;
            }
        }

        private static Control Control(Form frm, string Name)
        {
            // The named field must exist on the form's type; otherwise GetField returns null and
            // the GetValue call throws.
            return (Control)frm.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        [Fact]
        public void RightPasswordClimbsTheDatabaseSetsTheUserAndClosesTheLogin()
        {
            Dialogs dialogs = LogIn("smart", "smart", out frmLogin frm);

            Assert.Empty(dialogs.Messages);
            Assert.Empty(dialogs.Forms);
            Assert.Equal("smart", User.objSystemUser.LoginName);
            Assert.Equal("Pelvalio Smart Office Suite 8.5", new SettingsDAL().GetSettingsScaler("MasterSettings", "Version"));
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void DueBackupCopiesTheDatabaseBesideTheProgramWhenTheSettingsNameNone()
        {
            // The shipped DatabaseSettings.txt leaves the path blank: SmartOffice.mdb beside the program.
            string strDatabase = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartOffice.mdb");
            // File.Delete does nothing when the file is absent. Clearing the static connection and
            // its string keeps this login from reusing a database that an earlier test left open.
            File.Delete(strDatabase);
            DatabaseGlobal.objOleDbConnection = null;
            DatabaseGlobal.ConnectionString = "";
            LogIn("smart", "smart", out frmLogin frm, false);
            string strFolder = Path.Combine(Path.GetTempPath(), "Attendance", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            // Turns on a daily automatic backup with no last backup date and points it at a new,
            // empty folder. A backup is then due at the next login, and any file in the folder can
            // only come from that login.
            new SettingsDAL().ExecuteNonQuery("update MasterSettings set IsAutoBackUp=1, BackupDays='1', LastBackUpDate='', AutoBackuppath='" + strFolder + "'");

            Dialogs dialogs = LogIn("smart", "smart", out frm, false);

            Assert.Empty(dialogs.Messages);
            // The copy is named after today's date as yyyyMMdd plus .mdb, and LastBackUpDate is
            // moved to today.
            Assert.True(File.Exists(Path.Combine(strFolder, DateTime.Now.ToString("yyyyMMdd") + ".mdb")));
            Assert.Equal(DateTime.Now.Date, Convert.ToDateTime(new SettingsDAL().GetSettingsScaler("MasterSettings", "LastBackUpDate")));
        }

        [Theory]
        [InlineData("wrong")]
        [InlineData("")]
        public void WrongOrEmptyPasswordIsRefusedWithTheCodesMessage(string Password)
        {
            Dialogs dialogs = LogIn("smart", Password, out frmLogin frm);

            Assert.Equal(new[] { "Please enter valid LoginName and Password" }, dialogs.Messages);
            Assert.Null(User.objSystemUser);
            // A refused login leaves the form open, so the test disposes of it itself.
            Assert.False(frm.IsDisposed);
            frm.Dispose();
        }
    }
}
