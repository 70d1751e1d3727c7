/*
 * Moves device logs out of DeviceLogs into one table per calendar month. It reads the earliest and
 * latest LogDate and walks month by month between them. For each month that has rows, it creates a
 * month table with indexes for the configured database type, copies that month's rows in, and then
 * deletes them from DeviceLogs. Errors during table creation are swallowed, so a month table left
 * from an earlier run is reused and appended to.
 */
using System;
using System.Data;
using System.Data.OleDb;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class MigrationDAL : DatabaseGlobal
    {
        /// <summary>
        /// Doubles single quotes for use inside a SQL string literal; a null value becomes an empty
        /// string.
        /// </summary>
        private static string QuoteText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public void TransferLogstoMonthWiseTable()
        {
            // An aggregate over an empty table still returns one row with both values NULL, which
            // the DBNull check below catches.
            String Query = "Select max(LogDate) as MaxLogDate,Min(LogDate) as MinLogDate from DeviceLogs";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(Query);
            if (objOleDbDataReader.Read())
            {
                if (objOleDbDataReader["MaxLogDate"] != DBNull.Value)
                {
                    DateTime MaxLogDate = Convert.ToDateTime(objOleDbDataReader["MaxLogDate"]);
                    DateTime MinLogDate = Convert.ToDateTime(objOleDbDataReader["MinLogDate"]);

                    // Steps a month at a time from the first day of the earliest log's month, so
                    // every month up to the one holding MaxLogDate is visited.
                    for (DateTime CurrentLogDate = new DateTime(MinLogDate.Year, MinLogDate.Month, 1); CurrentLogDate <= MaxLogDate; CurrentLogDate = CurrentLogDate.AddMonths(1))
                    {
                        // The month is not zero-padded: month 3 gives DeviceLogs_3_<year> and
                        // month 11 gives DeviceLogs_11_<year>.
                        String TableName = "DeviceLogs_" + CurrentLogDate.Month + "_" + CurrentLogDate.Year;

                        string FirstDate = CurrentLogDate.Year + "-" + CurrentLogDate.Month + "-01 00:00";
                        // DaysInMonth gives the real last day, so February ends on 28 or 29 and
                        // April on 30. The bounds are minute-precision strings, and between
                        // includes both ends.
                        string LastDate = CurrentLogDate.Year + "-" + CurrentLogDate.Month + "-" + DateTime.DaysInMonth(CurrentLogDate.Year, CurrentLogDate.Month) + " 23:59";

                        // Months with no logs are skipped, so no empty month table is created.
                        String SQLQuery = "select count(*) from DeviceLogs where LogDate between #" + FirstDate + "# and #" + LastDate + "#";
                        long ResultCount = Convert.ToInt64(eTime_ExecuteScalar(SQLQuery));
                        if (ResultCount > 0)
                        {
                            // Any failure while creating the table or its indexes, such as the
                            // table already existing, is ignored, and the copy below still runs.
                            try
                            {
                                // This is an exact string match: any DatabaseType other than these
                                // two values creates nothing, and the copy then needs the table to
                                // exist already.
                                if (DatabaseGlobal.DatabaseType == "SQL Server")
                                {
                                    SQLQuery = "CREATE TABLE "+TableName+"(DeviceLogId int IDENTITY(1,1) NOT NULL,"+
	                                            "DownloadDate datetime NOT NULL,"+
	                                            "DeviceId int NOT NULL,"+
	                                            "UserId varchar(50) NOT NULL,"+
	                                            "LogDate datetime NOT NULL,"+
	                                            "Direction varchar(10) NOT NULL,"+
                                                "AttDirection varchar(10) NOT NULL,"+
                                                "AlternateAttDirection varchar(10) NULL," +
	                                            "StatusCode varchar(10) NULL,"+
	                                            "WorkCode varchar(10) NULL,"+
                                                "Duration int NULL," +
	                                            "Remarks varchar(500) NULL,"+
                                                "SMSFlag int NULL," +
                                                "VerificationMode varchar(50) NULL," +
                                                "IsApproved int NULL" +
                                                ")";
                                    eTime_ExecuteNonQuery(SQLQuery);

                                    SQLQuery = "CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_"+TableName+" ON "+TableName+" (LogDate ASC,UserId ASC,DeviceId ASC)";
                                    eTime_ExecuteNonQuery(SQLQuery);

                                    // With IGNORE_DUP_KEY = ON, SQL Server drops rows that repeat
                                    // an existing UserId and LogDate pair, with a warning, instead
                                    // of failing the whole insert. The delete below still removes
                                    // those rows from DeviceLogs.
                                    SQLQuery = "CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_"+TableName+" ON " + TableName + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)";
                                    eTime_ExecuteNonQuery(SQLQuery);

                                }
                                else if (DatabaseGlobal.DatabaseType == "MS Access")
                                {
                                    SQLQuery = "CREATE TABLE " + TableName + " (DeviceLogId AUTOINCREMENT Not Null, " +
                                                "DownloadDate Datetime, DeviceId Number, UserId Text(50) Not Null," +
                                                "LogDate Datetime Not Null,Direction Text(100),AlternateAttDirection Text(255),AttDirection Text(50)," +
                                                "StatusCode Text(50),WorkCode Text(50),Duration Number,Remarks Text(255),SMSFlag YesNo," +
                                                "VerificationMode Text(50),IsApproved Number," +
                                                "Constraint " + TableName + "_PK Primary Key (DeviceLogId))";
                                    eTime_ExecuteNonQuery(SQLQuery);
                                    // The Access table gets the same unique UserId and LogDate
                                    // pair, but the index has no ignore-duplicates option.
                                    SQLQuery = "CREATE UNIQUE INDEX UIX_UserIdLogDate ON " + TableName + " (UserId ASC, LogDate ASC)";
                                    eTime_ExecuteNonQuery(SQLQuery);
                                }
                            }
                            catch (Exception)
                            {

                            }
                            // One insert-select per month moves each of its rows once, NULLs and
                            // all. The target columns are named because the month table lists
                            // AlternateAttDirection before AttDirection and begins with DeviceLogId.
                            SQLQuery = "Insert into " + TableName + " (DownloadDate, DeviceId, UserId, LogDate, Direction, AttDirection, AlternateAttDirection, StatusCode, WorkCode, Duration, Remarks, SMSFlag, VerificationMode, IsApproved) select DownloadDate, DeviceId, UserId, LogDate, Direction, AttDirection, AlternateAttDirection, StatusCode, WorkCode, Duration, Remarks, SMSFlag, VerificationMode, IsApproved from DeviceLogs where LogDate between #" + FirstDate + "# and #" + LastDate + "#";
                            eTime_ExecuteNonQuery(SQLQuery);
                            // The delete uses the same bounds and runs after the copy, so rows
                            // leave DeviceLogs only after the insert statement has returned.
                            SQLQuery = "Delete from DeviceLogs where LogDate between #" + FirstDate + "# and #" + LastDate + "#";
                            eTime_ExecuteNonQuery(SQLQuery);
                        }
                    }
                }
                objOleDbDataReader.Close();
            }
        }
    }
}
