/*
 * Runs text SQL either on one shared OleDb connection (Access through Jet, SQL Server through
 * SQLOLEDB, or Oracle through OraOLEDB) described by a settings file, or on a new SqlClient
 * connection per call when IsCloudApp or IsSQLClientApp is set. Each public execute, scalar or
 * fill method checks those two flags and hands off to a private _Cloud counterpart; otherwise it
 * reopens the shared OleDb connection through ConnctToDB when that connection is null, closed or
 * broken. Most paths pass the SQL through FilterCommand, which rewrites boolean literals, '#'
 * delimiters and ISNULL calls according to DatabaseType, so DatabaseType must be set first by
 * ConnctToDB or ConnctToDBSQLClient. Derived classes turn column-to-value Hashtables into INSERT
 * and UPDATE text with the protected builders, which quote each value according to DatabaseType.
 * All connection settings and the OleDb connection are static fields, so every instance shares
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Collections;

namespace TorroTec
{
    /// <summary>
    /// Declared abstract, so it is only instantiated through derived classes, which also gain
    /// access to the protected INSERT and UPDATE builders. Every field except strDateTimeFields is
    /// static or const, so settings made through one instance apply to all.
    /// </summary>
    public abstract class DatabaseGlobal
    {
        /// <summary>
        /// Template for SqlClient connection strings. ConnctToDBSQLClient replaces the tokens
        /// SQLUserName, SQLPassword and DBName in it with values derived from the account name,
        /// then appends pool settings directly with no separator. The template should therefore end
        /// with a semicolon.
        /// </summary>
        public static string Cloud_ConnectionString_SQLClient = "";
        /// <summary>
        /// When true, ConnctToDB and OpenConnection return without doing anything, and every
        /// dispatching method takes the SqlClient path instead of the OleDb path.
        /// </summary>
        public static bool IsCloudApp = false;

        /// <summary>
        /// Also sends the dispatching methods down the SqlClient path. In this mode
        /// ConnctToDBSQLClient opens WebApp_ConnectionString_SQLClient exactly as given and does
        /// not build a per-account string.
        /// </summary>
        public static bool IsSQLClientApp = false;
        public static string RootAllAccountAppFolder = "";

        public static string MachineName = "";
        public static string MultiDomainConnectionString = "";
        public const string SQLDataAbseTypecode1 = "158";

        public const string SQLDataAbseTypecode2 = "975";

        public const string MSAccessDataAbseTypecode1 = "269";

        public const string MSAccessDataAbseTypecode2 = "864";

        public const string OracleDataAbseTypecode1 = "178";

        public const string OracleDataAbseTypecode2 = "876";

        public const string SQLDatabaseEndCode = "8405";

        public const string OracleDatabaseEndCode = "6281";

        /// <summary>
        /// The one OleDb connection shared by every non-SqlClient method. Because it is static, all
        /// instances reuse it. ConnctToDB replaces it, and it stays open between calls.
        /// </summary>
        public static OleDbConnection objOleDbConnection;

        /// <summary>
        /// Holds "MS Access", "SQL Server" or another value that ConnctToDB treats as Oracle.
        /// ConnctToDB reads it from the first line of the settings file, and ConnctToDBSQLClient
        /// overwrites it with "SQL Server". FilterCommand and both command builders branch on it.
        /// </summary>
        public static string DatabaseType;

        public static bool IsWebApplication;

        /// <summary>
        /// Connection string that ConnctToDBSQLClient_WebApplication opens as it stands when
        /// IsSQLClientApp is true.
        /// </summary>
        public static string WebApp_ConnectionString_SQLClient = "";
        /// <summary>
        /// Names of the columns that the builders write as #-delimited date literals when
        /// DatabaseType is Access or Oracle. Matching uses Array.IndexOf, so it is exact and case
        /// sensitive. Shiftdate and ShiftDate are therefore separate entries, and each matches only
        /// its own key.
        /// </summary>
        private string[] strDateTimeFields = { "LogDate", "HolidayDate", "DOJ", "DOR", "DOC", "DOB", "LastModifiedDate", "Shiftdate", "LeaveDate", "ToDate", "SpecialEntryDate", "BeginDay", "EndDay", "ShiftDate", "LastLogDownloadDate", "LogDate", "DownloadDate", "UploadedDate" };

        /// <summary>
        /// Query text for exporting payroll details of employees with RecordStatus=1. The left
        /// joins keep employees that have no salary structure or financial institution, and isnull
        /// turns those missing names into ''. If this text is run through FilterCommand with a
        /// non-SQL Server DatabaseType, the isnull calls are rewritten into the IIF form.
        /// </summary>
        public const string vw_ExportEmployeePayrollDetails = "SELECT Employees.EmployeeCode, Employees.EmployeeName, Employees.BankAccountNumber, Employees.ModeOfPayment, Employees.SalaryCalculateFrom, Employees.ESINo, Employees.ESIDispensary,   Employees.PFNo, Employees.UANNo, Employees.PANNo, isnull(SalaryStructureName,'') as SalaryStructure, isnull(FinancialInstitutionName,'') as BankAccountName FROM            Employees LEFT OUTER JOIN   PRoll_SalaryStructure ON Employees.SalaryStructureId = PRoll_SalaryStructure.SalaryStructureId LEFT OUTER JOIN  PRoll_FinancialInstitution ON Employees.FinancialInstitutionId = PRoll_FinancialInstitution.FinancialInstitutionId where Employees.RecordStatus=1";


        /// <summary>
        /// Maps a lowercase account name to a complete connection string. ConnctToDBSQLClient uses
        /// the entry in place of the template-built string when one exists. A null table is allowed
        /// and is simply skipped.
        /// </summary>
        public static Hashtable objCloudAccountHashtable;

        public void ConnctToDB()
        {
            // Cloud mode never uses the OleDb connection, so nothing is read or opened in that
            // mode.
            if (!IsCloudApp)
            {
                try
                {
                    string objConnectionString = string.Empty;
                    // The settings file must have at least eight lines. Fewer lines make one of
                    // the index reads below throw, and the outer catch skips the rest of the
                    // setup.
                    string[] strSettings = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "DatabaseSettings.txt");

                    string encperpties = "false";
                    string cipherusername = "";
                    DatabaseType = strSettings[0];
                    string strMsAccessDBPath = strSettings[1];
                    string servername = strSettings[2];
                    string dataname = strSettings[3];
                    string WinorSqlAuthin = strSettings[4];
                    string sqlusernae = strSettings[5];
                    string sqlpaswrd = strSettings[6];
                    string OracleConStr = strSettings[7];
                    try
                    {
                        encperpties = strSettings[8];
                        cipherusername = strSettings[9];
                    }

                    catch (Exception) { }
                    // An empty Access path falls back to an .mdb file in the application base
                    // directory.
                    if (strMsAccessDBPath == "")
                    {
                        strMsAccessDBPath = AppDomain.CurrentDomain.BaseDirectory + "SmartOffice.mdb";
                    }
                    if (DatabaseType== "MS Access")
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any letter case. Other
                        // text throws a FormatException, which the outer catch swallows, so no
                        // connection is opened.
                        if (!Convert.ToBoolean(encperpties))
                        {
                            objConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strMsAccessDBPath;
                        }
                        else
                        {
                            objConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strMsAccessDBPath + ";Jet OLEDB:Database Password=" + cipherusername;
                        }
                    }

                    else if (DatabaseType == "SQL Server")
                    {
                        switch (WinorSqlAuthin)
                        {
                            case "Windows Authentication":

                                // Connect Timeout=0 makes the provider wait without limit while
                                // the connection is made.
                                objConnectionString = "Provider=SQLOLEDB;Data Source=" + servername + ";Initial Catalog=" + dataname + ";Integrated Security=SSPI;Connect Timeout=0;";
                                break;

                            case "SQL Server Authentication":

                                objConnectionString = "Provider=SQLOLEDB;Data Source=" + servername + ";Initial Catalog=" + dataname + ";User ID=" + sqlusernae + ";Password=" + sqlpaswrd + ";Connect Timeout=0;";
                                break;
                        }

                    }
                    else
                    {

                        // Any type other than the two above is treated as Oracle. The server line
                        // must be host:port; for example "dbhost:1521" gives HOST=dbhost and
                        // PORT=1521. Without a colon, index [1] throws and the outer catch ends
                        // the setup.
                        string OracleServername = servername.Split(':')[0].ToString();
                        string OraclePort = servername.Split(':')[1].ToString();

                        objConnectionString = "Provider=OraOLEDB.Oracle;Data Source=(DESCRIPTION = (ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)(HOST = " + OracleServername + ")(PORT = " + OraclePort + ")))(CONNECT_DATA = (SERVICE_NAME = " + OracleConStr + "))); User Id =" + sqlusernae + "; Password = " + sqlpaswrd + ";";
                    }

                    objOleDbConnection = new OleDbConnection(objConnectionString);
                    objOleDbConnection.Open();
                }

                catch (Exception) { }
            }
        }

        /// <summary>
        /// Opens a new SqlConnection on every call and returns it already open. The caller owns it
        /// and must close it; the _Cloud helpers do this through CloseSQLClientConnection.
        /// </summary>
        public SqlConnection ConnctToDBSQLClient_WebApplication()
        {
            SqlConnection objSqlConnection = new SqlConnection(WebApp_ConnectionString_SQLClient);
            objSqlConnection.Open();
            return objSqlConnection;
        }

        /// <summary>
        /// Builds and opens a per-account SqlClient connection. The Hashtable entry takes
        /// precedence over an explicit SqlClientConnectionString, and an explicit string takes
        /// precedence over the Cloud template. For account "abc", the tokens become SQLUserName to
        /// "abc_1", SQLPassword to "abc" and DBName to "abc". Pool settings are then appended and
        /// the open connection is returned to the caller, who must close it.
        /// </summary>
        public SqlConnection ConnctToDBSQLClient(string SqlClientConnectionString = "", string AccountName = "")
        {
            // The SqlClient web mode returns here, before DatabaseType is set, so in that mode
            // DatabaseType keeps whatever value it had before.
            if (IsSQLClientApp)
            {
                return ConnctToDBSQLClient_WebApplication();
            }
            else
            {
                // Sets DatabaseType so that FilterCommand, which runs after this call in every
                // _Cloud helper, applies the SQL Server rewrites. Because the field is static,
                // this also changes how OleDb commands are filtered afterwards.
                DatabaseType = "SQL Server";

                string dbname = "";
                // An AccountName argument is used with its case unchanged. Otherwise the name
                // comes from Session["DBName"] of the current HTTP request and is lowercased.
                // Without a request that has a session, HttpContext.Current is null and this line
                // throws. The Hashtable lookup below lowercases the name in both cases.
                if (!string.IsNullOrWhiteSpace(AccountName))
                {
                    dbname = AccountName;
                }
                else
                    dbname = System.Web.HttpContext.Current.Session["DBName"].ToString().ToLower();

                // The replacements run in this order on the template. With dbname "abc", "User
                // ID=SQLUserName;Password=SQLPassword;Initial Catalog=DBName;" becomes "User
                // ID=abc_1;Password=abc;Initial Catalog=abc;".
                string objConnectionString = Cloud_ConnectionString_SQLClient.Replace("SQLUserName", dbname + "_1").Replace("SQLPassword", dbname).Replace("DBName", dbname);

                // An explicit connection string gets the same token replacements and replaces the
                // template result. The _Cloud helpers in this class always pass "".
                if (!string.IsNullOrWhiteSpace(SqlClientConnectionString))
                {
                    objConnectionString = SqlClientConnectionString.Replace("SQLUserName", dbname + "_1").Replace("SQLPassword", dbname).Replace("DBName", dbname);
                }

                // A stored connection string for the account replaces both earlier results
                // completely, so its tokens are not replaced.
                if (objCloudAccountHashtable != null && objCloudAccountHashtable[dbname.ToLower()] != null)
                {
                    objConnectionString = objCloudAccountHashtable[dbname.ToLower()].ToString();
                }

                // Appended with no leading separator, so the chosen string must already end with
                // ';'. Pooling is on and the pool can grow to 30000, so closing the connection
                // hands it back to the pool rather than ending the session.
                objConnectionString = objConnectionString + "Connection Timeout=120;Connection Lifetime=0;Min Pool Size=0;Max Pool Size=30000;Pooling=true;";

                SqlConnection objSqlConnection = new SqlConnection(objConnectionString);
                objSqlConnection.Open();
                return objSqlConnection;
            }
        }

        /// <summary>
        /// Reconnects the shared OleDb connection only when it is null, Closed or Broken. Other
        /// states, such as Open or Connecting, are left as they are. In cloud mode the method does
        /// nothing.
        /// </summary>
        public void OpenConnection()
        {
            if (!IsCloudApp)
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
            }
        }

        public void CloseConnection()
        {
        }

        /// <summary>
        /// Closes a connection returned by ConnctToDBSQLClient. With pooling on, this returns the
        /// connection to the pool. A null argument throws NullReferenceException.
        /// </summary>
        public void CloseSQLClientConnection(SqlConnection objSqlConnection)
        {
            objSqlConnection.Close();
        }

        /// <summary>
        /// Runs a statement that returns no rows. In cloud or SqlClient mode it goes to the _Cloud
        /// helper on a fresh connection. Otherwise it reconnects the shared OleDb connection if
        /// needed, filters the text and executes it.
        /// </summary>
        public void SmartOfficePayroll_ExecuteNonQuery(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                SmartOfficePayroll_ExecuteNonQuery_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                // Filtering happens after the connection step because ConnctToDB sets
                // DatabaseType, and FilterCommand reads it to choose its rewrites.
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                // A CommandTimeout of 0 lets the command run without any time limit. The other
                // OleDb and SqlClient methods use the same setting, except the two methods that
                // take parameters.
                objOleDbCommand.CommandTimeout = 0;
                objOleDbCommand.ExecuteNonQuery();
                objOleDbCommand.Dispose();
            }
        }

        /// <summary>
        /// Same as the filtered version, but the text is executed exactly as given. Literal 'True'
        /// strings and '#' characters reach the database unchanged, even on SQL Server.
        /// </summary>
        public void SmartOfficePayroll_ExecuteNonQueryWithoutFilter(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                SmartOfficePayroll_ExecuteNonQuery_Cloud_WithOutFilter(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }

                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                objOleDbCommand.ExecuteNonQuery();
                objOleDbCommand.Dispose();
            }
        }

        public int SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                objOleDbCommand.ExecuteNonQuery();
                objOleDbCommand.Dispose();

                // The identity query must use the same connection as the statement, because
                // @@IDENTITY is tracked per connection. If no identity value was produced, the
                // scalar is DBNull and Convert.ToInt32 throws InvalidCastException.
                OleDbCommand objOleDbCommandIdentity = new OleDbCommand("SELECT @@IDENTITY", objOleDbConnection);
                objOleDbCommandIdentity.CommandTimeout = 0;
                int Id = Convert.ToInt32(objOleDbCommandIdentity.ExecuteScalar());
                objOleDbCommandIdentity.Dispose();
                return Id;
            }
        }

        /// <summary>
        /// Returns the first column of the first row without conversion. The result is null when
        /// the query returns no rows and DBNull.Value when that column is NULL.
        /// </summary>
        public object SmartOfficePayroll_ExecuteScalar(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                object obj = objOleDbCommand.ExecuteScalar();
                objOleDbCommand.Dispose();
                return obj;
            }
        }

        /// <summary>
        /// Converts the scalar to DateTime. No rows and a NULL value both give the date 1900-01-01,
        /// so callers treat that date as meaning no value.
        /// </summary>
        public DateTime SmartOfficePayroll_ExecuteScalarDateTime(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteScalarDateTime_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                object obj = objOleDbCommand.ExecuteScalar();
                objOleDbCommand.Dispose();
                if (obj == null)
                {
                    return Convert.ToDateTime("1900-01-01");
                }
                else if (obj == DBNull.Value)
                {
                    return Convert.ToDateTime("1900-01-01");
                }
                else
                {
                    return Convert.ToDateTime(obj);
                }
            }
        }

        /// <summary>
        /// A NULL value gives "". No rows also gives "", because Convert.ToString(null) returns an
        /// empty string, so callers cannot tell these two cases apart.
        /// </summary>
        public string SmartOfficePayroll_ExecuteScalarString(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteScalarString_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                object obj = objOleDbCommand.ExecuteScalar();
                objOleDbCommand.Dispose();
                if (obj == DBNull.Value)
                {
                    return "";
                }
                else
                {
                    return Convert.ToString(obj);
                }
            }
        }

        /// <summary>
        /// A NULL value returns 0. No rows also gives 0, because Convert.ToDecimal(null) returns
        /// zero. Text that is not numeric throws FormatException.
        /// </summary>
        public Decimal SmartOfficePayroll_ExecuteScalarDecimal(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteScalarDecimal_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                object obj = objOleDbCommand.ExecuteScalar();
                objOleDbCommand.Dispose();
                if (obj == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToDecimal(obj);
                }
            }
        }

        /// <summary>
        /// A NULL value or no rows both give 0. Decimal results are rounded to the nearest even
        /// number, so 2.5 becomes 2 and 3.5 becomes 4. Values outside the int range throw
        /// OverflowException.
        /// </summary>
        public int SmartOfficePayroll_ExecuteScalarInt(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteScalarInt_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                object obj = objOleDbCommand.ExecuteScalar();
                objOleDbCommand.Dispose();
                if (obj == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(obj);
                }
            }
        }

        /// <summary>
        /// Same conversion rules as the int version, but the result is a 64-bit integer, so values
        /// above 2147483647 do not overflow.
        /// </summary>
        public long SmartOfficePayroll_ExecuteScalarLong(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteScalarLong_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                object obj = objOleDbCommand.ExecuteScalar();
                objOleDbCommand.Dispose();
                if (obj == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt64(obj);
                }
            }
        }

        /// <summary>
        /// Same as the long version, but any exception, from connecting, the SQL itself or the
        /// conversion, also returns 0. A result of 0 therefore does not show whether the query
        /// failed, found no rows or returned zero.
        /// </summary>
        public long SmartOfficePayroll_ExecuteScalarWithTryCathLong(string cmdText, string AccountName = "")
        {
            try
            {
                if (IsCloudApp || IsSQLClientApp)
                {
                    return SmartOfficePayroll_ExecuteScalarLongWithTryCath_Cloud(cmdText, AccountName);
                }
                else
                {
                    if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                    {
                        ConnctToDB();
                    }
                    cmdText = FilterCommand(cmdText);
                    OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                    objOleDbCommand.CommandTimeout = 0;
                    object obj = objOleDbCommand.ExecuteScalar();
                    objOleDbCommand.Dispose();
                    if (obj == DBNull.Value)
                    {
                        return 0;
                    }
                    else
                    {
                        return Convert.ToInt64(obj);
                    }
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// A NULL value gives 1 instead of 0. No rows still gives 0, because Convert.ToInt32(null)
        /// returns zero.
        /// </summary>
        public int SmartOfficePayroll_ExecuteScalarOppositeInt(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteScalarOppositeInt_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                object obj = objOleDbCommand.ExecuteScalar();
                objOleDbCommand.Dispose();
                if (obj == DBNull.Value)
                {
                    return 1;
                }
                else
                {
                    return Convert.ToInt32(obj);
                }
            }
        }

        /// <summary>
        /// A NULL value or no rows give false. A numeric value converts as nonzero to true. The
        /// string "1" throws FormatException, because only "True" or "False" text parses.
        /// </summary>
        public bool SmartOfficePayroll_ExecuteScalarBool(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ExecuteScalarBool_Cloud(cmdText, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                object obj = objOleDbCommand.ExecuteScalar();
                objOleDbCommand.Dispose();
                if (obj == DBNull.Value)
                {
                    return false;
                }
                else
                {
                    return Convert.ToBoolean(obj);
                }
            }
        }

        /// <summary>
        /// Fills the DataSet from the query. A non-empty FilterExpression is always appended as "
        /// where " + FilterExpression, so the query text must not already contain WHERE, ORDER BY
        /// or GROUP BY. Adapter.Fill creates or fills a table named "Table" in the DataSet.
        /// </summary>
        public void SmartOfficePayroll_FillDataset(string cmdText, string FilterExpression, DataSet objDataSet, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                SmartOfficePayroll_FillDataset_Cloud(cmdText, FilterExpression, objDataSet, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                if (FilterExpression != "")
                {
                    cmdText = cmdText + " where " + FilterExpression;
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                OleDbDataAdapter objOleDbAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbAdapter.Fill(objDataSet);
                objOleDbAdapter.Dispose();
                objOleDbCommand.Dispose();
            }
        }

        /// <summary>
        /// Merges FilterExpression into the query before filling objDataTable. For example, "select
        /// * from Employees where RecordStatus=1 order by EmployeeName" with filter
        /// "EmployeeCode='E1'" becomes "...RecordStatus=1  and EmployeeCode='E1' order by
        /// EmployeeName". The checks for "where" and "order by" are case-insensitive plain
        /// substring searches, so those words inside a name or a subquery also count.
        /// </summary>
        public void SmartOfficePayroll_FillDataTable(string cmdText, string FilterExpression, DataTable objDataTable, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                SmartOfficePayroll_FillDataTable_Cloud(cmdText, FilterExpression, objDataTable, AccountName);
            }
            else
            {
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }

                if (FilterExpression != "" && cmdText.ToLower().Contains("where") && cmdText.ToLower().Contains("order by"))
                {
                    // The ORDER BY tail is cut at the first "order by" in the lowercased text.
                    // Lowercasing keeps the length unchanged, so that index is also valid in the
                    // original string.
                    string orderby = cmdText.Substring(cmdText.ToLower().IndexOf("order by"));
                    cmdText = cmdText.Replace(orderby, "") + " and " + FilterExpression + " " + orderby;
                }
                else if (FilterExpression != "" && !cmdText.ToLower().Contains("where") && cmdText.ToLower().Contains("order by"))
                {
                    string orderby = cmdText.Substring(cmdText.ToLower().IndexOf("order by"));
                    cmdText = cmdText.Replace(orderby, "") + " where " + FilterExpression + " " + orderby;
                }
                else if (FilterExpression != "" && cmdText.ToLower().Contains("where"))
                {
                    cmdText = cmdText + " and " + FilterExpression;
                }
                else if (FilterExpression != "")
                {
                    cmdText = cmdText + " where " + FilterExpression;
                }

                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                OleDbDataAdapter objOleDbAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbAdapter.Fill(objDataTable);
                objOleDbAdapter.Dispose();
                objOleDbCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns a new DataTable filled from the query, with no filter merging.
        /// </summary>
        public DataTable SmartOfficePayroll_FillDataTable(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_FillDataTable_Cloud(cmdText, AccountName);
            }
            else
            {
                DataTable dtTable = new DataTable();
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);
                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                OleDbDataAdapter objOleDbAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbAdapter.Fill(dtTable);
                objOleDbAdapter.Dispose();
                objOleDbCommand.Dispose();
                return dtTable;
            }
        }

        /// <summary>
        /// Runs a statement whose values are passed as OleDb parameters ("?" in the text, in order).
        /// </summary>
        public void SmartOfficePayroll_ExecuteNonQueryWithParameters(string cmdText, params object[] values)
        {
            // This method does not check IsCloudApp or IsSQLClientApp, so it always uses the
            // shared OleDb connection; in cloud mode ConnctToDB opens nothing. It also skips
            // FilterCommand and keeps the default CommandTimeout of 30 seconds.
            if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
            {
                ConnctToDB();
            }
            OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
            foreach (object value in values)
            {
                // OleDb binds parameters by position and ignores the name "?". There must be one
                // value per placeholder, in the order the placeholders appear. AddWithValue infers
                // the type from each runtime value; for SQL NULL, pass DBNull.Value rather than
                // null.
                objOleDbCommand.Parameters.AddWithValue("?", value);
            }
            objOleDbCommand.ExecuteNonQuery();
            objOleDbCommand.Dispose();
        }

        /// <summary>
        /// Returns the rows of a query whose values are passed as OleDb parameters ("?" in the text, in order).
        /// </summary>
        public DataTable SmartOfficePayroll_ReturnDataTableWithParameters(string cmdText, params object[] values)
        {
            // Same connection and binding rules as the parameterised non-query. The adapter runs
            // the bound command and fills a new table, which is returned.
            DataTable dtTable = new DataTable();
            if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
            {
                ConnctToDB();
            }
            OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
            foreach (object value in values)
            {
                objOleDbCommand.Parameters.AddWithValue("?", value);
            }
            OleDbDataAdapter objOleDbAdapter = new OleDbDataAdapter(objOleDbCommand);
            objOleDbAdapter.Fill(dtTable);
            objOleDbCommand.Dispose();
            objOleDbAdapter.Dispose();
            return dtTable;
        }

        /// <summary>
        /// Filters the query and then removes leftover connectors. In "... and order by Name" the
        /// three characters "and" are removed. In "... where order by Name" the five characters
        /// "where" are removed. Only the first occurrence of each exact lowercase phrase is
        /// changed.
        /// </summary>
        public DataTable SmartOfficePayroll_ReturnDataTable(string cmdText, string AccountName = "")
        {
            if (IsCloudApp || IsSQLClientApp)
            {
                return SmartOfficePayroll_ReturnDataTable_Cloud(cmdText, AccountName);
            }
            else
            {
                DataTable dtTable = new DataTable();
                if (objOleDbConnection == null || objOleDbConnection.State == ConnectionState.Closed || objOleDbConnection.State == ConnectionState.Broken)
                {
                    ConnctToDB();
                }
                cmdText = FilterCommand(cmdText);

                if (cmdText.Contains("and order by"))
                {
                    // Remove deletes only the connector word and keeps the spaces around it. For
                    // example, "from T where A=1 and order by Name" becomes "from T where A=1
                    // order by Name".
                    cmdText = cmdText.Remove(cmdText.IndexOf("and order by"), 3);
                }

                if (cmdText.Contains("where order by"))
                {
                    cmdText = cmdText.Remove(cmdText.IndexOf("where order by"), 5);
                }

                OleDbCommand objOleDbCommand = new OleDbCommand(cmdText, objOleDbConnection);
                objOleDbCommand.CommandTimeout = 0;
                OleDbDataAdapter objOleDbAdapter = new OleDbDataAdapter(objOleDbCommand);
                objOleDbAdapter.Fill(dtTable);
                objOleDbCommand.Dispose();
                objOleDbAdapter.Dispose();
                cmdText = "";
                return dtTable;
            }
        }

        /// <summary>
        /// Opens a per-account SqlClient connection for this one statement. ConnctToDBSQLClient
        /// runs before FilterCommand, so DatabaseType is already "SQL Server" when the rewrite
        /// runs. The connection is closed once the statement finishes.
        /// </summary>
        private void SmartOfficePayroll_ExecuteNonQuery_Cloud(string cmdText, string AccountName)
        {
            SqlConnection objOleDbConnection = ConnctToDBSQLClient("", AccountName);

            cmdText = FilterCommand(cmdText);

            SqlCommand objOleDbCommand = new SqlCommand(cmdText, objOleDbConnection);
            objOleDbCommand.CommandTimeout = 0;
            objOleDbCommand.ExecuteNonQuery();
            objOleDbCommand.Dispose();
            CloseSQLClientConnection(objOleDbConnection);
        }

        /// <summary>
        /// Unfiltered SqlClient counterpart of the non-query. The text reaches SQL Server
        /// unchanged, so Access-style '#' delimiters and True or False words are not rewritten.
        /// </summary>
        private void SmartOfficePayroll_ExecuteNonQuery_Cloud_WithOutFilter(string cmdText, string AccountName)
        {
            SqlConnection objOleDbConnection = ConnctToDBSQLClient("", AccountName);

            SqlCommand objOleDbCommand = new SqlCommand(cmdText, objOleDbConnection);
            objOleDbCommand.CommandTimeout = 0;
            objOleDbCommand.ExecuteNonQuery();
            objOleDbCommand.Dispose();
            CloseSQLClientConnection(objOleDbConnection);
        }

        private int SmartOfficePayroll_ExecuteNonQueryWithScopeIdentity_Cloud(string cmdText, string AccountName)
        {
            SqlConnection objOleDbConnection = ConnctToDBSQLClient("", AccountName);

            cmdText = FilterCommand(cmdText);

            SqlCommand objOleDbCommand = new SqlCommand(cmdText, objOleDbConnection);
            objOleDbCommand.CommandTimeout = 0;
            objOleDbCommand.ExecuteNonQuery();
            objOleDbCommand.Dispose();

            SqlCommand objOleDbCommandIdentity = new SqlCommand("SELECT @@IDENTITY", objOleDbConnection);
            objOleDbCommandIdentity.CommandTimeout = 0;
            int Id = Convert.ToInt32(objOleDbCommandIdentity.ExecuteScalar());
            objOleDbCommandIdentity.Dispose();
            CloseSQLClientConnection(objOleDbConnection);

            return Id;
        }

        /// <summary>
        /// Shared base of every typed cloud scalar below. Each call opens its own pooled
        /// connection, filters the text, reads one value and closes the connection again.
        /// </summary>
        private object SmartOfficePayroll_ExecuteScalar_Cloud(string cmdText, string AccountName)
        {
            SqlConnection objOleDbConnection = ConnctToDBSQLClient("", AccountName);

            cmdText = FilterCommand(cmdText);

            SqlCommand objOleDbCommand = new SqlCommand(cmdText, objOleDbConnection);
            objOleDbCommand.CommandTimeout = 0;
            object obj = objOleDbCommand.ExecuteScalar();
            objOleDbCommand.Dispose();
            CloseSQLClientConnection(objOleDbConnection);

            return obj;
        }

        /// <summary>
        /// Mirrors the OleDb string rule: a NULL value or no rows both give "".
        /// </summary>
        private string SmartOfficePayroll_ExecuteScalarString_Cloud(string cmdText, string AccountName)
        {
            object obj = SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);

            if (obj == DBNull.Value)
            {
                return "";
            }
            else
            {
                return Convert.ToString(obj);
            }
        }

        /// <summary>
        /// A NULL value or no rows give 0, because Convert.ToDecimal(null) is zero.
        /// </summary>
        private decimal SmartOfficePayroll_ExecuteScalarDecimal_Cloud(string cmdText, string AccountName)
        {
            object obj = SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);

            if (obj == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToDecimal(obj);
            }
        }

        /// <summary>
        /// A NULL value or no rows give 0, and decimal values round to the nearest even number, as
        /// on the OleDb path.
        /// </summary>
        private int SmartOfficePayroll_ExecuteScalarInt_Cloud(string cmdText, string AccountName)
        {
            object obj = SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);

            if (obj == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// A NULL value or no rows give 0, as a 64-bit value.
        /// </summary>
        private long SmartOfficePayroll_ExecuteScalarLong_Cloud(string cmdText, string AccountName)
        {
            object obj = SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);

            if (obj == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt64(obj);
            }
        }


        /// <summary>
        /// Besides NULL and no rows, any exception from connecting or running the query also
        /// returns 0. Because the exception is caught here, the wrapper's own catch never sees
        /// failures from this path.
        /// </summary>
        private long SmartOfficePayroll_ExecuteScalarLongWithTryCath_Cloud(string cmdText, string AccountName)
        {
            try
            {
                object obj = SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);

                if (obj == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt64(obj);
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// A NULL value gives 1 and no rows gives 0, the same as the OleDb version.
        /// </summary>
        private int SmartOfficePayroll_ExecuteScalarOppositeInt_Cloud(string cmdText, string AccountName)
        {
            object obj = SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);

            if (obj == DBNull.Value)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// A NULL value or no rows give false, and string results must be "True" or "False" to
        /// convert.
        /// </summary>
        private bool SmartOfficePayroll_ExecuteScalarBool_Cloud(string cmdText, string AccountName)
        {
            object obj = SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);

            if (obj == DBNull.Value)
            {
                return false;
            }
            else
            {
                return Convert.ToBoolean(obj);
            }
        }

        /// <summary>
        /// No rows and NULL both give the date 1900-01-01, matching the OleDb path.
        /// </summary>
        private DateTime SmartOfficePayroll_ExecuteScalarDateTime_Cloud(string cmdText, string AccountName)
        {
            object obj = SmartOfficePayroll_ExecuteScalar_Cloud(cmdText, AccountName);

            if (obj == null)
            {
                return Convert.ToDateTime("1900-01-01");
            }
            else if (obj == DBNull.Value)
            {
                return Convert.ToDateTime("1900-01-01");
            }
            else
            {
                return Convert.ToDateTime(obj);
            }
        }

        /// <summary>
        /// Appends the filter with " where " exactly as the OleDb DataSet fill does, and has the
        /// same rule that the query must not already contain WHERE.
        /// </summary>
        private void SmartOfficePayroll_FillDataset_Cloud(string cmdText, string FilterExpression, DataSet objDataSet, string AccountName)
        {
            SqlConnection objOleDbConnection = ConnctToDBSQLClient("", AccountName);
            if (FilterExpression != "")
            {
                cmdText = cmdText + " where " + FilterExpression;
            }

            cmdText = FilterCommand(cmdText);

            SqlCommand objOleDbCommand = new SqlCommand(cmdText, objOleDbConnection);
            objOleDbCommand.CommandTimeout = 0;

            SqlDataAdapter objOleDbAdapter = new SqlDataAdapter(objOleDbCommand);
            objOleDbAdapter.Fill(objDataSet);
            objOleDbAdapter.Dispose();
            objOleDbCommand.Dispose();

            CloseSQLClientConnection(objOleDbConnection);
        }

        /// <summary>
        /// Uses the same four-way merge of FilterExpression with any WHERE and ORDER BY as the
        /// OleDb DataTable fill. It opens the connection first, so the SQL Server rewrites apply.
        /// </summary>
        private void SmartOfficePayroll_FillDataTable_Cloud(string cmdText, string FilterExpression, DataTable objDataTable, string AccountName)
        {
            SqlConnection objOleDbConnection = ConnctToDBSQLClient("", AccountName);


            if (FilterExpression != "" && cmdText.ToLower().Contains("where") && cmdText.ToLower().Contains("order by"))
            {
                string orderby = cmdText.Substring(cmdText.ToLower().IndexOf("order by"));
                cmdText = cmdText.Replace(orderby, "") + " and " + FilterExpression + " " + orderby;
            }
            else if (FilterExpression != "" && !cmdText.ToLower().Contains("where") && cmdText.ToLower().Contains("order by"))
            {
                string orderby = cmdText.Substring(cmdText.ToLower().IndexOf("order by"));
                cmdText = cmdText.Replace(orderby, "") + " where " + FilterExpression + " " + orderby;
            }
            else if (FilterExpression != "" && cmdText.ToLower().Contains("where"))
            {
                cmdText = cmdText + " and " + FilterExpression;
            }
            else if (FilterExpression != "")
            {
                cmdText = cmdText + " where " + FilterExpression;
            }

            cmdText = FilterCommand(cmdText);

            SqlCommand objOleDbCommand = new SqlCommand(cmdText, objOleDbConnection);
            objOleDbCommand.CommandTimeout = 0;

            SqlDataAdapter objOleDbAdapter = new SqlDataAdapter(objOleDbCommand);
            objOleDbAdapter.Fill(objDataTable);
            objOleDbAdapter.Dispose();
            objOleDbCommand.Dispose();
            CloseSQLClientConnection(objOleDbConnection);
        }

        /// <summary>
        /// Cloud counterpart of the fill that returns a new DataTable. It opens and closes its own
        /// connection.
        /// </summary>
        private DataTable SmartOfficePayroll_FillDataTable_Cloud(string cmdText, string AccountName)
        {
            DataTable dtTable = new DataTable();

            SqlConnection objOleDbConnection = ConnctToDBSQLClient("", AccountName);

            cmdText = FilterCommand(cmdText);
            SqlCommand objOleDbCommand = new SqlCommand(cmdText, objOleDbConnection);
            objOleDbCommand.CommandTimeout = 0;

            SqlDataAdapter objOleDbAdapter = new SqlDataAdapter(objOleDbCommand);
            objOleDbAdapter.Fill(dtTable);
            objOleDbAdapter.Dispose();
            objOleDbCommand.Dispose();

            CloseSQLClientConnection(objOleDbConnection);

            return dtTable;
        }

        /// <summary>
        /// Same result as the fill above. The using blocks dispose the command and adapter before
        /// the connection is closed. Unlike the OleDb version, it does not remove the "and order
        /// by" or "where order by" connectors.
        /// </summary>
        private DataTable SmartOfficePayroll_ReturnDataTable_Cloud(string cmdText, string AccountName = "")
        {
            DataTable dtTable = new DataTable();

            SqlConnection objOleDbConnection = ConnctToDBSQLClient("", AccountName);

            cmdText = FilterCommand(cmdText);
            using (SqlCommand objOleDbCommand = new SqlCommand(cmdText, objOleDbConnection))
            {
                objOleDbCommand.CommandTimeout = 0;

                using (SqlDataAdapter objOleDbAdapter = new SqlDataAdapter(objOleDbCommand))
                {
                    objOleDbAdapter.Fill(dtTable);
                }
            }
            CloseSQLClientConnection(objOleDbConnection);

            return dtTable;
        }

        /// <summary>
        /// Builds "Insert into Table(col,...) Values(v,...)" from the Hashtable in one pass, so
        /// each name stays paired with its value even though Hashtable order is not fixed. With SQL
        /// Server, {EmployeeCode:"E1", EmployeeName:"A'B"} gives "Insert into
        /// Employees(EmployeeCode,EmployeeName) Values('E1','A''B')", with the columns in either
        /// order. An empty Hashtable leaves no comma, so Remove(-1) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected string generateInsertCommand(string TableName, Hashtable objHashtable)
        {
            string strColumnNames = string.Empty;
            string strColumnValues = string.Empty;
            string strSql = "";

            strSql = "Insert into " + TableName + "(";

            foreach (DictionaryEntry strItem in objHashtable)
            {
                strSql = strSql + strItem.Key.ToString() + ",";

                bool IsDateTimeCol = false;
                if (Array.IndexOf(strDateTimeFields, strItem.Key.ToString()) >= 0)
                {
                    IsDateTimeCol = true;
                }

                // Only Access and Oracle get #...# date literals. On SQL Server, date columns are
                // quoted like text, and FilterCommand later turns any '#' in caller-built text
                // into a quote.
                if ((DatabaseType == "MS Access" || DatabaseType == "Oracle") && IsDateTimeCol)
                {
                    strColumnValues = strColumnValues + "#" + ToDateLiteralText(strItem.Value) + "#,";
                }
                else
                {
                    // Every other value is quoted, numbers included. FilterCommand later turns
                    // quoted True or False in comma positions into 0 or 1, so boolean columns
                    // still receive numbers.
                    strColumnValues = strColumnValues + "'" + ToStringLiteralText(strItem.Value) + "',";
                }
            }

            // Drops the trailing comma from the column list before closing it. The value list is
            // then closed the same way and appended.
            strSql = strSql.Remove(strSql.LastIndexOf(",")) + ") Values(";
            strColumnValues = strColumnValues.Remove(strColumnValues.LastIndexOf(",")) + ")";
            strSql = strSql + strColumnValues;
            return strSql;
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted literal by doubling each quote. A null
        /// value throws NullReferenceException. DBNull.Value becomes an empty string, so the column
        /// is written as '' rather than NULL.
        /// </summary>
        private string ToStringLiteralText(object value)
        {
            string text = value.ToString().Replace("'", "''");
            if (DatabaseType != "MS Access" && DatabaseType != "Oracle")
            {
                // FilterCommand turns '#' into a quote for SQL Server, so it is doubled like a quote
                text = text.Replace("#", "##");
            }
            return text;
        }

        /// <summary>
        /// Removes every '#' so the value cannot end the #...# date delimiter early. The rest of
        /// the text is passed through unchecked, and a null value throws.
        /// </summary>
        private string ToDateLiteralText(object value)
        {
            return value.ToString().Replace("#", "");
        }


        /// <summary>
        /// Applies a fixed sequence of plain-text Replace calls, so earlier replacements change
        /// what later ones can match. For example, Values('E1','False',x) becomes Values('E1',0,x)
        /// at the first step, but a final Values('E1','False') only matches ",'False'" and becomes
        /// Values('E1', '0'). The replacements work on the raw text, including text inside quoted
        /// values.
        /// </summary>
        public string FilterCommand(string strSQL)
        {
            strSQL = strSQL.Replace("'False',", "0,");
            strSQL = strSQL.Replace("'false',", "0,");
            strSQL = strSQL.Replace("'True',", "1,");
            strSQL = strSQL.Replace("'true',", "1,");
            strSQL = strSQL.Replace("= 'False'", "= 0");

            strSQL = strSQL.Replace("= 'false'", "= 0");
            strSQL = strSQL.Replace("='false'", "=0");
            strSQL = strSQL.Replace("='False'", "=0");

            strSQL = strSQL.Replace("= 'True'", "= 1");
            strSQL = strSQL.Replace("='True'", "=1");

            strSQL = strSQL.Replace("= 'true'", "= 1");
            strSQL = strSQL.Replace("='true'", "=1");

            // @RoundLength becomes 1 here for every database type, before the branch on
            // DatabaseType.
            strSQL = strSQL.Replace("@RoundLength", "1");

            strSQL = strSQL.Replace("='True'", "='1'");
            strSQL = strSQL.Replace("= 'True'", "= '1'");
            strSQL = strSQL.Replace("= 'true'", "= '1'");
            strSQL = strSQL.Replace("='true'", "='1'");

            strSQL = strSQL.Replace("=False,", "=0,");
            strSQL = strSQL.Replace("=false,", "=0,");
            strSQL = strSQL.Replace("=True,", "=1,");
            strSQL = strSQL.Replace("=true,", "=1,");

            strSQL = strSQL.Replace("= False,", "= 0,");
            strSQL = strSQL.Replace("= True,", "= 1,");
            strSQL = strSQL.Replace("= true", "= 1");
            strSQL = strSQL.Replace("= False", "= 0");

            strSQL = strSQL.Replace(", False", ", 0");
            strSQL = strSQL.Replace(", True", ", 1");

            strSQL = strSQL.Replace(", false", ", 0");
            strSQL = strSQL.Replace(", true", ", 1");

            strSQL = strSQL.Replace(", 'False'", ", '0'");
            strSQL = strSQL.Replace(", 'True'", ", '1'");

            strSQL = strSQL.Replace(",'False'", ", '0'");
            strSQL = strSQL.Replace(",'True'", ", '1'");

            strSQL = strSQL.Replace(",False,", ",0,");

            strSQL = strSQL.Replace(",True,", ",1,");
            strSQL = strSQL.Replace(",false,", ",0,");

            strSQL = strSQL.Replace(",true,", ",1,");
            strSQL = strSQL.Replace(",False)", ",0)");

            strSQL = strSQL.Replace(",false)", ",0)");
            strSQL = strSQL.Replace(",True)", ",1)");

            strSQL = strSQL.Replace(",true)", ",1)");
            strSQL = strSQL.Replace(",True,", ",1,");

            strSQL = strSQL.Replace(",True,", ",1,");
            strSQL = strSQL.Replace("True,", "1,");

            // SQL Server branch. Each '#' becomes a quote, so #...# date literals become '...'
            // strings. Lowercase and capitalised true or false after '=' or ',' and inside in(...)
            // become 1 or 0.
            if (DatabaseType == "SQL Server")
            {
                strSQL = strSQL.Replace("#", "'");

                strSQL = strSQL.Replace("=true", "=1");
                strSQL = strSQL.Replace("=false", "=0");

                strSQL = strSQL.Replace("in(true,false)", "in(1,0)");
                strSQL = strSQL.Replace("in(true)", "in(1)");
                strSQL = strSQL.Replace("in(false)", "in(0)");

                strSQL = strSQL.Replace("=True", "=1");
                strSQL = strSQL.Replace("=False", "=0");
                strSQL = strSQL.Replace(",True", ",1");
                strSQL = strSQL.Replace(",False", ",0");

                // ALIKE is the Access form of LIKE that uses ANSI wildcards. It is rewritten only
                // when written in capitals with one space on each side.
                strSQL = strSQL.Replace(" ALIKE ", " LIKE ");

                strSQL = strSQL.Replace("@RoundLength", "0");
            }
            else
            {
                // For Access and Oracle, each two-argument ISNULL is rewritten into an IIF with
                // the one-argument IsNull. The nested ISNULL(SUM(ISNULL(...))) form is handled
                // first, in its own loop.
                if (strSQL.Contains("ISNULL(SUM(ISNULL("))
                {
                    // Brings every letter-case form to "ISNULL(", because the Contains checks and
                    // the helper rewrites are case sensitive.
                    strSQL = strSQL.Replace("isnull(", "ISNULL(").Replace("IsNull(", "ISNULL(");
                    while (strSQL.Contains("ISNULL(SUM(ISNULL("))
                    {
                        strSQL = FilterSumIsNull(strSQL);
                    }
                }
                else if (strSQL.Contains("isnull(") || strSQL.Contains("ISNULL(") || strSQL.Contains("IsNull("))
                {
                    // Text that already contains "IIf(" is left completely unchanged, including
                    // any ISNULL calls in it.
                    if (!strSQL.Contains("IIf("))
                    {
                        strSQL = strSQL.Replace("isnull(", "ISNULL(").Replace("IsNull(", "ISNULL(");
                        // Each FilterIsNull pass rewrites calls into the form "IIF(IsNull(", which
                        // the case-sensitive check for "ISNULL(" does not match. Each pass
                        // therefore removes at least the first remaining call.
                        while (strSQL.Contains("ISNULL("))
                        {
                            strSQL = FilterIsNull(strSQL);
                        }
                    }
                }
            }
            return strSQL;
        }

        /// <summary>
        /// Rewrites the first ISNULL( call, and every identical copy of it, into IIF form. It reads
        /// from "ISNULL(" to the next ')' and splits on commas. For example, "ISNULL(Amount,0)"
        /// gives ["Amount","0"] and becomes "IIF(IsNull(Amount),0,Amount)". An argument that
        /// contains a parenthesis or no comma does not split this way, and a missing comma makes
        /// NullString[1] throw.
        /// </summary>
        private string FilterIsNull(string strSQL)
        {
            string ISNULLSUM1 = strSQL.Substring(strSQL.IndexOf("ISNULL("));
            string ISNULLSUM = ISNULLSUM1.Remove(ISNULLSUM1.IndexOf(")")).Replace("ISNULL(", "");
            string[] NullString = ISNULLSUM.Split(',');

            string oldstr = "ISNULL(" + NullString[0] + "," + NullString[1] + ")";
            string newstr = "IIF(IsNull(" + NullString[0] + ")," + NullString[1] + "," + NullString[0] + ")";
            strSQL = strSQL.Replace(oldstr, newstr);
            return strSQL;
        }

        /// <summary>
        /// Handles the nested sum form by trying three fixed patterns. For
        /// "ISNULL(SUM(ISNULL(NetSalary,0)),0)", the text up to the first ')' gives
        /// ["NetSalary","0"]. Only the third pattern matches, and the call becomes
        /// "SUM(IIf(ISNULL(NetSalary),0,NetSalary))", which no longer contains the nested prefix,
        /// so the caller's loop stops.
        /// </summary>
        private string FilterSumIsNull(string strSQL)
        {
            //ISNULL(SUM(ISNULL(NetSalary,0)),0)
            string ISNULLSUM1 = strSQL.Substring(strSQL.IndexOf("ISNULL(SUM(ISNULL("));
            string ISNULLSUM = ISNULLSUM1.Remove(ISNULLSUM1.IndexOf(")")).Replace("ISNULL(SUM(ISNULL(", "");
            string[] NullString = ISNULLSUM.Split(',');
            // The third part is used only when the inner ISNULL had three comma-separated parts.
            // Otherwise it is empty, and the first pattern then ends in ",)".
            string thirdArg = NullString.Length > 2 ? NullString[2] : "";

            string oldstr = "ISNULL(SUM(ISNULL(" + NullString[0] + "," + NullString[1] + "," + thirdArg + ")";
            string newsign = "SUM(IIf(ISNULL(" + NullString[0] + "),0)";
            strSQL = strSQL.Replace(oldstr, newsign);

            oldstr = "ISNULL(SUM(ISNULL(" + NullString[0] + "," + NullString[1] + ")," + NullString[1] + ")";

            strSQL = strSQL.Replace(oldstr, newsign);

            oldstr = "ISNULL(SUM(ISNULL(" + NullString[0] + "," + NullString[1] + "))," + NullString[1] + ")";
            newsign = "SUM(IIf(ISNULL(" + NullString[0] + "),0," + NullString[0] + "))";

            strSQL = strSQL.Replace(oldstr, newsign);

            return strSQL;
        }

        /// <summary>
        /// Builds "Update Table Set col='v',..." using the same quoting rules as the INSERT
        /// builder, and adds " Where " + FilterExpression when the filter is not empty. For
        /// example, {EmployeeName:"A'B"} with filter "EmployeeId=5" gives "Update Employees Set
        /// EmployeeName='A''B' Where EmployeeId=5". An empty filter leaves no WHERE, so the
        /// statement updates every row.
        /// </summary>
        protected string generateUpdateCommand(string TableName, Hashtable objHashtable, string FilterExpression)
        {
            string strColumnsToUpdate = string.Empty;

            foreach (DictionaryEntry strItem in objHashtable)
            {
                bool IsDateTimeCol = false;
                if (Array.IndexOf(strDateTimeFields, strItem.Key.ToString()) >= 0)
                {
                    IsDateTimeCol = true;
                }

                if ((DatabaseType == "MS Access" || DatabaseType == "Oracle") && IsDateTimeCol)
                {
                    strColumnsToUpdate = strColumnsToUpdate + strItem.Key.ToString() + "=#" + ToDateLiteralText(strItem.Value) + "#,";
                }
                else
                {
                    strColumnsToUpdate = strColumnsToUpdate + strItem.Key.ToString() + "='" + ToStringLiteralText(strItem.Value) + "',";
                }
            }

            string strSqlupdate = "Update " + TableName + " Set " + strColumnsToUpdate;
            // Cuts the text at its last comma, which is the trailing one added after the final
            // column. An empty Hashtable leaves no comma, so Remove(-1) throws
            // ArgumentOutOfRangeException.
            strSqlupdate = strSqlupdate.Remove(strSqlupdate.LastIndexOf(","));
            if (FilterExpression != "")
            {
                strSqlupdate = strSqlupdate + " Where " + FilterExpression;
            }

            return strSqlupdate;
        }
    }
}
