/*
 * On each timer tick, the service sends unsent attendance punches to a web endpoint configured in
 * MasterSettings, then runs a periodic database backup. The Elapsed handler holds a static lock,
 * so ticks that overlap run one after another. SendAPIDataTableWise fills the endpoint's URL and
 * body templates from each log row. It writes a success flag and the response text back into that
 * row, so the next tick skips rows marked successful and retries rows marked failed.
 * TakeDatabaseBackup compares the last backup date with BackupDays and, for SQL Server only,
 * shrinks the database, backs it up and saves today's date.
 */
using System;
using System.Data;
using System.ServiceProcess;
using System.Timers;
using System.Reflection;
using log4net;
using log4net.Config;
using log4net.Layout;
using System.Xml.XPath;
using System.Collections;
using pelteLin_Library;
using System.Net;
using System.Xml.Serialization;
using pelteLin_Library.Data_Access_Layler;
using zkemkeeper;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using TorroTec;


namespace WindowsService1
{
    public partial class Service1 : ServiceBase
    {
        // Create a logger for use in this class
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Shared by every Service1 instance. System.Timers.Timer raises Elapsed on pool threads,
        /// so a pass that runs longer than the interval could otherwise overlap the next one.
        /// </summary>
        static object thisLock = new object();

        /// <summary>
        /// InitializeComponent creates timer1 and wires its Elapsed handler; OnStart and OnStop
        /// rely on that field existing.
        /// </summary>
        public Service1()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            Writelog("Service started");
            timer1.Start();
        }

        protected override void OnStop()
        {
            timer1.Stop();
            Writelog("Service stopped");
        }

        private void timer1_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (thisLock)
            {
                // Punches land in the month-wise log tables (DeviceLogs_<month>_<year>); the
                // previous month's table is sent too, for punches left over at a month's end.
                foreach (DateTime LogMonth in new[] { DateTime.Now.AddMonths(-1), DateTime.Now })
                {
                    // Months are not zero-padded: month 3 of year Y gives DeviceLogs_3_Y.
                    string TableName = "DeviceLogs_" + LogMonth.Month + "_" + LogMonth.Year;
                    // Each table has its own try, so a failure on the previous month's table still
                    // lets the current month be sent. Once the columns exist, the ALTER throws and
                    // the empty catch ignores it.
                    try
                    {
                        // The month-wise tables are created without the API columns this service writes.
                        try { new SettingsDAL().ExecuteNonQuery("ALTER TABLE " + TableName + " Add IsSuccessAPI Number, APIResponseText Memo"); }
                        catch { }
                        SendAPIDataTableWise(TableName);
                    }
                    catch (Exception ex)
                    { WriteErrorlog(ex); }
                }
                // Runs after both tables, still under the lock, with its own error logging.
                try
                { TakeDatabaseBackup(); }
                catch (Exception ex)
                { WriteErrorlog(ex); }
            }
        }

        private void Writelog(string Message)
        {
            log.Info(Message);
        }

        private void WriteErrorlog(Exception ex)
        {
            log.Error(ex.Message, ex);
        }

        #region API Tables code
        /// <summary>
        /// Only the first MasterSettings row is read; with no rows, nothing is sent.
        /// </summary>
        private void SendAPIDataTableWise(string TableName)
        {

            string SQL = "Select IsSendDataInAPI,APIURL,MethodType,BodyText,SuccessResponseCode,APIPrivateKey,DomainName,APIId  from MasterSettings";
            DataGridDAL DataGridDAL_Layer1 = new DataGridDAL();
            SettingsDAL settingsDAL_Layer1 = new SettingsDAL();
            DataTable dtMasterBind = DataGridDAL_Layer1.getDataGridRecordsWithSQL(SQL, "");
            if (dtMasterBind.Rows.Count > 0)
            {
                string APIURL = dtMasterBind.Rows[0]["APIURL"] == DBNull.Value ? "" : dtMasterBind.Rows[0]["APIURL"].ToString();
                string MethodType = dtMasterBind.Rows[0]["MethodType"] == DBNull.Value ? "" : dtMasterBind.Rows[0]["MethodType"].ToString();
                string BodyText = dtMasterBind.Rows[0]["BodyText"] == DBNull.Value ? "" : dtMasterBind.Rows[0]["BodyText"].ToString();
                string SuccessResponseCode = dtMasterBind.Rows[0]["SuccessResponseCode"] == DBNull.Value ? "0" : dtMasterBind.Rows[0]["SuccessResponseCode"].ToString();
                // A null value counts as 0, so sending stays off unless the column is exactly 1.
                int IsSendDataInAPI = dtMasterBind.Rows[0]["IsSendDataInAPI"] == DBNull.Value ? 0 : Convert.ToInt32(dtMasterBind.Rows[0]["IsSendDataInAPI"]);
                Writelog("SendAPIDataTableWise--->TableName->" + TableName + " APIURL--" + APIURL + " and BodyText-->" + BodyText + " and SuccessResponseCode-->" + SuccessResponseCode + " and IsSendDataInAPI-->" + IsSendDataInAPI);
                if (IsSendDataInAPI == 1)
                {
                    // Picks rows whose IsSuccessAPI is 0 or null and whose IsSyncThirdPartyAPI is
                    // 1. Because the Employees and Categories joins are inner joins, punches whose
                    // UserId matches no EmployeeCodeInDevice are left out. Locations is a left
                    // join, so LocationName can be null.
                    DataTable dtLogDetails = DataGridDAL_Layer1.getDataGridRecordsWithSQL("Select Devices.DeviceId,DeviceLogId,AttDirection,LocationName,UserId,LogDate,DownloadDate from   " + TableName + " inner join Devices on " + TableName + ".DeviceId=Devices.DeviceId  LEFT JOIN     Locations ON Devices.DeviceLocation = Locations.LocationId  INNER JOIN                   Employees ON " + TableName +
".UserId = Employees.EmployeeCodeInDevice  INNER JOIN  Categories ON Employees.CategoryId = Categories.CategoryId where (IsSuccessAPI=0 or IsSuccessAPI is null) and IsSyncThirdPartyAPI=1", "");
                    Writelog("Total Records for API-" + dtLogDetails.Rows.Count.ToString());

                    // Each row has its own try, so one failing row is logged and the loop moves
                    // on.
                    foreach (DataRow row in dtLogDetails.Rows)
                    {
                        try
                        {
                            string TempAPIURL = APIURL;
                            string DeviceId = "", LogDate, AttDirection, PunchCode, EmployeeCode, MachineLocation, DeviceLogId;
                            DeviceId = row["DeviceId"].ToString();
                            DeviceLogId = row["DeviceLogId"].ToString();
                            AttDirection = row["AttDirection"].ToString();
                            MachineLocation = row["LocationName"] == DBNull.Value ? "" : row["LocationName"].ToString();
                            // Placeholders are replaced as plain text, with no URL or JSON
                            // escaping. For example, a template ending emp=$$EmployeeCode$$ with
                            // UserId 105 becomes emp=105. Dates use the pattern yyyy-MM-dd
                            // HH:mm:ss.
                            string URL = TempAPIURL.Replace("$$EmployeeCode$$", row["UserId"].ToString()).Replace("$$LogDate$$", Convert.ToDateTime(row["LogDate"]).ToString("yyyy-MM-dd HH:mm:ss")).Replace("$$DeviceId$$", DeviceId).Replace("$$AttDirection$$", AttDirection);
                            // The body also accepts $$DownloadDate$$, $$DeviceLogId$$ and
                            // $$MachineLocation$$, which the URL does not.
                            string TempBodyText = BodyText.Replace("$$EmployeeCode$$", row["UserId"].ToString());
                            TempBodyText = TempBodyText.Replace("$$LogDate$$", Convert.ToDateTime(row["LogDate"]).ToString("yyyy-MM-dd HH:mm:ss"));
                            TempBodyText = TempBodyText.Replace("$$DownloadDate$$", Convert.ToDateTime(row["DownloadDate"]).ToString("yyyy-MM-dd HH:mm:ss"));
                            TempBodyText = TempBodyText.Replace("$$DeviceId$$", DeviceId).Replace("$$AttDirection$$", AttDirection).Replace("$$DeviceLogId$$", DeviceLogId);
                            TempBodyText = TempBodyText.Replace("$$MachineLocation$$", MachineLocation);
                            // Matches "https" anywhere in the lowered URL. The ServicePointManager
                            // settings apply to the whole process, so they also affect every later
                            // request.
                            if (URL.ToLower().Contains("https"))
                            {
                                System.Net.ServicePointManager.Expect100Continue = true;
                                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Ssl3;
                            }

                            Writelog(TempBodyText + System.Environment.NewLine);
                            Writelog(URL + System.Environment.NewLine);
                            using (var client = new WebClient())
                            {
                                // The MethodType column supplies the Content-type header value. A
                                // blank value falls back to JSON and also adds a MediaType header.
                                if (string.IsNullOrWhiteSpace(MethodType))
                                {
                                    client.Headers["Content-type"] = "application/json";
                                    client.Headers["MediaType"] = "application/json";
                                }
                                else
                                {
                                    client.Headers["Content-type"] = MethodType;
                                }
                                // Stays 1 unless the request throws. WebClient throws on
                                // non-success HTTP statuses, so any completed request counts as
                                // success, whatever its body says.
                                int isSuccess = 1;
                                string response = "";
                                try
                                {

                                    // A non-empty body is sent with UploadString, which uses POST
                                    // by default; an empty body makes a GET through
                                    // DownloadString.
                                    if (!string.IsNullOrWhiteSpace(TempBodyText))
                                    {
                                        response = client.UploadString(URL, TempBodyText);
                                    }
                                    else
                                    {
                                        response = client.DownloadString(URL);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteErrorlog(ex);
                                    isSuccess = 0;
                                    // The exception message is stored as the response text, so the
                                    // row records why it failed and is picked up again on the next
                                    // tick.
                                    response = ex.Message;
                                }
                                Writelog(response + System.Environment.NewLine);
                                // Single quotes are doubled because both values go inside SQL
                                // string literals; a null response is stored as empty.
                                string safeResponse = (response ?? "").Replace("'", "''");
                                string safeUserId = row["UserId"].ToString().Replace("'", "''");
                                // The update matches on UserId and LogDate to the second, not on
                                // DeviceLogId. Every punch of that user at that exact timestamp in
                                // the table gets the same result.
                                string Query = "Update " + TableName + " set IsSuccessAPI=" + isSuccess + ",APIResponseText='" + safeResponse + "' where UserId='" + safeUserId + "' and LogDate='" + Convert.ToDateTime(row["LogDate"]).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                                settingsDAL_Layer1.ExecuteNonQuery(Query);
                            }
                        }
                        catch (Exception ex1)
                        { WriteErrorlog(ex1); }
                    }
                }
            }
        }
        #endregion


        #region Database Autobackup
        /// <summary>
        /// Reads the backup settings through GetMasterSettingsDetails and does nothing unless
        /// IsAutoBackUp converts to true.
        /// </summary>
        private void TakeDatabaseBackup()
        {
            SettingsDAL settingdal = new SettingsDAL();
            pelteLin_Library.ClassObj.MasterDetail objMD;
            objMD = settingdal.GetMasterSettingsDetails("");

            if (Convert.ToBoolean(objMD.IsAutoBackUp))
            {
                Writelog("Entered TakeDatabaseBackup");
                // An empty date is treated as seven days ago. With BackupDays 7, the difference is
                // 7, which is at least 7, so the first check takes a backup.
                if (objMD.LastBackUpDate == "")
                {
                    objMD.LastBackUpDate = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
                }

                // Days from the last backup to today are compared with BackupDays. For example, a
                // backup 3 days ago with BackupDays 7 gives 3, which is below 7, so the backup is
                // skipped.
                if (CommonFunction.DateDiff_int(DateInterval.Day, objMD.LastBackUpDate, DateTime.Now.ToString("yyyy-MMM-dd")) >= Convert.ToInt16(objMD.BackupDays))
                {
                    Writelog("Executing AutoBackup");

                    DatabaseSettingsDAL dbsetting = new DatabaseSettingsDAL();
                    // For any other database type, no backup is taken and LastBackUpDate stays
                    // unchanged, although both log lines are still written.
                    if (dbsetting.GetDatabaseType() == "SQL Server")
                    {
                        // The file is named from today's date, so a second backup on the same day
                        // uses the same path under AutoBackuppath.
                        string PathToSaveBackup = objMD.AutoBackuppath + @"\" + DateTime.Now.ToString("yyyyMMdd") + ".bak";

                        // The shrink happens before the backup, so the backup is taken from the
                        // shrunken database.
                        dbsetting.ShrinkDatabase();//Shrinking the Database
                        dbsetting.BackupSQLServerDatabase(PathToSaveBackup);//taking the backup

                        // LastBackUpDate is saved only when the shrink and backup calls return
                        // without throwing.
                        Hashtable htSettings = new Hashtable();
                        htSettings.Add("LastBackUpDate", DateTime.Now.ToString("yyyy-MMM-dd"));

                        settingdal.UpdateSettings(htSettings, "MasterSettings");
                    }

                    Writelog("Completed AutoBackup");
                }
            }
        }
        #endregion
    }
}
