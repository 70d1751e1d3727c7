/*
 * Serves database-level settings and maintenance from the inherited DatabaseGlobal state. It
 * reports the database type and the SQL client connection string, and marks the login user as
 * admin. It also shrinks the log and takes a backup of the database named by the shared OleDb
 * connection, logging both steps through LoggingDAL.
 */
using System;
using System.Data.OleDb;

using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class DatabaseSettingsDAL : DatabaseGlobal
    {
        private LoggingDAL objLoggingManagement = new LoggingDAL();

        public void SaveDatabaseSettings()
        {
            // This only clears the inherited connection object and connection string; nothing is
            // written anywhere.
            objOleDbConnection = null;
            ConnectionString = "";
        }

        public String GetDatabaseType()
        {
            return DatabaseType;
        }
        public String GetConnectionStringSQLClient()
        {
            return GetConnectionstringSQLClient();
        }

        public void SetIsLoginUserAdmin()
        {
            IsLoginUserAdmin = true;
        }

        public void ShrinkDatabase()
        {
            // Recovery is switched to SIMPLE, the logical file pelteLin_log is shrunk to 5 MB, and
            // then FULL is restored, all in one batch. objOleDbConnection must already be set,
            // because its Database name is read here.
            string QueryString = "ALTER DATABASE " + objOleDbConnection.Database + " SET RECOVERY SIMPLE" +
                                ";DBCC SHRINKFILE (pelteLin_log, 5)" +
                                ";ALTER DATABASE " + objOleDbConnection.Database + " SET RECOVERY FULL";
            eTime_ExecuteNonQuery(QueryString);
            objLoggingManagement.InserLog("Databsae Logfile Shrinked ");
        }

        public void BackupSQLServerDatabase(string DbBackPath)
        {
            // A null path becomes empty, and single quotes are doubled so the path stays one T-SQL
            // string literal.
            string QueryString = "Backup DATABASE " + objOleDbConnection.Database + " To Disk='" + (DbBackPath ?? "").Replace("'", "''") + "'";
            eTime_ExecuteNonQuery(QueryString);
            objLoggingManagement.InserLog("DATABASE Backup Created");
        }

       
    }
}
