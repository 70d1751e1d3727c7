/*
 * Reads and holds database and deployment settings kept in members of DatabaseGlobal, most of them
 * set or returned by one-line accessors. Database settings come from DatabaseSettings.txt in the
 * application base directory, read by line position. The first line holds the database type, the
 * second is read as the Access source file path, and later lines hold SQL Server connection
 * details. Cloud account connection strings come from appSettings instead and are kept in a
 * Hashtable keyed by lower-cased firm name.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.IO;
using System.Collections;
using System.Configuration;

using TorroTec.Models;
using TorroTec;
using TorroTec.DataAccessLayer;

namespace TorroTec.DataAccessLayer
{
    public class DatabaseSettingsManagement: DatabaseGlobal
    {
        /// <summary>
        /// Reads the settings file only while DatabaseType is null. Once it is set, the cached
        /// value is returned without touching the file, so edits to the file go unseen until
        /// GetMSAccessSourceFile rereads it.
        /// </summary>
        public string GetDatabaseType()
        {
            if (DatabaseType == null)
            {
                string[] strLines2 = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory+"DatabaseSettings.txt");
                DatabaseType = strLines2[0].ToString();
                return DatabaseType;
            }
            else
            {
                return DatabaseType;
            }
           
        }

        public void SaveDatabaseSettings()
        {
            objOleDbConnection = null; objOleDbConnection = null;
        }

        public void SetIsCloudApp(bool IsCloudApplication)
        {
            IsCloudApp = IsCloudApplication;
        }

        public bool GetIsCloudApp()
        {
            return IsCloudApp;
        }

        public void UpdateMachineName()
        {
            MachineName = System.Environment.MachineName.ToString().ToUpper();
        }

        public void SetIsWebApplication()
        {
            IsWebApplication = true;
        }

        public void SetWebAppSqlClientSetting()
        {
            // Expects at least ten lines, indexed from zero. The data source at index 2, database
            // name at 3, user id at 5 and password at 6 feed the connection string. A file with
            // fewer than ten lines throws IndexOutOfRangeException here.
            string[] strLines2 = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "DatabaseSettings.txt");
            string strDatabasetype = strLines2[0].ToString();
            string MachineName = strLines2[1].ToString();
            string strDatasource = strLines2[2].ToString();
            string strdatabaseName = strLines2[3].ToString();
            string strIntegratedSecurity = strLines2[4].ToString();
            string strUserId = strLines2[5].ToString();
            string strPassword = strLines2[6].ToString();
            string strActivatedLicense = strLines2[7].ToString();
            string strNoOfEmployees = strLines2[8].ToString();
            string strExpireDate = strLines2[9].ToString();
            string strIsSQLClientApp = "false";
            // Index 10 is optional: when the file has no eleventh line, the exception is swallowed
            // and the flag stays false.
            try
            {
                strIsSQLClientApp = strLines2[10].ToString();
            }
            catch (Exception exc)
            {
            }
            // Convert.ToBoolean accepts only true or false, in any letter case, so any other text
            // on that line throws FormatException.
            IsSQLClientApp = Convert.ToBoolean(strIsSQLClientApp);
            WebApp_ConnectionString_SQLClient = "Data Source=" + strDatasource + ";Initial Catalog=" + strdatabaseName + ";UID=" + strUserId + ";password=" + strPassword;
        }

        public void UpdateMultiDomainConnectionString(string ConnectionString)
        {
            MultiDomainConnectionString = ConnectionString;
        }

        public string GetMultiDomainConnectionString(string ConnectionString)
        {
            return MultiDomainConnectionString;
        }

        public void SetRootAllAccountAppFolder(string strRootAllAccountAppFolder)
        {
            RootAllAccountAppFolder = strRootAllAccountAppFolder;
        }

        public string GetRootAllAccountAppFolder()
        {
            return RootAllAccountAppFolder;
        }

        public string GetMSAccessSourceFile()
        {
            string[] strLines2 = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "DatabaseSettings.txt");
            // Also refreshes DatabaseType from the file, which GetDatabaseType otherwise reads
            // only once.
            DatabaseType = strLines2[0].ToString();
            string Path = strLines2[1].ToString();
            // An empty second line falls back to SmartOffice.mdb in the application base
            // directory. Any other text is returned as given.
            if (Path == "")
            {
                Path = AppDomain.CurrentDomain.BaseDirectory + "SmartOffice.mdb";
            }
            return Path;
        }

        public void SetCloud_ConnectionString_SQLClient(string _Cloud_ConnectionString_SQLClient)
        {
            Cloud_ConnectionString_SQLClient = _Cloud_ConnectionString_SQLClient;
        }

        public void SetCloudCloudAccountHashtable()
        {
            // Replaces any earlier table, so each call rebuilds the map from the current
            // appSettings.
            objCloudAccountHashtable = new Hashtable();
            if (ConfigurationManager.AppSettings.AllKeys != null)
            {
                foreach (string key in ConfigurationManager.AppSettings.AllKeys)
                {
                    if (key.Contains("CloudAccount_"))
                    {
                        // Keys are matched with Contains, not as a prefix, and every occurrence of
                        // the marker is removed, e.g. CloudAccount_Acme becomes acme after
                        // lower-casing.
                        string strKeyFirmName = key.Replace("CloudAccount_", "");
                        string strConnectionstring = ConfigurationManager.AppSettings[key];
                        // Two keys that differ only in letter case map to the same entry, and the
                        // second Add throws ArgumentException.
                        objCloudAccountHashtable.Add(strKeyFirmName.ToLower(), strConnectionstring);
                    }
                }
            }
        }
    }
}
