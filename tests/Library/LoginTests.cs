/*
 * Checks what a login does to a database that starts at the 5.1 base schema: the upgrade ("climb")
 * it runs, and how it handles a wrong password. NewDatabase points the static DatabaseGlobal
 * settings at a new temporary folder, so every later DAL call in a test goes to that folder's
 * database. Login then runs the real LoginDAL.UserLogin, and the test reads the results from the
 * database. The tests share those static globals, so the xUnit "Database" collection keeps them
 * from running in parallel with each other.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using pelteLin;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using TorroTec;
using Xunit;

namespace Tests.Library
{
    /// <summary>
    /// Each test gets its own database, made by the stand-in from the base schema at 5.1.
    /// </summary>
    [Collection("Database")]
    public class LoginTests
    {
        internal static void NewDatabase()
        {
            // A GUID-named folder gives each test its own database file, so rows left by one test
            // are never seen by another.
            string strFolder = Path.Combine(Path.GetTempPath(), "Library", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartOffice.sql"), Path.Combine(strFolder, "SmartOffice.sql"));
            // The shared connection object is cleared before the new connection string is set, so
            // both globals describe the new folder.
            pelteLin.DatabaseGlobal.objOleDbConnection = null;
            pelteLin.DatabaseGlobal.DatabaseType = "MS Access";
            pelteLin.DatabaseGlobal.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(strFolder, "SmartOffice.mdb");
        }

        /// <summary>
        /// The password is encrypted before UserLogin sees it, so the comparison is made against
        /// encrypted text. Both ref objects are replaced with fresh ones. The returned string is
        /// empty for both right and wrong passwords, so callers judge the outcome from
        /// objSystemUser.
        /// </summary>
        internal static string Login(string LoginName, string Password, ref SystemUser objSystemUser, ref MasterDetail objMasterDetail)
        {
            objSystemUser = new SystemUser { LoginName = LoginName, LoginPassword = CommonFunction.Encrypt(Password) };
            objMasterDetail = new MasterDetail();
            return new LoginDAL().UserLogin(ref objSystemUser, ref objMasterDetail, false, false);
        }

        [Fact]
        public void RightPasswordClimbsToTheLastVersionAndStartsTheTrial()
        {
            NewDatabase();
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;

            Assert.Equal("", Login("smart", "smart", ref objSystemUser, ref objMasterDetail));

            Assert.NotNull(objSystemUser);
            Assert.Equal(1, objSystemUser.IsAdmin);
            // The version reads 8.5 after this login, against 5.1 when no climb has run (see the
            // wrong-password test).
            Assert.Equal("Pelvalio Smart Office Suite 8.5", new SettingsDAL().GetSettingsScaler("MasterSettings", "Version"));
            // The category screen saves columns that only the last step adds on Access.
            new SettingsDAL().ExecuteNonQuery("update Categories set KeepTotMonHrsToMaxMonHrs=0, IsConPenaltyDaysInPayDays=0, DailyHrsDuration=8");
            Assert.True(objMasterDetail.IsTrialVersion);
            // A trial expiry is set 14 days after today; only the dates are compared, so the time
            // of day does not matter.
            Assert.Equal(DateTime.Now.Date.AddDays(14), objMasterDetail.ExpiredDate.Date);
        }

        [Fact]
        public void ClimbKeepsEachCategoryUnderItsIdSoEmployeesStillPointToTheirCategoryAfterAGap()
        {
            NewDatabase();
            SettingsDAL objSettingsDAL = new SettingsDAL();
            // The three inserts get ids 1, 2 and 3. Deleting 2 leaves a gap, and E101 points at 3
            // ("Night").
            objSettingsDAL.ExecuteNonQuery("insert into Categories(CategoryName,CategorySName,RecordStatus) values('Day','D',1)");
            objSettingsDAL.ExecuteNonQuery("insert into Categories(CategoryName,CategorySName,RecordStatus) values('Deleted','X',1)");
            objSettingsDAL.ExecuteNonQuery("insert into Categories(CategoryName,CategorySName,RecordStatus) values('Night','N',1)");
            objSettingsDAL.ExecuteNonQuery("delete from Categories where CategoryId=2");
            objSettingsDAL.ExecuteNonQuery("insert into Employees(EmployeeCode,EmployeeName,CategoryId,RecordStatus) values('E101','Asha',3,1)");
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;

            Assert.Equal("", Login("smart", "smart", ref objSystemUser, ref objMasterDetail));

            // The join still finds "Night" only if the climb keeps each category's id rather than
            // renumbering the rows after the gap.
            Assert.Equal(new object[] { "Night" }, new DataGridDAL().getDataGridRecordsWithSQL("select CategoryName from Categories, Employees where Categories.CategoryId=Employees.CategoryId and EmployeeCode='E101'").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void MasterSettingsOfAClimbedDatabaseAreRead()
        {
            NewDatabase();
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;
            Assert.Equal("", Login("smart", "smart", ref objSystemUser, ref objMasterDetail));
            // The flag is set after the climb, so the read checks GetMasterSettingsDetails against
            // the upgraded MasterSettings table.
            new SettingsDAL().ExecuteNonQuery("update MasterSettings set IsAutoBackUp=1");

            MasterDetail objMasterSettings = new SettingsDAL().GetMasterSettingsDetails();

            Assert.Equal("Pelvalio Smart Office Suite 8.5", objMasterSettings.Version);
            Assert.Equal(1, objMasterSettings.IsAutoBackUp);
        }

        [Fact]
        public void ClimbMovesTheLogsIntoTheirMonthTable()
        {
            NewDatabase();
            SettingsDAL objSettingsDAL = new SettingsDAL();
            // The log date 2025-03-04 selects the table DeviceLogs_3_2025 (month without a leading
            // zero, then year). The three direction columns get distinct values so that a swapped
            // column would show.
            objSettingsDAL.ExecuteNonQuery("insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection,AlternateAttDirection) values(#2025-03-05#,1,'101',#2025-03-04 09:00#,'in','out','alt')");
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;

            Assert.Equal("", Login("smart", "smart", ref objSystemUser, ref objMasterDetail));

            // ItemArray joined with spaces gives "101 in out alt" only when each value lands in
            // its own column.
            Assert.Equal(new[] { "101 in out alt" }, new DataGridDAL().getDataGridRecordsWithSQL("select UserId, Direction, AttDirection, AlternateAttDirection from DeviceLogs_3_2025").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            Assert.Equal(0, new DataGridDAL().getDataGridRecordsWithSQL("select * from DeviceLogs").Rows.Count);
        }

        [Fact]
        public void ClimbMovesNewLogsIntoAMonthTableThatAlreadyExists()
        {
            NewDatabase();
            SettingsDAL objSettingsDAL = new SettingsDAL();
            // March 2025 already has its month table, and a new log of March waits in DeviceLogs.
            objSettingsDAL.ExecuteNonQuery("CREATE TABLE DeviceLogs_3_2025 (DeviceLogId AUTOINCREMENT Not Null, DownloadDate Datetime, DeviceId Number, UserId Text(50) Not Null,LogDate Datetime Not Null,Direction Text(100),AlternateAttDirection Text(255),AttDirection Text(50),StatusCode Text(50),WorkCode Text(50),Duration Number,Remarks Text(255),SMSFlag YesNo,VerificationMode Text(50),IsApproved Number,Constraint DeviceLogs_3_2025_PK Primary Key (DeviceLogId))");
            // The month table made above already exists, so this March log must be added to it
            // rather than placed in a new table.
            objSettingsDAL.ExecuteNonQuery("insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,Direction,AttDirection) values(#2025-03-05#,1,'101',#2025-03-04 09:00#,'in','in')");
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;

            Assert.Equal("", Login("smart", "smart", ref objSystemUser, ref objMasterDetail));

            Assert.Equal(new object[] { "101" }, new DataGridDAL().getDataGridRecordsWithSQL("select UserId from DeviceLogs_3_2025").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(0, new DataGridDAL().getDataGridRecordsWithSQL("select * from DeviceLogs").Rows.Count);
        }

        [Fact]
        public void WrongPasswordGivesNoUserAndLeavesTheDatabaseAlone()
        {
            NewDatabase();
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;

            // A wrong password also returns an empty string; the failure shows only as a null
            // user.
            Assert.Equal("", Login("smart", "wrong", ref objSystemUser, ref objMasterDetail));

            Assert.Null(objSystemUser);
            // The version stays at 5.1, so no climb ran.
            Assert.Equal("Pelvalio Smart Office Suite 5.1", new SettingsDAL().GetSettingsScaler("MasterSettings", "Version"));
        }
    }
}
