using System;
using TorroTec;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.IO;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Handles the SQL for Device tables as and when required
    /// </summary>
    public class DeviceDAL : DatabaseGlobal
    {
        /// <summary>
        /// To add new device or edit
        /// </summary>
        /// <param name="objHashtable">Object hashtable</param>
        /// <param name="oldDeviceDirection">Old Device Direction</param>
        /// <param name="FilterExpression">Filter</param>
        /// <returns>Return result</returns>
        public  string AddorEditDevice(Hashtable objHashtable, string oldDeviceDirection, string FilterExpression)
        {


            // Validation runs before anything is written, and a non-empty message comes back
            // unchanged from the else branch at the end. validateDevice uses the DeviceId key in
            // its duplicate queries, so the hashtable must still hold DeviceId at this point. The
            // key is removed only further down.
            string Result = validateDevice(objHashtable);
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // Attendance is flagged for recalculation before the validation result is tested, so
            // this call also runs for a device that is then rejected with a message.
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            string SQL = "";
            if (Result == "")
            {
                // A DeviceId above zero selects the update path; zero or a negative value inserts
                // a new row. Convert.ToInt16 throws for non-numeric text and for ids above 32767,
                // and that exception is not caught here.
                if (Convert.ToInt16(objHashtable["DeviceId"]) > 0)
                {
                    string DeviceId = objHashtable["DeviceId"].ToString();
                    // When the direction setting changed, AttDirection in the device's existing
                    // punches is rewritten before the device row is saved. This happens in the
                    // DeviceLogs table and in the month tables inside the window that
                    // UpdateLogDirectionByChangingDeviceDirectionforMonthWiseTable walks. Both
                    // helpers flag attendance for recalculation again.
                    if (oldDeviceDirection != objHashtable["DeviceDirection"].ToString())
                    {
                        UpdateLogDirectionByChangingDeviceDirection(objHashtable["DeviceId"].ToString(), objHashtable["DeviceDirection"].ToString());
                        UpdateLogDirectionByChangingDeviceDirectionforMonthWiseTable(objHashtable["DeviceId"].ToString(), objHashtable["DeviceDirection"].ToString());
                    }
                    // DeviceId is removed so the generated UPDATE does not try to set the key
                    // column. The row to change is chosen only by the caller's FilterExpression,
                    // which must therefore select this one device.
                    objHashtable.Remove("DeviceId");
                    SQL = generateUpdateCommand("Devices", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(SQL);
                    // The log text reads DeviceSName from the hashtable after the removal above,
                    // so that key must be present or ToString throws on null.
                    objLoggingManagement.InserLog(" Updated Device -" + objHashtable["DeviceSName"].ToString());
                    return "Device Updated Successfully.";
                }
                else
                {
                    // New rows send neither DeviceId nor LastLogDownloadDate, so the generated
                    // INSERT names only the remaining hashtable keys as columns.
                    objHashtable.Remove("DeviceId");
                    objHashtable.Remove("LastLogDownloadDate");
                    SQL = generateInsertCommand("Devices", objHashtable);
                    eTime_ExecuteNonQuery(SQL);
                    objLoggingManagement.InserLog(" Inserted Device -" + objHashtable["DeviceSName"].ToString());
                    return "Device Added Successfully.";
                }

            }
            else
                return Result;
        }

        /// <summary>
        /// Import device
        /// </summary>
        /// <param name="objHashtable">Object hashtable</param>
        /// <returns>Return result</returns>
        public string ImportDevice(Hashtable objHashtable)
        {
            // Import validation repeats the field checks of validateDevice without its two
            // duplicate queries. A serial number that is already registered is handled below by
            // updating that row instead of failing.
            string Result = validateImportDevice(objHashtable);
            string SQL = "";
            AttendanceLogDAL obAttendanceLogManagement = new AttendanceLogDAL();
            // As in AddorEditDevice, attendance is flagged for recalculation whether or not the
            // imported record passes validation.
            obAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();
            if (Result == "")
            {
                SQL = "Select DeviceId from Devices where SerialNumber='" + EscapeSqlText(objHashtable["SerialNumber"].ToString()) + "'";
                int DeviceId = 0;
                // An exception from the lookup or from converting its result is swallowed and
                // leaves DeviceId at 0, which sends the record down the insert path.
                try
                {
                    DeviceId = Convert.ToInt16(eTime_ExecuteScalar(SQL));
                }
                catch (Exception)
                {
                }
                if (DeviceId > 0)
                {
                    // The two stamps and the last download date are dropped before updating, so an
                    // import leaves the row's current TransactionStamp, OpStamp and
                    // LastLogDownloadDate as they are.
                    objHashtable.Remove("TransactionStamp");
                    objHashtable.Remove("OpStamp");
                    objHashtable.Remove("LastLogDownloadDate");
                    // The row is located by the id found for the serial number, not by any
                    // DeviceId value in the imported data.
                    SQL = generateUpdateCommand("Devices", objHashtable, "DeviceId=" + DeviceId);
                    eTime_ExecuteNonQuery(SQL);
                    objLoggingManagement.InserLog(" Import Device -" + objHashtable["DeviceSName"].ToString());
                    return "Device Updated Successfully.";
                }
                else
                {

                    // On insert every hashtable key is written, stamps and LastLogDownloadDate
                    // included, unlike the update branch above.
                    SQL = generateInsertCommand("Devices", objHashtable);
                    eTime_ExecuteNonQuery(SQL);
                    objLoggingManagement.InserLog(" Import Device -" + objHashtable["DeviceSName"].ToString());
                    return "Device Added Successfully.";
                }

            }
            else
                return Result;
        }

        /// <summary>
        /// Updates the device push details.
        /// </summary>
        /// <param name="strSQL">The STR SQL.</param>
        public void UpdateDevicePushDetails(string StrSQL)
        {
            // Runs the caller's SQL text as given; nothing here limits which table or columns it
            // touches.
            eTime_ExecuteNonQuery(StrSQL);
        }

        /// <summary>
        /// Add Device Operation Logs If New Then Add otherwise Nothing
        /// </summary>
        /// <param name="DeviceOperationLogCode">The device operation log code.</param>
        /// <param name="DeviceOperationLogExecutedOn">The device operation log executed on.</param>
        /// <param name="SerialNumber">The serial number.</param>
        public void AddDeviceOperationLogs(int DeviceOperationLogCode, string DeviceOperationLogExecutedOn, string SerialNumber)
        {
            // SerialNumber and the execution time text together identify an operation log, so a
            // repeat call with the same pair writes nothing.
            string SQL = "Select 1 from DeviceOperationLogs where SerialNumber='" + EscapeSqlText(SerialNumber) + "' and DeviceOperationLogExecutedOn='" + EscapeSqlText(DeviceOperationLogExecutedOn) + "'";
            int result = eTime_ExecuteScalarInt(SQL);
            // Only a result of 0 from eTime_ExecuteScalarInt leads to the insert; any other value
            // is taken to mean the pair is already stored.
            if (result == 0)
            {
                // DeviceOperationLogCode goes in as a bare number, while the execution time and
                // serial are quoted and escaped as text.
                SQL = "Insert into DeviceOperationLogs(DeviceOperationLogCode, DeviceOperationLogExecutedOn, SerialNumber) values(" + DeviceOperationLogCode + ",'" + EscapeSqlText(DeviceOperationLogExecutedOn) + "','" + EscapeSqlText(SerialNumber) + "')";
                eTime_ExecuteNonQuery(SQL);
            }
        }

        /// <summary>
        /// Updates the device last log download date.
        /// </summary>
        /// <param name="DeviceId">The DeviceId.</param>
        /// <param name="LastLogDownloadDate">The Last Log Download Date.</param>
        public void UpdateDeviceLastLogDownloadDate(string DeviceId, string LastLogDownloadDate)
        {
            // LastLogDownloadDate is placed between # delimiters without escaping or reformatting,
            // so the caller must pass date text the database accepts in that form. DeviceId is
            // likewise inserted as bare numeric text.
            string SQL = "update Devices set LastLogDownloadDate=#" + LastLogDownloadDate + "# where DeviceId=" + DeviceId;
            eTime_ExecuteNonQuery(SQL);
        }

        /// <summary>
        /// Records contact from a device by its id, using the local clock of this process rather
        /// than a time reported by the device.
        /// </summary>
        public void UpdateDeviceLastPingByDeviceId(string DeviceId)
        {
            string SQL = "Update Devices  set LastPing=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# where DeviceId=" + DeviceId;
            eTime_ExecuteNonQuery(SQL);
        }

        /// <summary>
        /// To perform vlidations before add or update
        /// </summary>
        /// <param name="objHashtable">Object hashtable</param>
        /// <returns>Returns "" if no error else returns error message</returns>
        public string validateDevice(Hashtable objHashtable)
        {
            // Any exception inside this block ends the checks and the method falls through to
            // return an empty string. For example, a missing hashtable key makes ToString throw on
            // null, and a non-numeric DeviceId makes the duplicate query fail.
            try
            {
                // The checks run in this order and the first failure is returned, so a blank
                // DeviceSName is reported even when the serial is blank too. An IP address is
                // required for every ConnectionType except exactly "USB", compared
                // case-sensitively and untrimmed. The length test counts the trimmed name, so 50
                // characters pass and 51 fail.
                if (objHashtable["DeviceSName"].ToString().Trim() == "")
                    return "Please enter the DeviceSName.";
                else if (objHashtable["DeviceFName"].ToString().Trim() == "")
                    return "Please enter the DeviceFName.";
                else if (objHashtable["SerialNumber"].ToString().Trim() == "")
                    return "Please enter the Device SerialNumber.";
                else if (objHashtable["ConnectionType"].ToString() != "USB" && objHashtable["IpAddress"].ToString().Trim() == "")
                    return "Please enter the IP Address.";
                else if (objHashtable["DeviceSName"].ToString().Trim().Length > 50)
                    return "Please enter the DeviceSName with less than 50 character.";
                else
                {
                    //check duplicate devicename
                    string SQL = "SELECT Count(*) from Devices where DeviceSName='" + EscapeSqlText(objHashtable["DeviceSName"].ToString()) + "' and DeviceId<>" + objHashtable["DeviceId"].ToString();
                    // Excluding the record's own DeviceId lets an edit keep its current name. For
                    // a new device the id is 0, so every existing row with the same name counts
                    // against it.
                    int result = Convert.ToInt16(eTime_ExecuteScalar(SQL));
                    // Any count above zero rejects the name, so the rule is one DeviceSName per
                    // Devices row.
                    if (result > 0)
                        return "Device Name is already exists";

                    //check duplicate serial number
                    SQL = "SELECT Count(*) from Devices where SerialNumber='" + EscapeSqlText(objHashtable["SerialNumber"].ToString()) + "' and DeviceId<>" + objHashtable["DeviceId"].ToString();
                    // The serial number check works the same way: other rows with this serial
                    // reject it, and the record's own row is ignored.
                    result = Convert.ToInt16(eTime_ExecuteScalar(SQL));
                    if (result > 0)
                        return "Device SerialNumber is already exists";
                }
            }
            catch (Exception)
            {

            }
            // Reached when all checks pass or when an exception cut them short; callers treat the
            // empty string as valid.
            return "";
        }

        /// <summary>
        /// Answers whether any Devices row has this serial by asking the reader whether it has
        /// rows, without reading a value. The reader is closed before the answer is returned.
        /// </summary>
        public bool IsDeviceExists(string SerialNumber)
        {
            string SQL = string.Empty;
            SQL = "select 1 from Devices where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            OleDbDataReader objReader = eTime_ExecuteReader(SQL);
            bool Result = objReader.HasRows;
            objReader.Close();
            return Result;
        }


        /// <summary>
        /// To Get Device Details by device short name
        /// </summary>
        /// <param name="DeviceSName">Device short name</param>
        /// <returns>Returns Device object</returns>
        public Device GetDeviceDetailsByDeviceSName(string DeviceSName)
        {
            // A name that matches no row returns this newly constructed Device untouched rather
            // than null, so callers cannot detect a miss with a null check.
            Device objDevice = new Device();
            string SQL = "select * from Devices where DeviceSName='" + EscapeSqlText(DeviceSName.ToString()) + "'";
            OleDbDataReader objReader = eTime_ExecuteReader(SQL);
            // Only the first matching row is mapped. Duplicate names are rejected by
            // validateDevice on save but not enforced by this query.
            if (objReader.Read())
            {
                // Text columns go through ToString, which turns a database NULL (DBNull) into an
                // empty string, so missing text comes back as "".
                objDevice.BaudRate = objReader["BaudRate"].ToString();
                objDevice.CommKey = objReader["CommKey"].ToString();
                objDevice.ComPort = objReader["ComPort"].ToString();
                objDevice.ConnectionType = objReader["ConnectionType"].ToString();
                objDevice.DeviceDirection = objReader["DeviceDirection"].ToString();
                objDevice.DeviceFName = objReader["DeviceFName"].ToString();
                objDevice.LastLogDownloadDate = objReader["LastLogDownloadDate"].ToString();
                // DeviceId uses Convert.ToInt16, which throws for ids above 32767.
                objDevice.DeviceId = Convert.ToInt16(objReader["DeviceId"]);
                objDevice.DeviceLocation = objReader["DeviceLocation"].ToString();
                objDevice.DeviceSName = objReader["DeviceSName"].ToString();
                objDevice.DeviceType = objReader["DeviceType"].ToString();
                objDevice.DownLoadType = objReader["DownLoadType"].ToString();
                objDevice.IpAddress = objReader["IpAddress"].ToString();
                objDevice.DeviceVendor = objReader["DeviceVendor"].ToString();
                objDevice.OpStamp = objReader["OpStamp"].ToString();
                objDevice.SerialNumber = objReader["SerialNumber"].ToString();
                objDevice.TimeOut = objReader["TimeOut"].ToString();
                objDevice.Timezone = objReader["Timezone"].ToString();
                objDevice.TransactionStamp = objReader["TransactionStamp"].ToString();
                // Nullable numeric columns fall back to 0, because Convert.ToInt16 would throw on
                // DBNull.
                objDevice.IsRealTime = objReader["IsRealTime"] == DBNull.Value ? 0 : Convert.ToInt16(objReader["IsRealTime"]);
                objDevice.CompanyId = objReader["CompanyId"] == DBNull.Value ? 0 : Convert.ToInt16(objReader["CompanyId"]);
                objDevice.MasterDeviceId = objReader["MasterDeviceId"] == DBNull.Value ? 0 : Convert.ToInt16(objReader["MasterDeviceId"]);
                // When their columns are NULL, TransInterval defaults to "0", TransTimes to "" and
                // TransFlag to ten "0" characters.
                objDevice.TransInterval = objReader["TransInterval"] == DBNull.Value ? "0" : objReader["TransInterval"].ToString();
                objDevice.TransTimes = objReader["TransTimes"] == DBNull.Value ? "" : objReader["TransTimes"].ToString();
                objDevice.TransFlag = objReader["TransFlag"] == DBNull.Value ? "0000000000" : objReader["TransFlag"].ToString();
            }
            objReader.Close();
            return objDevice;

        }

        /// <summary>
        /// Repeats the ordered field checks of validateDevice without the two uniqueness queries.
        /// An exception inside the try likewise produces an empty result.
        /// </summary>
        public string validateImportDevice(Hashtable objHashtable)
        {
            try
            {
                // The same order applies: short name, full name, serial, IP address unless "USB",
                // then the 50-character limit on the trimmed short name.
                if (objHashtable["DeviceSName"].ToString().Trim() == "")
                    return "Please enter the DeviceSName.";
                else if (objHashtable["DeviceFName"].ToString().Trim() == "")
                    return "Please enter the DeviceFName.";
                else if (objHashtable["SerialNumber"].ToString().Trim() == "")
                    return "Please enter the Device SerialNumber.";
                else if (objHashtable["ConnectionType"].ToString() != "USB" && objHashtable["IpAddress"].ToString().Trim() == "")
                    return "Please enter the IP Address.";
                else if (objHashtable["DeviceSName"].ToString().Trim().Length > 50)
                    return "Please enter the DeviceSName with less than 50 character.";
            }
            catch (Exception)
            {

            }
            return "";
        }

        /// <summary>
        /// Delletes device record
        /// </summary>
        /// <param name="DeviceId">DeviceId</param>
        /// <returns>Return result</returns>
        public string DeleteDevice(int DeviceId)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // Recalculation is flagged before the log check, so it also happens when the delete is
            // refused.
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            // Month tables from nine months before to three months after today are probed. Run in
            // May, it walks from August of the previous year to August of this year, thirteen
            // tables. Punches outside that window do not block the delete.
            for (DateTime TempDateTime = DateTime.Now.AddMonths(-9); TempDateTime <= DateTime.Now.AddMonths(3); TempDateTime = TempDateTime.AddMonths(1))
            {
                // Table names use the month without zero padding followed by the four-digit year,
                // so month 3 maps to DeviceLogs_3_ and its year, not DeviceLogs_03_.
                string DeviceLogs = "DeviceLogs_" + TempDateTime.Month + "_" + TempDateTime.Year;
                string SQLCheck = "Select count(*) from " + DeviceLogs + " where DeviceId=" + DeviceId;
                // A month table that does not exist makes the count query throw, and that error is
                // skipped. Any other query failure is skipped the same way, so only a positive
                // count stops the delete.
                try
                {
                    object objCount = eTime_ExecuteScalar(SQLCheck);
                    if (Convert.ToInt64(objCount) > 0)
                    {
                        return "Device Logs exists for this device, You can not delete";
                    }
                }
                catch (Exception)
                {
                }
            }

            // Only the Devices row is removed; punches in the month tables and in DeviceLogs stay
            // and still carry this DeviceId.
            string SQL = "Delete from Devices  where DeviceId=" + DeviceId.ToString();
            eTime_ExecuteNonQuery(SQL);
            return "Device Deleted Successfully.";
        }

        /// <summary>
        /// Deletes by serial number but checks for punches through the attendance grid query
        /// instead of probing month tables as DeleteDevice does.
        /// </summary>
        public string DeleteDeviceBySerialNumber(string SerialNumber)
        {
            DataGridDAL objDataGridManagement = new DataGridDAL();
            string DeviceId = "0";
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // Attendance is flagged for recalculation before the check, whether or not the delete
            // goes ahead.
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            DeviceDAL objDeviceManagement = new DeviceDAL();
            // A separate DeviceDAL instance runs the lookup. An unknown serial yields an untouched
            // Device, and the check and delete then use whatever DeviceId that object holds by
            // default.
            Device objDevice = objDeviceManagement.GetDeviceDetailsbySerialNumber(SerialNumber);
            DeviceId = objDevice.DeviceId.ToString();

            string FilterExpression = " DeviceLogs.DeviceId=" + DeviceId;
            // The filter goes to DataGridDAL's AttCalculation_DeviceLogsDetails query with a
            // window from eight months back to three months ahead, one month shorter at the back
            // than the window DeleteDevice probes.
            DataTable objDataTable = objDataGridManagement.getDataGridRecords("AttCalculation_DeviceLogsDetails", FilterExpression, DateTime.Now.AddMonths(-8).ToString("yyyy-MM-dd"), DateTime.Now.AddMonths(3).ToString("yyyy-MM-dd"));
            // The DELETE text is built here but runs only after the log check below finds no rows.
            string SQL = "Delete from Devices  where DeviceId=" + DeviceId.ToString();
            int Count = 0;
            // If the grid call returned null, reading Rows throws; that is caught and treated as
            // zero rows, so the delete goes ahead.
            try
            {
                Count = objDataTable.Rows.Count;
            }
            catch (Exception)
            {

            }
            if (Count > 0)
            {
                return "Device Logs exists for this device, You can not delete";
            }
            eTime_ExecuteNonQuery(SQL);
            return "Device Deleted Successfully.";
        }

        /// <summary>
        /// Runs the same lookup and date window as DeleteDeviceBySerialNumber and returns the
        /// outcome instead of deleting. A null table counts as no logs.
        /// </summary>
        public bool IsDeviceLogsExistsBySerialNumber(string SerialNumber)
        {
            DataGridDAL objDataGridManagement = new DataGridDAL();
            string DeviceId = "0";
            DeviceDAL objDeviceManagement = new DeviceDAL();
            Device objDevice = objDeviceManagement.GetDeviceDetailsbySerialNumber(SerialNumber);
            DeviceId = objDevice.DeviceId.ToString();

            string FilterExpression = " DeviceLogs.DeviceId=" + DeviceId;
            DataTable objDataTable = objDataGridManagement.getDataGridRecords("AttCalculation_DeviceLogsDetails", FilterExpression, DateTime.Now.AddMonths(-8).ToString("yyyy-MM-dd"), DateTime.Now.AddMonths(3).ToString("yyyy-MM-dd"));
            int Count = 0;
            try
            {
                Count = objDataTable.Rows.Count;
            }
            catch (Exception)
            {

            }
            if (Count > 0)
            {
                return true;

            }
            return false;
        }

        /// <summary>
        /// Counts matching rows instead of testing for rows as IsDeviceExists does; both answer
        /// whether the serial is registered. Convert.ToInt16 on the count throws if it exceeds
        /// 32767.
        /// </summary>
        public bool IsPushDeviceExists(string SerialNumber)
        {
            string SQL = "SELECT Count(*) from Devices where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            int Count = 0;
            Count = Convert.ToInt16(eTime_ExecuteScalar(SQL));
            if (Count > 0)
            {
                return true;

            }
            return false;
        }

        public string ExportDeviceDetails()
        {
            DataTable dt = new DataTable();
            string CompanyIds = "";
            string FilterExpression = "";
            // The session is consulted only in a web host with a signed-in user. An admin, or a
            // user with no companies, adds no filter from here.
            if (IsWebApplication && System.Web.HttpContext.Current.Session["objSystemUser"] != null)
            {
                var objSystemUser = System.Web.HttpContext.Current.Session["objSystemUser"] as SystemUser;
                if (!Convert.ToBoolean(objSystemUser.IsAdmin) && objSystemUser.CompanyIds.Count > 0)
                {
                    foreach (object CompanyId in objSystemUser.CompanyIds)
                    {
                        // Each assigned company id is followed by a comma, and the final "0"
                        // closes the list. For ids 3 and 7 the text is "3,7,0", which also admits
                        // CompanyId 0.
                        CompanyIds += CompanyId.ToString() + ",";
                    }
                    CompanyIds += "0";
                }
            }
            // strLogedInUserCompanyIds, set outside this method, wins over the session list. With
            // neither present the filter stays empty and every device is exported.
            if (strLogedInUserCompanyIds != "")
            {
                FilterExpression = " Companies.CompanyId in (" + strLogedInUserCompanyIds + ")";
            }
            else if (CompanyIds != "")
            {
                FilterExpression = " Companies.CompanyId in (" + CompanyIds + ")";
            }

            // vw_Devices is a view name held by the base class, and the filter text is passed to
            // eTime_FillDataTable separately from it.
            eTime_FillDataTable(vw_Devices, FilterExpression, dt);

            StringBuilder CSVFileContent = new StringBuilder();
            // Build Header Row
            {
                string strCSVLine;
                // The header names six columns in the same order as the values written per row.
                strCSVLine = "DeviceFName,DeviceSName,DeviceDirection,SerialNumber,IpAddress,DeviceLocation";
                CSVFileContent.AppendLine(strCSVLine);

                // Build Data Rows
                foreach (DataRow objDataRow in dt.Rows)
                {
                    // Each value is trimmed and followed by a comma, DeviceLocation included.
                    // Single quotes are stripped from DeviceSName, SerialNumber, IpAddress and
                    // DeviceLocation but not from DeviceFName or DeviceDirection, and no field is
                    // enclosed in quotes.
                    strCSVLine = "";
                    strCSVLine += objDataRow["DeviceFName"].ToString().Trim() + ",";
                    strCSVLine += objDataRow["DeviceSName"].ToString().Replace("'", "").Trim() + ",";
                    strCSVLine += objDataRow["DeviceDirection"].ToString().Trim() + ",";
                    strCSVLine += objDataRow["SerialNumber"].ToString().Replace("'", "").Trim() + ",";
                    strCSVLine += objDataRow["IpAddress"].ToString().Replace("'", "").Trim() + ",";
                    strCSVLine += objDataRow["DeviceLocation"].ToString().Replace("'", "").Trim() + ",";
                    CSVFileContent.AppendLine(strCSVLine);
                }
                // The whole CSV is returned as one string; AppendLine ends every line with
                // Environment.NewLine.
                return CSVFileContent.ToString();
            }
        }
        /// <summary>
        ///  To Get Push Device Details.
        /// </summary>
        /// <param name="SerialNumber"></param>
        /// <returns></returns>
        public Device GetPushDeviceDetails(string SerialNumber)
        {
            // Loads only the fields the push path reads. OpStamp, TransactionStamp, operationStamp
            // and DeviceInfo come back as "0" when their columns are NULL, and an unknown serial
            // returns the Device untouched.
            Device objDevice = new Device();
            string SQL = "SELECT * from Devices where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            OleDbDataReader objReader = eTime_ExecuteReader(SQL);
            if (objReader.Read())
            {
                objDevice.DeviceId = Convert.ToInt16(objReader["DeviceId"]);
                objDevice.OpStamp = objReader["OpStamp"] == DBNull.Value ? "0" : objReader["OpStamp"].ToString();
                objDevice.TransactionStamp = objReader["TransactionStamp"] == DBNull.Value ? "0" : objReader["TransactionStamp"].ToString();
                // operationStamp is a column separate from OpStamp and is written by
                // UpdatePushDeviceOPerationStampAndroidDevice.
                objDevice.operationStamp = objReader["operationStamp"] == DBNull.Value ? "0" : objReader["operationStamp"].ToString();
                // LastLogDownloadDate and DeviceDirection use ToString, so NULL becomes an empty
                // string here rather than "0".
                objDevice.LastLogDownloadDate = objReader["LastLogDownloadDate"].ToString();
                objDevice.DeviceDirection = objReader["DeviceDirection"].ToString();
                objDevice.DeviceInfo = objReader["DeviceInfo"] == DBNull.Value ? "0" : objReader["DeviceInfo"].ToString();
                objDevice.MasterDeviceId = objReader["MasterDeviceId"] == DBNull.Value ? 0 : Convert.ToInt16(objReader["MasterDeviceId"]);
                objDevice.DeviceSName = objReader["DeviceSName"] == DBNull.Value ? "" : Convert.ToString(objReader["DeviceSName"]);
            }
            objReader.Close();
            return objDevice;
        }

        /// <summary>
        /// To get Push Device Direction
        /// </summary>
        /// <param name="SerialNumber"></param>
        /// <returns></returns>
        public string GetPushDeviceDirection(string SerialNumber)
        {
            string SQL = "SELECT DeviceDirection from Devices where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            // A NULL DeviceDirection yields an empty string. If eTime_ExecuteScalar returns null
            // for an unregistered serial, this ToString call throws.
            string Result = eTime_ExecuteScalar(SQL).ToString();
            return Result;
        }

        /// <summary>
        /// To Get CompanyId by Device Id
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <returns></returns>
        public int GetCompanyIdByDeviceId(int DeviceId)
        {

            SettingsDAL objSettingsManagement = new SettingsDAL();
            // The IsNewUserInDefault setting is read as text, converted to Int16 and then to bool,
            // so "0" means off and any other number means on. Non-numeric text throws.
            string IsNewUserInDefault = objSettingsManagement.GetSettingsScaler("MasterSettings", "IsNewUserInDefault");
            bool IsCreateEmployee = Convert.ToBoolean(Convert.ToInt16(IsNewUserInDefault));
            // With the setting on, every device maps to company 1 and the Devices table is not
            // queried.
            if (IsCreateEmployee)
            {
                return 1;
            }
            string SQL = "SELECT CompanyId from Devices where DeviceId='" + DeviceId + "'";
            object Result = eTime_ExecuteScalar(SQL);
            // A NULL column, a null result (no row) or a stored 0 all fall back to company 1;
            // otherwise the stored id is returned, so 4 gives 4. The DBNull test comes first
            // because Convert.ToInt16 throws on DBNull.
            if (Result == DBNull.Value)
                return 1;
            else if (Result == null)
                return 1;
            else if (Convert.ToInt16(Result) == 0)
                return 1;
            else
                return Convert.ToInt16(Result);
        }
        /// <summary>
        /// To Get Deivice Logs Details.
        /// </summary>
        /// <param name="DeviceLogId"></param>
        /// <returns></returns>
        public DeviceLogs GetDeviceLogsDetails(string DeviceLogId)
        {
            DeviceLogs objDeviceLogs = new DeviceLogs();
            // Reads the single DeviceLogs table, not a month table. DeviceLogId is inserted
            // without quotes, so it must be numeric text.
            string SQL = "SELECT * from DeviceLogs where DeviceLogId=" + DeviceLogId;
            OleDbDataReader objReader = eTime_ExecuteReader(SQL);
            if (objReader.Read())
            {
                // An id with no row returns the new DeviceLogs object untouched; DeviceId uses
                // Convert.ToInt16 and throws on NULL.
                objDeviceLogs.DeviceId = Convert.ToInt16(objReader["DeviceId"]);
                objDeviceLogs.AttDirection = objReader["AttDirection"].ToString();
                objDeviceLogs.DownloadDate = objReader["DownloadDate"].ToString();
                objDeviceLogs.LogDate = objReader["LogDate"].ToString();
                objDeviceLogs.UserId = objReader["UserId"].ToString();
                objDeviceLogs.WorkCode = objReader["WorkCode"].ToString();
            }
            objReader.Close();
            return objDeviceLogs;
        }
        /// <summary>
        /// To Get Deivice Logs Details.
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="LogDate"></param>
        /// <returns></returns>
        public DeviceLogs GetDeviceLogsDetails(string UserId, string LogDate)
        {
            DeviceLogs objDeviceLogs = new DeviceLogs();
            // The month table comes from parsing LogDate with the current culture, so a punch in
            // March goes to DeviceLogs_3_ plus its year. No dbo. prefix is added here, even on SQL
            // Server.
            string DeviceLogsTable = "DeviceLogs_" + Convert.ToDateTime(LogDate).Month + "_" + Convert.ToDateTime(LogDate).Year;
            // The match on LogDate is exact, so the text must equal the stored timestamp to the
            // second.
            string SQL = "SELECT * from " + DeviceLogsTable + " where UserId='" + UserId + "' and LogDate=#" + LogDate + "#";
            OleDbDataReader objReader = eTime_ExecuteReader(SQL);
            if (objReader.Read())
            {
                objDeviceLogs.DeviceId = Convert.ToInt16(objReader["DeviceId"]);
                objDeviceLogs.AttDirection = objReader["AttDirection"].ToString();
                objDeviceLogs.DownloadDate = objReader["DownloadDate"].ToString();
                objDeviceLogs.LogDate = objReader["LogDate"].ToString();
                objDeviceLogs.UserId = objReader["UserId"].ToString();
                objDeviceLogs.WorkCode = objReader["WorkCode"].ToString();
                // IsApproved is converted without a DBNull check, so a NULL value there throws
                // after the other fields are set.
                objDeviceLogs.IsApproved = Convert.ToInt16(objReader["IsApproved"]);
            }
            objReader.Close();
            return objDeviceLogs;
        }

        /// <summary>
        /// To Get Device Details.
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <returns></returns>
        public Device GetDeviceDetails(int DeviceId)
        {
            Device objDevice = new Device();
            // The same mapping as GetDeviceDetailsByDeviceSName, selected by id, with extra null
            // checks and the AdminId column.
            string SQL = "select * from Devices where DeviceId=" + DeviceId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(SQL);
            if (objReader.Read())
            {
                objDevice.BaudRate = objReader["BaudRate"].ToString();
                objDevice.CommKey = objReader["CommKey"].ToString();
                objDevice.ComPort = objReader["ComPort"].ToString();
                objDevice.ConnectionType = objReader["ConnectionType"].ToString();
                objDevice.DeviceDirection = objReader["DeviceDirection"].ToString();
                objDevice.DeviceFName = objReader["DeviceFName"].ToString();
                objDevice.LastLogDownloadDate = objReader["LastLogDownloadDate"].ToString();
                objDevice.DeviceId = Convert.ToInt16(objReader["DeviceId"]);
                objDevice.DeviceLocation = objReader["DeviceLocation"].ToString();
                objDevice.DeviceSName = objReader["DeviceSName"].ToString();
                objDevice.DeviceType = objReader["DeviceType"].ToString();
                objDevice.DownLoadType = objReader["DownLoadType"].ToString();
                objDevice.IpAddress = objReader["IpAddress"].ToString();
                objDevice.DeviceVendor = objReader["DeviceVendor"].ToString();
                objDevice.OpStamp = objReader["OpStamp"].ToString();
                objDevice.SerialNumber = objReader["SerialNumber"].ToString();
                objDevice.TimeOut = objReader["TimeOut"].ToString();
                objDevice.Timezone = objReader["Timezone"].ToString();
                objDevice.TransactionStamp = objReader["TransactionStamp"].ToString();
                // These fields test both null and DBNull before converting, and fall back to 0.
                objDevice.IsRealTime = objReader["IsRealTime"] == null || objReader["IsRealTime"] == DBNull.Value ? 0 : Convert.ToInt16(objReader["IsRealTime"]);
                objDevice.CompanyId = objReader["CompanyId"] == null || objReader["CompanyId"] == DBNull.Value ? 0 : Convert.ToInt16(objReader["CompanyId"]);
                objDevice.MasterDeviceId = objReader["MasterDeviceId"] == null || objReader["MasterDeviceId"] == DBNull.Value ? 0 : Convert.ToInt16(objReader["MasterDeviceId"]);
                objDevice.TransInterval = objReader["TransInterval"] == DBNull.Value ? "0" : objReader["TransInterval"].ToString();
                objDevice.TransTimes = objReader["TransTimes"] == DBNull.Value ? "" : objReader["TransTimes"].ToString();
                objDevice.TransFlag = objReader["TransFlag"] == DBNull.Value ? "0000000000" : objReader["TransFlag"].ToString();
                // AdminId falls back to 16 when NULL. If reading it throws, for instance because
                // the Devices table has no AdminId column and the reader rejects the name, 14 is
                // used instead.
                try
                {
                    objDevice.AdminId = objReader["AdminId"] == null || objReader["AdminId"] == DBNull.Value ? 16 : Convert.ToInt16(objReader["AdminId"]);

                }
                catch (Exception)
                {
                    objDevice.AdminId = 14;
                }



            }
            objReader.Close();
            return objDevice;

        }

        /// <summary>
        /// Unlike the other two loaders, TransTimes, TransInterval, IsRealTime and TransFlag are
        /// read without DBNull fallbacks, and CompanyId and MasterDeviceId are not loaded. AdminId
        /// is read outside any try block.
        /// </summary>
        public Device GetDeviceDetailsbySerialNumber(string SerialNumber)
        {
            Device objDevice = new Device();
            string SQL = "select * from Devices where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            OleDbDataReader objReader = eTime_ExecuteReader(SQL);
            if (objReader.Read())
            {
                objDevice.BaudRate = objReader["BaudRate"].ToString();
                objDevice.CommKey = objReader["CommKey"].ToString();
                objDevice.ComPort = objReader["ComPort"].ToString();
                objDevice.ConnectionType = objReader["ConnectionType"].ToString();
                objDevice.DeviceDirection = objReader["DeviceDirection"].ToString();
                objDevice.DeviceFName = objReader["DeviceFName"].ToString();
                objDevice.LastLogDownloadDate = objReader["LastLogDownloadDate"].ToString();
                objDevice.DeviceId = Convert.ToInt16(objReader["DeviceId"]);
                objDevice.DeviceLocation = objReader["DeviceLocation"].ToString();
                objDevice.DeviceSName = objReader["DeviceSName"].ToString();
                objDevice.DeviceType = objReader["DeviceType"].ToString();
                objDevice.DownLoadType = objReader["DownLoadType"].ToString();
                objDevice.IpAddress = objReader["IpAddress"].ToString();
                objDevice.DeviceVendor = objReader["DeviceVendor"].ToString();
                objDevice.OpStamp = objReader["OpStamp"].ToString();
                objDevice.SerialNumber = objReader["SerialNumber"].ToString();
                objDevice.TimeOut = objReader["TimeOut"].ToString();
                objDevice.Timezone = objReader["Timezone"].ToString();
                objDevice.TransactionStamp = objReader["TransactionStamp"].ToString();
                objDevice.TransTimes = objReader["TransTimes"].ToString();
                objDevice.TransInterval = objReader["TransInterval"].ToString();
                // Convert.ToInt16 throws on DBNull, so a NULL IsRealTime fails the whole lookup,
                // while NULL text columns just become "".
                objDevice.IsRealTime = Convert.ToInt16(objReader["IsRealTime"]);
                objDevice.TransFlag = objReader["TransFlag"].ToString();
                // AdminId gets 16 when NULL, but a Devices table without that column throws here,
                // because there is no catch as in GetDeviceDetails.
                objDevice.AdminId = objReader["AdminId"] == null || objReader["AdminId"] == DBNull.Value ? 16 : Convert.ToInt16(objReader["AdminId"]);

            }
            objReader.Close();
            return objDevice;

        }
        /// <summary>
        /// To Add Device Logs to DeviceLogs Table.
        /// </summary>
        /// <param name="objHashtable"></param>
        /// <returns></returns>
        public void AddDeviceLogs(Hashtable objHashtable, int DownloadedLogCount)
        {
            // The outer catch rethrows a new Exception carrying only the message, so callers lose
            // the original exception type and stack trace.
            try
            {
                string SQL = string.Empty;
                string DeviceLogs = "";
                // UserId holds the device-side user code. When no active employee uses it as
                // EmployeeCodeInDevice, a placeholder employee is created before the punch is
                // stored.
                string SQLCheck = "Select count(*) from Employees where EmployeeCodeInDevice='" + objHashtable["UserId"] + "' and RecordStatus=1";
                int Count = 0;
                Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));
                if (Count == 0)
                {
                    //break the employee code into string and number
                    string EmployeeStringCode = string.Empty;
                    string EmployeeNumericCode = "0";
                    // The device code is split into StringCode and NumericCode parts; NumericCode
                    // starts as "0" and keeps that value unless the helper sets it.
                    CommonFunction.BreakStringIntoStringandNumber(objHashtable["UserId"].ToString(), ref EmployeeStringCode, ref EmployeeNumericCode);

                    // The placeholder takes department, company and category 1, fixed sentinel
                    // dates for DOC, DOR, DOJ and DOB, and the device code as EmployeeName,
                    // EmployeeCode and EmployeeCodeInDevice. UserId is not escaped in this text.
                    SQL = "Insert into Employees(Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade,EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB,Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,StringCode,NumericCode) Values('',1,1,1,'Working','',#1900-01-01#,'','','" + objHashtable["UserId"].ToString() + "',#3000-01-01#,#1900-01-01#,'Male','','','','" + objHashtable["UserId"].ToString() + "','','" + String.Empty + "',#1900-01-01#,'','" + objHashtable["UserId"].ToString() + "','Permanent','',0,0,-1,'','','Single Shift in a Day','1','" + EmployeeStringCode + "','" + EmployeeNumericCode + "')";
                    eTime_ExecuteNonQuery(SQL);

                    // The new row is read back by EmployeeCode, which was set to the device code
                    // above. Read's result is not checked, so the insert must have produced a row
                    // for this code.
                    SQLCheck = "Select CategoryId,EmployeeId,Gender,DOJ,DOC from Employees where EmployeeCode='" + objHashtable["UserId"] + "'";
                    OleDbDataReader objReader = eTime_ExecuteReader(SQLCheck);
                    objReader.Read();
                    // Seeds leave balances from the stored category, gender and the sentinel DOJ
                    // and DOC, before the reader is closed.
                    AddEmployeeLeaveSummary(objReader["CategoryId"].ToString(), objReader["EmployeeId"].ToString(), objReader["Gender"].ToString(), objReader["DOJ"].ToString(), objReader["DOC"].ToString());
                    // An audit copy of the placeholder is written with LastUpdatedOn set to the
                    // local time. This overload leaves EmployeeId out of the audit row, unlike the
                    // overload taking IsCreateEmployee.
                    SQL = "Insert into EmployeesAudit(Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade,EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB,Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,StringCode,NumericCode,LastUpdatedOn,EffectiveFrom) Values('',1,1,1,'Working','',#1900-01-01#,'','','" + objHashtable["UserId"].ToString() + "',#3000-01-01#,#1900-01-01#,'Male','','','','" + objHashtable["UserId"].ToString() + "','','" + String.Empty + "',#1900-01-01#,'','" + objHashtable["UserId"].ToString() + "','Permanent','',0,0,-1,'','','Single Shift in a Day','1','" + EmployeeStringCode + "','" + EmployeeNumericCode + "',#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#1900-01-01#)";
                    eTime_ExecuteNonQuery(SQL);
                    objReader.Close();
                    objReader.Dispose();
                }
                try
                {
                    // The dbo. prefix makes SQL Server's missing-table message contain
                    // "'dbo.DeviceLogs_", which is the text the catch below looks for.
                    if (DatabaseType == "SQL Server")
                    {
                        DeviceLogs = "dbo.DeviceLogs_" + Convert.ToDateTime(objHashtable["LogDate"]).Month + "_" + Convert.ToDateTime(objHashtable["LogDate"]).Year;
                    }
                    else
                    {
                        DeviceLogs = "DeviceLogs_" + Convert.ToDateTime(objHashtable["LogDate"]).Month + "_" + Convert.ToDateTime(objHashtable["LogDate"]).Year;
                    }
                    // Duplicates are judged on UserId and LogDate only, not on DeviceId, matching
                    // the unique index the catch creates. The text goes through FilterCommand
                    // before it runs.
                    SQL = "Select count(*) from " + DeviceLogs + " where UserId='" + objHashtable["UserId"].ToString() + "' and LogDate=#" + objHashtable["LogDate"].ToString() + "#";
                    SQLCheck = FilterCommand(SQL);
                    Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));
                    // LastPing is stamped before the duplicate test is acted on, so a punch the
                    // device sends again still records contact from the device.
                    SQL = "Update Devices set LastPing=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                    eTime_ExecuteNonQuery(SQL);
                    // Only a new punch flags attendance for recalculation and is inserted. The
                    // whole hashtable goes to generateInsertCommand with the month table name.
                    if (Count == 0)
                    {
                        AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                        objAttendanceLogManagement.UpdateAttendanceEntryByEmployeeCodeInDevice(objHashtable["UserId"].ToString(), objHashtable["LogDate"].ToString(), 1);
                        SQL = generateInsertCommand(DeviceLogs, objHashtable);
                        eTime_ExecuteNonQuery(SQL);
                    }
                    // LastLogDownloadDate is set to this punch's time even for duplicates. After
                    // calls for 10:00 and then 09:00 the column holds 09:00, the last one
                    // processed, not the later time.
                    SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                    eTime_ExecuteNonQuery(SQL);
                }
                catch (Exception ex)
                {
                    // A missing month table is recognised only by the provider's message text
                    // together with DatabaseType. Any other error is rethrown with its message.
                    if (ex.Message.Contains("Invalid object name 'dbo.DeviceLogs_") && DatabaseType == "SQL Server")
                    {
                        // The SQL Server layout uses IDENTITY for DeviceLogId and declares no
                        // primary key.
                        SQL = "CREATE TABLE " + DeviceLogs + "(DeviceLogId int IDENTITY(1,1) NOT NULL,AttenndanceMarkingType varchar(50) Null,	DownloadDate datetime NOT NULL,DeviceId int NOT NULL,UserId varchar(50) NOT NULL,LogDate datetime NOT NULL,Direction varchar(10) NOT NULL,AttDirection varchar(10) NOT NULL,AlternateAttDirection varchar(10) NULL,StatusCode varchar(10) NULL,WorkCode varchar(10) NULL,Duration int NULL,Remarks varchar(500) NULL,SMSFlag int NULL,VerificationMode varchar(50) NULL,IsApproved int NULL,LogRecordLocation varchar(200) NULL,ManagerRemarks varchar(200) NULL,AttMarkAndroidIMEINo varchar(50) NULL)";
                        eTime_ExecuteNonQuery(SQL);
                        // Index names append the table name without dbo., so each month table gets
                        // its own index names.
                        SQL = "CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_" + DeviceLogs.Replace("dbo.", "") + " ON " + DeviceLogs + " (LogDate ASC,UserId ASC,DeviceId ASC) INCLUDE (AttDirection)";
                        eTime_ExecuteNonQuery(SQL);
                        // IGNORE_DUP_KEY = ON makes SQL Server drop a later insert of an existing
                        // UserId and LogDate with a warning instead of an error.
                        SQL = "CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_" + DeviceLogs.Replace("dbo.", "") + " ON " + DeviceLogs + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)";
                        eTime_ExecuteNonQuery(SQL);
                        // Once the table exists the punch is inserted and the download date
                        // updated. This path does not flag attendance for recalculation.
                        SQL = generateInsertCommand(DeviceLogs, objHashtable);
                        eTime_ExecuteNonQuery(SQL);
                        SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (ex.Message.Contains("cannot find the input table or query 'DeviceLogs_") && DatabaseType == "MS Access")
                    {
                        // The Access layout also has Lattitude and Longitude columns, and declares
                        // DeviceLogId as the primary key.
                        SQL = "CREATE TABLE " + DeviceLogs + " (DeviceLogId AUTOINCREMENT Not Null,AttenndanceMarkingType Text(50), DownloadDate Datetime, DeviceId Number, UserId Text(50) Not Null,LogDate Datetime Not Null,Direction Text(100),AlternateAttDirection Text(255),AttDirection Text(50),StatusCode Text(50),WorkCode Text(50),Duration Number,Remarks Text(255),SMSFlag YesNo,VerificationMode Text(50),IsApproved Number,LogRecordLocation Text(200) NULL,ManagerRemarks Text(200) NULL,AttMarkAndroidIMEINo Text(50) NULL,Lattitude Text(50),Longitude Text(50),Constraint " + DeviceLogs + "_PK Primary Key (DeviceLogId))";
                        eTime_ExecuteNonQuery(SQL);
                        // The unique index on UserId and LogDate makes Access reject a second
                        // punch for the same user and time.
                        SQL = "CREATE UNIQUE INDEX UIX_UserIdLogDate ON " + DeviceLogs + " (UserId ASC, LogDate ASC)";
                        eTime_ExecuteNonQuery(SQL);
                        SQL = generateInsertCommand(DeviceLogs, objHashtable);
                        eTime_ExecuteNonQuery(SQL);
                        SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if ((ex.Message.ToLower().Contains("does not exist")) && DatabaseType == "Oracle")
                    {
                        // Oracle DDL runs directly on objOleDbConnection rather than through the
                        // helpers, so the connection is opened first when it is closed or broken.
                        if (objOleDbConnection.State == System.Data.ConnectionState.Broken || objOleDbConnection.State == System.Data.ConnectionState.Closed)
                        {
                            objOleDbConnection.Open();
                        }
                        // The name is upper-cased before it is used in the table, constraint,
                        // trigger and index names built from it.
                        DeviceLogs = DeviceLogs.ToUpper();
                        SQL = "CREATE TABLE " + DeviceLogs + "(DEVICELOGID 	 NUMBER(10,0) NOT NULL ENABLE,ATTENNDANCEMARKINGTYPE VARCHAR2(50) NULL,	DOWNLOADDATE DATE NOT NULL ENABLE,DEVICEID NUMBER(10,0) NOT NULL ENABLE,USERID VARCHAR2(50) NOT NULL ENABLE,LOGDATE DATE NOT NULL ENABLE,DIRECTION VARCHAR2(10) NULL,ATTDIRECTION VARCHAR2(10) NULL,ALTERNATEATTDIRECTION VARCHAR2(20) NULL,STATUSCODE VARCHAR2(10) NULL,WORKCODE VARCHAR2(10) NULL,DURATION NUMBER(10,0)  NULL,REMARKS VARCHAR2(500) NULL,SMSFLAG NUMBER(10,0)  NULL,VERIFICATIONMODE VARCHAR2(50) NULL,ISAPPROVED NUMBER(10,0)  NULL,LOGRECORDLOCATION VARCHAR2(200) NULL,MANAGERREMARKS VARCHAR2(200) NULL,ATTMARKANDROIDIMEINO VARCHAR2(50) NULL,CONSTRAINT " + DeviceLogs + "_PK PRIMARY KEY(DEVICELOGID))";

                        OleDbCommand OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        // The trigger fills DEVICELOGID with MAX+1 when an insert leaves it null.
                        // With ids 1 to 5 stored the next is 6; in an empty table NVL turns the
                        // missing maximum into 0, giving 1.
                        SQL = "CREATE OR REPLACE TRIGGER  TGR_" + DeviceLogs + "  BEFORE insert on " + DeviceLogs + " for each row  WHEN (new.DEVICELOGID IS NULL) begin SELECT (SELECT NVL(MAX(DEVICELOGID),0)+1  FROM " + DeviceLogs + ") INTO :new.DEVICELOGID FROM   dual; end;";

                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        // The trigger is enabled explicitly after it is created.
                        SQL = "ALTER TRIGGER TGR_" + DeviceLogs + " ENABLE";
                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        // The unique index on USERID and LOGDATE holds the same
                        // one-punch-per-user-and-time rule as the other databases.
                        SQL = "create unique index UIDX_" + DeviceLogs + " ON " + DeviceLogs + "(USERID,LOGDATE)";
                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                    }
                    else
                        throw new Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including ones from employee creation, leaves the method as a
                // plain Exception with the original message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// To Adding the Exsisting DB
        /// </summary>
        /// <param name="objHashtable"></param>
        public void AddDeviceLogs(Hashtable objHashtable, bool IsCreateEmployee = true)
        {
            // Same flow as the overload taking a download count, with three differences: creating
            // an employee can be switched off, LastPing is not touched, and LastLogDownloadDate
            // changes only when the punch is new.
            try
            {
                string SQL = string.Empty;
                string DeviceLogs = "";
                string SQLCheck = "Select count(*) from Employees where EmployeeCodeInDevice='" + objHashtable["UserId"] + "' and RecordStatus=1";
                int Count = 0;

                Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));
                if (Count == 0)
                {
                    // With IsCreateEmployee false, a punch from an unknown code is still stored,
                    // just without an Employees row or leave balances.
                    if (IsCreateEmployee)
                    {
                        //break the employee code into string and number
                        string EmployeeStringCode = string.Empty;
                        string EmployeeNumericCode = "0";
                        // The code is split into text and number parts as in the other overload
                        // before the placeholder is inserted.
                        CommonFunction.BreakStringIntoStringandNumber(objHashtable["UserId"].ToString(), ref EmployeeStringCode, ref EmployeeNumericCode);

                        SQL = "Insert into Employees(Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade,EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB,Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,StringCode,NumericCode) Values('',1,1,1,'Working','',#1900-01-01#,'','','" + objHashtable["UserId"].ToString() + "',#3000-01-01#,#1900-01-01#,'Male','','','','" + objHashtable["UserId"].ToString() + "','','" + String.Empty + "',#1900-01-01#,'','" + objHashtable["UserId"].ToString() + "','Permanent','',0,0,-1,'','','Single Shift in a Day','1','" + EmployeeStringCode + "','" + EmployeeNumericCode + "')";
                        eTime_ExecuteNonQuery(SQL);

                        SQLCheck = "Select CategoryId,EmployeeId,Gender,DOJ,DOC from Employees where EmployeeCode='" + objHashtable["UserId"] + "'";
                        OleDbDataReader objReader = eTime_ExecuteReader(SQLCheck);
                        objReader.Read();
                        // Seeds leave balances from the row just read, while the reader stays open
                        // for the audit insert below.
                        AddEmployeeLeaveSummary(objReader["CategoryId"].ToString(), objReader["EmployeeId"].ToString(), objReader["Gender"].ToString(), objReader["DOJ"].ToString(), objReader["DOC"].ToString());

                        // This audit row carries the EmployeeId read back above, which is why the
                        // reader is closed only after this insert.
                        SQL = "Insert into EmployeesAudit(EmployeeId,Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade,EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB,Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,StringCode,NumericCode,LastUpdatedOn,EffectiveFrom) Values(" + objReader["EmployeeId"].ToString() + ",'',1,1,1,'Working','',#1900-01-01#,'','','" + objHashtable["UserId"].ToString() + "',#3000-01-01#,#1900-01-01#,'Male','','','','" + objHashtable["UserId"].ToString() + "','','" + String.Empty + "',#1900-01-01#,'','" + objHashtable["UserId"].ToString() + "','Permanent','',0,0,-1,'','','Single Shift in a Day','1','" + EmployeeStringCode + "','" + EmployeeNumericCode + "',#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,#1900-01-01#)";
                        eTime_ExecuteNonQuery(SQL);
                        objReader.Close();
                        objReader.Dispose();
                    }
                }
                try
                {
                    if (DatabaseType == "SQL Server")
                    {
                        DeviceLogs = "dbo.DeviceLogs_" + Convert.ToDateTime(objHashtable["LogDate"]).Month + "_" + Convert.ToDateTime(objHashtable["LogDate"]).Year;
                    }
                    else
                    {
                        DeviceLogs = "DeviceLogs_" + Convert.ToDateTime(objHashtable["LogDate"]).Month + "_" + Convert.ToDateTime(objHashtable["LogDate"]).Year;
                    }
                    // Duplicate test on UserId and LogDate, run through FilterCommand as in the
                    // other overload.
                    SQL = "Select count(*) from " + DeviceLogs + " where UserId='" + objHashtable["UserId"].ToString() + "' and LogDate=#" + objHashtable["LogDate"].ToString() + "#";
                    SQLCheck = FilterCommand(SQL);
                    Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));
                    // Only a new punch flags attendance, is inserted and moves
                    // LastLogDownloadDate; a duplicate changes nothing at all.
                    if (Count == 0)
                    {
                        AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                        objAttendanceLogManagement.UpdateAttendanceEntryByEmployeeCodeInDevice(objHashtable["UserId"].ToString(), objHashtable["LogDate"].ToString(), 1);
                        SQL = generateInsertCommand(DeviceLogs, objHashtable);
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                        eTime_ExecuteNonQuery(SQL);



                    }
                }
                catch (Exception ex)
                {

                    // The missing-table branches create the table and indexes as in the other
                    // overload, then insert and set the download date.
                    if (ex.Message.Contains("Invalid object name 'dbo.DeviceLogs_") && DatabaseType == "SQL Server")
                    {
                        SQL = "CREATE TABLE " + DeviceLogs + "(DeviceLogId int IDENTITY(1,1) NOT NULL,AttenndanceMarkingType varchar(50) Null,	DownloadDate datetime NOT NULL,DeviceId int NOT NULL,UserId varchar(50) NOT NULL,LogDate datetime NOT NULL,Direction varchar(10) NOT NULL,AttDirection varchar(10) NOT NULL,AlternateAttDirection varchar(10) NULL,StatusCode varchar(10) NULL,WorkCode varchar(10) NULL,Duration int NULL,Remarks varchar(500) NULL,SMSFlag int NULL,VerificationMode varchar(50) NULL,IsApproved int NULL,LogRecordLocation varchar(200) NULL,ManagerRemarks varchar(200) NULL,AttMarkAndroidIMEINo varchar(50) NULL)";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_" + DeviceLogs.Replace("dbo.", "") + " ON " + DeviceLogs + " (LogDate ASC,UserId ASC,DeviceId ASC) INCLUDE (AttDirection)";
                        eTime_ExecuteNonQuery(SQL);


                        SQL = "CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_" + DeviceLogs.Replace("dbo.", "") + " ON " + DeviceLogs + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = generateInsertCommand(DeviceLogs, objHashtable);
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (ex.Message.Contains("cannot find the input table or query 'DeviceLogs_") && DatabaseType == "MS Access")
                    {
                        SQL = "CREATE TABLE " + DeviceLogs + " (DeviceLogId AUTOINCREMENT Not Null,AttenndanceMarkingType Text(50), DownloadDate Datetime, DeviceId Number, UserId Text(50) Not Null,LogDate Datetime Not Null,Direction Text(100),AlternateAttDirection Text(255),AttDirection Text(50),StatusCode Text(50),WorkCode Text(50),Duration Number,Remarks Text(255),SMSFlag YesNo,VerificationMode Text(50),IsApproved Number,LogRecordLocation Text(200) NULL,ManagerRemarks Text(200) NULL,AttMarkAndroidIMEINo Text(50) NULL,Lattitude Text(50),Longitude Text(50),Constraint " + DeviceLogs + "_PK Primary Key (DeviceLogId))";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "CREATE UNIQUE INDEX UIX_UserIdLogDate ON " + DeviceLogs + " (UserId ASC, LogDate ASC)";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = generateInsertCommand(DeviceLogs, objHashtable);
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if ((ex.Message.ToLower().Contains("does not exist")) && DatabaseType == "Oracle")
                    {
                        // As in the other overload, the connection is reopened when closed or
                        // broken, and the Oracle objects are created with the upper-cased name.
                        if (objOleDbConnection.State == System.Data.ConnectionState.Broken || objOleDbConnection.State == System.Data.ConnectionState.Closed)
                        {
                            objOleDbConnection.Open();
                        }
                        DeviceLogs = DeviceLogs.ToUpper();
                        SQL = "CREATE TABLE " + DeviceLogs + "(DEVICELOGID 	 NUMBER(10,0) NOT NULL ENABLE,ATTENNDANCEMARKINGTYPE VARCHAR2(50) Null,	DOWNLOADDATE DATE NOT NULL ENABLE,DEVICEID NUMBER(10,0) NOT NULL ENABLE,USERID VARCHAR2(50) NOT NULL ENABLE,LOGDATE DATE NOT NULL ENABLE,DIRECTION VARCHAR2(10) NULL,ATTDIRECTION VARCHAR2(10) NULL,ALTERNATEATTDIRECTION VARCHAR2(20) NULL,STATUSCODE VARCHAR2(10) NULL,WORKCODE VARCHAR2(10) NULL,DURATION NUMBER(10,0)  NULL,REMARKS VARCHAR2(500) NULL,SMSFLAG NUMBER(10,0)  NULL,VERIFICATIONMODE VARCHAR2(50) NULL,ISAPPROVED NUMBER(10,0)  NULL,LOGRECORDLOCATION VARCHAR2(200) NULL,MANAGERREMARKS VARCHAR2(200) NULL,ATTMARKANDROIDIMEINO VARCHAR2(50) NULL,CONSTRAINT " + DeviceLogs + "_PK PRIMARY KEY(DEVICELOGID))";

                        OleDbCommand OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        SQL = "CREATE OR REPLACE TRIGGER  TGR_" + DeviceLogs + "  BEFORE insert on " + DeviceLogs + " for each row  WHEN (new.DEVICELOGID IS NULL) begin SELECT (SELECT NVL(MAX(DEVICELOGID),0)+1  FROM " + DeviceLogs + ") INTO :new.DEVICELOGID FROM   dual; end;";

                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        SQL = "ALTER TRIGGER TGR_" + DeviceLogs + " ENABLE";
                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        SQL = "create unique index UIDX_" + DeviceLogs + " ON " + DeviceLogs + "(USERID,LOGDATE)";
                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                    }
                    else
                        throw new Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // A failure whose message mentions IsProrated is handled by adding that column to
                // LeaveTypes with the Access Number type. The method then returns without further
                // work for this call.
                if (ex.Message.Contains("IsProrated"))
                {
                    string SQL = "ALTER TABLE LeaveTypes ADD IsProrated Number";
                    eTime_ExecuteNonQuery(SQL);
                    return;
                }
                else
                    throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Stores a manually entered punch, refusing dates whose attendance is locked. Returns an
        /// error message, or an empty string when the punch is stored or already present.
        /// </summary>
        public string AddDeviceLogsManualEantry(Hashtable objHashtable)
        {
            try
            {
                string SQL = string.Empty;
                string DeviceLogs = "";
                string SQLCheck = "Select count(*) from Employees where EmployeeCodeInDevice='" + objHashtable["UserId"] + "' and RecordStatus=1";
                int Count = 0;

                try
                {
                    // The month table is derived from LogDate the same way as in AddDeviceLogs,
                    // with dbo. on SQL Server so the catch can recognise a missing table.
                    if (DatabaseType == "SQL Server")
                    {
                        DeviceLogs = "dbo.DeviceLogs_" + Convert.ToDateTime(objHashtable["LogDate"]).Month + "_" + Convert.ToDateTime(objHashtable["LogDate"]).Year;
                    }
                    else
                    {
                        DeviceLogs = "DeviceLogs_" + Convert.ToDateTime(objHashtable["LogDate"]).Month + "_" + Convert.ToDateTime(objHashtable["LogDate"]).Year;
                    }
                    // The existing-punch test uses UserId and LogDate and goes through
                    // FilterCommand before it runs.
                    SQL = "Select count(*) from " + DeviceLogs + " where UserId='" + objHashtable["UserId"].ToString() + "' and LogDate=#" + objHashtable["LogDate"].ToString() + "#";
                    SQLCheck = FilterCommand(SQL);
                    Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));
                    if (Count == 0)
                    {
                        AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                        // Attendance is flagged before the lock test, so an entry refused for a
                        // locked date still marks that day for recalculation.
                        objAttendanceLogManagement.UpdateAttendanceEntryByEmployeeCodeInDevice(objHashtable["UserId"].ToString(), objHashtable["LogDate"].ToString(), 1);

                        //no manual punch is created for a locked date
                        pelteLin_Library.Data_Access_Layler.AttMonthDAL objAttMonthManagement = new AttMonthDAL();
                        // The same LogDate is passed as both ends of the range, so only that day's
                        // lock status is checked.
                        bool Xstatus = objAttMonthManagement.IsAttendanceLocked(objHashtable["LogDate"].ToString(), objHashtable["LogDate"].ToString());
                        if (Xstatus == true)
                        {
                            // A locked date returns this message; every other outcome reaches the
                            // empty-string return at the end, which callers can test for success.
                            return "Attendance has been locked for the given date range.";
                        }
                        else
                        {
                            // The punch is inserted and the device's LastLogDownloadDate moved to
                            // this punch's time.
                            SQL = generateInsertCommand(DeviceLogs, objHashtable);
                            eTime_ExecuteNonQuery(SQL);
                            SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                            eTime_ExecuteNonQuery(SQL);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // When the month table is missing, the catch creates it with its indexes and
                    // inserts the punch there; the lock test above is not reached on this path.
                    if (ex.Message.Contains("Invalid object name 'dbo.DeviceLogs_") && DatabaseType == "SQL Server")
                    {
                        SQL = "CREATE TABLE " + DeviceLogs + "(DeviceLogId int IDENTITY(1,1) NOT NULL,AttenndanceMarkingType varchar(50) Null,	DownloadDate datetime NOT NULL,DeviceId int NOT NULL,UserId varchar(50) NOT NULL,LogDate datetime NOT NULL,Direction varchar(10) NOT NULL,AttDirection varchar(10) NOT NULL,AlternateAttDirection varchar(10) NULL,StatusCode varchar(10) NULL,WorkCode varchar(10) NULL,Duration int NULL,Remarks varchar(500) NULL,SMSFlag int NULL,VerificationMode varchar(50) NULL,IsApproved int NULL,LogRecordLocation varchar(200) NULL,ManagerRemarks varchar(200) NULL,AttMarkAndroidIMEINo varchar(50) NULL)";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_" + DeviceLogs.Replace("dbo.", "") + " ON " + DeviceLogs + " (LogDate ASC,UserId ASC,DeviceId ASC) INCLUDE (AttDirection)";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_" + DeviceLogs.Replace("dbo.", "") + " ON " + DeviceLogs + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = generateInsertCommand(DeviceLogs, objHashtable);
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (ex.Message.Contains("cannot find the input table or query 'DeviceLogs_") && DatabaseType == "MS Access")
                    {
                        SQL = "CREATE TABLE " + DeviceLogs + " (DeviceLogId AUTOINCREMENT Not Null,AttenndanceMarkingType Text(50), DownloadDate Datetime, DeviceId Number, UserId Text(50) Not Null,LogDate Datetime Not Null,Direction Text(100),AlternateAttDirection Text(255),AttDirection Text(50),StatusCode Text(50),WorkCode Text(50),Duration Number,Remarks Text(255),SMSFlag YesNo,VerificationMode Text(50),IsApproved Number,LogRecordLocation Text(200) NULL,ManagerRemarks Text(200) NULL,AttMarkAndroidIMEINo Text(50) NULL,Lattitude Text(50),Longitude Text(50),Constraint " + DeviceLogs + "_PK Primary Key (DeviceLogId))";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "CREATE UNIQUE INDEX UIX_UserIdLogDate ON " + DeviceLogs + " (UserId ASC, LogDate ASC)";
                        eTime_ExecuteNonQuery(SQL);

                        SQL = generateInsertCommand(DeviceLogs, objHashtable);
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "Update Devices set LastLogDownloadDate=#" + objHashtable["LogDate"].ToString() + "# where DeviceId=" + objHashtable["DeviceId"].ToString();
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if ((ex.Message.ToLower().Contains("does not exist")) && DatabaseType == "Oracle")
                    {
                        // Oracle handling matches AddDeviceLogs: reopen the connection if needed,
                        // then create the table, the MAX+1 trigger and the unique index.
                        if (objOleDbConnection.State == System.Data.ConnectionState.Broken || objOleDbConnection.State == System.Data.ConnectionState.Closed)
                        {
                            objOleDbConnection.Open();
                        }
                        DeviceLogs = DeviceLogs.ToUpper();
                        SQL = "CREATE TABLE " + DeviceLogs + "(DEVICELOGID 	 NUMBER(10,0) NOT NULL ENABLE,ATTENNDANCEMARKINGTYPE VARCHAR2(50) Null,	DOWNLOADDATE DATE NOT NULL ENABLE,DEVICEID NUMBER(10,0) NOT NULL ENABLE,USERID VARCHAR2(50) NOT NULL ENABLE,LOGDATE DATE NOT NULL ENABLE,DIRECTION VARCHAR2(10) NULL,ATTDIRECTION VARCHAR2(10) NULL,ALTERNATEATTDIRECTION VARCHAR2(20) NULL,STATUSCODE VARCHAR2(10) NULL,WORKCODE VARCHAR2(10) NULL,DURATION NUMBER(10,0)  NULL,REMARKS VARCHAR2(500) NULL,SMSFLAG NUMBER(10,0)  NULL,VERIFICATIONMODE VARCHAR2(50) NULL,ISAPPROVED NUMBER(10,0)  NULL,LOGRECORDLOCATION VARCHAR2(200) NULL,MANAGERREMARKS VARCHAR2(200) NULL,ATTMARKANDROIDIMEINO VARCHAR2(50) NULL,CONSTRAINT " + DeviceLogs + "_PK PRIMARY KEY(DEVICELOGID))";

                        OleDbCommand OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        SQL = "CREATE OR REPLACE TRIGGER  TGR_" + DeviceLogs + "  BEFORE insert on " + DeviceLogs + " for each row  WHEN (new.DEVICELOGID IS NULL) begin SELECT (SELECT NVL(MAX(DEVICELOGID),0)+1  FROM " + DeviceLogs + ") INTO :new.DEVICELOGID FROM   dual; end;";

                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        SQL = "ALTER TRIGGER TGR_" + DeviceLogs + " ENABLE";
                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                        SQL = "create unique index UIDX_" + DeviceLogs + " ON " + DeviceLogs + "(USERID,LOGDATE)";
                        OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        OleDbCommand.ExecuteNonQuery();

                    }
                    else
                        throw new Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Failures other than the recognised missing-table cases come out as a plain
                // Exception with the original message.
                throw new Exception(ex.Message);
            }

            return "";
        }

        /// <summary>
        /// Writes a punch to its month table only. There is no employee creation, LastPing or
        /// LastLogDownloadDate change, and no handling for a missing Access table.
        /// </summary>
        public void AddESSDeviceLogs(Hashtable objHashtable)
        {
            string SQL = string.Empty;
            int Count = 0;
            //create a new table for a month;
            string DeviceLogs = "";
            try
            {
                if (DatabaseType == "SQL Server")
                {
                    DeviceLogs = "dbo.DeviceLogs_" + Convert.ToDateTime(objHashtable["LogDate"]).Month + "_" + Convert.ToDateTime(objHashtable["LogDate"]).Year;
                }
                else
                {
                    DeviceLogs = "DeviceLogs_" + Convert.ToDateTime(objHashtable["LogDate"]).Month + "_" + Convert.ToDateTime(objHashtable["LogDate"]).Year;
                }
                // Duplicate test on UserId and LogDate, as in the other writers.
                SQL = "Select count(*) from " + DeviceLogs + " where UserId='" + objHashtable["UserId"].ToString() + "' and LogDate=#" + objHashtable["LogDate"].ToString() + "#";
                string SQLCheck = FilterCommand(SQL);
                Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));
                // Only a new punch flags attendance for recalculation and is inserted.
                if (Count == 0)
                {
                    AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                    objAttendanceLogManagement.UpdateAttendanceEntryByEmployeeCodeInDevice(objHashtable["UserId"].ToString(), objHashtable["LogDate"].ToString(), 1);
                    SQL = generateInsertCommand(DeviceLogs, objHashtable);
                    eTime_ExecuteNonQuery(SQL);
                }
            }
            catch (Exception ex)
            {
                // Errors that match neither branch end in this catch, since nothing here rethrows
                // them.
                if (ex.Message.Contains("Invalid object name 'dbo.DeviceLogs_") && DatabaseType == "SQL Server")
                {
                    SQL = "CREATE TABLE " + DeviceLogs + "(DeviceLogId int IDENTITY(1,1) NOT NULL,AttenndanceMarkingType varchar(50) Null,	DownloadDate datetime NOT NULL,DeviceId int NOT NULL,UserId varchar(50) NOT NULL,LogDate datetime NOT NULL,Direction varchar(10) NOT NULL,AttDirection varchar(10) NOT NULL,AlternateAttDirection varchar(10) NULL,StatusCode varchar(10) NULL,WorkCode varchar(10) NULL,Duration int NULL,Remarks varchar(500) NULL,SMSFlag int NULL,VerificationMode varchar(50) NULL,IsApproved int NULL,LogRecordLocation varchar(200) NULL,ManagerRemarks varchar(200) NULL,AttMarkAndroidIMEINo varchar(50) NULL)";
                    eTime_ExecuteNonQuery(SQL);

                    SQL = "CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_" + DeviceLogs.Replace("dbo.", "") + " ON " + DeviceLogs + " (LogDate ASC,UserId ASC,DeviceId ASC) INCLUDE (AttDirection)";
                    eTime_ExecuteNonQuery(SQL);

                    SQL = "CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_" + DeviceLogs.Replace("dbo.", "") + " ON " + DeviceLogs + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)";
                    eTime_ExecuteNonQuery(SQL);

                    // After creating the SQL Server table the punch is inserted; attendance is not
                    // flagged on this path.
                    SQL = generateInsertCommand(DeviceLogs, objHashtable);
                    eTime_ExecuteNonQuery(SQL);
                }
                else if ((ex.Message.ToLower().Contains("does not exist")) && DatabaseType == "Oracle")
                {
                    if (objOleDbConnection.State == System.Data.ConnectionState.Broken || objOleDbConnection.State == System.Data.ConnectionState.Closed)
                    {
                        objOleDbConnection.Open();
                    }
                    DeviceLogs = DeviceLogs.ToUpper();
                    // This Oracle layout makes DIRECTION, ATTDIRECTION and ALTERNATEATTDIRECTION
                    // NOT NULL, which is stricter than the Oracle tables AddDeviceLogs creates.
                    SQL = "CREATE TABLE " + DeviceLogs + "(DEVICELOGID 	 NUMBER(10,0) NOT NULL ENABLE,ATTENNDANCEMARKINGTYPE VARCHAR2(50) NULL,	DOWNLOADDATE DATE NOT NULL ENABLE,DEVICEID NUMBER(10,0) NOT NULL ENABLE,USERID VARCHAR2(50) NOT NULL ENABLE,LOGDATE DATE NOT NULL ENABLE,DIRECTION VARCHAR2(10) NOT NULL ENABLE,ATTDIRECTION VARCHAR2(10) NOT NULL ENABLE,ALTERNATEATTDIRECTION VARCHAR2(20) NOT NULL ENABLE,STATUSCODE VARCHAR2(10) NULL,WORKCODE VARCHAR2(10) NULL,DURATION NUMBER(10,0)  NULL,REMARKS VARCHAR2(500) NULL,SMSFLAG NUMBER(10,0)  NULL,VERIFICATIONMODE VARCHAR2(50) NULL,ISAPPROVED NUMBER(10,0)  NULL,LOGRECORDLOCATION VARCHAR2(200) NULL,MANAGERREMARKS VARCHAR2(200) NULL,ATTMARKANDROIDIMEINO VARCHAR2(50) NULL,CONSTRAINT " + DeviceLogs + "_PK PRIMARY KEY(DEVICELOGID))";

                    OleDbCommand OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                    OleDbCommand.ExecuteNonQuery();

                    SQL = "CREATE OR REPLACE TRIGGER  TGR_" + DeviceLogs + "  BEFORE insert on " + DeviceLogs + " for each row  WHEN (new.DEVICELOGID IS NULL) begin SELECT (SELECT NVL(MAX(DEVICELOGID),0)+1  FROM " + DeviceLogs + ") INTO :new.DEVICELOGID FROM   dual; end;";

                    OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                    OleDbCommand.ExecuteNonQuery();

                    SQL = "ALTER TRIGGER TGR_" + DeviceLogs + " ENABLE";
                    OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                    OleDbCommand.ExecuteNonQuery();

                    SQL = "create unique index UIDX_" + DeviceLogs + " ON " + DeviceLogs + "(USERID,LOGDATE)";
                    OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                    OleDbCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// To Update ESS Device Logs Check Box
        /// </summary>
        /// <param name="objHashtable"></param>
        public void UpdateESSDeviceLogs(string UserId, string LogDate, string IsApproved)
        {
            string SQL = string.Empty;
            //create a new table for a month;
            string DeviceLogs = "DeviceLogs_" + Convert.ToDateTime(LogDate).Month + "_" + Convert.ToDateTime(LogDate).Year;
            // Sets IsApproved on one punch identified by UserId and exact LogDate in its month
            // table, with no dbo. prefix. IsApproved is inserted unquoted, so it must be numeric
            // text such as "1".
            SQL = "Update " + DeviceLogs + " set IsApproved=" + IsApproved + " where UserId='" + UserId + "' and LogDate=#" + LogDate + "#";
            eTime_ExecuteNonQuery(SQL);

        }

        /// <summary>
        /// To Update Device Logs.
        /// </summary>
        /// <param name="objHashtable"></param>
        /// <returns></returns>
        public string UpdateDeviceLogs(Hashtable objHashtable, string FilterExpression)
        {
            string SQL = "";
            // Updates the single DeviceLogs table, not a month table; FilterExpression is raw SQL
            // supplied by the caller.
            SQL = generateUpdateCommand("DeviceLogs", objHashtable, FilterExpression);
            eTime_ExecuteNonQuery(SQL);
            return "Device Logs Updated Successfully.";
        }
        /// <summary>
        /// Update device employee code and timeoffice records in sync...
        /// </summary>
        /// <param name="objHashtable"></param>
        /// <returns></returns>
        public string UpdateDeviceLogs(Hashtable objHashtable, string EmployeeCodeInDevice, string NewLogDateTime, string OldLogDateTime)
        {
            // Moves a punch by deleting the row at the old time and inserting the hashtable as the
            // new row. A change of month therefore moves it between tables: 31 January 23:50 to 1
            // February 00:10 deletes from the January table and inserts into the February one.
            string DeviceLogTable = "";

            try
            {
                if (DatabaseType == "SQL Server")
                {
                    DeviceLogTable = "dbo." + "DeviceLogs_" + Convert.ToDateTime(OldLogDateTime).Month + "_" + Convert.ToDateTime(OldLogDateTime).Year;
                }
                else
                {
                    DeviceLogTable = "DeviceLogs_" + Convert.ToDateTime(OldLogDateTime).Month + "_" + Convert.ToDateTime(OldLogDateTime).Year;
                }

                // The old time is reformatted to yyyy-MM-dd HH:mm:ss so the delete matches the
                // stored value to the second.
                string SQL = "Delete from " + DeviceLogTable + " where UserId='" + EmployeeCodeInDevice + "' and LogDate=#" + Convert.ToDateTime(OldLogDateTime).ToString("yyyy-MM-dd HH:mm:ss") + "#";
                eTime_ExecuteNonQuery(SQL);

                // The insert table is rebuilt from the new time and has no dbo. prefix.
                DeviceLogTable = "DeviceLogs_" + Convert.ToDateTime(NewLogDateTime).Month.ToString() + "_" + Convert.ToDateTime(NewLogDateTime).Year.ToString();

                SQL = generateInsertCommand(DeviceLogTable, objHashtable);
                eTime_ExecuteNonQuery(SQL);
            }
            catch (Exception ex)
            {
                // The catch creates whichever table DeviceLogTable names when the failure happens
                // and inserts the hashtable there.
                if (ex.Message.Contains("Invalid object name 'dbo.DeviceLogs_") && DatabaseType == "SQL Server")
                {
                    // This SQL Server layout has no LogRecordLocation, ManagerRemarks or
                    // AttMarkAndroidIMEINo columns, unlike the tables created by the AddDeviceLogs
                    // methods.
                    string SQL = "CREATE TABLE " + DeviceLogTable + "(DeviceLogId int IDENTITY(1,1) NOT NULL,AttenndanceMarkingType varchar(50) Null,	DownloadDate datetime NOT NULL,DeviceId int NOT NULL,UserId varchar(50) NOT NULL,LogDate datetime NOT NULL,Direction varchar(10) NOT NULL,AttDirection varchar(10) NOT NULL,AlternateAttDirection varchar(10) NULL,StatusCode varchar(10) NULL,WorkCode varchar(10) NULL,Duration int NULL,Remarks varchar(500) NULL,SMSFlag int NULL,VerificationMode varchar(50) NULL,IsApproved int NULL)";
                    eTime_ExecuteNonQuery(SQL);

                    SQL = "CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_" + DeviceLogTable.Replace("dbo.", "") + " ON " + DeviceLogTable + " (LogDate ASC,UserId ASC,DeviceId ASC) INCLUDE (AttDirection)";
                    eTime_ExecuteNonQuery(SQL);

                    SQL = "CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_" + DeviceLogTable.Replace("dbo.", "") + " ON " + DeviceLogTable + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)";
                    eTime_ExecuteNonQuery(SQL);

                    SQL = generateInsertCommand(DeviceLogTable, objHashtable);
                    eTime_ExecuteNonQuery(SQL);
                }
                else if (ex.Message.Contains("cannot find the input table or query 'DeviceLogs_") && DatabaseType == "MS Access")
                {
                    // The Access layout here likewise omits the location, remarks, IMEI and
                    // coordinate columns.
                    string SQL = "CREATE TABLE " + DeviceLogTable + " (DeviceLogId AUTOINCREMENT Not Null,AttenndanceMarkingType Text(50), DownloadDate Datetime, DeviceId Number, UserId Text(50) Not Null,LogDate Datetime Not Null,Direction Text(100),AlternateAttDirection Text(255),AttDirection Text(50),StatusCode Text(50),WorkCode Text(50),Duration Number,Remarks Text(255),SMSFlag YesNo,VerificationMode Text(50),IsApproved Number,Constraint " + DeviceLogTable + "_PK Primary Key (DeviceLogId))";
                    eTime_ExecuteNonQuery(SQL);

                    SQL = "CREATE UNIQUE INDEX UIX_UserIdLogDate ON " + DeviceLogTable + " (UserId ASC, LogDate ASC)";
                    eTime_ExecuteNonQuery(SQL);

                    SQL = generateInsertCommand(DeviceLogTable, objHashtable);
                    eTime_ExecuteNonQuery(SQL);
                }
                else if ((ex.Message.ToLower().Contains("does not exist")) && DatabaseType == "Oracle")
                {
                    if (objOleDbConnection.State == System.Data.ConnectionState.Broken || objOleDbConnection.State == System.Data.ConnectionState.Closed)
                    {
                        objOleDbConnection.Open();
                    }
                    DeviceLogTable = DeviceLogTable.ToUpper();
                    string SQL = "CREATE TABLE " + DeviceLogTable + "(DEVICELOGID 	 NUMBER(10,0) NOT NULL ENABLE,ATTENNDANCEMARKINGTYPE VARCHAR2(50) NULL,	DOWNLOADDATE DATE NOT NULL ENABLE,DEVICEID NUMBER(10,0) NOT NULL ENABLE,USERID VARCHAR2(50) NOT NULL ENABLE,LOGDATE DATE NOT NULL ENABLE,DIRECTION VARCHAR2(10) NOT NULL ENABLE,ATTDIRECTION VARCHAR2(10) NOT NULL ENABLE,ALTERNATEATTDIRECTION VARCHAR2(20) NOT NULL ENABLE,STATUSCODE VARCHAR2(10) NULL,WORKCODE VARCHAR2(10) NULL,DURATION NUMBER(10,0)  NULL,REMARKS VARCHAR2(500) NULL,SMSFLAG NUMBER(10,0)  NULL,VERIFICATIONMODE VARCHAR2(50) NULL,ISAPPROVED NUMBER(10,0)  NULL,CONSTRAINT " + DeviceLogTable + "_PK PRIMARY KEY(DEVICELOGID))";

                    OleDbCommand OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                    OleDbCommand.ExecuteNonQuery();

                    SQL = "CREATE OR REPLACE TRIGGER  TGR_" + DeviceLogTable + "  BEFORE insert on " + DeviceLogTable + " for each row  WHEN (new.DEVICELOGID IS NULL) begin SELECT (SELECT NVL(MAX(DEVICELOGID),0)+1  FROM " + DeviceLogTable + ") INTO :new.DEVICELOGID FROM   dual; end;";

                    OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                    OleDbCommand.ExecuteNonQuery();

                    SQL = "ALTER TRIGGER TGR_" + DeviceLogTable + " ENABLE";
                    OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                    OleDbCommand.ExecuteNonQuery();

                    SQL = "create unique index UIDX_" + DeviceLogTable + " ON " + DeviceLogTable + "(USERID,LOGDATE)";
                    OleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                    OleDbCommand.ExecuteNonQuery();
                }
            }

            // The same success text is returned after a handled failure; an error matching no
            // branch is swallowed by the catch.
            return "Device Logs Updated Successfully.";

        }

        /// <summary>
        /// Update the log SMSFlag
        /// </summary>
        /// <param name="EmployeeCodeInDevice"></param>
        /// <param name="LogDateTime"></param>
        /// <param name="SMSFlag"></param>
        public void UpdateDeviceLogSMSFlag(string EmployeeCodeInDevice, string LogDateTime, string SMSFlag)
        {
            // LogDateTime is reparsed and reformatted once, so both updates compare the same
            // second-precision value.
            LogDateTime = Convert.ToDateTime(LogDateTime).ToString("yyyy-MM-dd HH:mm:ss");
            // The flag is written to the DeviceLogs table first; a failure here propagates to the
            // caller.
            string SQL = "Update DeviceLogs set SMSFlag=" + SMSFlag + " where UserId='" + EmployeeCodeInDevice + "' and LogDate=#" + LogDateTime + "#";
            eTime_ExecuteNonQuery(SQL);

            string DeviceLogsTable = "DeviceLogs_" + Convert.ToDateTime(LogDateTime).Month + "_" + Convert.ToDateTime(LogDateTime).Year;
            SQL = "Update " + DeviceLogsTable + " set SMSFlag=" + SMSFlag + " where UserId='" + EmployeeCodeInDevice + "' and LogDate=#" + Convert.ToDateTime(LogDateTime).ToString("yyyy-MM-dd HH:mm:ss") + "#";
            // The month-table update is attempted second, and any failure there, such as a missing
            // table, is ignored.
            try
            {
                eTime_ExecuteNonQuery(SQL);
            }
            catch (Exception)
            {
                //Table not found
            }

        }
        /// <summary>
        /// Updates the attendance log SMS flag.
        /// </summary>
        /// <param name="AttendanceLogId">The attendance log id.</param>
        /// <param name="SMSFlag">The SMS flag.</param>
        public void UpdateAttendanceLogSMSFlag(string AttendanceLogId, string SMSFlag)
        {
            // Both values are inserted without quotes, so they must be numeric text.
            string SQL = "Update AttendanceLogs set SMSFlag=" + SMSFlag + " where AttendanceLogId=" + AttendanceLogId;
            eTime_ExecuteNonQuery(SQL);


        }
        /// <summary>
        /// Insert Employee No Punch Send Details
        /// </summary>
        /// <param name="EmployeeId"></param>
        /// <param name="LogDate"></param>
        /// <param name="SMSFlag"></param>
        public void InsertEmployeeNoPunchSMSDetails(string EmployeeId, string LogDate, string SMSFlag)
        {
            // Delete followed by insert keeps one row per EmployeeId and LogDate. The delete uses
            // #date# delimiters, while the insert writes LogDate as quoted text.
            string SQL = "Delete From EmployeeNoPunchSMSDetails where EmployeeId=" + EmployeeId + " and LogDate =#" + LogDate + "#";
            eTime_ExecuteNonQuery(SQL);
            SQL = "insert into EmployeeNoPunchSMSDetails(EmployeeId,LogDate,SMSFlag) values(" + EmployeeId + ",'" + LogDate + "'," + SMSFlag + ")";
            eTime_ExecuteNonQuery(SQL);
        }
        /// <summary>
        /// Add Push Device Logs.
        /// </summary>
        /// <param name="objSQLStringBuilder"></param>
        /// <returns></returns>
        public bool AddPushDeviceLogs(StringBuilder objSQLStringBuilder, string LastLogDownloadDate, string DeviceId, string TransactionStamp)
        {

            // The whole batch runs on one new OleDbConnection opened here and closed after the
            // device row is updated at the end.
            string ConnectionString = GetConnectionstring();

            // The time part arrives with dashes; only the text after the first space is changed,
            // so "yyyy-MM-dd HH-mm-ss" becomes "yyyy-MM-dd HH:mm:ss". Text without a space makes
            // the index [1] throw.
            string S = LastLogDownloadDate.Split(' ')[0];
            LastLogDownloadDate = S + " " + LastLogDownloadDate.Split(' ')[1].Replace("-", ":");

            OleDbConnection objOleDbConnection = null;
            OleDbCommand objOleDbCommand = null;
            string SQL = "";

            objOleDbConnection = new OleDbConnection(ConnectionString);
            objOleDbConnection.Open();
            string strTemp = objSQLStringBuilder.ToString();
            // The batch holds one punch per line, split on \n. Lines that are empty or just "\r"
            // are skipped, but other lines keep a trailing \r on their last field, which only the
            // Oracle inserts strip.
            foreach (string strSQL in strTemp.Split('\n'))
            {
                if (!strSQL.Equals("\r") && !strSQL.Equals(""))
                {
                    // Fields by position, as used in the inserts below: 0 DeviceId, 1
                    // DownloadDate, 2 UserId, 3 LogDate, 4 Direction, 5 AttDirection, 6 WorkCode,
                    // 7 StatusCode and 8 VerificationMode. A line with fewer than nine fields
                    // throws.
                    string[] BreakStr = strSQL.Split(',');
                    string DeviceLogTable = "";
                    if (DatabaseType == "SQL Server")
                    {
                        // The month table is derived from field 3 parsed with the current culture.
                        DeviceLogTable = "dbo." + "DeviceLogs_" + Convert.ToDateTime(BreakStr[3]).Month + "_" + Convert.ToDateTime(BreakStr[3]).Year;
                    }
                    else
                    {
                        DeviceLogTable = "DeviceLogs_" + Convert.ToDateTime(BreakStr[3]).Month + "_" + Convert.ToDateTime(BreakStr[3]).Year;
                    }
                    SQL = "";

                    AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                    // Attendance is flagged for every line before the duplicate test, so a punch
                    // that is already stored still marks that day.
                    objAttendanceLogManagement.UpdateAttendanceEntryByEmployeeCodeInDevice(BreakStr[2], BreakStr[3], 1);

                    string strEmpId = "";
                    // '?' characters are removed from the code only for the employee lookup and
                    // creation; the punch is stored with the raw field 2.
                    string empCode = BreakStr[2].Replace("?", "");
                    string strSQL1 = "Select EmployeeId from Employees where EmployeeCodeInDevice='" + EscapeSqlText(empCode) + "' and RecordStatus=1";
                    objOleDbCommand = new OleDbCommand(strSQL1, objOleDbConnection);
                    object objScalar = objOleDbCommand.ExecuteScalar();
                    // A null scalar means no active employee has this code; a stored EmployeeId of
                    // 0 is treated the same way.
                    if (objScalar == null)
                    {
                        strEmpId = "0";
                    }
                    else
                    {
                        strEmpId = Convert.ToString(objScalar);
                    }
                    if (strEmpId == "0")
                    {
                        //break the employee code into string and number
                        string EmployeeStringCode = string.Empty;
                        string EmployeeNumericCode = "";
                        // An empty code skips the split and leaves NumericCode empty; a code that
                        // yields no numeric part gets "0".
                        if (empCode != "")
                        {
                            CommonFunction.BreakStringIntoStringandNumber(empCode, ref EmployeeStringCode, ref EmployeeNumericCode);
                            if (EmployeeNumericCode == "")
                            {
                                EmployeeNumericCode = "0";
                            }
                        }
                        // The template holds {0}, {1} and {2} placeholders that string.Format
                        // fills after the date delimiters are rewritten. EmployeeAddedFromService
                        // is set to 1, so AllotLeaveForEmployeeAddedFromService seeds this
                        // employee's leave later.
                        SQL = "Insert into Employees(StringCode,NumericCode,Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade,EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB,Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,EmployeeAddedFromService) Values('{0}','{1}','',1,1,1,'Working','',#1900-01-01#,'','','{2}',#3000-01-01#,#1900-01-01#,'Male','','','','{2}','','" + String.Empty + "',#1900-01-01#,'','{2}','Permanent','',0,0,-1,'','','Single Shift in a Day','1','1')";
                        // On SQL Server every # becomes a single quote; for other databases the
                        // sentinel dates are rewritten into To_Date calls.
                        if (DatabaseType == "SQL Server")
                        {
                            SQL = SQL.Replace("#", "'");
                        }
                        else
                        {
                            SQL = SQL.Replace(",#", ",To_Date('");
                            SQL = SQL.Replace("#,", "', 'YYYY-MM-DD')");
                        }
                        // {2} appears three times in the template, so the code fills
                        // EmployeeCodeInDevice, EmployeeName and EmployeeCode alike.
                        SQL = string.Format(SQL, EscapeSqlText(EmployeeStringCode), EscapeSqlText(EmployeeNumericCode), EscapeSqlText(empCode));
                        //add new employee details to employees table.
                        objOleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                        objOleDbCommand.ExecuteNonQuery();
                        objOleDbCommand.Dispose();
                    }

                    // SQL Server tests for the punch and inserts it in one IF NOT EXISTS batch,
                    // one round trip per line, and stores IsApproved as '1'.
                    if (DatabaseType == "SQL Server")
                    {
                        try
                        {

                            SQL = "if not exists(select 1 from " + DeviceLogTable + " where UserId='" + EscapeSqlText(BreakStr[2]) + "' and LogDate='" + EscapeSqlText(BreakStr[3]) + "') begin INSERT INTO " + DeviceLogTable + " (DeviceId, DownloadDate,UserId,LogDate,Direction,AttDirection,WorkCode,StatusCode,VerificationMode,IsApproved)";
                            SQL = SQL + " values( '" + EscapeSqlText(BreakStr[0]) + "','" + EscapeSqlText(BreakStr[1]) + "','" + EscapeSqlText(BreakStr[2]) + "','" + EscapeSqlText(BreakStr[3]) + "','" + EscapeSqlText(BreakStr[4]) + "','" + EscapeSqlText(BreakStr[5].Trim()) + "','" + EscapeSqlText(BreakStr[6]) + "','" + EscapeSqlText(BreakStr[7]) + "','" + EscapeSqlText(BreakStr[8]) + "','1' ); end";
                            objOleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                            objOleDbCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // For a missing month table the table and both indexes are created,
                            // then the same batch still held in SQL is run again.
                            if (ex.Message.Contains("Invalid object name 'dbo.DeviceLogs_") && DatabaseType == "SQL Server")
                            {
                                string SQLCreate = "CREATE TABLE " + DeviceLogTable + "(DeviceLogId int IDENTITY(1,1) NOT NULL,AttenndanceMarkingType varchar(50) Null,	DownloadDate datetime NOT NULL,DeviceId int NOT NULL,UserId varchar(50) NOT NULL,LogDate datetime NOT NULL,Direction varchar(10) NOT NULL,AttDirection varchar(10) NOT NULL,AlternateAttDirection varchar(10) NULL,StatusCode varchar(10) NULL,WorkCode varchar(10) NULL,Duration int NULL,Remarks varchar(500) NULL,SMSFlag int NULL,VerificationMode varchar(50) NULL,IsApproved int NULL,LogRecordLocation varchar(500) NULL,ManagerRemarks varchar(200) NULL,AttMarkAndroidIMEINo varchar(50) NULL,Lattitude varchar(50) NULL,Longitude varchar(50) NULL)";
                                objOleDbCommand = new OleDbCommand(SQLCreate, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();
                                SQLCreate = "CREATE NONCLUSTERED INDEX IX_LogDate_UserId_DeviceId_" + DeviceLogTable.Replace("dbo.", "") + " ON " + DeviceLogTable + " (LogDate ASC,UserId ASC,DeviceId ASC) INCLUDE (AttDirection)";
                                objOleDbCommand = new OleDbCommand(SQLCreate, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();
                                SQLCreate = "CREATE UNIQUE NONCLUSTERED INDEX IX_UserIdLogDate_" + DeviceLogTable.Replace("dbo.", "") + " ON " + DeviceLogTable + " (UserId ASC,LogDate ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = ON, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)";
                                objOleDbCommand = new OleDbCommand(SQLCreate, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();
                                objOleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();
                            }
                            else
                                throw new Exception(ex.Message);
                        }
                    }
                    else
                    {
                        // Every database other than SQL Server takes this branch, which uses
                        // Oracle To_Date syntax for both dates.
                        try
                        {
                            SQL = "select count(*) from " + DeviceLogTable + " where userid='" + EscapeSqlText(BreakStr[2]) + "' and logdate=To_Date('" + EscapeSqlText(BreakStr[3]) + "', 'YYYY-MM-DD HH24:MI:SS')";
                            objOleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                            Int64 nLogCount = Convert.ToInt64(objOleDbCommand.ExecuteScalar());
                            if (nLogCount == 0)
                            {
                                // AlternateAttDirection is stored as a single space, and
                                // LogRecordLocation, Lattitude and Longitude as empty text.
                                SQL = "INSERT INTO " + DeviceLogTable + " (DeviceId, DownloadDate,UserId,LogDate,Direction,AttDirection,alternateattdirection,WorkCode,StatusCode,VerificationMode,IsApproved,LogRecordLocation,Lattitude,Longitude)";
                                SQL = SQL + " values( '" + EscapeSqlText(BreakStr[0]) + "',To_Date('" + EscapeSqlText(BreakStr[1]) + "', 'YYYY-MM-DD HH24:MI:SS'),'" + EscapeSqlText(BreakStr[2]) + "',To_Date('" + EscapeSqlText(BreakStr[3]) + "', 'YYYY-MM-DD HH24:MI:SS'),'" + EscapeSqlText(BreakStr[4]) + "','" + EscapeSqlText(BreakStr[5]) + "',' ','" + EscapeSqlText(BreakStr[6]) + "','" + EscapeSqlText(BreakStr[7]) + "','" + EscapeSqlText(BreakStr[8].Replace("\r", "")) + "',1,'','','' )";
                                objOleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            // On a missing Oracle table, the table, the MAX+1 trigger and a
                            // non-unique UIDX_ index are created. SQL still holds the count query,
                            // which is run again before inserting.
                            if ((ex.Message.Contains("does not exist")) && DatabaseType == "Oracle")
                            {
                                if (objOleDbConnection.State == System.Data.ConnectionState.Broken || objOleDbConnection.State == System.Data.ConnectionState.Closed)
                                {
                                    objOleDbConnection.Open();
                                }
                                DeviceLogTable = DeviceLogTable.ToUpper();
                                string SQLCreate = "CREATE TABLE " + DeviceLogTable + "(DEVICELOGID 	 NUMBER(10,0) NOT NULL ENABLE,ATTENNDANCEMARKINGTYPE VARCHAR2(50) NULL,	DOWNLOADDATE DATE NOT NULL ENABLE,DEVICEID NUMBER(10,0) NOT NULL ENABLE,USERID VARCHAR2(50) NOT NULL ENABLE,LOGDATE DATE NOT NULL ENABLE,DIRECTION VARCHAR2(10) NOT NULL ENABLE,ATTDIRECTION VARCHAR2(10) NOT NULL ENABLE,ALTERNATEATTDIRECTION VARCHAR2(20) NOT NULL ENABLE,STATUSCODE VARCHAR2(10) NULL,WORKCODE VARCHAR2(10) NULL,DURATION NUMBER(10,0)  NULL,REMARKS VARCHAR2(500) NULL,SMSFLAG NUMBER(10,0)  NULL,VERIFICATIONMODE VARCHAR2(50) NULL,LOGRECORDLOCATION VARCHAR2(500) NULL,ISAPPROVED NUMBER(10,0)  NULL,MANAGERREMARKS VARCHAR2(200) NULL,ATTMARKANDROIDIMEINO VARCHAR2(50) NULL,LATTITUDE VARCHAR2(50) NULL,LONGITUDE VARCHAR2(50) NULL,CONSTRAINT " + DeviceLogTable + "_PK PRIMARY KEY(DEVICELOGID))";
                                objOleDbCommand = new OleDbCommand(SQLCreate, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();
                                SQLCreate = "CREATE OR REPLACE TRIGGER  TGR_" + DeviceLogTable + "  BEFORE insert on " + DeviceLogTable + " for each row  WHEN (new.DEVICELOGID IS NULL) begin SELECT (SELECT NVL(MAX(DEVICELOGID),0)+1  FROM " + DeviceLogTable + ") INTO :new.DEVICELOGID FROM   dual; end;";
                                objOleDbCommand = new OleDbCommand(SQLCreate, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();
                                SQLCreate = "ALTER TRIGGER TGR_" + DeviceLogTable + " ENABLE";
                                objOleDbCommand = new OleDbCommand(SQLCreate, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();
                                SQLCreate = "create  index UIDX_" + DeviceLogTable + " ON " + DeviceLogTable + "(USERID,LOGDATE)";
                                objOleDbCommand = new OleDbCommand(SQLCreate, objOleDbConnection);
                                objOleDbCommand.ExecuteNonQuery();

                                objOleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                                Int64 nLogCount = Convert.ToInt64(objOleDbCommand.ExecuteScalar());
                                if (nLogCount == 0)
                                {
                                    // This insert leaves out LogRecordLocation and the coordinate
                                    // columns that the main Oracle insert sets to empty text.
                                    SQL = "INSERT INTO " + DeviceLogTable + " (DeviceId, DownloadDate,UserId,LogDate,Direction,AttDirection,alternateattdirection,WorkCode,StatusCode,VerificationMode,IsApproved)";
                                    SQL = SQL + " values( '" + EscapeSqlText(BreakStr[0]) + "',To_Date('" + EscapeSqlText(BreakStr[1]) + "', 'YYYY-MM-DD HH24:MI:SS'),'" + EscapeSqlText(BreakStr[2]) + "',To_Date('" + EscapeSqlText(BreakStr[3]) + "', 'YYYY-MM-DD HH24:MI:SS'),'" + EscapeSqlText(BreakStr[4]) + "','" + EscapeSqlText(BreakStr[5]) + "',' ','" + EscapeSqlText(BreakStr[6]) + "','" + EscapeSqlText(BreakStr[7]) + "','" + EscapeSqlText(BreakStr[8].Replace("\r", "")) + "',1 )";
                                    objOleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
                                    objOleDbCommand.ExecuteNonQuery();
                                }
                            }
                            else
                                throw new Exception(ex.Message);
                        }
                    }
                }
            }
            // After the batch, the device's LastLogDownloadDate and TransactionStamp are set from
            // the parameters rather than from the punches; DeviceId is inserted unquoted.
            if (DatabaseType == "SQL Server")
            {
                SQL = "Update Devices set LastLogDownloadDate='" + EscapeSqlText(LastLogDownloadDate) + "',TransactionStamp='" + EscapeSqlText(TransactionStamp) + "' where DeviceId=" + DeviceId;
            }
            else
            {
                SQL = "Update Devices set LastLogDownloadDate=To_Date('" + EscapeSqlText(LastLogDownloadDate) + "', 'YYYY-MM-DD HH24:MI:SS'),TransactionStamp='" + EscapeSqlText(TransactionStamp) + "' where DeviceId=" + DeviceId;
            }
            objOleDbCommand = new OleDbCommand(SQL, objOleDbConnection);
            objOleDbCommand.ExecuteNonQuery();
            objOleDbCommand.Dispose();
            objOleDbConnection.Close();
            // The only return value is true; failures leave the method as exceptions.
            return true;
        }

        /// <summary>
        /// Seeds leave balances for employees created with the EmployeeAddedFromService flag by
        /// AddPushDeviceLogs or AddEmployeeBioForWeb, then clears the flag.
        /// </summary>
        public void AllotLeaveForEmployeeAddedFromService()
        {
            string SQL = "Select EmployeeId,CategoryId,Gender from Employees where EmployeeAddedFromService=1";

            DataTable objDatatable = new DataTable();
            // Here eTime_FillDataTable receives a full SELECT with an empty filter, where other
            // callers pass a view name and a filter.
            eTime_FillDataTable(SQL, "", objDatatable);

            foreach (DataRow dr in objDatatable.Rows)
            {
                string EmployeeId = dr["EmployeeId"].ToString();
                // Sentinel join and confirmation dates are passed rather than the stored ones.
                // AddEmployeeLeaveSummary returns early for an employee who already has balances.
                AddEmployeeLeaveSummary(dr["CategoryId"].ToString(), EmployeeId, dr["Gender"].ToString(), "1900-01-01", "1900-01-01");
                string SQLUpdate = "Update Employees set  EmployeeAddedFromService=0 where EmployeeId=" + EmployeeId;
                // The flag is cleared per employee right after seeding, so a failure partway
                // through leaves the remaining employees flagged for the next run.
                eTime_ExecuteNonQuery(SQLUpdate);
            }
        }
        /// <summary>
        ///  To Get Device Id by device short name
        /// </summary>
        /// <param name="DeviceSName"></param>
        /// <returns></returns>
        public string GetDeviceIdByDeviceSName(string DeviceSName)
        {
            string SQL = string.Empty;
            string DeviceId = "";
            SQL = "select DeviceId from Devices where DeviceSName='" + EscapeSqlText(DeviceSName) + "'";
            // The id is returned as text; a NULL column gives "", and if the helper returns null
            // for an unknown name, ToString throws.
            DeviceId = eTime_ExecuteScalar(SQL).ToString();
            return DeviceId;
        }

        /// <summary>
        /// To Delete Device Logs
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="LogDate"></param>
        public void DeleteDeviceLogs(string UserId, DateTime LogDate)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // The day, as a date only, is flagged for recalculation before either delete runs.
            objAttendanceLogManagement.UpdateAttendanceEntryByEmployeeCodeInDevice(UserId, LogDate.ToString("yyyy-MM-dd"), 1);
            // The punch is removed from DeviceLogs first. A missing month table then makes the
            // second delete throw, after the first one has already taken effect.
            string SQL = "Delete from DeviceLogs where UserId='" + UserId + "' and LogDate=#" + LogDate.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            eTime_ExecuteNonQuery(SQL);
            string DeviceLogs = "DeviceLogs_" + LogDate.Month + "_" + LogDate.Year;
            SQL = "Delete from " + DeviceLogs + " where UserId='" + UserId + "' and LogDate=#" + LogDate.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            eTime_ExecuteNonQuery(SQL);
        }
        /// <summary>
        /// To Update Device TransactionStamp.
        /// </summary>
        /// <param name="SerialNumber"></param>
        /// <param name="TransactionStamp"></param>
        public void UpdatePushDeviceTransactionStamp(string SerialNumber, string TransactionStamp)
        {
            // Sets the push device's TransactionStamp by serial number, with both values escaped.
            string SQL = "update Devices set TransactionStamp='" + EscapeSqlText(TransactionStamp) + "' where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            eTime_ExecuteNonQuery(SQL);
        }

        /// <summary>
        /// Updates the device IP address.
        /// </summary>
        /// <param name="DeviceId">The device id.</param>
        /// <param name="IpAddress">The ip address.</param>
        public void UpdateDeviceIPAddress(string DeviceId, string IpAddress)
        {
            // The IP address is quoted but not escaped, and DeviceId is inserted as bare numeric
            // text.
            string SQL = "update Devices set IpAddress='" + IpAddress + "' where DeviceId=" + DeviceId;
            eTime_ExecuteNonQuery(SQL);
        }
        /// <summary>
        /// To Update Device Opstamp
        /// </summary>
        /// <param name="SerialNumber"></param>
        /// <param name="OPStamp"></param>
        public void UpdatePushDeviceOPStamp(string SerialNumber, string OPStamp)
        {
            // OpStamp is the column read as OpStamp by GetPushDeviceDetails; the serial selects
            // the row.
            string SQL = "update Devices set OpStamp='" + EscapeSqlText(OPStamp) + "' where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            eTime_ExecuteNonQuery(SQL);
        }
        /// <summary>
        /// To Update Operation Stamp Android Device.
        /// </summary>
        /// <param name="SerialNumber"></param>
        /// <param name="OperationStamp"></param>
        public void UpdatePushDeviceOPerationStampAndroidDevice(string SerialNumber, string OperationStamp)
        {
            // Writes operationStamp, a column separate from OpStamp, for the device with this
            // serial.
            string SQL = "update Devices set operationStamp='" + EscapeSqlText(OperationStamp) + "' where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            eTime_ExecuteNonQuery(SQL);
        }

        /// <summary>
        /// To delete device into DeviceLogs.
        /// </summary>
        /// <param name="FilterExpression"></param>
        /// <param name="DateTimeFromDate"></param>
        /// <param name="DateTimeToDate"></param>
        public void DeleteDeviceLogs(string FilterExpression, DateTime DateTimeFromDate, DateTime DateTimeToDate)
        {
            // FilterExpression is followed directly by "and" with no space, so it must end in a
            // space. The two dates are turned into text by DateTime.ToString with the current
            // culture.
            string SQL = "Delete from DeviceLogs where " + FilterExpression + "and LogDate between '" + DateTimeFromDate + "' and '" + DateTimeToDate + "'";
            eTime_ExecuteNonQuery(SQL);
            // Each month's statement is made by replacing every "DeviceLogs" in this text,
            // including any inside FilterExpression, with that month's table name.
            if (DateTimeFromDate.Year == DateTimeToDate.Year)
            {
                // For a range within one year, one pass runs per month from the start month to the
                // end month inclusive; March to May runs three passes. A failing month table is
                // skipped.
                for (; DateTimeFromDate.Month <= DateTimeToDate.Month && DateTimeFromDate.Year == DateTimeToDate.Year; DateTimeFromDate = DateTimeFromDate.AddMonths(1))
                {
                    AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                    // An empty employee code is passed, and only the date the loop has reached in
                    // each month is flagged.
                    objAttendanceLogManagement.UpdateAttendanceEntryByEmployeeCodeInDevice("", DateTimeFromDate.ToString("yyyy-MM-dd"), 1);
                    try
                    {
                        string DeviceLogsTable = "DeviceLogs_" + DateTimeFromDate.Month.ToString() + "_" + DateTimeFromDate.Year.ToString();
                        string SQLMonth = SQL.Replace("DeviceLogs", DeviceLogsTable);
                        eTime_ExecuteNonQuery(SQLMonth);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            else if (DateTimeToDate.Year > DateTimeFromDate.Year)
            {
                for (; DateTimeFromDate.Month >= DateTimeToDate.Month && DateTimeToDate.Year >= DateTimeFromDate.Year; DateTimeFromDate = DateTimeFromDate.AddMonths(1))
                {
                    AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                    objAttendanceLogManagement.UpdateAttendanceEntryByEmployeeCodeInDevice("", DateTimeFromDate.ToString("yyyy-MM-dd"), 1);
                    try
                    {
                        string DeviceLogsTable = "DeviceLogs_" + DateTimeFromDate.Month.ToString() + "_" + DateTimeFromDate.Year.ToString();
                        string SQLMonth = SQL.Replace("DeviceLogs", DeviceLogsTable);
                        eTime_ExecuteNonQuery(SQLMonth);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// To Add New Employee Bio.
        /// </summary>
        /// <param name="objHashtable"></param>
        /// <returns></returns>
        public void AddEmployeeBio(Hashtable objHashtable)
        {
            // Any BioId -1 row for the code is removed first. That is the BioId
            // AddEmployeeBioPasswordandCardDetails and AddEmployeeCardDetails give to rows holding
            // only a password or card.
            string SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + objHashtable["EmployeeCodeInDevice"].ToString() + "' and BioId=-1";
            eTime_ExecuteNonQuery(SQL);

            string SQLCheck = "Select count(*) from Employees where EmployeeCodeInDevice='" + objHashtable["EmployeeCodeInDevice"] + "' and RecordStatus=1";
            int Count = 0;
            Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));
            // With no active employee for the code, a placeholder is created, named after the code
            // when EmployeeName is blank.
            if (Count == 0)
            {
                if (objHashtable["EmployeeName"].ToString().Trim() == "")
                {
                    objHashtable["EmployeeName"] = objHashtable["EmployeeCodeInDevice"];
                }
                //break the employee code into string and number
                string EmployeeStringCode = string.Empty;
                string EmployeeNumericCode = "0";
                CommonFunction.BreakStringIntoStringandNumber(objHashtable["EmployeeCodeInDevice"].ToString(), ref EmployeeStringCode, ref EmployeeNumericCode);

                // NumericCode is inserted unquoted here, so it must be numeric text.
                SQL = "Insert into Employees(Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade,EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB,Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,StringCode,NumericCode) Values('',1,1,1,'Working','',#1900-01-01#,'','','" + objHashtable["EmployeeCodeInDevice"].ToString() + "',#3000-01-01#,#1900-01-01#,'Male','','','','" + objHashtable["EmployeeName"].ToString() + "','','" + String.Empty + "',#1900-01-01#,'','" + objHashtable["EmployeeCodeInDevice"].ToString() + "','Permanent','',0,0,-1,'','','Single Shift in a Day','1','" + EmployeeStringCode + "'," + EmployeeNumericCode + ")";
                eTime_ExecuteNonQuery(SQL);

                SQLCheck = "Select EmployeeId,CategoryId,Gender from Employees where EmployeeCode='" + objHashtable["EmployeeCodeInDevice"] + "'";
                OleDbDataReader objReader = eTime_ExecuteReader(SQLCheck);
                objReader.Read();

                // Leave is seeded with sentinel join and confirmation dates rather than the stored
                // ones.
                AddEmployeeLeaveSummary(objReader["CategoryId"].ToString(), objReader["EmployeeId"].ToString(), objReader["Gender"].ToString(), "1900-01-01", "1900-01-01");
                objReader.Close();
                objReader.Dispose();
            }

            // The row for this BioId is then replaced for the code, whatever device it came from,
            // so each code keeps one EmployeesBio row per BioId.
            string InnerSQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + objHashtable["EmployeeCodeInDevice"].ToString() + "' and BioId=" + objHashtable["BioId"].ToString();
            eTime_ExecuteNonQuery(InnerSQL);

            string strFPDescriptor = objHashtable["Bio"].ToString();

            // On Oracle a descriptor longer than 4000 characters, the VARCHAR2 limit, is written
            // to EmployeeFaceBio/<code>.txt under the application folder, and the column gets the
            // text "FaceBio" instead. If the file write fails, the full text stays in the
            // hashtable and is inserted as is.
            if (DatabaseType.ToLower() == "oracle" && strFPDescriptor.Length > 4000)
            {
                try
                {
                    File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "EmployeeFaceBio//" + objHashtable["EmployeeCodeInDevice"] + ".txt", strFPDescriptor);
                    objHashtable["Bio"] = "FaceBio";
                }
                catch (Exception)
                {
                }
            }

            SQL = generateInsertCommand("EmployeesBio", objHashtable);
            eTime_ExecuteNonQuery(SQL);
        }

        /// <summary>
        /// To Add New Employee Bio Web
        /// </summary>
        /// <param name="objHashtable"></param>
        /// <returns></returns>
        public void AddEmployeeBioForWeb(Hashtable objHashtable)
        {
            // Unlike AddEmployeeBio, the placeholder employee created here gets
            // EmployeeAddedFromService=1 and no leave seeding here;
            // AllotLeaveForEmployeeAddedFromService does that later.
            string SQLCheck = "Select count(*) from Employees where EmployeeCodeInDevice='" + objHashtable["EmployeeCodeInDevice"] + "' and RecordStatus=1";
            int Count = 0;
            Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));
            if (Count == 0)
            {
                if (objHashtable["EmployeeName"].ToString().Trim() == "")
                {
                    objHashtable["EmployeeName"] = objHashtable["EmployeeCodeInDevice"];
                }

                string EmployeeStringCode = string.Empty;
                string EmployeeNumericCode = "0";
                CommonFunction.BreakStringIntoStringandNumber(objHashtable["EmployeeCodeInDevice"].ToString(), ref EmployeeStringCode, ref EmployeeNumericCode);

                string   SQL = "Insert into Employees(Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade,EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB,Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,StringCode,NumericCode,EmployeeAddedFromService) Values('',1,1,1,'Working','',#1900-01-01#,'','','" + objHashtable["EmployeeCodeInDevice"].ToString() + "',#3000-01-01#,#1900-01-01#,'Male','','','','" + objHashtable["EmployeeName"].ToString() + "','','" + String.Empty + "',#1900-01-01#,'','" + objHashtable["EmployeeCodeInDevice"].ToString() + "','Permanent','',0,0,-1,'','','Single Shift in a Day','1','" + EmployeeStringCode + "'," + EmployeeNumericCode + ",1)";
                eTime_ExecuteNonQuery(SQL);
            }
            // Nothing is written to EmployeesBio or UsersFP when a row already exists for this
            // code and device, so a repeat call does not refresh the card, password or template.
            string SQLCheckEmployeeBio = "Select 1 from EmployeesBio where EmployeeCodeInDevice='" + objHashtable["EmployeeCodeInDevice"].ToString() + "' and DeviceId=" + objHashtable["DeviceId"].ToString();
            int nExist = eTime_ExecuteScalarInt(SQLCheckEmployeeBio);
            if (nExist == 0)
            {
                // BioVersion is fixed at '9', BioId at '0' and Bio at a single space; the template
                // itself goes to UsersFP.
                string SQL = "Insert into EmployeesBio(EmployeeCodeInDevice,EmployeeName,Privilege,BioPassword,CardNumber,DeviceId,BioVersion,BioId,Bio) Values('" + objHashtable["EmployeeCodeInDevice"].ToString() + "','" + objHashtable["EmployeeName"].ToString() + "','" + objHashtable["Privilege"].ToString() + "','" + objHashtable["BioPassword"].ToString() + "','" + objHashtable["CardNumber"].ToString() + "','" + objHashtable["DeviceId"].ToString() + "','9','0',' ')";
                eTime_ExecuteNonQuery(SQL);

                SQLCheckEmployeeBio = "Select 1 from UsersFP where EmployeeCodeInDevice='" + objHashtable["EmployeeCodeInDevice"].ToString() + "' and DeviceId=" + objHashtable["DeviceId"].ToString() + " and FID='" + objHashtable["BioId"].ToString() + "'";
                nExist = eTime_ExecuteScalarInt(SQLCheckEmployeeBio);

                string strFPDescriptor = objHashtable["Bio"].ToString();
                // The template row is added only when none exists for this code, device and FID
                // and the Bio text is not blank.
                if (nExist == 0 && !string.IsNullOrWhiteSpace(strFPDescriptor))
                {
                    SQL = "Insert into UsersFP(EmployeeCodeInDevice,BioVersion,FID,FingerPrint,DeviceId) values('" + objHashtable["EmployeeCodeInDevice"].ToString() + "','" + objHashtable["BioVersion"].ToString() + "','" + objHashtable["BioId"].ToString() + "','" + objHashtable["Bio"].ToString() + "'," + objHashtable["DeviceId"].ToString() + ")";
                    eTime_ExecuteNonQuery(SQL);
                }
            }
        }
        /// <summary>
        /// Insert Parallel Database Logs
        /// </summary>
        /// <param name="EmployeeCode"></param>
        /// <param name="LogDate"></param>
        /// <param name="DownloadDate"></param>
        /// <param name="punchDirection"></param>
        /// <param name="WorkCode"></param>
        /// <param name="DeviceId"></param>
        /// <param name="DeviceName"></param>
        public void InsertParallelDatabaseLogs(string EmployeeCode, string LogDate, string DownloadDate, string punchDirection, string WorkCode, string DeviceId, string DeviceName)
        {
            // Get Parallel Database Export Setting's
            SettingsDAL Settings = new SettingsDAL();
            // Copies one punch into an external database described by the ParallelDatabaseExport
            // settings. With export switched off, the method returns before any formatting or
            // connection.
            ParallelDatabaseExport objParallelDatabaseExport = Settings.GetParallelDatabaseExportDetails();
            if (Convert.ToBoolean(objParallelDatabaseExport.IsParallelDatabaseExport) == false)
            {
                return;
            }

            string SQLCheck = "";
            string SQL = string.Empty;

            // Make Parallel DB Fields Value Ready For Query
            string LogDateField = "";
            if (objParallelDatabaseExport.DatabaseType == "Oracle")
            {
                // For Oracle the date is formatted with LogDateFormat, or yyyy-MM-dd when that is
                // blank, then parsed by To_Date with a fixed 'YYYY-MM-DD' mask, so a custom format
                // must still produce that layout.
                LogDateField = "To_Date('" + Convert.ToDateTime(LogDate).ToString((objParallelDatabaseExport.LogDateFormat.Trim() == "") ? "yyyy-MM-dd" : objParallelDatabaseExport.LogDateFormat) + "','YYYY-MM-DD')";
            }
            else
            {
                // Other databases receive the formatted date with " 00:00" appended, as quoted
                // text.
                LogDateField = "'" + Convert.ToDateTime(LogDate).ToString((objParallelDatabaseExport.LogDateFormat.Trim() == "") ? "yyyy-MM-dd" : objParallelDatabaseExport.LogDateFormat) + " 00:00'";
            }
            // The time is quoted text formatted with LogTimeFormat, or HH:mm:ss when that is
            // blank.
            string LogTimefield = Convert.ToDateTime(LogDate).ToString((objParallelDatabaseExport.LogTimeFormat.Trim() == "") ? "HH:mm:ss" : objParallelDatabaseExport.LogTimeFormat);
            string LogDateTimeField = "";
            if (objParallelDatabaseExport.DatabaseType == "Oracle")
            {
                LogDateTimeField = "To_Date('" + Convert.ToDateTime(LogDate).ToString((objParallelDatabaseExport.LogDateTimeFormat.Trim() == "") ? "yyyy-MM-dd HH:mm:ss" : objParallelDatabaseExport.LogDateTimeFormat) + "','YYYY-MM-DD HH24:MI:SS')";
            }
            else
            {
                LogDateTimeField = "'" + Convert.ToDateTime(LogDate).ToString((objParallelDatabaseExport.LogDateTimeFormat.Trim() == "") ? "yyyy-MM-dd HH:mm:ss" : objParallelDatabaseExport.LogDateTimeFormat) + "'";
            }
            if (objParallelDatabaseExport.DatabaseType == "Oracle")
            {
                // The DownloadDate parameter is overwritten here: the exported value is the
                // current local time in DownloadDateFormat, not the caller's value.
                DownloadDate = "To_Date('" + Convert.ToDateTime(System.DateTime.Now).ToString((objParallelDatabaseExport.DownloadDateFormat.Trim() == "") ? "yyyy-MM-dd HH:mm:ss" : objParallelDatabaseExport.DownloadDateFormat) + "','YYYY-MM-DD HH24:MI:SS')";
            }
            else
            {
                DownloadDate = "'" + Convert.ToDateTime(System.DateTime.Now).ToString((objParallelDatabaseExport.DownloadDateFormat.Trim() == "") ? "yyyy-MM-dd HH:mm:ss" : objParallelDatabaseExport.DownloadDateFormat) + "'";
            }
            // RFIDField is a single space and IssueNo is "1", so RFIDNoWithIssueNoField below
            // becomes "1 ".
            string RFIDField = " ";
            string IssueNo = "1";
            string EmpCodeWithoutIssueNoField = " ";

            string ConnectionString = string.Empty;
            // The connection string is chosen by the export DatabaseType; an unrecognised type
            // leaves it empty, and Open then throws.
            if (objParallelDatabaseExport.DatabaseType == "SQL Server")
            {
                if (objParallelDatabaseExport.Authentication == "Windows Authentication")
                {
                    ConnectionString = "Provider=SQLOLEDB;Data Source=" + objParallelDatabaseExport.DatabaseServer + ";Initial Catalog=" + objParallelDatabaseExport.DatabaseName +
                    ";Integrated Security=SSPI;";
                }
                else
                {
                    ConnectionString = "Provider=SQLOLEDB;Data Source=" + objParallelDatabaseExport.DatabaseServer + ";Initial Catalog=" + objParallelDatabaseExport.DatabaseName +
                        ";User ID=" + objParallelDatabaseExport.UserName + ";Password=" + objParallelDatabaseExport.DatabasePassword + ";";
                }
            }
            else if (objParallelDatabaseExport.DatabaseType == "MS Access")
            {
                ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + objParallelDatabaseExport.FilePath;
            }
            else if (objParallelDatabaseExport.DatabaseType == "Oracle")
            {
                ConnectionString = "Provider=OraOLEDB.Oracle;Data Source=(DESCRIPTION = (ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)(HOST = " + objParallelDatabaseExport.DatabaseServer + ")(PORT = " + objParallelDatabaseExport.PortNumber + ")))(CONNECT_DATA = (SERVICE_NAME = " + objParallelDatabaseExport.ServiceName + "))); User Id =" + objParallelDatabaseExport.UserName + "; Password = " + objParallelDatabaseExport.DatabasePassword + ";";
            }
            OleDbConnection strOleDbConnection = new OleDbConnection(ConnectionString);
            strOleDbConnection.Open();

            // Convert.ToChar needs exactly one character, so each prefix text setting must be a
            // single character. A prefix length of 6 with "0" turns the single space into "00000
            // ".
            if (Convert.ToBoolean(objParallelDatabaseExport.IsEmpCodePrefixText))
            {

                EmpCodeWithoutIssueNoField = EmpCodeWithoutIssueNoField.PadLeft(Convert.ToInt16(objParallelDatabaseExport.EmpCodePrefixLength), Convert.ToChar(objParallelDatabaseExport.EmpCodePrefixText));
            }

            if (Convert.ToBoolean(objParallelDatabaseExport.IsEmployeeCodePrefix))
            {
                // A code of 42 with length 6 and prefix "0" becomes "000042"; codes already at or
                // over the length stay unchanged.
                EmployeeCode = EmployeeCode.PadLeft(Convert.ToInt16(objParallelDatabaseExport.EmployeeCodeLength), Convert.ToChar(objParallelDatabaseExport.EmployeeCodePrefixText));
            }

            if (objParallelDatabaseExport.DeviceIdPrefixText != "")
            {
                DeviceId = DeviceId.PadLeft(Convert.ToInt16(objParallelDatabaseExport.DeviceIdPrefixLength), Convert.ToChar(objParallelDatabaseExport.DeviceIdPrefixText));
            }

            // Codes "0", "3", "4" and "in" take the in-name, and "1", "2", "3", "5" and "out" take
            // the out-name. Because the in test runs first and replaces the value, "3" ends as the
            // in-name whenever an in-name is set, and as the out-name only when it is not.
            if (objParallelDatabaseExport.PunchDirectionInName != "")
            {
                if (punchDirection == "0" || punchDirection == "3" || punchDirection == "4" || punchDirection == "in")
                {
                    punchDirection = objParallelDatabaseExport.PunchDirectionInName;
                }
            }
            if (objParallelDatabaseExport.PunchDirectionOutName != "")
            {
                if (punchDirection == "1" || punchDirection == "2" || punchDirection == "3" || punchDirection == "5" || punchDirection == "out")
                {
                    punchDirection = objParallelDatabaseExport.PunchDirectionOutName;
                }

            }

            // The column list is built in a fixed order from every non-empty mapped field, each
            // followed by a comma. If no field is mapped, LastIndexOf returns -1 and Remove
            // throws.
            SQL = "Insert into " + objParallelDatabaseExport.TableNameMappedField.Trim() + "(";
            if (objParallelDatabaseExport.EmployeeCodeMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.EmployeeCodeMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.EmpCodeFieldName.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.EmpCodeFieldName.Trim() + ",";
            }
            if (objParallelDatabaseExport.LogDateMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.LogDateMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.LogDateTimeMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.LogDateTimeMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.LogTimeMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.LogTimeMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.RFIDMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.RFIDMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.RFIDNoWithIssueNoMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.RFIDNoWithIssueNoMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.RFIDIssueNoMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.RFIDIssueNoMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.DeviceNameMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.DeviceNameMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.DeviceIdMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.DeviceIdMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.PunchDirectionMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.PunchDirectionMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.WorkCodeMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.WorkCodeMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.DownloadDateMappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.DownloadDateMappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.ReservedField1MappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.ReservedField1MappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.ReservedField2MappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.ReservedField2MappedField.Trim() + ",";
            }
            if (objParallelDatabaseExport.ReservedField3MappedField.Trim() != "")
            {
                SQL = SQL + objParallelDatabaseExport.ReservedField3MappedField.Trim() + ",";
            }
            SQL = SQL.Remove(SQL.LastIndexOf(","));
            SQL += ") Values(";

            // The value list walks the mapped fields in order and quotes text values; the date
            // values already carry their own quotes or To_Date wrapper.
            if (objParallelDatabaseExport.EmployeeCodeMappedField.Trim() != "")
            {
                SQL = SQL + "'" + EmployeeCode + "',";
            }
            if (objParallelDatabaseExport.EmpCodeFieldName.Trim() != "")
            {
                SQL = SQL + "'" + EmpCodeWithoutIssueNoField + "',";
            }
            if (objParallelDatabaseExport.LogDateMappedField.Trim() != "")
            {
                SQL = SQL + LogDateField + ",";
            }
            if (objParallelDatabaseExport.LogDateTimeMappedField.Trim() != "")
            {
                SQL = SQL + LogDateTimeField + ",";
            }
            if (objParallelDatabaseExport.LogTimeMappedField.Trim() != "")
            {
                SQL = SQL + "'" + LogTimefield + "',";
            }
            if (objParallelDatabaseExport.RFIDMappedField.Trim() != "")
            {
                SQL = SQL + "'" + RFIDField + "',";
            }
            if (objParallelDatabaseExport.DeviceNameMappedField.Trim() != "")
            {
                SQL = SQL + "'" + DeviceName + "',";
            }
            if (objParallelDatabaseExport.DeviceIdMappedField.Trim() != "")
            {
                SQL = SQL + "'" + DeviceId + "',";
            }
            if (objParallelDatabaseExport.PunchDirectionMappedField.Trim() != "")
            {
                SQL = SQL + "'" + punchDirection + "',";
            }
            if (objParallelDatabaseExport.WorkCodeMappedField.Trim() != "")
            {
                SQL = SQL + "'" + WorkCode + "',";
            }
            if (objParallelDatabaseExport.DownloadDateMappedField.Trim() != "")
            {
                SQL = SQL + DownloadDate + ",";
            }
            if (objParallelDatabaseExport.ReservedField1MappedField.Trim() != "")
            {
                SQL = SQL + "'" + objParallelDatabaseExport.ReservedField1MappedFieldValue + "',";
            }
            if (objParallelDatabaseExport.ReservedField2MappedField.Trim() != "")
            {
                SQL = SQL + "'" + objParallelDatabaseExport.ReservedField2MappedFieldValue + "',";
            }
            if (objParallelDatabaseExport.ReservedField3MappedField.Trim() != "")
            {
                SQL = SQL + "'" + objParallelDatabaseExport.ReservedField3MappedFieldValue + "',";
            }
            SQL = SQL.Remove(SQL.LastIndexOf(","));
            SQL += ")";
            // Each Is...Unique flag adds an equality on its mapped column, joined by "and ". With
            // no flag set, the trailing "where " is cut and the query selects 1 for every row, so
            // the insert below runs only while that table is empty.
            SQLCheck = "Select 1 from " + objParallelDatabaseExport.TableNameMappedField + " where ";
            if (Convert.ToBoolean(objParallelDatabaseExport.IsEmpDeviceCodeUnique))
            {
                SQLCheck = SQLCheck + objParallelDatabaseExport.EmployeeCodeMappedField + "='" + EmployeeCode + "' and ";
            }
            if (Convert.ToBoolean(objParallelDatabaseExport.IsEmpCodeUnique))
            {
                SQLCheck = SQLCheck + objParallelDatabaseExport.EmpCodeFieldName + "='" + EmpCodeWithoutIssueNoField + "' and ";
            }
            if (Convert.ToBoolean(objParallelDatabaseExport.IsLogDateUnique))
            {
                SQLCheck = SQLCheck + objParallelDatabaseExport.LogDateMappedField + "=" + LogDateField + " and ";
            }
            if (Convert.ToBoolean(objParallelDatabaseExport.IsLogTimeUnique))
            {
                SQLCheck = SQLCheck + objParallelDatabaseExport.LogTimeMappedField + "='" + LogTimefield + "' and ";
            }
            if (Convert.ToBoolean(objParallelDatabaseExport.IsLogDateTimeUnique))
            {
                SQLCheck = SQLCheck + objParallelDatabaseExport.LogDateTimeMappedField + "=" + LogDateTimeField + " and ";
            }
            if (Convert.ToBoolean(objParallelDatabaseExport.IsRFIDUnique))
            {
                SQLCheck = SQLCheck + objParallelDatabaseExport.RFIDMappedField + "='" + RFIDField + "' and ";
            }
            string RFIDNoWithIssueNoField = IssueNo.ToString() + RFIDField.ToString();
            if (Convert.ToBoolean(objParallelDatabaseExport.IsRFIDNoWithIssueNoUnique))
            {
                SQLCheck = SQLCheck + objParallelDatabaseExport.RFIDNoWithIssueNoMappedField + "='" + RFIDNoWithIssueNoField + "' and ";
            }


            if (SQLCheck.EndsWith("where "))
            {
                SQLCheck = SQLCheck.Remove(SQLCheck.LastIndexOf("where"));
            }
            // Remove at the last "and" drops the trailing "and " but leaves the space before it,
            // which the query tolerates.
            if (SQLCheck.EndsWith("and "))
            {
                SQLCheck = SQLCheck.Remove(SQLCheck.LastIndexOf("and"));
            }

            OleDbCommand strOleDbCommand = new OleDbCommand(SQLCheck, strOleDbConnection);
            // A null scalar (no matching row) or a 0 result leads to the insert; any other value
            // means the punch is already stored there.
            object objScalar = strOleDbCommand.ExecuteScalar();

            //if Not exist checking then Insert SQL   
            if (objScalar == null)
            {
                strOleDbCommand = new OleDbCommand(SQL, strOleDbConnection);
                strOleDbCommand.ExecuteNonQuery();
            }
            else
            {
                if ((objScalar != null) && Convert.ToInt16(objScalar) == 0)
                {
                    strOleDbCommand = new OleDbCommand(SQL, strOleDbConnection);
                    strOleDbCommand.ExecuteNonQuery();
                }
            }

            strOleDbCommand.Dispose();
            strOleDbConnection.Close();
        }


        /// <summary>
        /// Keyed on code, BioVersion and BioId. A new row gets the code as its name, Privilege 0
        /// and DeviceId 0; an existing row gets its Bio replaced.
        /// </summary>
        public void AddEmployeeFingerPrintFromSensor(string EmployeeCodeInDevice, string BioVersion, string BioId, string Bio)
        {
            string SQL = "";
            // BioId is compared without quotes, so it must be numeric text, while the insert below
            // writes it quoted.
            SQL = "Select count(*) from EmployeesBio  where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "' and BioVersion='" + BioVersion + "' and BioId=" + BioId;
            int Count = 0;
            Count = Convert.ToInt16(eTime_ExecuteScalar(SQL));
            if (Count == 0)
            {
                SQL = "Insert Into EmployeesBio(EmployeeCodeInDevice,EmployeeName,Privilege,BioVersion,BioId,Bio,BioPassword,CardNumber,DeviceId) Values('" + EmployeeCodeInDevice + "','" + EmployeeCodeInDevice + "',0,'" + BioVersion + "','" + BioId + "','" + Bio + "','','',0)";
                eTime_ExecuteNonQuery(SQL);
            }
            else
            {
                SQL = "Update EmployeesBio set BioVersion='" + BioVersion + "',BioId=" + BioId + ",Bio='" + Bio + "' where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "' and BioVersion='" + BioVersion + "' and BioId=" + BioId;
                eTime_ExecuteNonQuery(SQL);
            }
        }

        public void AddEmployeeBioPasswordandCardDetails(string EmployeeCodeInDevice, string BioPassword, string RFIDCard, string RFIDIssuedNoOfTimes)
        {
            string SQL = "";
            // Keyed on the code alone. The update therefore writes the password, card and issue
            // count into every EmployeesBio row of that code, on every device.
            SQL = "Select count(*) from EmployeesBio  where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            int Count = 0;
            Count = Convert.ToInt16(eTime_ExecuteScalar(SQL));
            if (Count == 0)
            {
                // A new row is a placeholder with BioVersion '9', BioId '-1' and DeviceId '0',
                // which AddEmployeeBio removes later.
                SQL = "Insert Into EmployeesBio(EmployeeCodeInDevice,EmployeeName,Privilege,BioVersion,BioId,Bio,BioPassword,CardNumber,DeviceId,RFIDIssuedNoOfTimes) Values('" + EmployeeCodeInDevice + "','','0','9','-1','','" + BioPassword + "','" + RFIDCard + "','0','" + RFIDIssuedNoOfTimes + "')";
                eTime_ExecuteNonQuery(SQL);
            }
            else
            {
                SQL = "Update EmployeesBio set BioPassword='" + BioPassword + "',CardNumber='" + RFIDCard + "',RFIDIssuedNoOfTimes='" + RFIDIssuedNoOfTimes + "' where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
                eTime_ExecuteNonQuery(SQL);
            }
        }
        public void AddEmployeeCardDetails(string EmployeeCodeInDevice, string RFIDCard)
        {
            string SQL = "";
            // Same rule as the method above for the card alone: insert a BioId -1 placeholder, or
            // update the card on every row of the code.
            SQL = "Select count(*) from EmployeesBio  where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            int Count = 0;
            Count = Convert.ToInt16(eTime_ExecuteScalar(SQL));
            if (Count == 0)
            {
                SQL = "Insert Into EmployeesBio(EmployeeCodeInDevice,EmployeeName,Privilege,BioVersion,BioId,Bio,BioPassword,CardNumber,DeviceId) Values('" + EmployeeCodeInDevice + "','','0','9','-1','','','" + RFIDCard + "','0')";
                eTime_ExecuteNonQuery(SQL);
            }
            else
            {
                SQL = "Update EmployeesBio set CardNumber='" + RFIDCard + "' where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
                eTime_ExecuteNonQuery(SQL);
            }
        }


        public void AddPushEmployeeBioBasicInformation(Hashtable objHashtable)
        {
            string SQL = "";
            string SQLCheck = "Select count(*) from Employees where EmployeeCodeInDevice='" + EscapeSqlText(Convert.ToString(objHashtable["EmployeeCodeInDevice"])) + "' and RecordStatus=1";
            int Count = 0;
            // Counts active employees that already use this device code, with the code escaped.
            Count = Convert.ToInt16(eTime_ExecuteScalar(SQLCheck));

            // The local named CompanyId holds the DeviceId; GetCompanyIdByDeviceId turns it into
            // the company for a new employee, and this lookup runs even when the employee exists.
            int CompanyId = Convert.ToInt16(objHashtable["DeviceId"]);
            int Result = 1;
            Result = GetCompanyIdByDeviceId(CompanyId);
            if (Count == 0)
            {
                string EmployeeName = objHashtable["EmployeeName"].ToString().Trim();
                if (EmployeeName == "")
                {
                    EmployeeName = objHashtable["EmployeeCodeInDevice"].ToString();
                }
                // Unlike the other placeholder inserts, CompanyId here comes from the device, and
                // StringCode and NumericCode are not set.
                SQL = "Insert into Employees(Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade,EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB,Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus) Values('',1," + Result + ",1,'Working','',#1900-01-01#,'','','" + EscapeSqlText(objHashtable["EmployeeCodeInDevice"].ToString()) + "',#3000-01-01#,#1900-01-01#,'Male','','','','" + EscapeSqlText(EmployeeName) + "','','" + String.Empty + "',#1900-01-01#,'','" + EscapeSqlText(objHashtable["EmployeeCodeInDevice"].ToString()) + "','Permanent','',0,0,-1,'','','Single Shift in a Day','1')";
                eTime_ExecuteNonQuery(SQL);

                SQLCheck = "Select EmployeeId,CategoryId,Gender from Employees where EmployeeCode='" + EscapeSqlText(Convert.ToString(objHashtable["EmployeeCodeInDevice"])) + "'";
                OleDbDataReader objReader = eTime_ExecuteReader(SQLCheck);
                objReader.Read();

                Int64 EmployeeId = Convert.ToInt64(objReader["EmployeeId"]);

                // Leave is seeded with sentinel dates while the reader is open, then the reader is
                // closed.
                AddEmployeeLeaveSummary(objReader["CategoryId"].ToString(), objReader["EmployeeId"].ToString(), objReader["Gender"].ToString(), "1900-01-01", "1900-01-01");
                objReader.Close();
                objReader.Dispose();
            }
            SQL = "";
            // EmployeesBio is replaced per code and device: the old row is deleted, then the
            // hashtable is inserted, so its keys must match EmployeesBio columns.
            SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + EscapeSqlText(objHashtable["EmployeeCodeInDevice"].ToString()) + "' and DeviceId=" + objHashtable["DeviceId"].ToString();
            eTime_ExecuteNonQuery(SQL);

            SQL = generateInsertCommand("EmployeesBio", objHashtable);
            eTime_ExecuteNonQuery(SQL);
        }

        /// <summary>
        /// The same per-code, per-device replacement as above, without checking for or creating an
        /// employee.
        /// </summary>
        public void AddSlaveDevicePushEmployeeBioBasicInformation(Hashtable objHashtable)
        {
            string SQL = "";
            SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + EscapeSqlText(objHashtable["EmployeeCodeInDevice"].ToString()) + "' and DeviceId=" + objHashtable["DeviceId"].ToString();
            eTime_ExecuteNonQuery(SQL);

            SQL = generateInsertCommand("EmployeesBio", objHashtable);
            eTime_ExecuteNonQuery(SQL);
        }

        private void AddEmployeeLeaveSummary(string CategoryId, string EmployeeId, string Gender, string DOJ, string DOC)
        {
            // Runs only for an employee with no EmployeesLeavesBalance rows, so a repeat call
            // returns at once.
            string SQL = "Select count(*) from EmployeesLeavesBalance where EmployeeId=" + EmployeeId;
            object Result = eTime_ExecuteScalar(SQL);
            if (Result != null && Convert.ToDouble(Result) > 0)
            {
                return;
            }
            DataTable dtLeaveCategoryAlot = new DataTable();
            // vw_LeaveAllotmentByCategory supplies per-category rows, looked up below by
            // CategoryId and LeaveTypeId.
            eTime_FillDataTable(vw_LeaveAllotmentByCategory, "", dtLeaveCategoryAlot);

            // Takes active leave types for all genders or for the employee's gender; Gender is
            // inserted unescaped.
            SQL = "Select * from LeaveTypes where (Gender='All' or Gender='" + Gender + "') and RecordStatus=1";
            using (OleDbDataReader objReader = eTime_ExecuteReader(SQL))
            {
                while (objReader.Read())
                {
                    DateTime dtAllotFrom = DateTime.MinValue;
                    // AllotFrom picks the join or confirmation date as the start; any other value
                    // leaves DateTime.MinValue.
                    if (objReader["AllotFrom"].ToString() == "JoiningDate")
                    {
                        dtAllotFrom = Convert.ToDateTime(DOJ);
                    }
                    else if (objReader["AllotFrom"].ToString() == "ConfirmationDate")
                    {
                        dtAllotFrom = Convert.ToDateTime(DOC);
                    }

                    // A start before 1 January of the current year moves into this January and
                    // keeps its day, so a join on the 17th of an earlier month gives 17 January
                    // this year.
                    if (Convert.ToDateTime(dtAllotFrom) < Convert.ToDateTime(DateTime.Now.Year.ToString() + "-01-01"))
                    {
                        if (objReader["AllotFrom"].ToString() == "JoiningDate")
                        {
                            dtAllotFrom = Convert.ToDateTime(DateTime.Now.Year + "-01-" + Convert.ToDateTime(DOJ).ToString("dd"));
                        }
                        else if (objReader["AllotFrom"].ToString() == "ConfirmationDate")
                        {
                            dtAllotFrom = Convert.ToDateTime(DateTime.Now.Year + "-01-" + Convert.ToDateTime(DOC).ToString("dd"));
                        }
                    }
                    // A leave type with neither basis is given a far-future start.
                    if (dtAllotFrom == DateTime.MinValue)
                    {
                        dtAllotFrom = Convert.ToDateTime("3000-01-01");
                    }

                    // The start moves back one allotment period; Quarterly from 17 January gives
                    // 17 October of the previous year. Any other AllotmentType text leaves the
                    // date as it is.
                    if (objReader["AllotmentType"].ToString() == "Monthly")
                    {
                        dtAllotFrom = dtAllotFrom.AddMonths(-1);
                    }
                    else if (objReader["AllotmentType"].ToString() == "Quarterly")
                    {
                        dtAllotFrom = dtAllotFrom.AddMonths(-3);
                    }
                    else if (objReader["AllotmentType"].ToString() == "Half Yearly")
                    {
                        dtAllotFrom = dtAllotFrom.AddMonths(-6);
                    }
                    else if (objReader["AllotmentType"].ToString() == "Yearly")
                    {
                        dtAllotFrom = dtAllotFrom.AddMonths(-12);
                    }

                    // FirstOrDefault yields null when the category has no row for this leave type.
                    DataRow dr = dtLeaveCategoryAlot.Select("CategoryId=" + CategoryId + " and LeaveTypeId=" + objReader["LeaveTypeId"].ToString()).FirstOrDefault();

                    // Non-yearly types only record an auto-allot history row at the shifted date;
                    // no balance is credited here.
                    if (objReader["AllotmentType"].ToString() != "Yearly")
                    {
                        SQL = "Insert into   EmpAutoLeaveAllotHistory (EmployeeId,LeaveTypeId,AutoAllotedOn)values('" + EmployeeId + "','" + objReader["LeaveTypeId"].ToString() + "',#" + dtAllotFrom.ToString("yyyy-MM-dd") + "#)";
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (objReader["AllotFrom"].ToString() != "JoiningDate")
                    {
                        // Yearly types not based on join date record history one year before
                        // LeaveTypeEffFrom.
                        SQL = "Insert into   EmpAutoLeaveAllotHistory (EmployeeId,LeaveTypeId,AutoAllotedOn)values('" + EmployeeId + "','" + objReader["LeaveTypeId"].ToString() + "',#" + Convert.ToDateTime(objReader["LeaveTypeEffFrom"]).AddYears(-1).ToString("yyyy-MM-dd") + "#)";
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else
                    {
                        // Yearly join-date types are credited now once today reaches this year's
                        // month and day from LastLeaveCreditedOn; a stored 1 April credits from 1
                        // April on. A category row's YearlyLimit takes precedence over the leave
                        // type's.
                        if (DateTime.Now.Date >= Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + Convert.ToDateTime(objReader["LastLeaveCreditedOn"]).ToString("MM-dd")))
                        {
                            EmployeeLeaveEntryDAL objEmployeeLeaveEntryManagement = new EmployeeLeaveEntryDAL();
                            if (dr == null)
                            {
                                objEmployeeLeaveEntryManagement.CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, objReader["LeaveTypeId"].ToString(), Convert.ToDouble(objReader["YearlyLimit"]), DateTime.Now.Year.ToString(), DateTime.Now.Year + "-" + Convert.ToDateTime(objReader["LeaveTypeEffFrom"]).ToString("MM-dd"), DateTime.Now.Year + "-" + Convert.ToDateTime(objReader["LeaveTypeEffFrom"]).ToString("MM-dd"));
                            }
                            else
                            {
                                objEmployeeLeaveEntryManagement.CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, dr["LeaveTypeId"].ToString(), Convert.ToDouble(dr["YearlyLimit"]), DateTime.Now.Year.ToString(), DateTime.Now.Year + "-" + Convert.ToDateTime(objReader["LeaveTypeEffFrom"]).ToString("MM-dd"), DateTime.Now.Year + "-" + Convert.ToDateTime(objReader["LeaveTypeEffFrom"]).ToString("MM-dd"));
                            }
                        }
                    }
                }
                objReader.Close();
            }

            {
                EmployeeLeaveEntryDAL objEmployeeLeaveEntryManagement = new EmployeeLeaveEntryDAL();
                // Finally the balances are recomputed from DOJ, DOC and gender, so sentinel dates
                // passed by callers flow into this as well.
                objEmployeeLeaveEntryManagement.UpdateEmployeeLeaveBalanceByEmployeeId(EmployeeId, Convert.ToDateTime(DOJ), Convert.ToDateTime(DOC), Gender);
            }
        }

        public void AddPushEmployeeBioFingerPrintInformation(Hashtable objHashtable)
        {
            //Delete all Reords for the Current device
            string SQL = "Delete from UsersFP where EmployeeCodeInDevice='" + EscapeSqlText(objHashtable["EmployeeCodeInDevice"].ToString()) + "' and (BioType='FP' or BioType is null ) and BioVersion='" + EscapeSqlText(objHashtable["BioVersion"].ToString()) + "' and FID=" + objHashtable["FID"].ToString() + " and DeviceId=" + objHashtable["DeviceId"].ToString();
            // Rows whose BioType is 'FP' or NULL count as fingerprints, so rows stored without a
            // BioType are replaced too. FID and DeviceId are inserted unquoted.
            eTime_ExecuteNonQuery(SQL);

            // The hashtable is inserted as given, so its keys must match UsersFP columns.
            SQL = generateInsertCommand("UsersFP", objHashtable);
            eTime_ExecuteNonQuery(SQL);
        }

        public void AddPushEmployeeBioFaceInformation(Hashtable objHashtable)
        {
            //Delete all Reords for the Current device
            string SQL = "Delete from UsersFP where EmployeeCodeInDevice='" + EscapeSqlText(objHashtable["EmployeeCodeInDevice"].ToString()) + "' and BioType='Face' and BioVersion='" + EscapeSqlText(objHashtable["BioVersion"].ToString()) + "' and FID=" + objHashtable["FID"].ToString() + " and DeviceId=" + objHashtable["DeviceId"].ToString();
            // Only rows explicitly typed 'Face' are replaced; the same UsersFP table holds
            // fingerprints and faces side by side.
            eTime_ExecuteNonQuery(SQL);

            SQL = generateInsertCommand("UsersFP", objHashtable);
            eTime_ExecuteNonQuery(SQL);
        }

        public void DeleteEmployeeBioUserFpsByEmployeeCodeInDevice(string EmployeeCodeInDevice, string DeviceId)
        {
            // UsersFP rows go for this code on every device, while EmployeesBio rows go only for
            // the given device.
            string SQL = "Delete from UsersFP where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            eTime_ExecuteNonQuery(SQL);
            SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "' and DeviceId='" + DeviceId + "'";
            eTime_ExecuteNonQuery(SQL);
        }
        public void DeleteEmployeeBioUserFpsByEmpCodeInDevice(string EmployeeCodeInDevice)
        {
            // Both tables lose every row for the code, on all devices.
            string SQL = "Delete from UsersFP where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            eTime_ExecuteNonQuery(SQL);
            SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            eTime_ExecuteNonQuery(SQL);
        }
        /// <summary>
        /// To Update Log Direction.
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <param name="DeviceDirection"></param>
        public void UpdateLogDirectionByChangingDeviceDirectionforMonthWiseTable(string DeviceId, string DeviceDirection)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // Attendance is flagged for recalculation before the punch directions are rewritten.
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            string SQL = string.Empty;
            // Walks month tables from ten months back to two months ahead. Run in May, that covers
            // July of the previous year to July of this year, thirteen tables; older punches keep
            // their direction.
            for (DateTime TempDateTime = DateTime.Now.AddMonths(-10); TempDateTime <= DateTime.Now.AddMonths(2); TempDateTime = TempDateTime.AddMonths(1))
            {
                string DeviceLogs = "DeviceLogs_" + TempDateTime.Month + "_" + TempDateTime.Year;
                try
                {
                    // Four settings are recognised by exact text: In Device sets 'in', Out Device
                    // 'out', Alternate In\Out Device an empty string, and System Direction(In\Out
                    // Device) copies the raw Direction column. Any other text changes nothing.
                    if (DeviceDirection.Equals("In Device"))
                    {
                        SQL = "Update " + DeviceLogs + " set AttDirection='in'  where DeviceId=" + DeviceId;
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (DeviceDirection.Equals("Out Device"))
                    {
                        SQL = "Update " + DeviceLogs + " set AttDirection='out'  where DeviceId=" + DeviceId;
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (DeviceDirection.Equals("Alternate In\\Out Device"))
                    {
                        SQL = "Update " + DeviceLogs + " set AttDirection=''  where DeviceId=" + DeviceId;
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (DeviceDirection.Equals("System Direction(In\\Out Device)"))
                    {
                        SQL = "Update " + DeviceLogs + " set AttDirection=Direction  where DeviceId=" + DeviceId;
                        eTime_ExecuteNonQuery(SQL);
                    }
                }
                catch (Exception)
                {

                }



            }
        }
        /// <summary>
        /// Applies the same four-way mapping as the month-table version, to the DeviceLogs table
        /// only.
        /// </summary>
        public void UpdateLogDirectionByChangingDeviceDirection(string DeviceId, string DeviceDirection)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            string SQL = string.Empty;
            if (DeviceDirection.Equals("In Device"))
            {
                SQL = "Update DeviceLogs set AttDirection='in'  where DeviceId=" + DeviceId;
                eTime_ExecuteNonQuery(SQL);
            }
            else if (DeviceDirection.Equals("Out Device"))
            {
                SQL = "Update DeviceLogs set AttDirection='out'  where DeviceId=" + DeviceId;
                eTime_ExecuteNonQuery(SQL);
            }
            else if (DeviceDirection.Equals("Alternate In\\Out Device"))
            {
                SQL = "Update DeviceLogs set AttDirection=''  where DeviceId=" + DeviceId;
                eTime_ExecuteNonQuery(SQL);
            }
            else if (DeviceDirection.Equals("System Direction(In\\Out Device)"))
            {
                SQL = "Update DeviceLogs set AttDirection=Direction  where DeviceId=" + DeviceId;
                eTime_ExecuteNonQuery(SQL);
            }
        }




        /// <summary>
        /// Like the method above, except that alternate mode copies AlternateAttDirection, as
        /// filled by SetAlternateAttDirection, instead of blanking, and System Direction is not
        /// handled.
        /// </summary>
        public void UpdatePushLogDirectionByChangingDeviceDirection(string DeviceId, string DeviceDirection)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            string SQL = string.Empty;
            if (DeviceDirection.Equals("In Device"))
            {
                SQL = "Update DeviceLogs set AttDirection='in'  where DeviceId=" + DeviceId;
                eTime_ExecuteNonQuery(SQL);
            }
            else if (DeviceDirection.Equals("Out Device"))
            {
                SQL = "Update DeviceLogs set AttDirection='out'  where DeviceId=" + DeviceId;
                eTime_ExecuteNonQuery(SQL);
            }

            if (DeviceDirection.Equals("Alternate In\\Out Device"))
            {
                SQL = "Update DeviceLogs set AttDirection=AlternateAttDirection  where DeviceId=" + DeviceId;
                eTime_ExecuteNonQuery(SQL);
            }
        }
        public void SetAlternateAttDirection(string DeviceId, string DeviceDirection, DateTime FromLogDate, DateTime ToLogDate)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            string SQL = string.Empty;
            // Loads the device's punches from DeviceLogs for whole days, From at 00:00 to To at
            // 23:59, in time order.
            SQL = "Select * from DeviceLogs where DeviceId=" + DeviceId + " and LogDate between #" + FromLogDate.ToString("yyyy-MM-dd") + " 00:00 # and #" + ToLogDate.ToString("yyyy-MM-dd") + " 23:59# order by LogDate";
            DataTable dtTemp = new DataTable();
            eTime_FillDataTable(SQL, "", dtTemp);

            DataTable dtDistinctEmpCode;
            // When the result has no UserId column, ToTable throws and the distinct codes come
            // from an EmployeeCode column instead.
            try
            {
                dtDistinctEmpCode = dtTemp.DefaultView.ToTable(true, "UserId");
            }
            catch (Exception)
            {
                dtDistinctEmpCode = dtTemp.DefaultView.ToTable(true, "EmployeeCode");
            }
            string inStr = "";
            string outStr = "";

            // For each day and each user, the day's punches alternate in, out, in by position,
            // restarting at in every day. Punches at 09:00, 13:00, 14:00 and 18:00 become in, out,
            // in, out, and a fifth at 19:00 would be in.
            for (; FromLogDate <= ToLogDate; FromLogDate = FromLogDate.AddDays(1))
            {
                DataRow[] dr;
                foreach (DataRow drEmpCode in dtDistinctEmpCode.Rows)
                {
                    try
                    {
                        // If filtering by UserId throws, the same day filter is tried against
                        // EmployeeCode.
                        dr = dtTemp.Select("LogDate >= '" + Convert.ToDateTime(FromLogDate.ToString("yyyy-MM-dd") + " 00:00") + "' and LogDate <='" + FromLogDate.ToString("yyyy-MM-dd") + " 23:59' and UserId='" + drEmpCode["UserId"] + "'");
                    }
                    catch (Exception)
                    {
                        dr = dtTemp.Select("LogDate >= '" + Convert.ToDateTime(FromLogDate.ToString("yyyy-MM-dd") + " 00:00") + "' and LogDate <='" + FromLogDate.ToString("yyyy-MM-dd") + " 23:59' and EmployeeCode='" + drEmpCode["EmployeeCode"] + "'");
                    }
                    int i = 1;
                    foreach (DataRow dr1 in dr)
                    {
                        if (i % 2 == 0)
                        {
                            outStr = outStr + dr1["DeviceLogId"].ToString() + ",";
                        }
                        else
                        {
                            inStr = inStr + dr1["DeviceLogId"].ToString() + ",";
                        }
                        i++;
                    }
                }
            }

            // Ids gathered over all days are written in at most two UPDATE ... IN statements, one
            // per direction, after the trailing comma is trimmed.
            if (inStr != "")
            {
                inStr = inStr.Remove(inStr.LastIndexOf(","));
                SQL = "Update DeviceLogs set AlternateAttDirection='in'  where DeviceLogId in (" + inStr + ")";
                eTime_ExecuteNonQuery(SQL);
            }
            if (outStr != "")
            {
                outStr = outStr.Remove(outStr.LastIndexOf(","));
                SQL = "Update DeviceLogs set AlternateAttDirection='out'  where DeviceLogId in (" + outStr + ")";
                eTime_ExecuteNonQuery(SQL);
            }
            // AttDirection itself is rewritten only when the device is in alternate mode;
            // otherwise only AlternateAttDirection changes.
            if (DeviceDirection.Equals("Alternate In\\Out Device"))
            {
                if (inStr != "")
                {
                    SQL = "Update DeviceLogs set AttDirection='in'  where DeviceLogId in (" + inStr + ")";
                    eTime_ExecuteNonQuery(SQL);
                }
                if (outStr != "")
                {
                    SQL = "Update DeviceLogs set AttDirection='out'  where DeviceLogId in (" + outStr + ")";
                    eTime_ExecuteNonQuery(SQL);
                }
            }
        }


        /// <summary>
        /// To Add Command in DeviceCommand Table.
        /// </summary>
        /// <param name="objHashtable"></param>
        /// <returns></returns>
        public string AddDeviceCommand(Hashtable objHashtable, string FilterExpression)
        {
            string SQL = "";
            // The whole hashtable is inserted into DeviceCommands, and a fixed success text is
            // returned.
            SQL = generateInsertCommand("DeviceCommands", objHashtable);
            eTime_ExecuteNonQuery(SQL);
            return "Device Command Added Successfully.";
        }
        /// <summary>
        /// To Add Device Command Bulk Insert
        /// </summary>
        /// <param name="objDataTable"></param>
        /// <param name="DBTableName"></param>
        /// <param name="objMappingHashTable"></param>
        /// <returns></returns>
        public string AddDeviceCommandBulkInsert(DataTable objDataTable, string DBTableName, System.Collections.Hashtable objMappingHashTable)
        {

            // The DataTable's rows go to DBTableName through eTime_BulkInsert, together with the
            // caller's mapping hashtable.
            eTime_BulkInsert(objDataTable, DBTableName, objMappingHashTable);

            return "Device Command Added Successfully.";
        }
        /// <summary>
        /// To  Insert to DeviceCommand.
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="DeviceCommand"></param>
        /// <param name="SerialNumber"></param>
        /// <param name="Status"></param>
        /// <param name="CreationDate"></param>
        /// <param name="ExecutionDate"></param>
        /// <returns></returns>
        public string InsertDeviceCommand(string Title, string DeviceCommand, string SerialNumber, string Status, string CreationDate, string ExecutionDate)
        {
            string SQL = "";
            // All six values are inserted as quoted text. GetDeviceCommand hands out only rows
            // whose Status is 'Pending'.
            SQL = "insert into DeviceCommands(Title,DeviceCommand,SerialNumber,Status,CreationDate,ExecutionDate)values('" + Title + "','" + DeviceCommand + "','" + SerialNumber + "','" + Status + "','" + CreationDate + "','" + ExecutionDate + "')";
            eTime_ExecuteNonQuery(SQL);
            return "Device Command Added Successfully.";
        }
        /// <summary>
        /// To Delete Device Command
        /// </summary>
        /// <param name="DeviceCommandId"></param>
        /// <returns></returns>
        public string DeleteDeviceCommand(long DeviceCommandId)
        {
            // Removes one queued command by id.
            string SQL = "Delete from DeviceCommands where DeviceCommandId=" + DeviceCommandId.ToString();
            eTime_ExecuteNonQuery(SQL);
            return "Device Command Deleted Successfully.";
        }
        // PUSH ADMS SERVER

        public void UpdateDeviceLastPing(string SerialNumber)
        {
            // Stamps LastPing with the local time, using # delimiters, for the device with this
            // serial.
            string SQL = "Update Devices  set LastPing=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            eTime_ExecuteNonQuery(SQL);
        }
        /// <summary>
        /// Stamps LastPing and stores the escaped DeviceInfo text for the device with this serial
        /// in a single update.
        /// </summary>
        public void UpdateDeviceLastPingAndDeviceInfo(string SerialNumber, string DeviceInfo)
        {
            string SQL = "Update Devices  set LastPing=#" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,DeviceInfo='" + EscapeSqlText(DeviceInfo) + "' where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            eTime_ExecuteNonQuery(SQL);
        }
        /// <summary>
        /// Same as the method above, but the time is written in quotes rather than # delimiters.
        /// </summary>
        public void UpdateDeviceInfoAndLastPing(string SerialNumber, string DeviceInfo)
        {
            string SQL = "Update Devices  set LastPing='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',DeviceInfo='" + EscapeSqlText(DeviceInfo) + "' where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
            eTime_ExecuteNonQuery(SQL);
        }


        public void UpdateDeviceCommandStatus(string DeviceCommandId, string Status, string SerialNumber, string ReturnValue)
        {
            // The result is recorded first, with ExecutionDate set to the local time, and stays
            // recorded whatever happens during mirroring. Convert.ToInt64 throws on a non-numeric
            // id before any SQL runs.
            string SQL = "Update DeviceCommands  set Status='" + EscapeSqlText(Status) + "', ExecutionDate='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',ReturnValue='" + EscapeSqlText(ReturnValue) + "' where DeviceCommandId=" + Convert.ToInt64(DeviceCommandId);
            eTime_ExecuteNonQuery(SQL);


            try
            {
                SettingsDAL objSettingsManagement = new SettingsDAL();
                // Mirroring depends on the IsMasterClient and IsUploadDBFrmCmd settings, each
                // compared to "1". The master branch is tested first, so it wins when both are
                // set.
                object ObjIsMaster = objSettingsManagement.GetSettingsScaler("MasterSettings", "IsMasterClient");
                object ObjIsSlave = objSettingsManagement.GetSettingsScaler("MasterSettings", "IsUploadDBFrmCmd");

                if (Status == "Success" && ObjIsMaster.ToString() == "1")
                {
                    // The command text is read back from DeviceCommands by id, not taken from the
                    // device's reply.
                    SQL = "select DeviceCommand from  DeviceCommands where DeviceCommandId=" + Convert.ToInt64(DeviceCommandId);
                    string DeviceCommand = eTime_ExecuteScalar(SQL).ToString();

                    SQL = "select DeviceId,MasterDeviceId from  Devices where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
                    OleDbDataReader objReader = eTime_ExecuteReader(SQL);
                    // Read's result is not checked, so an unregistered serial throws on the column
                    // access, and the catch writes that error to the log file.
                    objReader.Read();
                    string DeviceIdFromSerial = objReader["DeviceId"].ToString();
                    string MasterDeviceId = objReader["MasterDeviceId"].ToString();
                    objReader.Close();


                    // The command is tab-separated key=value pairs after the verb; "DATA UPDATE
                    // USERINFO PIN=7\tName=X\tPri=0\tPasswd=\tCard=123" splits into PIN, Name,
                    // Pri, Passwd and Card at indexes 0 to 4.
                    if (DeviceCommand.Contains("DATA UPDATE USERINFO"))
                    {
                        DeviceCommand = DeviceCommand.Replace("DATA UPDATE USERINFO ", "");
                        string[] strCommands = DeviceCommand.Split('\t');
                        string Privilege = "";
                        string BioPassword = "";
                        string CardNum = "";
                        int IsUserBlock = 0;
                        // Grp=5 sets IsUserBlock to 1 and Grp=1 sets it to 0. Without any Grp=
                        // key, the stored value is read before the delete below, so the new row
                        // keeps it.
                        if (DeviceCommand.Contains("Grp=5"))
                        {
                            IsUserBlock = 1;
                        }
                        else if (DeviceCommand.Contains("Grp=1"))
                        {
                            IsUserBlock = 0;
                        }
                        if (!DeviceCommand.Contains("Grp="))
                        {
                            string SQLIsUserBlock = "select IsUserBlock from EmployeesBio where EmployeeCodeInDevice='" + EscapeSqlText(strCommands[0].Replace("PIN=", "")) + "' and DeviceId=" + DeviceIdFromSerial;
                            IsUserBlock = eTime_ExecuteScalarInt(SQLIsUserBlock);
                        }
                        // Pri and Passwd are taken from fixed positions 2 and 3, and Card from the
                        // last field, once each key appears anywhere in the text.
                        if (DeviceCommand.Contains("Pri="))
                        {
                            Privilege = strCommands[2].Replace("Pri=", "");
                        }
                        if (DeviceCommand.Contains("Passwd="))
                        {
                            BioPassword = strCommands[3].Replace("Passwd=", "");
                        }
                        if (DeviceCommand.Contains("Card="))
                        {
                            CardNum = strCommands[strCommands.Length - 1].Replace("Card=", "");
                        }
                        // Delete then insert keeps one EmployeesBio row per code and device, with
                        // BioVersion '9', BioId '1' and Bio two spaces.
                        SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + EscapeSqlText(strCommands[0].Replace("PIN=", "")) + "' and DeviceId=" + DeviceIdFromSerial;
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "insert into EmployeesBio(EmployeeCodeInDevice,EmployeeName,Privilege,BioVersion,BioId,Bio,BioPassword,CardNumber,DeviceId,IsUserBlock) values('" + EscapeSqlText(strCommands[0].Replace("PIN=", "")) + "','" + EscapeSqlText(strCommands[1].Replace("Name=", "")) + "','" + EscapeSqlText(Privilege) + "','9','1','  ','" + EscapeSqlText(BioPassword) + "','" + EscapeSqlText(CardNum) + "'," + DeviceIdFromSerial + "," + IsUserBlock + ")";
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (DeviceCommand.Contains("DATA UPDATE FINGERTMP"))
                    {
                        DeviceCommand = DeviceCommand.Replace("DATA UPDATE FINGERTMP ", "");
                        // The fingerprint command carries PIN, FID and TMP at positions 0, 1 and
                        // 2, and the FID must be numeric for the delete.
                        string[] strCommands = DeviceCommand.Split('\t');

                        SQL = "Delete from UsersFP where EmployeeCodeInDevice='" + EscapeSqlText(strCommands[0].Replace("PIN=", "")) + "' and FID=" + Convert.ToInt64(strCommands[1].Replace("FID=", "")) + " and DeviceId=" + DeviceIdFromSerial;
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "insert into UsersFP(EmployeeCodeInDevice,BioVersion,FID,FingerPrint,DeviceId) values('" + EscapeSqlText(strCommands[0].Replace("PIN=", "")) + "','9','" + EscapeSqlText(strCommands[1].Replace("FID=", "")) + "','" + EscapeSqlText(strCommands[2].Replace("TMP=", "")) + "'," + DeviceIdFromSerial + ")";
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (DeviceCommand.Contains("Data DELETE USERINFO"))
                    {
                        // The verb is matched in the exact mixed case "Data DELETE USERINFO";
                        // other casings are not mirrored.
                        DeviceCommand = DeviceCommand.Replace("Data DELETE USERINFO ", "");
                        string PIN = DeviceCommand.Replace("PIN=", "");

                        SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + EscapeSqlText(PIN) + "' and DeviceId=" + DeviceIdFromSerial;
                        eTime_ExecuteNonQuery(SQL);

                        // UsersFP rows are removed for the PIN on every device, while EmployeesBio
                        // rows only for this device.
                        SQL = "Delete from UsersFP where EmployeeCodeInDevice='" + EscapeSqlText(PIN) + "'";
                        eTime_ExecuteNonQuery(SQL);
                    }
                }
                else if (Status == "Success" && ObjIsSlave.ToString() == "1")
                {
                    SQL = "select DeviceCommand from  DeviceCommands where DeviceCommandId=" + Convert.ToInt64(DeviceCommandId);
                    string DeviceCommand = eTime_ExecuteScalar(SQL).ToString();

                    SQL = "select DeviceId from  Devices where SerialNumber='" + EscapeSqlText(SerialNumber) + "'";
                    OleDbDataReader objReader = eTime_ExecuteReader(SQL);
                    string DeviceIdFromSerial = "0";
                    if (objReader.Read())
                    {
                        DeviceIdFromSerial = objReader["DeviceId"].ToString();
                    }
                    objReader.Close();


                    if (DeviceCommand.Contains("DATA UPDATE USERINFO"))
                    {
                        DeviceCommand = DeviceCommand.Replace("DATA UPDATE USERINFO ", "");
                        string[] strCommands = DeviceCommand.Split('\t');
                        string Privilege = "";
                        string BioPassword = "";
                        string CardNum = "";
                        int IsUserBlock = 0;
                        if (DeviceCommand.Contains("Grp=5"))
                        {
                            IsUserBlock = 1;
                        }
                        else if (DeviceCommand.Contains("Grp=1"))
                        {
                            IsUserBlock = 0;
                        }
                        if (!DeviceCommand.Contains("Grp="))
                        {
                            string SQLIsUserBlock = "select IsUserBlock from EmployeesBio where EmployeeCodeInDevice='" + EscapeSqlText(strCommands[0].Replace("PIN=", "")) + "' and DeviceId=" + DeviceIdFromSerial;
                            IsUserBlock = eTime_ExecuteScalarInt(SQLIsUserBlock);
                        }
                        if (DeviceCommand.Contains("Pri="))
                        {
                            Privilege = strCommands[2].Replace("Pri=", "");
                        }
                        if (DeviceCommand.Contains("Passwd="))
                        {
                            BioPassword = strCommands[3].Replace("Passwd=", "");
                        }
                        if (DeviceCommand.Contains("Card="))
                        {
                            CardNum = strCommands[strCommands.Length - 1].Replace("Card=", "");
                        }
                        SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + EscapeSqlText(strCommands[0].Replace("PIN=", "")) + "' and DeviceId=" + DeviceIdFromSerial;
                        eTime_ExecuteNonQuery(SQL);

                        SQL = "insert into EmployeesBio(EmployeeCodeInDevice,EmployeeName,Privilege,BioVersion,BioId,Bio,BioPassword,CardNumber,DeviceId,IsUserBlock) values('" + EscapeSqlText(strCommands[0].Replace("PIN=", "")) + "','" + EscapeSqlText(strCommands[1].Replace("Name=", "")) + "','" + EscapeSqlText(Privilege) + "','9','1','  ','" + EscapeSqlText(BioPassword) + "','" + EscapeSqlText(CardNum) + "'," + DeviceIdFromSerial + "," + IsUserBlock + ")";
                        eTime_ExecuteNonQuery(SQL);
                    }
                    else if (DeviceCommand.Contains("Data DELETE USERINFO"))
                    {
                        DeviceCommand = DeviceCommand.Replace("Data DELETE USERINFO ", "");
                        string PIN = DeviceCommand.Replace("PIN=", "");

                        SQL = "Delete from EmployeesBio where EmployeeCodeInDevice='" + EscapeSqlText(PIN) + "' and DeviceId=" + DeviceIdFromSerial;
                        eTime_ExecuteNonQuery(SQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any mirroring failure is appended to Log.txt in the application folder, as a
                // timestamp and message without a newline; the status update above has already
                // been saved.
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "Log.txt", DateTime.Now.ToString() + "-" + ex.Message);

            }
        }

        /// <summary>
        /// Records a command's result with the local time as ExecutionDate, without the mirroring
        /// into EmployeesBio or UsersFP.
        /// </summary>
        public void UpdateDeviceCommandStatusOnly(string DeviceCommandId, string Status, string SerialNumber, string ReturnValue)
        {
            string SQL = "Update DeviceCommands  set Status='" + EscapeSqlText(Status) + "', ExecutionDate='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',ReturnValue='" + EscapeSqlText(ReturnValue) + "' where DeviceCommandId=" + Convert.ToInt64(DeviceCommandId);
            eTime_ExecuteNonQuery(SQL);
        }


        public string GetDeviceCommand(string SerialNumber)
        {
            StringBuilder strDeviceCommandResult = new StringBuilder();
            string SQL = "";
            // At most 200 pending commands per call, through ROWNUM on Oracle and TOP elsewhere.
            // There is no ORDER BY, so the database decides which 200.
            if (DatabaseType == "Oracle")
            {
                SQL = "select  DeviceCommandId,DeviceCommand from DeviceCommands where SerialNumber = '" + EscapeSqlText(SerialNumber) + "' and Status = 'Pending' and  ROWNUM <= 200 ";
            }
            else
            {
                SQL = "select top 200 DeviceCommandId,DeviceCommand from DeviceCommands where SerialNumber = '" + EscapeSqlText(SerialNumber) + "' and Status = 'Pending' ";
            }
            DataTable objDataTable = new DataTable();

            eTime_FillDataTable(SQL, "", objDataTable);
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // Each command becomes a line "C:<id>:<command>\n", so id 12 with text INFO gives
                // "C:12:INFO". Nothing here changes Status, so a command stays Pending, and is
                // sent again, until its status is updated.
                strDeviceCommandResult.Append("C:" + objDataRow["DeviceCommandId"] + ":" + objDataRow["DeviceCommand"] + "\n");
            }
            return strDeviceCommandResult.ToString();

        }

        /// <summary>
        /// Same selection as GetDeviceCommand, also returning Title, as a DataTable instead of text
        /// lines.
        /// </summary>
        public DataTable GetDeviceCommandDataTable(string SerialNumber)
        {
            string SQL = "";
            if (DatabaseType == "Oracle")
            {
                SQL = "select  DeviceCommandId,DeviceCommand,Title from DeviceCommands where SerialNumber = '" + EscapeSqlText(SerialNumber) + "' and Status = 'Pending' and  ROWNUM <= 200 ";
            }
            else
            {
                SQL = "select top 200 DeviceCommandId,DeviceCommand,Title from DeviceCommands where SerialNumber = '" + EscapeSqlText(SerialNumber) + "' and Status = 'Pending' ";
            }
            DataTable objDataTable = new DataTable();

            eTime_FillDataTable(SQL, "", objDataTable);
            return objDataTable;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside '...' literals, turning it's into it''s,
        /// and turns null into "". It does nothing for values placed in SQL without quotes.
        /// </summary>
        private static string EscapeSqlText(string Value)
        {
            return Value == null ? "" : Value.Replace("'", "''");
        }

        /// <summary>
        /// A LoggingDAL created with each DeviceDAL; AddorEditDevice and ImportDevice write their
        /// change entries through it.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();
    }

}
