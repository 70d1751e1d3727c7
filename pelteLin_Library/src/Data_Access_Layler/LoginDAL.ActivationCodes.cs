/*
 * Builds activation key strings from where the program's data lives: for SQL Server and Oracle the
 * database server and database name, for MS Access the local machine, in some variants with the OS
 * serial number or a network MAC address added. Each Get...Activationcode method follows the same
 * steps: build an identity string, sum its UTF-8 bytes, zero-pad the sum to at least four digits,
 * insert two type codes for the database kind, and optionally append an end code and a "0011"
 * prefix. The variants differ only in which machine values go into the identity string and whether
 * the web flag or the method itself decides the doubling and end code. All branching reads the
 * shared DatabaseGlobal.DatabaseType and DatabaseGlobal.IsWebApplication settings, so these must
 * be set, and for server databases the connection opened, before any key is requested.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using pelteLin;
using System.Net.NetworkInformation;
namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : DatabaseGlobal
    {
        /// <summary>
        /// Returns "0011" plus the key; SQL Server and Oracle use the database server and database
        /// name, MS Access uses machine name and OS serial, and the web flag controls both the
        /// doubling and the end code.
        /// </summary>
        public string GetActivationcode()
        {
            string casename = "";
            // If DatabaseType matches none of the three names, or the connection is null, casename
            // stays empty, the sum is 0 and the key body is "0000" with no codes inserted.
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                if (objOleDbConnection != null)
                {
                    string servername = eTime_ExecuteScalar("select @@ServerName").ToString();
                    // Server name and database name are joined with a colon, so the key changes if
                    // either the server or the database is renamed.
                    casename = servername + ":" + objOleDbConnection.Database;
                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                if (objOleDbConnection != null)
                {
                    try
                    {
                        // Two separate scalar queries give the host and database name, joined by a
                        // colon.
                        casename = eTime_ExecuteScalar("SELECT SYS_CONTEXT ('USERENV', 'SERVER_HOST') FROM DUAL").ToString() + ":" + eTime_ExecuteScalar("select sys_context('userenv','db_name') from dual").ToString();
                    }
                    catch (Exception ex)
                    {
                        // Any failure in either Oracle query gives this fixed identity, so every
                        // such install gets the same key.
                        casename = "dbhost:dbinstance";
                    }

                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                // Access has no server, so the identity is this computer's name plus the OS serial
                // number.
                casename = Environment.MachineName + "-" + GetOSSerialNumber();
            }

            // Only the sum of the bytes matters, so two identities with the same byte total, such
            // as reordered characters, give the same key.
            Int64 bytlength = 0;
            foreach (byte c in Encoding.UTF8.GetBytes(casename.ToCharArray()))
            {
                bytlength = bytlength + c;
            }

            if (DatabaseGlobal.IsWebApplication)
            {
                // For example, the identity "ab:c" sums to 97+98+58+99 = 352, which becomes 704 in
                // a web application.
                bytlength = bytlength * 2;
            }
            // PadLeft only adds zeros when there are fewer than four digits: 352 becomes "0352",
            // while 12345 stays "12345".
            string keyvale = bytlength.ToString().PadLeft(4, '0');

            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                // The first code goes after the first two digits; the index of the second insert
                // counts characters in the string that already holds the first code.
                keyvale = keyvale.Insert(2, SQLDataAbseTypecode1);
                keyvale = keyvale.Insert(5, SQLDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                keyvale = keyvale.Insert(2, OracleDataAbseTypecode1);
                keyvale = keyvale.Insert(5, OracleDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                keyvale = keyvale.Insert(2, MSAccessDataAbseTypecode1);
                // Access places its second code at index 6 rather than 5, so the string must have
                // at least six characters after the first insert.
                keyvale = keyvale.Insert(6, MSAccessDataAbseTypecode2);
            }

            // Only web applications get an end code, and MS Access never gets one in this method.
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server") && DatabaseGlobal.IsWebApplication)
            {
                keyvale = keyvale + SQLDatabaseEndCode;
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle") && DatabaseGlobal.IsWebApplication)
            {
                keyvale = keyvale + OracleDatabaseEndCode;
            }

            // The fixed "0011" prefix is added to every key from this method.
            string _key = "0011" + keyvale;
            return _key;
        }


        /// <summary>
        /// Same as GetActivationcode except that the SQL Server and Oracle end code is appended
        /// whether or not IsWebApplication is set; doubling still follows the web flag.
        /// </summary>
        public string GetWebActivationcode()
        {
            string casename = "";
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                if (objOleDbConnection != null)
                {
                    string servername = eTime_ExecuteScalar("select @@ServerName").ToString();
                    casename = servername + ":" + objOleDbConnection.Database;
                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                if (objOleDbConnection != null)
                {
                    try
                    {
                        casename = eTime_ExecuteScalar("SELECT SYS_CONTEXT ('USERENV', 'SERVER_HOST') FROM DUAL").ToString() + ":" + eTime_ExecuteScalar("select sys_context('userenv','db_name') from dual").ToString();
                    }
                    catch (Exception ex)
                    {
                        casename = "dbhost:dbinstance";
                    }

                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                casename = Environment.MachineName + "-" + GetOSSerialNumber();
            }

            Int64 bytlength = 0;
            foreach (byte c in Encoding.UTF8.GetBytes(casename.ToCharArray()))
            {
                bytlength = bytlength + c;
            }

            if (DatabaseGlobal.IsWebApplication)
            {
                bytlength = bytlength * 2;
            }
            string keyvale = bytlength.ToString().PadLeft(4, '0');

            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                keyvale = keyvale.Insert(2, SQLDataAbseTypecode1);
                keyvale = keyvale.Insert(5, SQLDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                keyvale = keyvale.Insert(2, OracleDataAbseTypecode1);
                keyvale = keyvale.Insert(5, OracleDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                keyvale = keyvale.Insert(2, MSAccessDataAbseTypecode1);
                keyvale = keyvale.Insert(6, MSAccessDataAbseTypecode2);
            }


            // Unlike GetActivationcode, this end code does not depend on the web flag.
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                keyvale = keyvale + SQLDatabaseEndCode;
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                keyvale = keyvale + OracleDatabaseEndCode;
            }


            string _key = "0011" + keyvale;
            return _key;
        }


        /// <summary>
        /// Like GetActivationcode, but for SQL Server in a web application the OS serial number is
        /// added after the server name, tying the key to the machine running the application as
        /// well as the database.
        /// </summary>
        public string GetNewLogicActivationcode()
        {
            string casename = "";
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                if (objOleDbConnection != null)
                {
                    string servername = eTime_ExecuteScalar("select @@ServerName").ToString();

                    // The serial goes before the colon, giving the form server, serial, colon,
                    // database.
                    if (DatabaseGlobal.IsWebApplication)
                        casename = servername + GetOSSerialNumber() + ":" + objOleDbConnection.Database;
                    else
                        casename = servername + ":" + objOleDbConnection.Database;
                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                if (objOleDbConnection != null)
                {
                    try
                    {
                        casename = eTime_ExecuteScalar("SELECT SYS_CONTEXT ('USERENV', 'SERVER_HOST') FROM DUAL").ToString() + ":" + eTime_ExecuteScalar("select sys_context('userenv','db_name') from dual").ToString();
                    }
                    catch (Exception ex)
                    {
                        casename = "dbhost:dbinstance";
                    }

                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                casename = Environment.MachineName + "-" + GetOSSerialNumber();
            }

            Int64 bytlength = 0;
            foreach (byte c in Encoding.UTF8.GetBytes(casename.ToCharArray()))
            {
                bytlength = bytlength + c;
            }

            if (DatabaseGlobal.IsWebApplication)
            {
                bytlength = bytlength * 2;
            }
            string keyvale = bytlength.ToString().PadLeft(4, '0');

            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                keyvale = keyvale.Insert(2, SQLDataAbseTypecode1);
                keyvale = keyvale.Insert(5, SQLDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                keyvale = keyvale.Insert(2, OracleDataAbseTypecode1);
                keyvale = keyvale.Insert(5, OracleDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                keyvale = keyvale.Insert(2, MSAccessDataAbseTypecode1);
                keyvale = keyvale.Insert(6, MSAccessDataAbseTypecode2);
            }


            if (DatabaseGlobal.DatabaseType.Equals("SQL Server") && DatabaseGlobal.IsWebApplication)
            {
                keyvale = keyvale + SQLDatabaseEndCode;
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle") && DatabaseGlobal.IsWebApplication)
            {
                keyvale = keyvale + OracleDatabaseEndCode;
            }


            string _key = "0011" + keyvale;
            return _key;
        }


        /// <summary>
        /// Builds the identity the way GetNewLogicActivationcode does for a web application, but
        /// always as web: SQL Server always includes the OS serial, the sum is always doubled and
        /// the end code is always appended, whatever IsWebApplication says.
        /// </summary>
        public string GetWebNewLogicActivationcode()
        {
            string casename = "";
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                if (objOleDbConnection != null)
                {
                    string servername = eTime_ExecuteScalar("select @@ServerName").ToString();

                    // The OS serial is always included here, not only when the web flag is set.
                    casename = servername +GetOSSerialNumber() + ":" + objOleDbConnection.Database;


                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                if (objOleDbConnection != null)
                {
                    try
                    {
                        casename = eTime_ExecuteScalar("SELECT SYS_CONTEXT ('USERENV', 'SERVER_HOST') FROM DUAL").ToString() + ":" + eTime_ExecuteScalar("select sys_context('userenv','db_name') from dual").ToString();
                    }
                    catch (Exception ex)
                    {
                        casename = "dbhost:dbinstance";
                    }

                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                casename = Environment.MachineName + "-" + GetOSSerialNumber();
            }

            Int64 bytlength = 0;
            foreach (byte c in Encoding.UTF8.GetBytes(casename.ToCharArray()))
            {
                bytlength = bytlength + c;
            }

            // Doubling is unconditional, so this key equals the web-flag result of
            // GetNewLogicActivationcode only when the identity strings match.
            bytlength = bytlength * 2;
            string keyvale = bytlength.ToString().PadLeft(4, '0');

            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                keyvale = keyvale.Insert(2, SQLDataAbseTypecode1);
                keyvale = keyvale.Insert(5, SQLDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                keyvale = keyvale.Insert(2, OracleDataAbseTypecode1);
                keyvale = keyvale.Insert(5, OracleDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                keyvale = keyvale.Insert(2, MSAccessDataAbseTypecode1);
                keyvale = keyvale.Insert(6, MSAccessDataAbseTypecode2);
            }


            // End code appended for SQL Server and Oracle regardless of the web flag.
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                keyvale = keyvale + SQLDatabaseEndCode;
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                keyvale = keyvale + OracleDatabaseEndCode;
            }


            string _key = "0011" + keyvale;
            return _key;
        }


        /// <summary>
        /// Same steps as GetNewLogicActivationcode, but it uses the first network interface's MAC
        /// address in place of the OS serial, and SQL Server always includes it whatever the web
        /// flag says.
        /// </summary>
        public string GetNewLogicActivationcodeForPayroll()
        {
            string casename = "";
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                if (objOleDbConnection != null)
                {
                    string servername = eTime_ExecuteScalar("select @@ServerName").ToString();
                        // The MAC is placed between the server name and the colon, so a change of
                        // network adapter order or hardware changes the key.
                        casename = servername + GetSystemMacAddress() + ":" + objOleDbConnection.Database;

                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                if (objOleDbConnection != null)
                {
                    try
                    {
                        casename = eTime_ExecuteScalar("SELECT SYS_CONTEXT ('USERENV', 'SERVER_HOST') FROM DUAL").ToString() + ":" + eTime_ExecuteScalar("select sys_context('userenv','db_name') from dual").ToString();
                    }
                    catch (Exception ex)
                    {
                        casename = "dbhost:dbinstance";
                    }

                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                // Access uses the machine name with the MAC address instead of the OS serial.
                casename = Environment.MachineName + "-" + GetSystemMacAddress();
            }

            Int64 bytlength = 0;
            foreach (byte c in Encoding.UTF8.GetBytes(casename.ToCharArray()))
            {
                bytlength = bytlength + c;
            }

            if (DatabaseGlobal.IsWebApplication)
            {
                bytlength = bytlength * 2;
            }
            string keyvale = bytlength.ToString().PadLeft(4, '0');

            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                keyvale = keyvale.Insert(2, SQLDataAbseTypecode1);
                keyvale = keyvale.Insert(5, SQLDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                keyvale = keyvale.Insert(2, OracleDataAbseTypecode1);
                keyvale = keyvale.Insert(5, OracleDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                keyvale = keyvale.Insert(2, MSAccessDataAbseTypecode1);
                keyvale = keyvale.Insert(6, MSAccessDataAbseTypecode2);
            }


            if (DatabaseGlobal.DatabaseType.Equals("SQL Server") && DatabaseGlobal.IsWebApplication)
            {
                keyvale = keyvale + SQLDatabaseEndCode;
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle") && DatabaseGlobal.IsWebApplication)
            {
                keyvale = keyvale + OracleDatabaseEndCode;
            }


            string _key = "0011" + keyvale;
            return _key;
        }

        /// <summary>
        /// Builds keys the way GetActivationcode does, with two differences: MS Access uses only
        /// the OS serial number, not the machine name, and no "0011" prefix is added.
        /// </summary>
        public string GetPreviousLogicActivationcode()
        {
            string casename = "";
            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                if (objOleDbConnection != null)
                {
                    string servername = eTime_ExecuteScalar("select @@ServerName").ToString();
                    casename = servername + ":" + objOleDbConnection.Database;
                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                if (objOleDbConnection != null)
                {
                    try
                    {
                        casename = eTime_ExecuteScalar("SELECT SYS_CONTEXT ('USERENV', 'SERVER_HOST') FROM DUAL").ToString() + ":" + eTime_ExecuteScalar("select sys_context('userenv','db_name') from dual").ToString();
                    }
                    catch (Exception ex)
                    {
                        casename = "dbhost:dbinstance";
                    }

                }
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                // Without the machine name, renaming the computer does not change an Access key
                // from this method.
                casename = GetOSSerialNumber();
            }

            Int64 bytlength = 0;
            foreach (byte c in Encoding.UTF8.GetBytes(casename.ToCharArray()))
            {
                bytlength = bytlength + c;
            }

            if (DatabaseGlobal.IsWebApplication)
            {
                bytlength = bytlength * 2;
            }
            string keyvale = bytlength.ToString().PadLeft(4, '0');

            if (DatabaseGlobal.DatabaseType.Equals("SQL Server"))
            {
                keyvale = keyvale.Insert(2, SQLDataAbseTypecode1);
                keyvale = keyvale.Insert(5, SQLDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle"))
            {
                keyvale = keyvale.Insert(2, OracleDataAbseTypecode1);
                keyvale = keyvale.Insert(5, OracleDataAbseTypecode2);
            }
            else if (DatabaseGlobal.DatabaseType.Equals("MS Access"))
            {
                keyvale = keyvale.Insert(2, MSAccessDataAbseTypecode1);
                keyvale = keyvale.Insert(6, MSAccessDataAbseTypecode2);
            }

            if (DatabaseGlobal.DatabaseType.Equals("SQL Server") && DatabaseGlobal.IsWebApplication)
            {
                keyvale = keyvale + SQLDatabaseEndCode;
            }
            else if (DatabaseGlobal.DatabaseType.Equals("Oracle") && DatabaseGlobal.IsWebApplication)
            {
                keyvale = keyvale + OracleDatabaseEndCode;
            }

            // No "0011" prefix here, so this key is four characters shorter than the same body
            // from the other methods.
            string _key = keyvale;
            return _key;
        }

        /// <summary>
        /// Reads the operating system serial number through a WMI query and returns the first
        /// non-empty value found; if no row has a non-empty value it returns the last value read,
        /// or an empty string when there are no rows.
        /// </summary>
        public string GetOSSerialNumber()
        {
            try
            {
                string strserialno = "";
                // Win32_OperatingSystem normally yields a single row, whose SerialNumber property
                // is read.
                string stringQuerryMainboard = "Select SerialNumber from  Win32_operatingSystem ";
                ManagementObjectSearcher motherboardSearcher = new ManagementObjectSearcher(stringQuerryMainboard);
                ManagementObjectCollection motherBoards = motherboardSearcher.Get();
                ManagementObjectCollection.ManagementObjectEnumerator mainboardenumerator = motherBoards.GetEnumerator();
                while (mainboardenumerator.MoveNext())
                {
                    ManagementObject moBo = (ManagementObject)mainboardenumerator.Current;
                    strserialno = (string)moBo["SerialNumber"];
                    // Returning here leaves the loop at once on the first non-empty serial.
                    if (strserialno != "")
                    {
                        return strserialno;
                    }

                }
                // Reached only when no non-empty serial came back; the searcher, collection and
                // enumerator are released here.
                motherboardSearcher.Dispose();
                motherBoards.Dispose();
                mainboardenumerator.Dispose();

                return strserialno;
            }
            catch (Exception ex)
            {
                // On any WMI failure a fixed string is returned, so every machine where the query
                // fails gives the same identity.
                return "123456";
            }
        }

        /// <summary>
        /// This function reads the mac address of system.
        /// </summary>
        public string GetSystemMacAddress()
        {
            // Stays empty when the system reports no network interfaces.
            string MacAdress = "";
            try
            {
                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                if (networkInterfaces.Length > 0)
                {
                    // Only the first interface in the order the system returns them is used;
                    // PhysicalAddress.ToString gives the hex digits with no separators.
                    MacAdress = networkInterfaces[0].GetPhysicalAddress().ToString();
                }
                return MacAdress;
            }
            catch(Exception ex)
            {
                // Any failure while listing interfaces gives the same fixed string as
                // GetOSSerialNumber's fallback.
                return "123456";
            }
        }
    }
}
