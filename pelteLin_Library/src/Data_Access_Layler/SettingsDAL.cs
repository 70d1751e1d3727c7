/*
 * Reads and writes the program's settings tables through the eTime_ query helpers inherited from
 * DatabaseGlobal. Readers such as GetMasterSettingsDetails run a select and copy columns of the
 * first row into a settings object. They substitute fixed fallbacks for DBNull column by column,
 * and several wrap the work in a try/catch that returns whatever was filled before a failure.
 * Writers build SQL text by concatenation: numbers go in bare, text between single quotes (through
 * EscapeQuotes in several places), and DataCollectorService last-run dates between # signs. Small
 * scalar helpers read or write one named column, and typed flag readers sit on top of them.
 */
using System;
using System.Data;
using TorroTec;
using System.Data.OleDb;
using System.Collections;
using pelteLin;
using pelteLin_Library;
using System.Management;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Settings access layer whose queries all go through the eTime_ helpers and
    /// generateUpdateCommand inherited from DatabaseGlobal. The class declares no fields of its
    /// own, so all state a method uses, including its reader, is local to that call.
    /// </summary>
    public class SettingsDAL : DatabaseGlobal
    {
        /// <summary>
        /// Saves a settings screen: objHashtable maps column names to new values and TableName
        /// names the table to update. The steps run in a fixed order: the attendance-entry refresh,
        /// then the generated update, then up to two follow-on updates that copy particular keys
        /// into LeaveTypes and Shifts. Nothing here wraps the steps in a transaction or a try.
        /// </summary>
        public string UpdateSettings(Hashtable objHashtable, string TableName)
        {
            // UpdateAttendanceEntryForMasterChanges is called before the new values are written,
            // so it runs against the database as it stood before this save; moving it below the
            // update would change what it sees.
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            // generateUpdateCommand turns the whole hashtable into one update for TableName, with
            // an empty string as its third argument. The same hashtable then feeds the follow-on
            // updates below, keyed by RestrictedHolidayLimit, ShiftBeginTime and ShiftEndTime.
            string strSQL = generateUpdateCommand(TableName, objHashtable, "");
            // Runs ahead of the side updates, so if it throws, neither LeaveTypes nor Shifts is
            // touched.
            eTime_ExecuteNonQuery(strSQL);

            // This check is made for any TableName, not only MasterSettings: whenever the
            // hashtable carries a non-null RestrictedHolidayLimit, the LeaveTypes row with
            // LeaveTypeId 1 receives it as its YearlyLimit.
            if (objHashtable["RestrictedHolidayLimit"]!=null)
            {
                // Builds the first day of the current year as text: when DateTime.Now.Year is Y,
                // CurrentYear is "Y-01-01", which is written to LeaveTypeEffFrom together with the
                // new limit.
                string CurrentYear = DateTime.Now.Year + "-01-01";
                // The limit is concatenated without quotes, so its ToString must be a bare number
                // the database accepts; for a limit of 5 the statement contains YearlyLimit=5.
                strSQL = "Update LeaveTypes set YearlyLimit=" + objHashtable["RestrictedHolidayLimit"].ToString() +",LeaveTypeEffFrom='"+ CurrentYear + "' where LeaveTypeId=1";
                eTime_ExecuteNonQuery(strSQL);
            }
            

            // Shift times are copied only when MasterSettings is the table being saved; for other
            // tables this method leaves Shifts alone.
            if (TableName.Equals("MasterSettings"))
            {
                // Both keys must be present and non-null; with only one of them set, the Shifts
                // row is left unchanged rather than half updated.
                if (objHashtable["ShiftBeginTime"] != null && objHashtable["ShiftEndTime"] != null)
                {
                    // Writes the pair into the Shifts row with ShiftId 2, doubling single quotes
                    // in each time text before it goes between quotes.
                    strSQL = "Update Shifts set BeginTime='" + EscapeQuotes(objHashtable["ShiftBeginTime"].ToString()) + "',EndTime='" + EscapeQuotes(objHashtable["ShiftEndTime"].ToString()) + "' where ShiftId=2";
                    eTime_ExecuteNonQuery(strSQL);
                }
            }

            // The same fixed message is returned on every path that reaches this line; a failure
            // surfaces as an exception instead of a different string.
            return "Details Updated Successfully.";
        }

        /// <summary>
        /// Updates the SMS settings without the query filter
        /// </summary>
        public string UpdateSMSSettings(Hashtable objHashtable, string TableName)
        {
            // Same hashtable-to-update path as UpdateSettings, but without its side steps: no
            // attendance refresh and no LeaveTypes or Shifts changes.
            string strSQL = generateUpdateCommand(TableName, objHashtable, "");
            // Uses eTime_ExecuteNonQueryWithOutFilter instead of eTime_ExecuteNonQuery; it is the
            // one writer in this class that calls that helper.
            eTime_ExecuteNonQueryWithOutFilter(strSQL);
            return "Details Updated Successfully.";
        }

        /// <summary>
        /// Fills a FetchControllerLogs object from the first row of FetchControllerLogs. The
        /// connection fields (type, authentication, server, name, user, password, port) come first.
        /// Then come acc_monitor_log, time, state, event_point_name, event_name, event_nameExcluded
        /// and pin, copied as text under the names they have in the table. The IsFetchContLogs
        /// switch is read last. Text columns use ToString, which turns DBNull into an empty string.
        /// </summary>
        public FetchControllerLogs GetFetchControllerLogs()
        {
            FetchControllerLogs objFetchControllerLogs = new FetchControllerLogs();
            string strSQL = "select * from FetchControllerLogs";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // With an empty table Read returns false, and the method returns a FetchControllerLogs
            // holding its declared defaults instead of failing.
            if (objOleDbDataReader.Read())
            {
                objFetchControllerLogs.DatabaseType = objOleDbDataReader["DatabaseType"].ToString();
                objFetchControllerLogs.Authentication = objOleDbDataReader["Authentication"].ToString();
                objFetchControllerLogs.DatabaseServer = objOleDbDataReader["DatabaseServer"].ToString();
                objFetchControllerLogs.DatabaseName = objOleDbDataReader["DatabaseName"].ToString();
                objFetchControllerLogs.UserName = objOleDbDataReader["UserName"].ToString();
                objFetchControllerLogs.DatabasePassword = objOleDbDataReader["DatabasePassword"].ToString();
                objFetchControllerLogs.PortNumber = objOleDbDataReader["PortNumber"].ToString();

                objFetchControllerLogs.acc_monitor_log = objOleDbDataReader["acc_monitor_log"].ToString();
                objFetchControllerLogs.time = objOleDbDataReader["time"].ToString();
                objFetchControllerLogs.state = objOleDbDataReader["state"].ToString();
                objFetchControllerLogs.event_point_name = objOleDbDataReader["event_point_name"].ToString();
                objFetchControllerLogs.event_name = objOleDbDataReader["event_name"].ToString();
                objFetchControllerLogs.event_nameExcluded = objOleDbDataReader["event_nameExcluded"].ToString(); 
                objFetchControllerLogs.pin = objOleDbDataReader["pin"].ToString();

                // Unlike the text columns above, this flag has no DBNull check, so the column
                // needs a stored value; Convert.ToBoolean throws on DBNull.
                objFetchControllerLogs.IsFetchContLogs = Convert.ToBoolean(objOleDbDataReader["IsFetchContLogs"]);

            }
            // Closes the reader on the normal path, whether or not a row was found.
            objOleDbDataReader.Close();
            return objFetchControllerLogs;
        }

        /// <summary>
        /// Copies the first DeviceSettings row into a DeviceSettings object. The Int16 switches and
        /// DownloadInterval go through Convert.ToInt16, so each must hold a number between -32768
        /// and 32767. Of these, IsParallelDatabaseDownload alone tolerates DBNull.
        /// </summary>
        public DeviceSettings GetDeviceSettingsDetails()
        {
            DeviceSettings objDeviceDetails = new DeviceSettings();
            string strSQL = "select * from DeviceSettings";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // The result of Read is not checked, so the table needs a row; otherwise the first
            // column access throws because the reader has no current row.
            objOleDbDataReader.Read();

            objDeviceDetails.IsAutoDownLoading = Convert.ToInt16(objOleDbDataReader["IsAutoDownLoading"]);
            objDeviceDetails.IsAutoClearLogs = Convert.ToInt16(objOleDbDataReader["IsAutoClearLogs"]);
            // DBNull here yields 0; a stored value is converted like the other switches.
            objDeviceDetails.IsParallelDatabaseDownload = objOleDbDataReader["IsParallelDatabaseDownload"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsParallelDatabaseDownload"]) : 0;

            objDeviceDetails.IsDownLoadingFromBegining = Convert.ToInt16(objOleDbDataReader["IsDownLoadingFromBegining"]);

            objDeviceDetails.DownloadInterval = Convert.ToInt16(objOleDbDataReader["DownloadInterval"]);
            // Kept as the stored text, with no parsing here; DBNull gives an empty string.
            objDeviceDetails.CheckedDeviceIds = objOleDbDataReader["CheckedDeviceIds"].ToString();
            objOleDbDataReader.Close();
            return objDeviceDetails;
        }

        /// <summary>
        /// Returns AttendanceLockOn from MasterSettings as a number. A stored value comes back as
        /// it is, no row (null) or DBNull gives 1, and a failing query leaves the starting 0. For
        /// example, a stored 15 returns 15, an empty column returns 1, and a missing table returns
        /// 0. The final conversion sits outside the try, so a stored value that is not a number
        /// still throws.
        /// </summary>
        public int GetAttendanceLockOnDay()
        {
            string strSQL = "select AttendanceLockOn from MasterSettings";
            // This starting value survives when eTime_ExecuteScalar throws, since the empty catch
            // leaves obj untouched.
            object obj = 0;
            try
            {
                obj = eTime_ExecuteScalar(strSQL);

                // DBNull.Value and null are tested separately because ExecuteScalar returns null
                // when there is no row and DBNull when the column is empty. Both map to 1, the
                // same fallback GetMasterSettingsDetails uses for AttendanceLockOn.
                if (obj == DBNull.Value)
                {
                    obj = 1;
                }
                else if (obj == null)
                {
                    obj = 1;
                }
            }
            catch (Exception)
            {

            }
            // Convert.ToInt16 bounds the value to the Int16 range before it widens to int; a
            // stored value above 32767 throws OverflowException here, outside the try.
            return Convert.ToInt16(obj);
        }

        /// <summary>
        /// Reads IsLockAttendance from MasterSettings as a bool. Convert.ToBoolean turns a null
        /// result (no row) into false. DBNull makes it throw, and the empty catch turns that into
        /// false as well. So true comes back only for a stored true, or for a nonzero number in a
        /// numeric column.
        /// </summary>
        public bool IsLockAttendance()
        {
            string strSQL = "select IsLockAttendance from MasterSettings";
            bool obj = false;
            try
            {
                obj = Convert.ToBoolean(eTime_ExecuteScalar(strSQL));
            }
            catch (Exception)
            {

            }
            return obj;
        }

        /// <summary>
        /// Tells whether the push data collector service is in use,
        /// so that the data collector is only started then
        /// </summary>
        public bool IsUsePushDataCollectorService()
        {
            // Same pattern as IsLockAttendance on the IsUsePushDataCollectorService column: false
            // for no row, DBNull or a failed query, and true only for a stored true or nonzero
            // value.
            string strSQL = "select IsUsePushDataCollectorService from MasterSettings";
            bool obj = false;
            try
            {
                obj = Convert.ToBoolean(eTime_ExecuteScalar(strSQL));
            }
            catch (Exception)
            {

            }
            return obj;
        }

        /// <summary>
        /// Tells whether the background leave service is running
        /// </summary>
        public bool IsBackgroundLeaveRunning()
        {
            // Same pattern again on IsBackgroundLeaveRunning; a caller cannot tell a query failure
            // from a stored false.
            string strSQL = "select IsBackgroundLeaveRunning from MasterSettings";
            bool obj = false;
            try
            {
                obj = Convert.ToBoolean(eTime_ExecuteScalar(strSQL));
            }
            catch (Exception)
            {

            }
            return obj;
        }

        /// <summary>
        /// Copies the first ExcludeSMSDays row. The flag columns go through Convert.ToInt16 without
        /// DBNull checks, so each needs a value. CheckExcludeSMSDefaultValue below is what inserts
        /// a row of zero flags when the table is empty.
        /// </summary>
        public ExcludeSMSDays GetExcludeSMSDaysDetails()
        {
            ExcludeSMSDays objExcludeSMSDays = new ExcludeSMSDays();
            string strSQL = "select * from ExcludeSMSDays";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // Read's result is not checked; with no row the first column access throws, so the
            // table must hold a row before this method is called.
            objOleDbDataReader.Read();

            objExcludeSMSDays.IsFirstIn = Convert.ToInt16(objOleDbDataReader["IsFirstIn"]);
            objExcludeSMSDays.IsLastOut = Convert.ToInt16(objOleDbDataReader["IsLastOut"]);
            objExcludeSMSDays.IsAllInOut = Convert.ToInt16(objOleDbDataReader["IsAllInOut"]);
            objExcludeSMSDays.IsNoPunch = Convert.ToInt16(objOleDbDataReader["IsNoPunch"]);
            objExcludeSMSDays.IsNoPunch = Convert.ToInt16(objOleDbDataReader["IsNoPunch"]);
            objExcludeSMSDays.IsPresent = Convert.ToInt16(objOleDbDataReader["IsPresent"]);
            objExcludeSMSDays.IsAbsent = Convert.ToInt16(objOleDbDataReader["IsAbsent"]);
            // Convert.ToString turns DBNull into an empty string, so ExcludeDays comes back empty
            // rather than null when the column has no value.
            objExcludeSMSDays.ExcludeDays = Convert.ToString(objOleDbDataReader["ExcludeDays"]);
            objOleDbDataReader.Close();
            return objExcludeSMSDays;
        }

        /// <summary>
        /// Fills CustomizeFormatSettingsReport from the first CustomizeFormatSettings row. It reads
        /// nine data fields, each with a header, a format and a prefix text, then the In, Out,
        /// BreakIn and BreakOut texts, then the file name, prefix, extension and separator
        /// settings. Text columns use ToString, so DBNull becomes an empty string.
        /// IsEtimeTrackLiteFormat, ShowHeader and IsPrefix have no DBNull guard, while
        /// CreateFileLastDownload and IsCoFirstLatPunch fall back to 0.
        /// </summary>
        public CustomizeFormatSettingsReport GetCustomizeFormatSettingsReportDetails()
        {
            CustomizeFormatSettingsReport objCustomizeFormatSettingsReport = new CustomizeFormatSettingsReport();
            string strSQL = "select * from CustomizeFormatSettings";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // Read is not checked, so the table must contain a row or the first column access
            // throws.
            objOleDbDataReader.Read();

            objCustomizeFormatSettingsReport.IsEtimeTrackLiteFormat = Convert.ToInt16(objOleDbDataReader["IsEtimeTrackLiteFormat"]);
            objCustomizeFormatSettingsReport.DataField1 = objOleDbDataReader["DataField1"].ToString();
            objCustomizeFormatSettingsReport.DataField2 = objOleDbDataReader["DataField2"].ToString();
            objCustomizeFormatSettingsReport.DataField3 = objOleDbDataReader["DataField3"].ToString();
            objCustomizeFormatSettingsReport.DataField4 = objOleDbDataReader["DataField4"].ToString();
            objCustomizeFormatSettingsReport.DataField5 = objOleDbDataReader["DataField5"].ToString();
            objCustomizeFormatSettingsReport.DataField6 = objOleDbDataReader["DataField6"].ToString();
            objCustomizeFormatSettingsReport.DataField7 = objOleDbDataReader["DataField7"].ToString();
            objCustomizeFormatSettingsReport.DataField8 = objOleDbDataReader["DataField8"].ToString();
            objCustomizeFormatSettingsReport.DataField9 = objOleDbDataReader["DataField9"].ToString();

            objCustomizeFormatSettingsReport.DataField1Header = objOleDbDataReader["DataField1Header"].ToString();
            objCustomizeFormatSettingsReport.DataField2Header = objOleDbDataReader["DataField2Header"].ToString();
            objCustomizeFormatSettingsReport.DataField3Header = objOleDbDataReader["DataField3Header"].ToString();
            objCustomizeFormatSettingsReport.DataField4Header = objOleDbDataReader["DataField4Header"].ToString();
            objCustomizeFormatSettingsReport.DataField5Header = objOleDbDataReader["DataField5Header"].ToString();
            objCustomizeFormatSettingsReport.DataField6Header = objOleDbDataReader["DataField6Header"].ToString();
            objCustomizeFormatSettingsReport.DataField7Header = objOleDbDataReader["DataField7Header"].ToString();
            objCustomizeFormatSettingsReport.DataField8Header = objOleDbDataReader["DataField8Header"].ToString();
            objCustomizeFormatSettingsReport.DataField9Header = objOleDbDataReader["DataField9Header"].ToString();

            objCustomizeFormatSettingsReport.DataField1Format = objOleDbDataReader["DataField1Format"].ToString();
            objCustomizeFormatSettingsReport.DataField2Format = objOleDbDataReader["DataField2Format"].ToString();
            objCustomizeFormatSettingsReport.DataField3Format = objOleDbDataReader["DataField3Format"].ToString();
            objCustomizeFormatSettingsReport.DataField4Format = objOleDbDataReader["DataField4Format"].ToString();
            objCustomizeFormatSettingsReport.DataField5Format = objOleDbDataReader["DataField5Format"].ToString();
            objCustomizeFormatSettingsReport.DataField6Format = objOleDbDataReader["DataField6Format"].ToString();
            objCustomizeFormatSettingsReport.DataField7Format = objOleDbDataReader["DataField7Format"].ToString();
            objCustomizeFormatSettingsReport.DataField8Format = objOleDbDataReader["DataField8Format"].ToString();
            objCustomizeFormatSettingsReport.DataField9Format = objOleDbDataReader["DataField9Format"].ToString();

            objCustomizeFormatSettingsReport.DataField1PrefixText = objOleDbDataReader["DataField1PrefixText"].ToString();
            objCustomizeFormatSettingsReport.DataField2PrefixText = objOleDbDataReader["DataField2PrefixText"].ToString();
            objCustomizeFormatSettingsReport.DataField3PrefixText = objOleDbDataReader["DataField3PrefixText"].ToString();
            objCustomizeFormatSettingsReport.DataField4PrefixText = objOleDbDataReader["DataField4PrefixText"].ToString();
            objCustomizeFormatSettingsReport.DataField5PrefixText = objOleDbDataReader["DataField5PrefixText"].ToString();
            objCustomizeFormatSettingsReport.DataField6PrefixText = objOleDbDataReader["DataField6PrefixText"].ToString();
            objCustomizeFormatSettingsReport.DataField7PrefixText = objOleDbDataReader["DataField7PrefixText"].ToString();
            objCustomizeFormatSettingsReport.DataField8PrefixText = objOleDbDataReader["DataField8PrefixText"].ToString();
            objCustomizeFormatSettingsReport.DataField9PrefixText = objOleDbDataReader["DataField9PrefixText"].ToString();

            objCustomizeFormatSettingsReport.InText = objOleDbDataReader["InText"].ToString();
            objCustomizeFormatSettingsReport.OutText = objOleDbDataReader["OutText"].ToString();
            objCustomizeFormatSettingsReport.BreakInText = objOleDbDataReader["BreakInText"].ToString();
            objCustomizeFormatSettingsReport.BreakOutText = objOleDbDataReader["BreakOutText"].ToString();
            objCustomizeFormatSettingsReport.ShowHeader = Convert.ToInt16(objOleDbDataReader["ShowHeader"]);
            // DBNull gives 0; a stored value must fit Int16.
            objCustomizeFormatSettingsReport.CreateFileLastDownload = objOleDbDataReader["CreateFileLastDownload"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["CreateFileLastDownload"]) : 0;
            // A stored value is rendered as yyyy-MM-dd HH:mm:ss; for example, a time of 08:05 ends
            // the text with 08:05:00. DBNull gives a fixed fallback string that has minutes but no
            // seconds, so code parsing this field must accept both shapes.
            objCustomizeFormatSettingsReport.LastLogDownloadDate = objOleDbDataReader["LastLogDownloadDate"] == DBNull.Value ? "1900-01-01 00:00" : Convert.ToDateTime(objOleDbDataReader["LastLogDownloadDate"]).ToString("yyyy-MM-dd HH:mm:ss");
            objCustomizeFormatSettingsReport.FileNameFormat = objOleDbDataReader["FileNameFormat"].ToString();
            objCustomizeFormatSettingsReport.IsPrefix = Convert.ToInt16(objOleDbDataReader["IsPrefix"]);
            objCustomizeFormatSettingsReport.PrefixText = objOleDbDataReader["PrefixText"].ToString();
            objCustomizeFormatSettingsReport.FileExtension = objOleDbDataReader["FileExtension"].ToString();
            objCustomizeFormatSettingsReport.FieldSeparator = objOleDbDataReader["FieldSeparator"].ToString();

            // Both employee-code suffixes come back as empty strings when the column is DBNull.
            objCustomizeFormatSettingsReport.EmpCodeSuffixText = objOleDbDataReader["EmpCodeSuffixText"] == DBNull.Value ? "" : objOleDbDataReader["EmpCodeSuffixText"].ToString();

            objCustomizeFormatSettingsReport.EmpDCodeSuffixText = objOleDbDataReader["EmpDCodeSuffixText"] == DBNull.Value ? "" : objOleDbDataReader["EmpDCodeSuffixText"].ToString();

            // DBNull gives 0; a stored value is converted with Convert.ToInt16.
            objCustomizeFormatSettingsReport.IsCoFirstLatPunch = objOleDbDataReader["IsCoFirstLatPunch"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsCoFirstLatPunch"]) : 0;

            objOleDbDataReader.Close();
            return objCustomizeFormatSettingsReport;
        }

        /// <summary>
        /// Sets the IsVisible column of TableName for the row whose ScreenName equals FieldName.
        /// FieldValue goes in unquoted, so it must be a bare literal such as 1 or 0. Only FieldName
        /// is escaped and quoted, and TableName is inserted as it is.
        /// </summary>
        public void UpdateESSOptionRowScaler(string TableName, string FieldName, string FieldValue)
        {
            // For TableName T, FieldName Leave's Page and FieldValue 1, the statement reads Update
            // T set  IsVisible=1 where ScreenName='Leave''s Page', with the quote doubled by
            // EscapeQuotes.
            string strSQL = "Update " + TableName + " set  IsVisible=" + FieldValue + " where ScreenName='" + EscapeQuotes(FieldName) + "'";
            eTime_ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Writes one column of TableName with no WHERE clause, so every row of that table receives
        /// the value. Table and column names are inserted verbatim into the statement.
        /// </summary>
        public void UpdateSettingsScaler(string TableName, string FieldName, string FieldValue, string AccountName = "")
        {
            string strSQL = "";
            // LastLogDownloadDate is the one column written unquoted. FieldValue is inserted
            // verbatim and without escaping, so the caller must pass a complete SQL literal with
            // its own delimiters, such as #...# or a quoted string.
            if (FieldName == "LastLogDownloadDate")
            {
                strSQL = "Update " + TableName + " set " + FieldName + "=" + FieldValue;
            }
            else
            {
                // Every other column is written as quoted, escaped text; for column F and value
                // 10:30 the statement becomes Update T set F='10:30'.
                strSQL = "Update " + TableName + " set " + FieldName + "='" + EscapeQuotes(FieldValue) + "'";
            }

            eTime_ExecuteNonQuery(strSQL);

        }

        /// <summary>
        /// Returns the first column of the first row of Select FieldName from TableName as text.
        /// ToString on DBNull gives an empty string, but a null result (no row at all) throws
        /// NullReferenceException. GetSettingsScalerStr returns an empty string in both cases.
        /// </summary>
        public string GetSettingsScaler(string TableName, string FieldName, string AccountName = "")
        {
            string strSQL = "Select " + FieldName + " from " + TableName;
            string GeneratedScaler = eTime_ExecuteScalar(strSQL).ToString();
            return GeneratedScaler;
        }

        /// <summary>
        /// Text variant that returns an empty string for no row (null) as well as for DBNull, and
        /// the value's ToString otherwise.
        /// </summary>
        public string GetSettingsScalerStr(string TableName, string FieldName, string AccountName = "")
        {
            object objScaler = eTime_ExecuteScalar("Select " + FieldName + " from " + TableName);
            return objScaler == null || objScaler == DBNull.Value ? "" : objScaler.ToString();
        }

        /// <summary>
        /// Integer variant; the conversion and the handling of empty results are those of
        /// eTime_ExecuteScalarInt, not of this method.
        /// </summary>
        public int GetSettingsScalerInt(string TableName, string FieldName, string AccountName = "")
        {
            return eTime_ExecuteScalarInt("Select " + FieldName + " from " + TableName);
        }

        /// <summary>
        /// Bool variant: the short-circuit &amp;&amp; returns false for no row or DBNull before
        /// Convert.ToBoolean is reached; a stored value that cannot convert to bool still throws.
        /// </summary>
        public bool GetSettingsScalerBool(string TableName, string FieldName, string AccountName = "")
        {
            object objScaler = eTime_ExecuteScalar("Select " + FieldName + " from " + TableName);
            return objScaler != null && objScaler != DBNull.Value && Convert.ToBoolean(objScaler);
        }

        /// <summary>
        /// As GetSettingsScalerBool, but false when the table or column does not exist.
        /// </summary>
        public bool GetSettingsScalerBoolTryCatch(string TableName, string FieldName, string AccountName = "")
        {
            // Any exception from GetSettingsScalerBool becomes false. That covers a missing table
            // or column as well as an unconvertible value, and callers cannot tell these cases
            // from a stored false.
            try
            {
                return GetSettingsScalerBool(TableName, FieldName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads DeviceType from MasterSettings as text, empty when there is no row or the value is
        /// DBNull.
        /// </summary>
        public string GetDeviceType(string AccountName = "")
        {
            return GetSettingsScalerStr("MasterSettings", "DeviceType");
        }

        /// <summary>
        /// Reads IsIncludeWOAInAbsent from MasterSettings through the try/catch variant, so the
        /// result is false when the column is absent, DBNull or false.
        /// </summary>
        public bool IsIncludeWOAInAbsent(string AccountName = "")
        {
            return GetSettingsScalerBoolTryCatch("MasterSettings", "IsIncludeWOAInAbsent");
        }

        #region ESSOption Methods

        public MasterDetail GetESSOpSettingsDetails()
        {

            MasterDetail objMasterDetails = new MasterDetail();
            try
            {
                string strSQL = vw_VisibleInvisibleOpESS;
                OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
                objOleDbDataReader.Read();
                objOleDbDataReader.Close();
            }
            catch (Exception)
            {

            }

            return objMasterDetails;
        }
        #endregion

        /// <summary>
        /// Builds a MasterDetail from the first MasterSettings row. The assignments run in order
        /// inside one try block. If a column is missing or holds a value its conversion rejects,
        /// the remaining assignments are skipped and the partly filled object is returned with
        /// later fields at their defaults. Columns fall into three groups: those read without
        /// DBNull checks, those with explicit fallbacks, and provision flags that read as true when
        /// DBNull.
        /// </summary>
        public MasterDetail GetMasterSettingsDetails(string AccountName = "")
        {
            MasterDetail objMasterDetails = new MasterDetail();
            try
            {
                string strSQL = "select * from MasterSettings";
                OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
                objOleDbDataReader.Read();


                // IsDeviceCodeSame, IsFixedShift and IsAutoShift have no DBNull guard, so DBNull
                // in the first two stops the fill before nearly any other field is set.
                objMasterDetails.IsDeviceCodeSame = Convert.ToInt16(objOleDbDataReader["IsDeviceCodeSame"]);
                objMasterDetails.IsFixedShift = Convert.ToInt16(objOleDbDataReader["IsFixedShift"]);
                objMasterDetails.ShiftBeginTime = objOleDbDataReader["ShiftBeginTime"].ToString();
                objMasterDetails.ShiftEndTime = objOleDbDataReader["ShiftEndTime"].ToString();
                objMasterDetails.AttendanceYearStartOn = objOleDbDataReader["AttendanceYearStartOn"].ToString();
                objMasterDetails.PunchBeginDuration = objOleDbDataReader["PunchBeginDuration"].ToString();
                objMasterDetails.MinDiffBetweenTwoPunch = objOleDbDataReader["MinDiffBetweenTwoPunch"].ToString();
                objMasterDetails.IsAutoShift = Convert.ToInt16(objOleDbDataReader["IsAutoShift"]);
                objMasterDetails.LiecenceKey = objOleDbDataReader["LiecenceKey"].ToString();
                objMasterDetails.Version = objOleDbDataReader["Version"].ToString();

                // Fallbacks used when a column is DBNull: RestrictedHolidayLimit 5 here, and below
                // ODAppliedBeforeDays 5, AttendanceLockOn 1, QuarterDayLeaveDuration 1000,
                // NotPresentDays 30 and LeaveCreditDay 1. A stored value goes through
                // Convert.ToInt16, so it must lie between -32768 and 32767.
                objMasterDetails.RestrictedHolidayLimit = objOleDbDataReader["RestrictedHolidayLimit"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["RestrictedHolidayLimit"]) : 5;
                objMasterDetails.MemoAbsentSubject = objOleDbDataReader["MemoAbsentSubject"].ToString();
                objMasterDetails.MemoLateEarlySubject = objOleDbDataReader["MemoLateEarlySubject"].ToString();
                objMasterDetails.MemoMissedPunchSubject = objOleDbDataReader["MemoMissedPunchSubject"].ToString();
                objMasterDetails.MemoSignature = objOleDbDataReader["MemoSignature"].ToString();
                objMasterDetails.MemoAbsentText = objOleDbDataReader["MemoAbsentText"].ToString();
                objMasterDetails.MemoLateEarlyText = objOleDbDataReader["MemoLateEarlyText"].ToString();
                objMasterDetails.MemoMissedPunchText = objOleDbDataReader["MemoMissedPunchText"].ToString();

                objMasterDetails.MemoHalfDayForLateEarlySubject = objOleDbDataReader["MemoHalfDayForLateEarlySubject"].ToString();
                objMasterDetails.MemoHalfDayForLateEarlyText = objOleDbDataReader["MemoHalfDayForLateEarlyText"].ToString();

                // IsAutoBackUp falls back to 0. The backup path, days and last backup date that
                // follow are plain text, with ToString or Convert.ToString giving an empty string
                // for DBNull.
                objMasterDetails.IsAutoBackUp = objOleDbDataReader["IsAutoBackUp"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsAutoBackUp"]) : 0;
                objMasterDetails.AutoBackuppath = objOleDbDataReader["AutoBackuppath"].ToString();
                objMasterDetails.BackupDays = Convert.ToString(objOleDbDataReader["BackupDays"]);
                objMasterDetails.LastBackUpDate = Convert.ToString(objOleDbDataReader["LastBackUpDate"]);
                objMasterDetails.EmployeePhotoRepository = Convert.ToString(objOleDbDataReader["EmployeePhotoRepository"]);
                objMasterDetails.EmployeeDocumentRepository = Convert.ToString(objOleDbDataReader["EmployeeDocumentRepository"]);
                // DBNull counts as false here because the && stops before Convert.ToBoolean runs.
                // The same false-on-DBNull pattern is used for IsAutoGenerateEmpCode,
                // IsDeluserMaAsDeorResi, IsAddUserInDevice, IsResignEmpNotPFor and
                // IsIncludeManagerInCC.
                objMasterDetails.IsUsePushDataCollectorService = (objOleDbDataReader["IsUsePushDataCollectorService"] != DBNull.Value) && Convert.ToBoolean(objOleDbDataReader["IsUsePushDataCollectorService"]);

                objMasterDetails.ODAppliedBeforeDays = objOleDbDataReader["ODAppliedBeforeDays"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["ODAppliedBeforeDays"]) : 5;
                // The 1 used for an empty AttendanceLockOn matches the fallback in
                // GetAttendanceLockOnDay, so both readers give the same value for an empty column.
                objMasterDetails.AttendanceLockOn = objOleDbDataReader["AttendanceLockOn"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["AttendanceLockOn"]) : 1;
                objMasterDetails.QuarterDayLeaveDuration = objOleDbDataReader["QuarterDayLeaveDuration"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["QuarterDayLeaveDuration"]) : 1000;
                // OptionalHolidayType falls back to the text HolidayGroup, and CalcAutoShiftAsPer
                // below falls back to ShiftBeginTime; neither value is checked against a list of
                // allowed values here.
                objMasterDetails.OptionalHolidayType = objOleDbDataReader["OptionalHolidayType"] == DBNull.Value ? "HolidayGroup" : Convert.ToString(objOleDbDataReader["OptionalHolidayType"]);

                objMasterDetails.IsAutoGenerateEmpCode = objOleDbDataReader["IsAutoGenerateEmpCode"] != DBNull.Value && Convert.ToBoolean(objOleDbDataReader["IsAutoGenerateEmpCode"]);
                objMasterDetails.EmpCodePrefix = objOleDbDataReader["EmpCodePrefix"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["EmpCodePrefix"]);
                objMasterDetails.Prefix = objOleDbDataReader["Prefix"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["Prefix"]);
                // Length is kept as text, with "0" for DBNull, so a caller needing a number must
                // parse it.
                objMasterDetails.Length = objOleDbDataReader["Length"] == DBNull.Value ? "0" : Convert.ToString(objOleDbDataReader["Length"]);
                objMasterDetails.DailyCustomizeReport1Name = objOleDbDataReader["DailyCustomizeReport1Name"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["DailyCustomizeReport1Name"]);
                objMasterDetails.DailyCustomizeReport2Name = objOleDbDataReader["DailyCustomizeReport2Name"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["DailyCustomizeReport2Name"]);
                objMasterDetails.DailyCustomizeReport3Name = objOleDbDataReader["DailyCustomizeReport3Name"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["DailyCustomizeReport3Name"]);
                objMasterDetails.MonthlyCustomizeReport1Name = objOleDbDataReader["MonthlyCustomizeReport1Name"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["MonthlyCustomizeReport1Name"]);
                objMasterDetails.MonthlyCustomizeReport2Name = objOleDbDataReader["MonthlyCustomizeReport2Name"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["MonthlyCustomizeReport2Name"]);
                objMasterDetails.MonthlyCustomizeReport3Name = objOleDbDataReader["MonthlyCustomizeReport3Name"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["MonthlyCustomizeReport3Name"]);
                // The six IsShow values for daily and monthly custom reports fall back to 0 when
                // DBNull, and the matching report names above fall back to empty strings.
                objMasterDetails.IsShowDailyCustomReport1 = objOleDbDataReader["IsShowDailyCustomReport1"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsShowDailyCustomReport1"]):0 ;
                objMasterDetails.IsShowDailyCustomReport2 = objOleDbDataReader["IsShowDailyCustomReport2"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsShowDailyCustomReport2"]):0 ;
                objMasterDetails.IsShowDailyCustomReport3 = objOleDbDataReader["IsShowDailyCustomReport3"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsShowDailyCustomReport3"]):0 ;
                objMasterDetails.IsShowMonthlyCustomReport1 = objOleDbDataReader["IsShowMonthlyCustomReport1"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsShowMonthlyCustomReport1"]):0 ;
                objMasterDetails.IsShowMonthlyCustomReport2 = objOleDbDataReader["IsShowMonthlyCustomReport2"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsShowMonthlyCustomReport2"]):0 ;
                objMasterDetails.IsShowMonthlyCustomReport3 = objOleDbDataReader["IsShowMonthlyCustomReport3"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsShowMonthlyCustomReport3"]) : 0;
                objMasterDetails.CalcAutoShiftAsPer = objOleDbDataReader["CalcAutoShiftAsPer"] == DBNull.Value ? "ShiftBeginTime" : Convert.ToString(objOleDbDataReader["CalcAutoShiftAsPer"]);

                // The provision flags invert the usual default: DBNull makes the || true before
                // Convert.ToBoolean runs, so an empty column reads as enabled and only a stored
                // false turns one off. This holds for every flag from SMSprovision through
                // ProfessionalTax, and for IsNewUserInDefault below.
                objMasterDetails.SMSprovision = objOleDbDataReader["SMSprovision"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["SMSprovision"]);
                objMasterDetails.RestrictedHolidayprovision = objOleDbDataReader["RestrictedHolidayprovision"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["RestrictedHolidayprovision"]);
                objMasterDetails.CompOffprovision = objOleDbDataReader["CompOffprovision"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["CompOffprovision"]);
                objMasterDetails.MultiShift = objOleDbDataReader["MultiShift"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["MultiShift"]);
                objMasterDetails.ShiftRoster = objOleDbDataReader["ShiftRoster"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["ShiftRoster"]);
                objMasterDetails.LabourWelfarFundProvision = objOleDbDataReader["LabourWelfarFundProvision"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["LabourWelfarFundProvision"]);
                objMasterDetails.EmployeeLoan = objOleDbDataReader["EmployeeLoan"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["EmployeeLoan"]);
                objMasterDetails.EmployeeAdvance = objOleDbDataReader["EmployeeAdvance"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["EmployeeAdvance"]);
                objMasterDetails.EmployeeBonus = objOleDbDataReader["EmployeeBonus"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["EmployeeBonus"]);
                objMasterDetails.EmployeeVOLPF = objOleDbDataReader["EmployeeVOLPF"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["EmployeeVOLPF"]);
                objMasterDetails.EmployeeReimbrusment = objOleDbDataReader["EmployeeReimbrusment"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["EmployeeReimbrusment"]);
                objMasterDetails.EmployeeArrear = objOleDbDataReader["EmployeeArrear"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["EmployeeArrear"]);
                objMasterDetails.EmployeeLeaveEncashment = objOleDbDataReader["EmployeeLeaveEncashment"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["EmployeeLeaveEncashment"]);
                objMasterDetails.EmployeeGratuity = objOleDbDataReader["EmployeeGratuity"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["EmployeeGratuity"]);
                objMasterDetails.ProfessionalTax = objOleDbDataReader["ProfessionalTax"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["ProfessionalTax"]);
                objMasterDetails.IsDeluserMaAsDeorResi = objOleDbDataReader["IsDeluserMaAsDeorResi"] != DBNull.Value && Convert.ToBoolean(objOleDbDataReader["IsDeluserMaAsDeorResi"]);
                // Set between false-default flags, IsNewUserInDefault follows the provision
                // pattern and reads as true when DBNull.
                objMasterDetails.IsNewUserInDefault= objOleDbDataReader["IsNewUserInDefault"] == DBNull.Value || Convert.ToBoolean(objOleDbDataReader["IsNewUserInDefault"]);
                objMasterDetails.IsAddUserInDevice = objOleDbDataReader["IsAddUserInDevice"] != DBNull.Value && Convert.ToBoolean(objOleDbDataReader["IsAddUserInDevice"]);
                objMasterDetails.IsResignEmpNotPFor = objOleDbDataReader["IsResignEmpNotPFor"] != DBNull.Value && Convert.ToBoolean(objOleDbDataReader["IsResignEmpNotPFor"]);
                // NotPresentDays falls back to 30; a stored value must fit Int16.
                objMasterDetails.NotPresentDays = objOleDbDataReader["NotPresentDays"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["NotPresentDays"]) : 30;
                objMasterDetails.CCMailId = objOleDbDataReader["CCMailId"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["CCMailId"]);
                objMasterDetails.IsIncludeManagerInCC = objOleDbDataReader["IsIncludeManagerInCC"] != DBNull.Value && Convert.ToBoolean(objOleDbDataReader["IsIncludeManagerInCC"]);
                objMasterDetails.LeaveCreditDay = objOleDbDataReader["LeaveCreditDay"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["LeaveCreditDay"]) : 1;
                // The cloud company name and URL come back as empty strings when DBNull.
                objMasterDetails.CloudCompanyName = objOleDbDataReader["CloudCompanyName"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["CloudCompanyName"]);
                objMasterDetails.CloudURL = objOleDbDataReader["CloudURL"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["CloudURL"]);

                objMasterDetails.IsGenerateCompanyWise = objOleDbDataReader["IsGenerateCompanyWise"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsGenerateCompanyWise"]) : 0;
                // From here to AdvanceCategory the report switches have no DBNull guard.
                // Convert.ToBoolean throws on DBNull, and the catch then skips the rest, leaving
                // this flag, the ones after it and the two MemoAllEmp texts at their defaults.
                objMasterDetails.WeeklyAttendance = Convert.ToBoolean(objOleDbDataReader["WeeklyAttendance"]);
                objMasterDetails.YearlySummaryReport = Convert.ToBoolean(objOleDbDataReader["YearlySummaryReport"]);
                objMasterDetails.RestrictedHolidayReport = Convert.ToBoolean(objOleDbDataReader["RestrictedHolidayReport"]);
                objMasterDetails.LeaveEntryReport = Convert.ToBoolean(objOleDbDataReader["LeaveEntryReport"]);
                objMasterDetails.CompOffEntryReport = Convert.ToBoolean(objOleDbDataReader["CompOffEntryReport"]);
                objMasterDetails.WeeklyOffHolidayPresentReport = Convert.ToBoolean(objOleDbDataReader["WeeklyOffHolidayPresentReport"]);
                objMasterDetails.OutDoorEntryReport = Convert.ToBoolean(objOleDbDataReader["OutDoorEntryReport"]);
                objMasterDetails.LeaveSummaryReport = Convert.ToBoolean(objOleDbDataReader["LeaveSummaryReport"]);
                objMasterDetails.GenerateMemo = Convert.ToBoolean(objOleDbDataReader["GenerateMemo"]);
                objMasterDetails.RandomCheckReport = Convert.ToBoolean(objOleDbDataReader["RandomCheckReport"]);
                objMasterDetails.FlatFileFormat = Convert.ToBoolean(objOleDbDataReader["FlatFileFormat"]);
                objMasterDetails.AbnormalityReport = Convert.ToBoolean(objOleDbDataReader["AbnormalityReport"]);
                objMasterDetails.EmployeeDetailsReport = Convert.ToBoolean(objOleDbDataReader["EmployeeDetailsReport"]);
                objMasterDetails.CustomizeReport = Convert.ToBoolean(objOleDbDataReader["CustomizeReport"]);
                objMasterDetails.ExportToExcel = Convert.ToBoolean(objOleDbDataReader["ExportToExcel"]);
                objMasterDetails.AdvanceCategory = Convert.ToBoolean(objOleDbDataReader["AdvanceCategory"]);
                // Read last, these memo texts are filled only when every earlier conversion in the
                // block succeeded; DBNull in either gives an empty string.
                objMasterDetails.MemoAllEmpSubject = objOleDbDataReader["MemoAllEmpSubject"] == DBNull.Value ? "" : objOleDbDataReader["MemoAllEmpSubject"].ToString();
                objMasterDetails.MemoAllEmpText = objOleDbDataReader["MemoAllEmpText"] == DBNull.Value ? "" : objOleDbDataReader["MemoAllEmpText"].ToString();
               


                objOleDbDataReader.Close();
            }
            catch (Exception)
            {
            }

            // Returned in every case, so callers receive a MasterDetail even when MasterSettings
            // could not be read at all. Its fields then hold MasterDetail's own defaults, not the
            // fallbacks above.
            return objMasterDetails;
        }

        /// <summary>
        /// Makes sure ExcludeSMSDays has a row: when the count is 0, it inserts one with all six
        /// flags set to 0 and an empty ExcludeDays. With one or more rows already present it does
        /// nothing, so repeated calls add no duplicates. GetExcludeSMSDaysDetails reads a row
        /// without checking that one exists, and this insertion gives it one to read.
        /// </summary>
        public void CheckExcludeSMSDefaultValue()
        {
            string strSQL = "select count(*) from ExcludeSMSDays";
            // count(*) returns a number even for an empty table; the null branch below handles a
            // scalar call that returns no value at all.
            object objExcludeSMSDays = eTime_ExecuteScalar(strSQL);

            if (objExcludeSMSDays == null)
            {
                strSQL = "insert into ExcludeSMSDays(IsFirstIn,IsLastOut,IsAllInOut,IsNoPunch,IsPresent,IsAbsent,ExcludeDays) values(0,0,0,0,0,0,'')";
                eTime_ExecuteNonQuery(strSQL);
            }
            else
            {
                // Example: a count of 0 inserts the default row, while a count of 1 or 3 leaves
                // the table as it is.
                if (Convert.ToInt16(objExcludeSMSDays) == 0)
                {
                    strSQL = "insert into ExcludeSMSDays(IsFirstIn,IsLastOut,IsAllInOut,IsNoPunch,IsPresent,IsAbsent,ExcludeDays) values(0,0,0,0,0,0,'')";
                    eTime_ExecuteNonQuery(strSQL);
                }
            }
        }

        /// <summary>
        /// Reads PRoll_DailyLOPSettings for one category. It fills the IsDailyLateEarlySettings
        /// switch, four late bands and four early bands, each with a minimum, a maximum and a
        /// deduction percentage, and the SalaryHeadIds text.
        /// </summary>
        public DailyLOPSettings GetDailyLOPSettingsDetails(int CategoryId)
        {
            DailyLOPSettings objDailyLOPSettings = new DailyLOPSettings();
            try
            {
                // CategoryId is an int, so the concatenation yields a plain number in the filter,
                // for example where CategoryId=3.
                string strSQL = "select * from PRoll_DailyLOPSettings where CategoryId=" + CategoryId;
                OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
                // If the category has no row, Read returns false and the first column access
                // throws; the catch then returns a DailyLOPSettings with default values.
                objOleDbDataReader.Read();

                objDailyLOPSettings.IsDailyLateEarlySettings = Convert.ToInt16(objOleDbDataReader["IsDailyLateEarlySettings"]);
                // Band limits are read as Int32 and percentages as Double, wider types than the
                // Int16 switch. None of them is guarded against DBNull, so an empty band stops the
                // fill and leaves the remaining bands at their defaults.
                objDailyLOPSettings.LateDuration1Min = Convert.ToInt32(objOleDbDataReader["LateDuration1Min"]);
                objDailyLOPSettings.LateDuration1Max = Convert.ToInt32(objOleDbDataReader["LateDuration1Max"]);
                objDailyLOPSettings.LateDuration1DeductionPer = Convert.ToDouble(objOleDbDataReader["LateDuration1DeductionPer"]);
                objDailyLOPSettings.LateDuration2Min = Convert.ToInt32(objOleDbDataReader["LateDuration2Min"]);
                objDailyLOPSettings.LateDuration2Max = Convert.ToInt32(objOleDbDataReader["LateDuration2Max"]);
                objDailyLOPSettings.LateDuration2DeductionPer = Convert.ToDouble(objOleDbDataReader["LateDuration2DeductionPer"]);
                objDailyLOPSettings.LateDuration3Min = Convert.ToInt32(objOleDbDataReader["LateDuration3Min"]);
                objDailyLOPSettings.LateDuration3Max = Convert.ToInt32(objOleDbDataReader["LateDuration3Max"]);
                objDailyLOPSettings.LateDuration3DeductionPer = Convert.ToDouble(objOleDbDataReader["LateDuration3DeductionPer"]);
                objDailyLOPSettings.LateDuration4Min = Convert.ToInt32(objOleDbDataReader["LateDuration4Min"]);
                objDailyLOPSettings.LateDuration4Max = Convert.ToInt32(objOleDbDataReader["LateDuration4Max"]);
                objDailyLOPSettings.LateDuration4DeductionPer = Convert.ToDouble(objOleDbDataReader["LateDuration4DeductionPer"]);
                objDailyLOPSettings.EarlyDuration1Min = Convert.ToInt32(objOleDbDataReader["EarlyDuration1Min"]);
                objDailyLOPSettings.EarlyDuration1Max = Convert.ToInt32(objOleDbDataReader["EarlyDuration1Max"]);
                objDailyLOPSettings.EarlyDuration1DeductionPer = Convert.ToDouble(objOleDbDataReader["EarlyDuration1DeductionPer"]);
                objDailyLOPSettings.EarlyDuration2Min = Convert.ToInt32(objOleDbDataReader["EarlyDuration2Min"]);
                objDailyLOPSettings.EarlyDuration2Max = Convert.ToInt32(objOleDbDataReader["EarlyDuration2Max"]);
                objDailyLOPSettings.EarlyDuration2DeductionPer = Convert.ToDouble(objOleDbDataReader["EarlyDuration2DeductionPer"]);
                objDailyLOPSettings.EarlyDuration3Min = Convert.ToInt32(objOleDbDataReader["EarlyDuration3Min"]);
                objDailyLOPSettings.EarlyDuration3Max = Convert.ToInt32(objOleDbDataReader["EarlyDuration3Max"]);
                objDailyLOPSettings.EarlyDuration3DeductionPer = Convert.ToDouble(objOleDbDataReader["EarlyDuration3DeductionPer"]);
                objDailyLOPSettings.EarlyDuration4Min = Convert.ToInt32(objOleDbDataReader["EarlyDuration4Min"]);
                objDailyLOPSettings.EarlyDuration4Max = Convert.ToInt32(objOleDbDataReader["EarlyDuration4Max"]);
                objDailyLOPSettings.EarlyDuration4DeductionPer = Convert.ToDouble(objOleDbDataReader["EarlyDuration4DeductionPer"]);
                // SalaryHeadIds is kept as the stored text, empty when DBNull, with no splitting
                // here.
                objDailyLOPSettings.SalaryHeadIds = objOleDbDataReader["SalaryHeadIds"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["SalaryHeadIds"]);

                objOleDbDataReader.Close();
            }
            catch (Exception)
            {

            }

            return objDailyLOPSettings;
        }

        /// <summary>
        /// Reads the weekly attendance settings
        /// </summary>
        public WeeklySettings GetWeeklySettingsDetails()
        {
            // Reads PRoll_WeeklySettings. It fills the IsWeekly switch, then a minimum duration, a
            // maximum duration and LOP days as Int16 for each of five weeks, and finally five
            // ConsiderWeeklyOffHolidayWork flags. A missing column, DBNull, or a value outside
            // Int16 ends the fill inside the try, and the object is returned with the remaining
            // fields at their defaults.
            WeeklySettings objWeeklySettings = new WeeklySettings();
            try
            {
                string strSQL = "select * from PRoll_WeeklySettings";
                OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
                // An empty table makes the first column read throw, so the catch returns a
                // WeeklySettings with every field at its default.
                objOleDbDataReader.Read();
                objWeeklySettings.IsWeekly = Convert.ToInt16(objOleDbDataReader["IsWeekly"]);


                // The weeks are read in order from first to fifth, so a bad value in a later week
                // still leaves the earlier weeks filled.
                objWeeklySettings.FirstWeekMinDuration = Convert.ToInt16(objOleDbDataReader["FirstWeekMinDuration"]);
                objWeeklySettings.FirstWeekMaxDuration = Convert.ToInt16(objOleDbDataReader["FirstWeekMaxDuration"]);
                objWeeklySettings.FirstWeekLOPDays = Convert.ToInt16(objOleDbDataReader["FirstWeekLOPDays"]);

                objWeeklySettings.SecondWeekMinDuration = Convert.ToInt16(objOleDbDataReader["SecondWeekMinDuration"]);
                objWeeklySettings.SecondWeekMaxDuration = Convert.ToInt16(objOleDbDataReader["SecondWeekMaxDuration"]);
                objWeeklySettings.SecondWeekLOPDays = Convert.ToInt16(objOleDbDataReader["SecondWeekLOPDays"]);

                objWeeklySettings.ThirdWeekMinDuration = Convert.ToInt16(objOleDbDataReader["ThirdWeekMinDuration"]);
                objWeeklySettings.ThirdWeekMaxDuration = Convert.ToInt16(objOleDbDataReader["ThirdWeekMaxDuration"]);
                objWeeklySettings.ThirdWeekLOPDays = Convert.ToInt16(objOleDbDataReader["ThirdWeekLOPDays"]);

                objWeeklySettings.FourthWeekMinDuration = Convert.ToInt16(objOleDbDataReader["FourthWeekMinDuration"]);
                objWeeklySettings.FourthWeekMaxDuration = Convert.ToInt16(objOleDbDataReader["FourthWeekMaxDuration"]);
                objWeeklySettings.FourthWeekLOPDays = Convert.ToInt16(objOleDbDataReader["FourthWeekLOPDays"]);

                objWeeklySettings.FifthWeekMinDuration = Convert.ToInt16(objOleDbDataReader["FifthWeekMinDuration"]);
                objWeeklySettings.FifthWeekMaxDuration = Convert.ToInt16(objOleDbDataReader["FifthWeekMaxDuration"]);
                objWeeklySettings.FifthWeekLOPDays = Convert.ToInt16(objOleDbDataReader["FifthWeekLOPDays"]);

                // The five week flags are read after every duration, so a failure in any duration
                // column also leaves all five flags at their defaults.
                objWeeklySettings.FirstWeekConsiderWeeklyOffHolidayWork = Convert.ToBoolean(objOleDbDataReader["FirstWeekConsiderWeeklyOffHolidayWork"]);
                objWeeklySettings.SecondWeekConsiderWeeklyOffHolidayWork = Convert.ToBoolean(objOleDbDataReader["SecondWeekConsiderWeeklyOffHolidayWork"]);
                objWeeklySettings.ThirdWeekConsiderWeeklyOffHolidayWork = Convert.ToBoolean(objOleDbDataReader["ThirdWeekConsiderWeeklyOffHolidayWork"]);
                objWeeklySettings.FourthWeekConsiderWeeklyOffHolidayWork = Convert.ToBoolean(objOleDbDataReader["FourthWeekConsiderWeeklyOffHolidayWork"]);
                objWeeklySettings.FifthWeekConsiderWeeklyOffHolidayWork = Convert.ToBoolean(objOleDbDataReader["FifthWeekConsiderWeeklyOffHolidayWork"]);
                objOleDbDataReader.Close();
            }
            catch (Exception)
            {

            }

            return objWeeklySettings;
        }

        /// <summary>
        /// Reads the outgoing mail settings from the first MailDetails row. Column and property
        /// names differ: email fills SenderEmail, SMTPHost fills HostName, Port fills SMTPPort and
        /// SMTPUserName fills SenderEmailUserName. Any failure, including an empty table, returns
        /// the object as filled so far.
        /// </summary>
        public SMTPMailSetting GetMailSettingsDetails(string AccountName = "")
        {
            SMTPMailSetting objMaildetail = new SMTPMailSetting();
            try
            {
                string strSQL = "select * from MailDetails";
                OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
                objOleDbDataReader.Read();

                // EnableSSL is read first and has no DBNull guard, so DBNull here leaves every
                // mail field at its default.
                objMaildetail.EnableSSL = Convert.ToInt16(objOleDbDataReader["EnableSSL"]);
                objMaildetail.SenderEmail = objOleDbDataReader["email"].ToString();
                objMaildetail.HostName = objOleDbDataReader["SMTPHost"].ToString();
                // SMTPPort is kept as text, not converted to a number here.
                objMaildetail.SMTPPort = objOleDbDataReader["Port"].ToString();
                objMaildetail.SenderEmailUserName = objOleDbDataReader["SMTPUserName"].ToString();
                // The stored SMTPPassword goes through CommonFunction.Decrypt before it is
                // returned, so SenderEmailPassword holds what Decrypt produces rather than the
                // stored text. It is read last, so an exception in Decrypt affects only this
                // field.
                objMaildetail.SenderEmailPassword = CommonFunction.Decrypt(objOleDbDataReader["SMTPPassword"].ToString());
                objOleDbDataReader.Close();
            }
            catch (Exception)
            {

            }
            // Returned in all cases; from the return value alone, a caller cannot tell a failed
            // read from a blank configuration.
            return objMaildetail;
        }

        /// <summary>
        /// Reads the data collector service settings
        /// </summary>
        public DataCollectorService GetDataCollectorServiceDetails()
        {
            // Reads the first DataCollectorService row. On/off switches are Int16 with 0 for
            // DBNull, and schedule times are text with 00:00 for DBNull. Last-run moments are
            // reformatted as yyyy-MM-dd HH:mm:ss, with a fixed fallback when DBNull. Paths, FTP
            // details and file-format settings are text with empty fallbacks.
            // SaveDataCollectorServiceDetails writes these columns back except the SendMailAll and
            // Sync groups, so the two methods share column names and formats.
            DataCollectorService objDataCollectorService = new DataCollectorService();
            try
            {
                string strSQL = "select * from DataCollectorService";
                OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);


                // An empty table skips the whole block and returns a DataCollectorService with its
                // declared defaults rather than the fallbacks below.
                if (objOleDbDataReader.Read())
                {
                    // Each switch in this group is 0 when DBNull and otherwise converted with
                    // Convert.ToInt16.
                    objDataCollectorService.IsExportLogs = objOleDbDataReader["IsExportLogs"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsExportLogs"]) : 0;
                    objDataCollectorService.IsCollectDeviceLogs = objOleDbDataReader["IsCollectDeviceLogs"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsCollectDeviceLogs"]) : 0;
                    objDataCollectorService.IsFTPUpload = objOleDbDataReader["IsFTPUpload"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsFTPUpload"]) : 0;
                    objDataCollectorService.IsProxyEnable = objOleDbDataReader["IsProxyEnable"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsProxyEnable"]) : 0;
                    objDataCollectorService.IsPrefix = objOleDbDataReader["IsPrefix"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsPrefix"]) : 0;
                    objDataCollectorService.CreateFileLastDownload = objOleDbDataReader["CreateFileLastDownload"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["CreateFileLastDownload"]) : 0;
                    objDataCollectorService.IsDownloadOnCloud = objOleDbDataReader["IsDownloadOnCloud"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsDownloadOnCloud"]) : 0;
                    objDataCollectorService.IsCaptureLogs = objOleDbDataReader["IsCaptureLogs"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsCaptureLogs"]) : 0;

                    // Schedule times fall back to 00:00 and are returned as stored, without
                    // reformatting.
                    objDataCollectorService.DeviceLogsScheduledTime = objOleDbDataReader["DeviceLogsScheduledTime"] == DBNull.Value ? "00:00" : objOleDbDataReader["DeviceLogsScheduledTime"].ToString();
                    objDataCollectorService.DeviceLogsLastRun = objOleDbDataReader["DeviceLogsLastRun"] == DBNull.Value ? "00:00" : objOleDbDataReader["DeviceLogsLastRun"].ToString();
                    // DeviceLogsInterval stays text, "0" when DBNull, whereas SendSMSInterval
                    // below is converted to Int16.
                    objDataCollectorService.DeviceLogsInterval = objOleDbDataReader["DeviceLogsInterval"] == DBNull.Value ? "0" : objOleDbDataReader["DeviceLogsInterval"].ToString();
                    objDataCollectorService.ExportDevicelogsPath = objOleDbDataReader["ExportDevicelogsPath"] == DBNull.Value ? "" : objOleDbDataReader["ExportDevicelogsPath"].ToString();
                    objDataCollectorService.FTPDeviceLogsPath = objOleDbDataReader["FTPDeviceLogsPath"] == DBNull.Value ? "" : objOleDbDataReader["FTPDeviceLogsPath"].ToString();
                    objDataCollectorService.FTPAttendanceLogsPath = objOleDbDataReader["FTPAttendanceLogsPath"] == DBNull.Value ? "" : objOleDbDataReader["FTPAttendanceLogsPath"].ToString();
                    objDataCollectorService.FTPProxyServer = objOleDbDataReader["FTPProxyServer"] == DBNull.Value ? "" : objOleDbDataReader["FTPProxyServer"].ToString();
                    objDataCollectorService.FTPProxyPort = objOleDbDataReader["FTPProxyPort"] == DBNull.Value ? "" : objOleDbDataReader["FTPProxyPort"].ToString();
                    objDataCollectorService.FTPUserName = objOleDbDataReader["FTPUserName"] == DBNull.Value ? "" : objOleDbDataReader["FTPUserName"].ToString();
                    objDataCollectorService.FileNameFormat = objOleDbDataReader["FileNameFormat"] == DBNull.Value ? "" : objOleDbDataReader["FileNameFormat"].ToString();
                    objDataCollectorService.PrefixText = objOleDbDataReader["PrefixText"] == DBNull.Value ? "" : objOleDbDataReader["PrefixText"].ToString();
                    objDataCollectorService.FileExtension = objOleDbDataReader["FileExtension"] == DBNull.Value ? "" : objOleDbDataReader["FileExtension"].ToString();
                    objDataCollectorService.FieldSeparator = objOleDbDataReader["FieldSeparator"] == DBNull.Value ? "" : objOleDbDataReader["FieldSeparator"].ToString();
                    objDataCollectorService.CheckedDeviceIds = objOleDbDataReader["CheckedDeviceIds"] == DBNull.Value ? "" : objOleDbDataReader["CheckedDeviceIds"].ToString();
                    objDataCollectorService.CheckMisedLogsDays = objOleDbDataReader["CheckMisedLogsDays"] == DBNull.Value ? "" : objOleDbDataReader["CheckMisedLogsDays"].ToString();
                    objDataCollectorService.FTPPassword = objOleDbDataReader["FTPPassword"] == DBNull.Value ? "" : objOleDbDataReader["FTPPassword"].ToString();

                    objDataCollectorService.SendSMSIsFirstIn = objOleDbDataReader["SendSMSIsFirstIn"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendSMSIsFirstIn"]) : 0;
                    objDataCollectorService.SendSMSIsLastOut = objOleDbDataReader["SendSMSIsLastOut"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendSMSIsLastOut"]) : 0;
                    objDataCollectorService.SendSMSIsNoPunches = objOleDbDataReader["SendSMSIsNoPunches"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendSMSIsNoPunches"]) : 0;
                    objDataCollectorService.SendSMSAllInOut = objOleDbDataReader["SendSMSAllInOut"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendSMSAllInOut"]) : 0;

                    objDataCollectorService.SendSMSFirstInScheduledTime = objOleDbDataReader["SendSMSFirstInScheduledTime"] == DBNull.Value ? "00:00" : objOleDbDataReader["SendSMSFirstInScheduledTime"].ToString();
                    objDataCollectorService.SendSMSLastOutScheduledTime = objOleDbDataReader["SendSMSLastOutScheduledTime"] == DBNull.Value ? "00:00" : objOleDbDataReader["SendSMSLastOutScheduledTime"].ToString();
                    objDataCollectorService.SendSMSNoPunchScheduledTime = objOleDbDataReader["SendSMSNoPunchScheduledTime"] == DBNull.Value ? "00:00" : objOleDbDataReader["SendSMSNoPunchScheduledTime"].ToString();
                    objDataCollectorService.SendSMSInterval = objOleDbDataReader["SendSMSInterval"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendSMSInterval"]) : 0;

                    // Stored last-run values are rendered with seconds; for example, a run at
                    // 18:30 gives text ending in 18:30:00. DBNull gives a fixed date-only
                    // fallback. Either form is what SaveDataCollectorServiceDetails later writes
                    // between # signs.
                    objDataCollectorService.SendSMSForFirstInLastRun = objOleDbDataReader["SendSMSForFirstInLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SendSMSForFirstInLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");
                    objDataCollectorService.SendSMSForLastOutLastRun = objOleDbDataReader["SendSMSForLastOutLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SendSMSForLastOutLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");
                    objDataCollectorService.SendSMSForNoPunchLastRun = objOleDbDataReader["SendSMSForNoPunchLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SendSMSForNoPunchLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");
                    objDataCollectorService.SendSMSForAllInOutLastRun = objOleDbDataReader["SendSMSForAllInOutLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SendSMSForAllInOutLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");


                    objDataCollectorService.SendMailLateEarlySchTime = objOleDbDataReader["SendMailLateEarlySchTime"] == DBNull.Value ? "00:00" : objOleDbDataReader["SendMailLateEarlySchTime"].ToString();
                    objDataCollectorService.SendMailAbsentSchTime = objOleDbDataReader["SendMailAbsentSchTime"] == DBNull.Value ? "00:00" : objOleDbDataReader["SendMailAbsentSchTime"].ToString();

                    objDataCollectorService.SendMailLateEarly = objOleDbDataReader["SendMailLateEarly"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendMailLateEarly"]) : 0;
                    objDataCollectorService.SendMailAbsent = objOleDbDataReader["SendMailAbsent"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendMailAbsent"]) : 0;

                    objDataCollectorService.SendMailLateEarlyLastRun = objOleDbDataReader["SendMailLateEarlyLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SendMailLateEarlyLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");
                    objDataCollectorService.SendMailAbsentLastRun = objOleDbDataReader["SendMailAbsentLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SendMailAbsentLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");

                    objDataCollectorService.IsClearAfterDownload = objOleDbDataReader["IsClearAfterDownload"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsClearAfterDownload"]) : 0;
                    objDataCollectorService.SendMailAll = objOleDbDataReader["SendMailAll"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendMailAll"]) : 0;
                    objDataCollectorService.SendMailAllLastRun = objOleDbDataReader["SendMailAllLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SendMailAllLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");
                    objDataCollectorService.SendMailAllSchedule = objOleDbDataReader["SendMailAllSchedule"] == DBNull.Value ? "00:00" : objOleDbDataReader["SendMailAllSchedule"].ToString();
                   
                    // The attendance-log export group follows the same rules: the switch is 0 when
                    // DBNull, the last run is reformatted with seconds, and the schedule falls
                    // back to 00:00.
                    objDataCollectorService.SendAttendanceLogs = objOleDbDataReader["SendAttendanceLogs"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SendAttendanceLogs"]) : 0;
                    objDataCollectorService.SendAttLogLastRun = objOleDbDataReader["SendAttLogLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SendAttLogLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");
                    objDataCollectorService.SendAttLogSchedule = objOleDbDataReader["SendAttLogSchedule"] == DBNull.Value ? "00:00" : objOleDbDataReader["SendAttLogSchedule"].ToString();
                    // The attendance export separator falls back to a comma and its file-name
                    // format to the pattern yyyy-MM-dd, unlike the device-log separator and format
                    // above, which fall back to empty strings.
                    objDataCollectorService.AttFieldSeparator = objOleDbDataReader["AttFieldSeparator"] == DBNull.Value ? "," : Convert.ToString(objOleDbDataReader["AttFieldSeparator"]);
                    objDataCollectorService.AttFileNameFormat = objOleDbDataReader["AttFileNameFormat"] == DBNull.Value ? "yyyy-MM-dd" : Convert.ToString(objOleDbDataReader["AttFileNameFormat"]);
                    objDataCollectorService.AttIsPrefix = objOleDbDataReader["AttIsPrefix"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["AttIsPrefix"]) : 0;
                    objDataCollectorService.AttPrefixText = objOleDbDataReader["AttPrefixText"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["AttPrefixText"]);
                    objDataCollectorService.AttFileExtension = objOleDbDataReader["AttFileExtension"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["AttFileExtension"]);
                    objDataCollectorService.ExportAttlogsPath = objOleDbDataReader["ExportAttlogsPath"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["ExportAttlogsPath"]); 
                    objDataCollectorService.StartFromLastRunForAttLogs = objOleDbDataReader["StartFromLastRunForAttLogs"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["StartFromLastRunForAttLogs"]) : 0;
                    // Sync of employee details
                    try
                    {
                        // The three sync columns sit in their own try, so a missing column or bad
                        // value here leaves only these fields at their defaults while everything
                        // read above is kept.
                        objDataCollectorService.SyncEmployeeBio = objOleDbDataReader["SyncEmployeeBio"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SyncEmployeeBio"]) : 0;
                        objDataCollectorService.SyncEmpBioLastRun = objOleDbDataReader["SyncEmpBioLastRun"] == DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objOleDbDataReader["SyncEmpBioLastRun"]).ToString("yyyy-MM-dd HH:mm:ss");
                        objDataCollectorService.SyncEmpInterval = objOleDbDataReader["SyncEmpInterval"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["SyncEmpInterval"]) : 0;

                    }
                    catch (Exception)
                    {
                    }
                }
                objOleDbDataReader.Close();
            }
            catch (Exception)
            {

            }

            // Returned whether or not the read succeeded; an exception during the row copy leaves
            // the remaining fields at their defaults.
            return objDataCollectorService;
        }

        /// <summary>
        /// Writes a DataCollectorService over every row of the DataCollectorService table with one
        /// update that has no WHERE clause. Before building the SQL, it replaces empty last-run
        /// strings on the passed object with a fixed fallback date, so the caller's object changes
        /// as a side effect. Numeric switches are written bare, text between quotes through
        /// EscapeQuotes, and last-run moments between # date delimiters.
        /// </summary>
        public void SaveDataCollectorServiceDetails(DataCollectorService objDataCollectorService)
        {
            // Without this substitution, an empty value would leave an empty DeviceLogsLastRun or
            // an empty #...# date literal. The same substitution follows for each SMS, mail and
            // attendance-log last-run field. DeviceLogsLastRun is written as quoted text and the
            // others as # dates.
            if (string.IsNullOrEmpty(objDataCollectorService.DeviceLogsLastRun))
                objDataCollectorService.DeviceLogsLastRun = "2017-02-10";

            if (string.IsNullOrEmpty(objDataCollectorService.SendSMSForFirstInLastRun))
                objDataCollectorService.SendSMSForFirstInLastRun = "2017-02-10";

            if (string.IsNullOrEmpty(objDataCollectorService.SendSMSForLastOutLastRun))
                objDataCollectorService.SendSMSForLastOutLastRun = "2017-02-10";

            if (string.IsNullOrEmpty(objDataCollectorService.SendSMSForNoPunchLastRun))
                objDataCollectorService.SendSMSForNoPunchLastRun = "2017-02-10";

            if (string.IsNullOrEmpty(objDataCollectorService.SendSMSForAllInOutLastRun))
                objDataCollectorService.SendSMSForAllInOutLastRun = "2017-02-10";

            if (string.IsNullOrEmpty(objDataCollectorService.SendMailLateEarlyLastRun))
                objDataCollectorService.SendMailLateEarlyLastRun = "2017-02-10";

            if (string.IsNullOrEmpty(objDataCollectorService.SendMailAbsentLastRun))
                objDataCollectorService.SendMailAbsentLastRun = "2017-02-10";

            if (string.IsNullOrEmpty(objDataCollectorService.SendAttLogLastRun))
                objDataCollectorService.SendAttLogLastRun = "2017-02-10";

            // Each segment must close the delimiter that the next one expects: a text value ends
            // with the quote the next segment starts with, and a # date ends with the # the next
            // segment starts with. Values inside # are not escaped and must already be dates the
            // database parses, such as the yyyy-MM-dd HH:mm:ss text from
            // GetDataCollectorServiceDetails. StartFromLastRunForAttLogs and AttIsPrefix are
            // numbers written inside quotes. The SendMailAll group and the sync fields are not
            // part of this update and keep their stored values.
            string strSQL = "Update DataCollectorService set " +
            "IsExportLogs=" + objDataCollectorService.IsExportLogs +
            ",IsCollectDeviceLogs=" + objDataCollectorService.IsCollectDeviceLogs +
            ",IsFTPUpload=" + objDataCollectorService.IsFTPUpload +
            ",IsProxyEnable=" + objDataCollectorService.IsProxyEnable +
            ",IsPrefix=" + objDataCollectorService.IsPrefix +
            ",IsClearAfterDownload=" + objDataCollectorService.IsClearAfterDownload +
            ",CreateFileLastDownload=" + objDataCollectorService.CreateFileLastDownload +
            ",IsDownloadOnCloud=" + objDataCollectorService.IsDownloadOnCloud +
            ",IsCaptureLogs=" + objDataCollectorService.IsCaptureLogs +

            ",DeviceLogsScheduledTime='" + EscapeQuotes(objDataCollectorService.DeviceLogsScheduledTime) +
            "',DeviceLogsLastRun='" + EscapeQuotes(objDataCollectorService.DeviceLogsLastRun) +
            "',DeviceLogsInterval='" + EscapeQuotes(objDataCollectorService.DeviceLogsInterval) +
            "',ExportDevicelogsPath='" + EscapeQuotes(objDataCollectorService.ExportDevicelogsPath) +
            "',FTPDeviceLogsPath='" + EscapeQuotes(objDataCollectorService.FTPDeviceLogsPath) +
            "',FTPAttendanceLogsPath='" + EscapeQuotes(objDataCollectorService.FTPAttendanceLogsPath) +
            "',FTPProxyServer='" + EscapeQuotes(objDataCollectorService.FTPProxyServer) +
            "',FTPProxyPort='" + EscapeQuotes(objDataCollectorService.FTPProxyPort) +
            "',FTPUserName='" + EscapeQuotes(objDataCollectorService.FTPUserName) +
            "' ,FTPPassword='" + EscapeQuotes(objDataCollectorService.FTPPassword) +
            "',FileNameFormat='" + EscapeQuotes(objDataCollectorService.FileNameFormat) +
            "',PrefixText='" + EscapeQuotes(objDataCollectorService.PrefixText) +
            "',FileExtension='" + EscapeQuotes(objDataCollectorService.FileExtension) +
            "',FieldSeparator='" + EscapeQuotes(objDataCollectorService.FieldSeparator) +
            "',CheckedDeviceIds='" + EscapeQuotes(objDataCollectorService.CheckedDeviceIds) +
            "',CheckMisedLogsDays='" + EscapeQuotes(objDataCollectorService.CheckMisedLogsDays) +

            "',SendSMSIsFirstIn=" + objDataCollectorService.SendSMSIsFirstIn +
            ",SendSMSIsLastOut=" + objDataCollectorService.SendSMSIsLastOut +
            ",SendSMSIsNoPunches=" + objDataCollectorService.SendSMSIsNoPunches +
            ",SendSMSAllInOut=" + objDataCollectorService.SendSMSAllInOut +

            ",SendSMSInterval=" + objDataCollectorService.SendSMSInterval +
            ",SendSMSFirstInScheduledTime='" + EscapeQuotes(objDataCollectorService.SendSMSFirstInScheduledTime) +
            "',SendSMSLastOutScheduledTime='" + EscapeQuotes(objDataCollectorService.SendSMSLastOutScheduledTime) +
            "',SendSMSNoPunchScheduledTime='" + EscapeQuotes(objDataCollectorService.SendSMSNoPunchScheduledTime) +
            "',SendSMSForFirstInLastRun=#" + objDataCollectorService.SendSMSForFirstInLastRun +
            "#,SendSMSForLastOutLastRun=#" + objDataCollectorService.SendSMSForLastOutLastRun +
            "#,SendSMSForNoPunchLastRun=#" + objDataCollectorService.SendSMSForNoPunchLastRun +
            "#,SendSMSForAllInOutLastRun=#" + objDataCollectorService.SendSMSForAllInOutLastRun + "#"+

            ",SendMailLateEarly=" + objDataCollectorService.SendMailLateEarly +
            ",SendMailAbsent=" + objDataCollectorService.SendMailAbsent +
            ",SendMailLateEarlySchTime='" + EscapeQuotes(objDataCollectorService.SendMailLateEarlySchTime) +
            "',SendMailAbsentSchTime='" + EscapeQuotes(objDataCollectorService.SendMailAbsentSchTime)+
            "',SendMailLateEarlyLastRun=#" + objDataCollectorService.SendMailLateEarlyLastRun +
            "#,SendMailAbsentLastRun=#" + objDataCollectorService.SendMailAbsentLastRun + "#" +
            ",SendAttendanceLogs=" + objDataCollectorService.SendAttendanceLogs +
            ",SendAttLogLastRun=#" + objDataCollectorService.SendAttLogLastRun +
            "#,SendAttLogSchedule='" + EscapeQuotes(objDataCollectorService.SendAttLogSchedule) +
            "',AttFieldSeparator='" + EscapeQuotes(objDataCollectorService.AttFieldSeparator) +
            "',AttFileNameFormat='" + EscapeQuotes(objDataCollectorService.AttFileNameFormat) +
            "',AttPrefixText='" + EscapeQuotes(objDataCollectorService.AttPrefixText) +
            "',AttFileExtension='" + EscapeQuotes(objDataCollectorService.AttFileExtension) +
            "',ExportAttlogsPath='" + EscapeQuotes(objDataCollectorService.ExportAttlogsPath) +
             "',StartFromLastRunForAttLogs='" + objDataCollectorService.StartFromLastRunForAttLogs + "'" +
            ",AttIsPrefix='" + objDataCollectorService.AttIsPrefix + "'";

            // Runs the single update; no try surrounds it, so an exception from the helper reaches
            // the caller.
            eTime_ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Sets one last-run column of DataCollectorService, in every row, to LastRunDate written
        /// as a # date literal. Neither argument is escaped: ColumnName must be a real column such
        /// as SendAttLogLastRun, and LastRunDate must be date text the database parses.
        /// </summary>
        public void ChangeLastRunField(string ColumnName, string LastRunDate)
        {
            // For column SendAttLogLastRun and date text D, the statement is Update
            // DataCollectorService set SendAttLogLastRun=#D#.
            string strSQL = "Update DataCollectorService set " + ColumnName + "=#" + LastRunDate + "#";
            eTime_ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Returns the AppStatus column of SMSSettings as text, or "0" when the query fails. No row
        /// also ends at "0", because ToString on the null result throws inside the try. A DBNull
        /// value returns an empty string, not "0".
        /// </summary>
        public string GetBlockAppStatus()
        {
            string BlockAppStatus = "0";
            try
            {
                BlockAppStatus = eTime_ExecuteScalar("select AppStatus from SMSSettings").ToString();
            }
            catch (Exception)
            {
            }

            return BlockAppStatus;
        }

        /// <summary>
        /// Copies the first SMSSettings row: the IsSMSRequired switch, the password, sender, user
        /// name and URL fields, the message text for each event type, and SuccessStatusValue. Only
        /// IsSMSRequired is converted to a number, and it has no DBNull guard; the rest are text,
        /// empty when DBNull.
        /// </summary>
        public SMSSettings GetSMSSettingsDetails(string AccountName = "")
        {
            SMSSettings objSMSSettings = new SMSSettings();
            string strSQL = "select * from SMSSettings";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // Read is not checked, so the table needs a row or the first column access throws.
            objOleDbDataReader.Read();

            objSMSSettings.IsSMSRequired = Convert.ToInt16(objOleDbDataReader["IsSMSRequired"]);
            objSMSSettings.SMSPassword = objOleDbDataReader["SMSPassword"].ToString();
            objSMSSettings.SenderId = objOleDbDataReader["SenderId"].ToString();
            objSMSSettings.UserName = objOleDbDataReader["UserName"].ToString();
            objSMSSettings.SMSURL = objOleDbDataReader["SMSURL"].ToString();
            objSMSSettings.FirstInText = objOleDbDataReader["FirstInText"].ToString();
            objSMSSettings.LastOutText = objOleDbDataReader["LastOutText"].ToString();
            objSMSSettings.AllInOutText = objOleDbDataReader["AllInOutText"].ToString();
            objSMSSettings.NoPunchesText = objOleDbDataReader["NoPunchesText"].ToString();
            objSMSSettings.PresentText = objOleDbDataReader["PresentText"].ToString();
            objSMSSettings.AbsentText = objOleDbDataReader["AbsentText"].ToString();
            objSMSSettings.LateByText = objOleDbDataReader["LateByText"].ToString();
            objSMSSettings.SuccessStatusValue = objOleDbDataReader["SuccessStatusValue"] == DBNull.Value ? "" : objOleDbDataReader["SuccessStatusValue"].ToString();

            objOleDbDataReader.Close();
            return objSMSSettings;
        }

        /// <summary>
        /// The settings of the parallel export of calculated attendance, as the screen saves them
        /// in ParallelAttExportDetails: flags as numbers, the rest as text.
        /// </summary>
        public ParallelAttExport GetParallelAttExportDetails()
        {
            ParallelAttExport objParallelAttExport = new ParallelAttExport();
            DataTable objDataTable = new DataTable();
            // eTime_FillDataTable loads the table into objDataTable, passing an empty second
            // argument; only Rows[0] is used afterwards.
            eTime_FillDataTable("select * from ParallelAttExportDetails", "", objDataTable);
            // Maps columns to properties by name through reflection instead of column-by-column
            // code. For each public property of ParallelAttExport, a column of the same name with
            // a non-DBNull value in the first row is converted to the property's type and
            // assigned. Properties without a matching column, and columns without a matching
            // property, are left alone, so a column and a property of the same name are enough to
            // carry a new setting.
            foreach (System.Reflection.PropertyInfo objProperty in typeof(ParallelAttExport).GetProperties())
            {
                // The row count is checked per property, so an empty table leaves every property
                // at its default; DBNull values are skipped in the same way.
                if (objDataTable.Rows.Count > 0 && objDataTable.Columns.Contains(objProperty.Name) && objDataTable.Rows[0][objProperty.Name] != DBNull.Value)
                {
                    // Convert.ChangeType does the conversion: a numeric column holding 1 assigned
                    // to an Int16 property becomes (short)1, and a text column assigned to a
                    // string property is copied as text. A value the target type cannot accept,
                    // such as letters into an Int16 property, throws, and no catch surrounds this
                    // loop.
                    objProperty.SetValue(objParallelAttExport, Convert.ChangeType(objDataTable.Rows[0][objProperty.Name], objProperty.PropertyType));
                }
            }
            return objParallelAttExport;
        }

        /// <summary>
        /// Copies the first ParallelDatabaseExportDetails row. It reads the connection settings
        /// (type, authentication, server, name, user, password, service name, port, file path),
        /// then the mapped field names with their formats or fixed values, then the prefix settings
        /// and the Is...Unique values. Mapped names and formats are kept as text. The Int16 values
        /// fall back to 0 when DBNull, except IsParallelDatabaseExport.
        /// </summary>
        public ParallelDatabaseExport GetParallelDatabaseExportDetails()
        {
            ParallelDatabaseExport objParallelDatabaseExport = new ParallelDatabaseExport();
            string strSQL = "select * from ParallelDatabaseExportDetails";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // An empty table skips the copy and returns the object with its declared defaults.
            if (objOleDbDataReader.Read())
            {
                // IsParallelDatabaseExport has no DBNull guard, so an empty value makes
                // Convert.ToInt16 throw; this method has no try, so the exception reaches the
                // caller.
                objParallelDatabaseExport.IsParallelDatabaseExport = Convert.ToInt16(objOleDbDataReader["IsParallelDatabaseExport"]);
                objParallelDatabaseExport.DatabaseType = objOleDbDataReader["DatabaseType"].ToString();
                objParallelDatabaseExport.Authentication = objOleDbDataReader["Authentication"].ToString();
                objParallelDatabaseExport.DatabaseServer = objOleDbDataReader["DatabaseServer"].ToString();
                objParallelDatabaseExport.DatabaseName = objOleDbDataReader["DatabaseName"].ToString();
                objParallelDatabaseExport.UserName = objOleDbDataReader["UserName"].ToString();
                objParallelDatabaseExport.DatabasePassword = objOleDbDataReader["DatabasePassword"].ToString();
                objParallelDatabaseExport.ServiceName = objOleDbDataReader["ServiceName"].ToString();
                objParallelDatabaseExport.PortNumber = objOleDbDataReader["PortNumber"].ToString();
                objParallelDatabaseExport.FilePath = objOleDbDataReader["FilePath"].ToString();

                objParallelDatabaseExport.TableNameMappedField = objOleDbDataReader["TableNameMappedField"].ToString();
                objParallelDatabaseExport.EmployeeCodeMappedField = objOleDbDataReader["EmployeeCodeMappedField"].ToString();
                // EmployeeCodeLength and EmpCodePrefixLength are kept as text, whereas
                // DeviceIdPrefixLength below is converted to Int16 with 0 for DBNull.
                objParallelDatabaseExport.EmployeeCodeLength = objOleDbDataReader["EmployeeCodeLength"].ToString();

                objParallelDatabaseExport.IsEmployeeCodePrefix = objOleDbDataReader["IsEmployeeCodePrefix"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsEmployeeCodePrefix"]) : 0;
                objParallelDatabaseExport.EmployeeCodePrefixText = objOleDbDataReader["EmployeeCodePrefixText"].ToString();

                objParallelDatabaseExport.LogDateMappedField = objOleDbDataReader["LogDateMappedField"].ToString();
                objParallelDatabaseExport.LogDateFormat = objOleDbDataReader["LogDateFormat"].ToString();

                objParallelDatabaseExport.PunchDirectionMappedField = objOleDbDataReader["PunchDirectionMappedField"].ToString();
                objParallelDatabaseExport.PunchDirectionInName = objOleDbDataReader["PunchDirectionInName"].ToString();
                objParallelDatabaseExport.PunchDirectionOutName = objOleDbDataReader["PunchDirectionOutName"].ToString();

                objParallelDatabaseExport.WorkCodeMappedField = objOleDbDataReader["WorkCodeMappedField"].ToString();

                objParallelDatabaseExport.DownloadDateMappedField = objOleDbDataReader["DownloadDateMappedField"].ToString();
                objParallelDatabaseExport.DownloadDateFormat = objOleDbDataReader["DownloadDateFormat"].ToString();

                objParallelDatabaseExport.ReservedField1MappedField = objOleDbDataReader["ReservedField1MappedField"].ToString();
                objParallelDatabaseExport.ReservedField1MappedFieldValue = objOleDbDataReader["ReservedField1MappedFieldValue"].ToString();
                objParallelDatabaseExport.ReservedField2MappedField = objOleDbDataReader["ReservedField2MappedField"].ToString();
                objParallelDatabaseExport.ReservedField2MappedFieldValue = objOleDbDataReader["ReservedField2MappedFieldValue"].ToString();
                objParallelDatabaseExport.ReservedField3MappedField = objOleDbDataReader["ReservedField3MappedField"].ToString();
                objParallelDatabaseExport.ReservedField3MappedFieldValue = objOleDbDataReader["ReservedField3MappedFieldValue"].ToString();
                objParallelDatabaseExport.LogTimeMappedField = objOleDbDataReader["LogTimeMappedField"].ToString();
                objParallelDatabaseExport.LogTimeFormat = objOleDbDataReader["LogTimeFormat"].ToString();

                objParallelDatabaseExport.RFIDMappedField = objOleDbDataReader["RFIDMappedField"].ToString();

                objParallelDatabaseExport.LogDateTimeMappedField = objOleDbDataReader["LogDateTimeMappedField"].ToString();
                objParallelDatabaseExport.LogDateTimeFormat = objOleDbDataReader["LogDateTimeFormat"].ToString();
                objParallelDatabaseExport.DeviceNameMappedField = objOleDbDataReader["DeviceNameMappedField"].ToString();
                objParallelDatabaseExport.DeviceIdMappedField = objOleDbDataReader["DeviceIdMappedField"].ToString();

                objParallelDatabaseExport.DeviceIdPrefixLength = objOleDbDataReader["DeviceIdPrefixLength"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["DeviceIdPrefixLength"]) : 0;
                objParallelDatabaseExport.DeviceIdPrefixText = objOleDbDataReader["DeviceIdPrefixText"].ToString();

                objParallelDatabaseExport.EmpCodeFieldName = objOleDbDataReader["EmpCodeFieldName"].ToString();
                objParallelDatabaseExport.EmpCodePrefixLength = objOleDbDataReader["EmpCodePrefixLength"].ToString();
                objParallelDatabaseExport.IsEmpCodePrefixText = objOleDbDataReader["IsEmpCodePrefixText"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsEmpCodePrefixText"]) : 0;

                objParallelDatabaseExport.EmpCodePrefixText = objOleDbDataReader["EmpCodePrefixText"].ToString();

                objParallelDatabaseExport.RFIDNoWithIssueNoMappedField = objOleDbDataReader["RFIDNoWithIssueNoMappedField"].ToString();
                objParallelDatabaseExport.RFIDIssueNoMappedField = objOleDbDataReader["RFIDIssueNoMappedField"].ToString();


                // The seven Is...Unique values each fall back to 0 when DBNull and are otherwise
                // converted with Convert.ToInt16.
                objParallelDatabaseExport.IsEmpDeviceCodeUnique = objOleDbDataReader["IsEmpDeviceCodeUnique"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsEmpDeviceCodeUnique"]) : 0;
                objParallelDatabaseExport.IsEmpCodeUnique = objOleDbDataReader["IsEmpCodeUnique"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsEmpCodeUnique"]) : 0;
                objParallelDatabaseExport.IsLogDateUnique = objOleDbDataReader["IsLogDateUnique"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsLogDateUnique"]) : 0;
                objParallelDatabaseExport.IsLogTimeUnique = objOleDbDataReader["IsLogTimeUnique"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsLogTimeUnique"]) : 0;
                objParallelDatabaseExport.IsLogDateTimeUnique = objOleDbDataReader["IsLogDateTimeUnique"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsLogDateTimeUnique"]) : 0;
                objParallelDatabaseExport.IsRFIDUnique = objOleDbDataReader["IsRFIDUnique"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsRFIDUnique"]) : 0;
                objParallelDatabaseExport.IsRFIDNoWithIssueNoUnique = objOleDbDataReader["IsRFIDNoWithIssueNoUnique"] != DBNull.Value ? Convert.ToInt16(objOleDbDataReader["IsRFIDNoWithIssueNoUnique"]) : 0;



            }
            objOleDbDataReader.Close();
            return objParallelDatabaseExport;
        }

        /// <summary>
        /// Reads just the memo settings from MasterSettings into MemoDetails: the signature, the
        /// subject and text pairs for absent, late/early and missed punch, the half-day subject,
        /// and the CC settings. These columns are also read by GetMasterSettingsDetails, but this
        /// method has no try, so a database error reaches the caller.
        /// </summary>
        public MemoDetails GetMemoSettingsDetails()
        {
            MemoDetails objMemoDetails = new MemoDetails();
            string strSQL = "select * from MasterSettings";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // No row leaves every memo field at its default.
            if (objOleDbDataReader.Read())
            {
                objMemoDetails.MemoSignature = objOleDbDataReader["MemoSignature"].ToString();
                objMemoDetails.MemoAbsentSubject = objOleDbDataReader["MemoAbsentSubject"].ToString();
                objMemoDetails.MemoAbsentText = objOleDbDataReader["MemoAbsentText"].ToString();
                objMemoDetails.MemoLateEarlySubject = objOleDbDataReader["MemoLateEarlySubject"].ToString();
                objMemoDetails.MemoLateEarlyText = objOleDbDataReader["MemoLateEarlyText"].ToString();
                objMemoDetails.MemoMissedPunchSubject = objOleDbDataReader["MemoMissedPunchSubject"].ToString();
                objMemoDetails.MemoMissedPunchText = objOleDbDataReader["MemoMissedPunchText"].ToString();
                objMemoDetails.MemoHalfDayForLateEarlySubject = objOleDbDataReader["MemoHalfDayForLateEarlySubject"].ToString();
                // CCMailId becomes empty and IsIncludeManagerInCC false when DBNull, the same
                // fallbacks GetMasterSettingsDetails uses for these columns.
                objMemoDetails.CCMailId = objOleDbDataReader["CCMailId"] == DBNull.Value ? "" : Convert.ToString(objOleDbDataReader["CCMailId"]);
                objMemoDetails.IsIncludeManagerInCC = (objOleDbDataReader["IsIncludeManagerInCC"] != DBNull.Value && Convert.ToBoolean(objOleDbDataReader["IsIncludeManagerInCC"]));
            }
            objOleDbDataReader.Close();
            return objMemoDetails;

        }

        /// <summary>
        /// Copies the first WebSMSSettings row: three bool switches for all-in/out, present and
        /// absent. For each of these it also copies status and last-run text, plus a schedule time
        /// for present and absent, all as stored and without date reformatting.
        /// </summary>
        public WebSMSSettings GetWebSMSSettings()
        {
            WebSMSSettings objWebSMSSettings = new WebSMSSettings();
            string strSQL = "select * from WebSMSSettings";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // Read is not checked; the table must have a row or the first column access throws.
            objOleDbDataReader.Read();

            // The switches go through Convert.ToBoolean without a DBNull guard, so each needs a
            // stored value.
            objWebSMSSettings.IsAllInOut = Convert.ToBoolean(objOleDbDataReader["IsAllInOut"]);
            objWebSMSSettings.IsPresent = Convert.ToBoolean(objOleDbDataReader["IsPresent"]);
            objWebSMSSettings.IsAbsent = Convert.ToBoolean(objOleDbDataReader["IsAbsent"]);

            objWebSMSSettings.AllInOutStatus = objOleDbDataReader["AllInOutStatus"].ToString();
            objWebSMSSettings.AllInOutLastRun = objOleDbDataReader["AllInOutLastRun"].ToString();

            objWebSMSSettings.PresentScheduleTime = objOleDbDataReader["PresentScheduleTime"].ToString();
            objWebSMSSettings.PresentCurrentStatus = objOleDbDataReader["PresentCurrentStatus"].ToString();
            objWebSMSSettings.PresentLastRun = objOleDbDataReader["PresentLastRun"].ToString();

            objWebSMSSettings.AbsentScheduleTime = objOleDbDataReader["AbsentScheduleTime"].ToString();
            objWebSMSSettings.AbsentCurrentStatus = objOleDbDataReader["AbsentCurrentStatus"].ToString();
            // Read from the column AbsenttLastRun into the property of the same name, both spelled
            // as they stand.
            objWebSMSSettings.AbsenttLastRun = objOleDbDataReader["AbsenttLastRun"].ToString();
            
            objOleDbDataReader.Close();
            return objWebSMSSettings;

        }

        /// <summary>
        /// Copies the first CustomizeReport row: Group1, Group2 and Field1 through Field31, all as
        /// text via ToString, so a DBNull entry becomes an empty string. There is no try and no row
        /// check, so an empty table or a missing column throws to the caller.
        /// </summary>
        public CustomizeReport GetCustomizeReportSettingsDetails()
        {
            CustomizeReport objCustomizeReport = new CustomizeReport();
            string strSQL = "select * from CustomizeReport";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            objOleDbDataReader.Read();

            objCustomizeReport.Group1 = objOleDbDataReader["Group1"].ToString();
            objCustomizeReport.Group2 = objOleDbDataReader["Group2"].ToString();
            objCustomizeReport.Field1 = objOleDbDataReader["Field1"].ToString();
            objCustomizeReport.Field2 = objOleDbDataReader["Field2"].ToString();
            objCustomizeReport.Field3 = objOleDbDataReader["Field3"].ToString();
            objCustomizeReport.Field4 = objOleDbDataReader["Field4"].ToString();
            objCustomizeReport.Field5 = objOleDbDataReader["Field5"].ToString();
            objCustomizeReport.Field6 = objOleDbDataReader["Field6"].ToString();
            objCustomizeReport.Field7 = objOleDbDataReader["Field7"].ToString();
            objCustomizeReport.Field8 = objOleDbDataReader["Field8"].ToString();
            objCustomizeReport.Field9 = objOleDbDataReader["Field9"].ToString();
            objCustomizeReport.Field10 = objOleDbDataReader["Field10"].ToString();
            objCustomizeReport.Field11 = objOleDbDataReader["Field11"].ToString();
            objCustomizeReport.Field12 = objOleDbDataReader["Field12"].ToString();
            objCustomizeReport.Field13 = objOleDbDataReader["Field13"].ToString();
            objCustomizeReport.Field14 = objOleDbDataReader["Field14"].ToString();
            objCustomizeReport.Field15 = objOleDbDataReader["Field15"].ToString();
            objCustomizeReport.Field16 = objOleDbDataReader["Field16"].ToString();
            objCustomizeReport.Field17 = objOleDbDataReader["Field17"].ToString();
            objCustomizeReport.Field18 = objOleDbDataReader["Field18"].ToString();
            objCustomizeReport.Field19 = objOleDbDataReader["Field19"].ToString();
            objCustomizeReport.Field20 = objOleDbDataReader["Field20"].ToString();
            objCustomizeReport.Field21 = objOleDbDataReader["Field21"].ToString();
            objCustomizeReport.Field22 = objOleDbDataReader["Field22"].ToString();
            objCustomizeReport.Field23 = objOleDbDataReader["Field23"].ToString();
            objCustomizeReport.Field24 = objOleDbDataReader["Field24"].ToString();
            objCustomizeReport.Field25 = objOleDbDataReader["Field25"].ToString();
            objCustomizeReport.Field26 = objOleDbDataReader["Field26"].ToString();
            objCustomizeReport.Field27 = objOleDbDataReader["Field27"].ToString();
            objCustomizeReport.Field28 = objOleDbDataReader["Field28"].ToString();
            objCustomizeReport.Field29 = objOleDbDataReader["Field29"].ToString();
            objCustomizeReport.Field30 = objOleDbDataReader["Field30"].ToString();
            objCustomizeReport.Field31 = objOleDbDataReader["Field31"].ToString();

            objOleDbDataReader.Close();
            return objCustomizeReport;

        }
        /// <summary>
        /// Reads the settings of the customized attendance report
        /// </summary>
        public ExcelAttendanceLogs_Report GetAttendanceCustomizeReportSettingsDetails()
        {
            // Copies the first ExcelAttendanceLogs_Report row: Field1 through Field38 as text,
            // then the export file settings. IsPrefixText and AttDateFormat are read inside their
            // own try blocks, so an absent or unconvertible value falls back instead of failing
            // the whole read.
            ExcelAttendanceLogs_Report objCustomizeReport = new ExcelAttendanceLogs_Report();
            string strSQL = "select * from ExcelAttendanceLogs_Report";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            // Read is not checked; the table must have a row or the first column access throws.
            objOleDbDataReader.Read();
            objCustomizeReport.Field1 = objOleDbDataReader["Field1"].ToString();
            objCustomizeReport.Field2 = objOleDbDataReader["Field2"].ToString();
            objCustomizeReport.Field3 = objOleDbDataReader["Field3"].ToString();
            objCustomizeReport.Field4 = objOleDbDataReader["Field4"].ToString();
            objCustomizeReport.Field5 = objOleDbDataReader["Field5"].ToString();
            objCustomizeReport.Field6 = objOleDbDataReader["Field6"].ToString();
            objCustomizeReport.Field7 = objOleDbDataReader["Field7"].ToString();
            objCustomizeReport.Field8 = objOleDbDataReader["Field8"].ToString();
            objCustomizeReport.Field9 = objOleDbDataReader["Field9"].ToString();
            objCustomizeReport.Field10 = objOleDbDataReader["Field10"].ToString();
            objCustomizeReport.Field11 = objOleDbDataReader["Field11"].ToString();
            objCustomizeReport.Field12 = objOleDbDataReader["Field12"].ToString();
            objCustomizeReport.Field13 = objOleDbDataReader["Field13"].ToString();
            objCustomizeReport.Field14 = objOleDbDataReader["Field14"].ToString();
            objCustomizeReport.Field15 = objOleDbDataReader["Field15"].ToString();
            objCustomizeReport.Field16 = objOleDbDataReader["Field16"].ToString();
            objCustomizeReport.Field17 = objOleDbDataReader["Field17"].ToString();
            objCustomizeReport.Field18 = objOleDbDataReader["Field18"].ToString();
            objCustomizeReport.Field19 = objOleDbDataReader["Field19"].ToString();
            objCustomizeReport.Field20 = objOleDbDataReader["Field20"].ToString();
            objCustomizeReport.Field21 = objOleDbDataReader["Field21"].ToString();
            objCustomizeReport.Field22 = objOleDbDataReader["Field22"].ToString();
            objCustomizeReport.Field23 = objOleDbDataReader["Field23"].ToString();
            objCustomizeReport.Field24 = objOleDbDataReader["Field24"].ToString();
            objCustomizeReport.Field25 = objOleDbDataReader["Field25"].ToString();
            objCustomizeReport.Field26 = objOleDbDataReader["Field26"].ToString();
            objCustomizeReport.Field27 = objOleDbDataReader["Field27"].ToString();
            objCustomizeReport.Field28 = objOleDbDataReader["Field28"].ToString();
            objCustomizeReport.Field29 = objOleDbDataReader["Field29"].ToString();
            objCustomizeReport.Field30 = objOleDbDataReader["Field30"].ToString();
            objCustomizeReport.Field31 = objOleDbDataReader["Field31"].ToString();
            objCustomizeReport.Field32 = objOleDbDataReader["Field32"].ToString();
            objCustomizeReport.Field33 = objOleDbDataReader["Field33"].ToString();
            objCustomizeReport.Field34 = objOleDbDataReader["Field34"].ToString();
            objCustomizeReport.Field35 = objOleDbDataReader["Field35"].ToString();
            objCustomizeReport.Field36 = objOleDbDataReader["Field36"].ToString();
            objCustomizeReport.Field37 = objOleDbDataReader["Field37"].ToString();
            objCustomizeReport.Field38 = objOleDbDataReader["Field38"].ToString();

            //******Attendance logs export to excel
            objCustomizeReport.FileNameFormat = objOleDbDataReader["FileNameFormat"].ToString();
            try
            {
                // DBNull makes Convert.ToBoolean throw and a missing IsPrefixText column makes the
                // indexer throw; in both cases the catch sets false.
                objCustomizeReport.IsPrefixText = Convert.ToBoolean(objOleDbDataReader["IsPrefixText"]);
            }
            catch (Exception)
            {
                objCustomizeReport.IsPrefixText =false;
            }

            objCustomizeReport.PrefixText = objOleDbDataReader["PrefixText"].ToString();
            objCustomizeReport.FileExtension = objOleDbDataReader["FileExtension"].ToString();
            try
            {
                // DBNull gives the pattern dd-MMM-yyyy, and the catch below gives the same pattern
                // when the column does not exist, so both cases format dates alike.
                objCustomizeReport.AttDateFormat = objOleDbDataReader["AttDateFormat"] == DBNull.Value ? "dd-MMM-yyyy" : objOleDbDataReader["AttDateFormat"].ToString();
            }
            catch (Exception)
            {
                objCustomizeReport.AttDateFormat = "dd-MMM-yyyy";
            }
            
            objOleDbDataReader.Close();
            return objCustomizeReport;

        }
        /// <summary>
        /// Reads the settings of the customized device logs report
        /// </summary>
        public ExcelDeviceLogs_Report GetDeviceLogsCustomizeReportSettingsDetails()
        {
            // Copies the first ExcelDeviceLogs_Report row: Field1 through Field12 as text, plus
            // the file settings for the device-log export, with the same guarded IsPrefixText read
            // as the attendance variant.
            ExcelDeviceLogs_Report objExcelDeviceLogResport = new ExcelDeviceLogs_Report();
            string strSQL = "select * from ExcelDeviceLogs_Report";
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSQL);
            objOleDbDataReader.Read();
            objExcelDeviceLogResport.Field1 = objOleDbDataReader["Field1"].ToString();
            objExcelDeviceLogResport.Field2 = objOleDbDataReader["Field2"].ToString();
            objExcelDeviceLogResport.Field3 = objOleDbDataReader["Field3"].ToString();
            objExcelDeviceLogResport.Field4 = objOleDbDataReader["Field4"].ToString();
            objExcelDeviceLogResport.Field5 = objOleDbDataReader["Field5"].ToString();
            objExcelDeviceLogResport.Field6 = objOleDbDataReader["Field6"].ToString();
            objExcelDeviceLogResport.Field7 = objOleDbDataReader["Field7"].ToString();
            objExcelDeviceLogResport.Field8 = objOleDbDataReader["Field8"].ToString();
            objExcelDeviceLogResport.Field9 = objOleDbDataReader["Field9"].ToString();
            objExcelDeviceLogResport.Field10 = objOleDbDataReader["Field10"].ToString();
            objExcelDeviceLogResport.Field11 = objOleDbDataReader["Field11"].ToString();
            objExcelDeviceLogResport.Field12 = objOleDbDataReader["Field12"].ToString();

            //******Device logs export to excel
            objExcelDeviceLogResport.FileNameFormat = objOleDbDataReader["FileNameFormat"].ToString();
            try
            {
                objExcelDeviceLogResport.IsPrefixText = Convert.ToBoolean(objOleDbDataReader["IsPrefixText"]);
            }
            catch (Exception)
            {
                objExcelDeviceLogResport.IsPrefixText = false;
            }

            objExcelDeviceLogResport.PrefixText = objOleDbDataReader["PrefixText"].ToString();
            objExcelDeviceLogResport.FileExtension = objOleDbDataReader["FileExtension"].ToString();
            // The column name is FieldSeprator, spelled differently from the FieldSeparator
            // property it fills; this query and the table must agree on that spelling.
            objExcelDeviceLogResport.FieldSeparator = objOleDbDataReader["FieldSeprator"].ToString();
            

            objOleDbDataReader.Close();
            return objExcelDeviceLogResport;

        }
        /// <summary>
        /// Public pass-through to the inherited eTime_ExecuteNonQuery: the statement runs exactly
        /// as given, with no escaping or checks added here.
        /// </summary>
        public void ExecuteNonQuery(string strSQL)
        {
            eTime_ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit between single quotes in SQL text; for
        /// example, it's becomes it''s. Null stays null, which string concatenation then turns into
        /// an empty string, so a null value is written as ''.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

       
    }
}
