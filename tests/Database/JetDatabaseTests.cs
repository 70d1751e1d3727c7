/*
 * Runs the attendance library's DatabaseGlobal against a new Access database in each test and
 * checks how its Jet SQL behaves. It covers date and Yes literals, text dates compared with other
 * date forms, decimal division, transactions, TOP, multi-column ALTER TABLE and the error for a
 * missing table. NewDatabase resets the static connection settings and points them at a new file
 * in a folder of its own, so every test starts from the base schema alone. Those settings are
 * static, so the Database collection keeps these tests from running alongside other classes that
 * use them.
 */
using System;
using System.Data;
using System.IO;
using pelteLin;
using Xunit;

namespace Tests.Database
{
    /// <summary>
    /// The OleDb stand-in as the attendance library's DatabaseGlobal uses it, on a fresh database that
    /// the stand-in makes from Database/SmartOffice.sql (the base schema at 5.1).
    /// </summary>
    [Collection("Database")]
    public class JetDatabaseTests
    {
        /// <summary>
        /// An empty subclass, used only to get an instance on which the inherited eTime_ methods
        /// are called.
        /// </summary>
        private class Db : DatabaseGlobal
        {
        }

        private static Db NewDatabase()
        {
            // A new GUID-named folder on each call keeps every database file apart; the schema
            // script is copied next to the .mdb path, which does not exist yet.
            string strFolder = Path.Combine(Path.GetTempPath(), "Database", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartOffice.sql"), Path.Combine(strFolder, "SmartOffice.sql"));
            // Clearing the shared connection stops the next command from reusing one still open on
            // an earlier test's file.
            DatabaseGlobal.objOleDbConnection = null;
            DatabaseGlobal.DatabaseType = "MS Access";
            DatabaseGlobal.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(strFolder, "SmartOffice.mdb");
            return new Db();
        }

        [Fact]
        public void RowWrittenWithJetLiteralsIsReadBackTyped()
        {
            Db db = NewDatabase();
            // The date is written as a month-first Jet literal and Yes as a boolean literal, and
            // the reads below must accept both.
            db.eTime_ExecuteNonQuery("insert into Holidays(HolidayName,HolidayDate,CompanyId,RecordStatus) values('New Year',#01/26/2025#,1,1)");
            db.eTime_ExecuteNonQuery("Update Companies Set CompanyIsVisible=Yes");

            DataTable dt = new DataTable();
            // The filter writes the same date year-first and the name in capitals; exactly one row
            // is expected, so both comparisons must match the row written above.
            db.eTime_FillDataTable("select HolidayId,HolidayName,HolidayDate from Holidays", "HolidayDate=#2025-01-26# and HolidayName='NEW YEAR'", dt);

            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(new DateTime(2025, 1, 26), dt.Rows[0]["HolidayDate"]);
            Assert.Equal(1, dt.Rows[0]["HolidayId"]);
            Assert.Equal("Pelvalio Smart Office Suite 5.1", db.eTime_ExecuteScalarStr("select Version from MasterSettings"));
        }

        [Fact]
        public void DateWrittenAsTextMatchesTheSameDateInAnotherForm()
        {
            Db db = NewDatabase();
            // The invariant culture writes the month as month/day/year text with a time, e.g.
            // 03/01/2025 00:00:00, while the query below compares it with '2025-3-1'.
            db.eTime_ExecuteNonQuery("insert into PRoll_EmployeeNetEarnings(EmployeeId,PayrollMonth,NetEarning) values(7,'" + new DateTime(2025, 3, 1).ToString(System.Globalization.CultureInfo.InvariantCulture) + "',1000)");

            Assert.Equal(1000.0, db.eTime_ExecuteScalar("select NetEarning from PRoll_EmployeeNetEarnings where EmployeeId=7 and PayrollMonth='2025-3-1'"));
            // 1000*(12/100)/1000 is expected to give 0.12, so 12/100 must divide as a decimal
            // rather than as integers giving 0.
            Assert.Equal(0.12, db.eTime_ExecuteScalar("select NetEarning*(12/100)/1000 from PRoll_EmployeeNetEarnings"));
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRowAndRefusesCommandsOutsideIt()
        {
            Db db = NewDatabase();
            // This first command leaves DatabaseGlobal.objOleDbConnection open on the new file;
            // NewDatabase set it to null, and the next line calls BeginTransaction on it.
            db.eTime_ExecuteScalar("select count(*) from Companies");
            var tran = DatabaseGlobal.objOleDbConnection.BeginTransaction();
            db.eTime_ExecuteNonQueryWithTransaction("insert into Companies(CompanyFName,CompanySName,RecordStatus) values('Company','C1',1)", tran);

            Assert.Equal(1, db.eTime_ExecuteScalarWithTransaction("select count(*) from Companies", tran));
            // A command run on the connection without the pending transaction is refused with
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => db.eTime_ExecuteScalar("select count(*) from Companies"));
            tran.Rollback();

            // The base schema holds no companies, so 0 shows the rolled-back insert left nothing
            // behind.
            Assert.Equal(0, db.eTime_ExecuteScalarInt("select count(*) from Companies"));
        }

        [Fact]
        public void TopTakesTheFirstRowsOfTheQueryItStandsIn()
        {
            Db db = NewDatabase();
            foreach (string strCode in new[] { "S1", "S2", "S3" })
            {
                db.eTime_ExecuteNonQuery("insert into Shifts(ShiftName,ShiftCode,RecordStatus) values('Shift " + strCode + "','" + strCode + "',1)");
            }

            DataTable dt = new DataTable();
            db.eTime_FillDataTable("select top 2 ShiftCode from Shifts order by ShiftCode desc", "", dt);

            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("S3", dt.Rows[0]["ShiftCode"]);
            // The subquery takes the lowest ShiftId, the first row inserted, which is S1.
            Assert.Equal("S1", db.eTime_ExecuteScalarStr("select ShiftCode from Shifts where ShiftId=(select top 1 ShiftId from Shifts order by ShiftId)"));
        }

        [Fact]
        public void MigrationDdlAddsAColumnListWholeOrNotAtAll()
        {
            Db db = NewDatabase();
            db.eTime_ExecuteNonQuery("CREATE TABLE DeviceCommands (DeviceCommandId AUTOINCREMENT Not Null Primary key,Title Text,DeviceCommand Text,SerialNumber Text,Status Text,CreationDate Text,ExecutionDate Text)");
            db.eTime_ExecuteNonQuery("insert into DeviceCommands(Title,Status) values('Reboot','Pending')");
            db.eTime_ExecuteNonQuery("ALTER TABLE Devices ADD IsRealTime YesNo,TransTimes Text,TransInterval Text,DeviceVendor Text");

            Assert.Equal(1, db.eTime_ExecuteScalar("select DeviceCommandId from DeviceCommands where Status='Pending'"));
            // DeviceVendor was already added above, so this statement fails, and the next
            // assertion shows TransFlag was not added either.
            Assert.ThrowsAny<Exception>(() => db.eTime_ExecuteNonQuery("ALTER TABLE Devices ADD TransFlag Text,DeviceVendor Text"));
            Assert.ThrowsAny<Exception>(() => db.eTime_ExecuteScalar("select TransFlag from Devices"));
        }

        [Fact]
        public void MissingMonthTableGivesTheJetMessageTheCodeLooksFor()
        {
            Db db = NewDatabase();

            // DeviceLogs_1_2025 is not in the base schema, so the query names a table that does
            // not exist.
            Exception ex = Assert.ThrowsAny<Exception>(() => db.eTime_ExecuteScalar("Select count(*) from DeviceLogs_1_2025 where UserId='101' and LogDate=#2025-01-06 09:00:00#"));

            Assert.Contains("cannot find the input table or query 'DeviceLogs_1_2025", ex.Message);
        }
    }
}
