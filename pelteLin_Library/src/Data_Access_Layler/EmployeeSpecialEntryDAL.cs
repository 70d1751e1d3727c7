/*
 * Records special attendance entries, each a begin and end time applied over a date range, and
 * mirrors approved ones into DeviceLogs as one in punch and one out punch per day under DeviceId
 * 2. Adding and deleting both refresh attendance through AttendanceLogDAL first. Both then ask
 * AttMonthDAL whether the range is locked and return a message instead of writing when it is. An
 * empty return string means the work was done. Two readers load an entry's full details, joined
 * with its employee, or just its remarks.
 */
using System;
using System.Collections;
using pelteLin_Library.ClassObj;
using System.Data.OleDb;

namespace pelteLin_Library.Data_Access_Layler
{
    public class EmployeeSpecialEntryDAL : pelteLin.DatabaseGlobal
    {

        /// <summary>
        /// Shared logger for the add and delete paths.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();
        public string AssignEmployeeSpecialEntry(Hashtable objHashtable, string FilterExpression)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // The hashtable must hold EmployeeId, SpecialEntryDate, ToDate, BeginTime, EndTime,
            // IsApproved, Duration and Remarks. A missing key yields null, and calling ToString on
            // it throws. Only OutDoorType is optional.
            string EmployeeId = objHashtable["EmployeeId"].ToString();
            objAttendanceLogManagement.UpdateAttendanceEntryDateRange(EmployeeId, objHashtable["SpecialEntryDate"].ToString(), objHashtable["ToDate"].ToString());
            AttMonthDAL objAttMonthManagement = new AttMonthDAL();

            // The attendance refresh above has already run by the time a locked range causes the
            // early return.
            bool isLocked = objAttMonthManagement.IsAttendanceLocked(objHashtable["SpecialEntryDate"].ToString(), objHashtable["ToDate"].ToString());
            if (isLocked)
            {
                return "Attendance has been locked for the given date range.";
            }

            string strSQL = "";

            // This delete and the next one clear earlier entries for the same employee and date
            // range that share either the begin time or the end time. Resubmitting an entry
            // therefore replaces it instead of adding a duplicate.
            strSQL = "Delete from EmployeeSpecialEntries where SpecialEntryDate=#" + objHashtable["SpecialEntryDate"].ToString() + "# and ToDate=#" + objHashtable["ToDate"].ToString() + "# and BeginTime='" + objHashtable["BeginTime"].ToString().Replace("'", "''") + "' and EmployeeId=" + objHashtable["EmployeeId"].ToString();
            eTime_ExecuteNonQuery(strSQL);

            strSQL = "Delete from EmployeeSpecialEntries where SpecialEntryDate=#" + objHashtable["SpecialEntryDate"].ToString() + "# and ToDate=#" + objHashtable["ToDate"].ToString() + "# and EndTime='" + objHashtable["EndTime"].ToString().Replace("'", "''") + "' and EmployeeId=" + objHashtable["EmployeeId"].ToString();
            eTime_ExecuteNonQuery(strSQL);

             // The row is built from the hashtable's entries by the inherited
             // generateInsertCommand. The OutDoorType default set further down comes after this
             // insert, so it does not reach the stored row.
             strSQL = generateInsertCommand("EmployeeSpecialEntries", objHashtable);
             eTime_ExecuteNonQuery(strSQL);
             objLoggingManagement.InserLog("Added New  EmployeeSpecialEntries for  -" + objHashtable["EmployeeId"].ToString());


             string EmployeeCodeInDevice;
            strSQL = "SELECT EmployeeCodeInDevice from Employees where EmployeeId=" + objHashtable["EmployeeId"].ToString();
            // ExecuteScalar gives null when no Employees row matches, and ToString on that throws.
            // The device code found here ties the entry to DeviceLogs.UserId.
            EmployeeCodeInDevice = eTime_ExecuteScalar(strSQL).ToString();

            // A blank or missing OutDoorType is treated as Official, which only affects the branch
            // below.
            if (objHashtable["OutDoorType"] == null || objHashtable["OutDoorType"].ToString().Trim() == "")
            {
                objHashtable["OutDoorType"] = "Official";
            }
                    // Out of Station entries neither clear nor write device punches.
                    if (objHashtable["OutDoorType"].ToString () != "Out of Station")
                    {
                        // The loop is inclusive of both ends, so a range from day 3 to day 5
                        // produces three iterations. Dates are parsed with Convert.ToDateTime.
                        for (DateTime SpecialEntryDate = Convert.ToDateTime(objHashtable["SpecialEntryDate"]); SpecialEntryDate <= Convert.ToDateTime(objHashtable["ToDate"]); SpecialEntryDate =  SpecialEntryDate.AddDays(1))
                        {
                            string LogDateTimeIn = SpecialEntryDate.ToString("yyyy-MM-dd") + " " + objHashtable["BeginTime"].ToString();
                            string LogDateTimeOut = SpecialEntryDate.ToString("yyyy-MM-dd") + " " + objHashtable["EndTime"].ToString();
                            // Punches at the exact in and out timestamps are cleared for every day
                            // whether or not the entry is approved. Saving an entry as unapproved
                            // therefore removes punches written when it was approved.
                            strSQL = "Delete from DeviceLogs where LogDate = #" + LogDateTimeIn + "#  and  UserId='" + EmployeeCodeInDevice + "' and DeviceId=2";
                            eTime_ExecuteNonQuery(strSQL);
                            strSQL = "Delete from DeviceLogs where LogDate = #" + LogDateTimeOut + "#  and  UserId='" + EmployeeCodeInDevice + "' and DeviceId=2";
                            eTime_ExecuteNonQuery(strSQL);
                            // Approval is detected only by the string value "1".
                            if (objHashtable["IsApproved"].ToString() == "1")
                            {
                                strSQL = "";
                                // DownloadDate is today's date, and both punches carry the entry's
                                // Duration and Remarks.
                                strSQL = "insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,AttDirection,Direction,Duration,Remarks) values(#" + DateTime.Now.ToString("yyyy-MM-dd") + "#,'2','" + EmployeeCodeInDevice + "',#" + LogDateTimeIn + "#,'in','in','" + objHashtable["Duration"].ToString() + "','" + objHashtable["Remarks"].ToString().Replace("'", "''") + "')";
                                eTime_ExecuteNonQuery(strSQL);
                                strSQL = "insert into DeviceLogs(DownloadDate,DeviceId,UserId,LogDate,AttDirection,Direction,Duration,Remarks) values(#" + DateTime.Now.ToString("yyyy-MM-dd") + "#,'2','" + EmployeeCodeInDevice + "',#" + LogDateTimeOut + "#,'out','out','" + objHashtable["Duration"].ToString() + "','" + objHashtable["Remarks"].ToString().Replace("'", "''") + "')";
                                eTime_ExecuteNonQuery(strSQL);
                             }
                        }
                     }
            return "";
        }
        /// <summary>
        /// The caller supplies the dates, times and device code instead of reading them from the
        /// row. They must equal the values used when adding, or the punch timestamps will not match
        /// and the punches stay.
        /// </summary>
        public string DeleteEmployeeSpecialEntry(long SpecialEntryId, string SpecialEntryDate, string ToDate, string BeginTime, string EndTime, string EmployeeCodeInDevice )
        {
             string strSQL = "";
            DateTime CurrentDate = Convert.ToDateTime(SpecialEntryDate);
            DateTime ToDateData = Convert.ToDateTime(ToDate);

           

            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryDateRangeByEmployeeCodeInDevice(EmployeeCodeInDevice, SpecialEntryDate, ToDate);


            AttMonthDAL objAttMonthManagement = new AttMonthDAL();

            bool isLocked = objAttMonthManagement.IsAttendanceLocked(SpecialEntryDate, ToDate);
            if (isLocked)
            {
                return "Attendance has been locked for the given date range.";
            }


            // This is the same inclusive day walk as in the add path. It removes the in and out
            // punch for each day of the range.
            while (CurrentDate <= ToDateData)
            {
                string LogDateTimeIn = CurrentDate.ToString("yyyy-MM-dd") + " " + BeginTime;
                string LogDateTimeOut = CurrentDate.ToString("yyyy-MM-dd") + " " + EndTime;
                strSQL = "Delete from DeviceLogs where LogDate = #" + LogDateTimeIn + "#  and  UserId='" + EmployeeCodeInDevice + "' and DeviceId=2";
                eTime_ExecuteNonQuery(strSQL);
                strSQL = "Delete from DeviceLogs where LogDate = #" + LogDateTimeOut + "#  and  UserId='" + EmployeeCodeInDevice + "' and DeviceId=2";
                eTime_ExecuteNonQuery(strSQL);
                CurrentDate = CurrentDate.AddDays(1);
            }




            // The entry row is deleted only after its punches.
            strSQL = "Delete from EmployeeSpecialEntries where EmployeeSpecialEntryId=" + SpecialEntryId.ToString();
            eTime_ExecuteNonQuery(strSQL);
            objLoggingManagement.InserLog(" EmployeeSpecialEntries Deleted ");
            return "";
        }

        public pelteLin_Library.ClassObj.EmployeeSpecialEntry GetEmployeeSpecialEntryDetails(long EmployeeSpecialEntryId)
        {
            pelteLin_Library.ClassObj.EmployeeSpecialEntry objEmployeeSpecialEntry = new pelteLin_Library.ClassObj.EmployeeSpecialEntry();

            string strSQL = "SELECT EmployeeSpecialEntryId,EmployeeSpecialEntries.EmployeeId, Duration, SpecialEntryDate,ToDate,ManagerRemarks, BeginTime, EndTime,OutDoorType,ApplicableSession, IsApproved, ApprovedBy, EmployeeSpecialEntries.LastModifiedBy,EmployeeSpecialEntries.Remarks, EmployeeName, EmployeeCode,EmployeeCodeInDevice FROM EmployeeSpecialEntries INNER JOIN Employees ON EmployeeSpecialEntries.EmployeeId = Employees.EmployeeId where EmployeeSpecialEntryId=" + EmployeeSpecialEntryId.ToString() ;
            OleDbDataReader objDataReader = this.eTime_ExecuteReader(strSQL);
            // Read is not checked, so an unknown id throws on the first column access. Null
            // ApplicableSession, OutDoorType and ManagerRemarks fall back to "All", "Official" and
            // an empty string.
            objDataReader.Read();
            objEmployeeSpecialEntry.EmployeeId = Convert.ToInt32(objDataReader["EmployeeId"].ToString());
            objEmployeeSpecialEntry.Duration = Convert.ToInt32(objDataReader["Duration"].ToString());
            objEmployeeSpecialEntry.IsApproved = Convert.ToInt32(objDataReader["IsApproved"]);
            objEmployeeSpecialEntry.SpecialEntryDate = objDataReader["SpecialEntryDate"].ToString();
            objEmployeeSpecialEntry.ToDate = objDataReader["ToDate"].ToString();
            objEmployeeSpecialEntry.BeginTime = objDataReader["BeginTime"].ToString();
            objEmployeeSpecialEntry.EndTime = objDataReader["EndTime"].ToString();
            objEmployeeSpecialEntry.ApprovedBy = objDataReader["ApprovedBy"].ToString();
            objEmployeeSpecialEntry.Remarks = objDataReader["Remarks"].ToString();
            objEmployeeSpecialEntry.LastModifiedBy = objDataReader["LastModifiedBy"].ToString();
            objEmployeeSpecialEntry.EmployeeCode = objDataReader["EmployeeCode"].ToString();
            objEmployeeSpecialEntry.EmployeeCodeInDevice = objDataReader["EmployeeCodeInDevice"].ToString();
            objEmployeeSpecialEntry.EmployeeName = objDataReader["EmployeeName"].ToString();
            objEmployeeSpecialEntry.ApplicableSession = objDataReader["ApplicableSession"] == DBNull.Value ? "All" : objDataReader["ApplicableSession"].ToString();
            objEmployeeSpecialEntry.ApplicableSession = objDataReader["ApplicableSession"] == DBNull.Value ? "All" : objDataReader["ApplicableSession"].ToString();
            objEmployeeSpecialEntry.OutDoorType = objDataReader["OutDoorType"] == DBNull.Value ? "Official" : objDataReader["OutDoorType"].ToString();
            objEmployeeSpecialEntry.ManagerRemarks = objDataReader["ManagerRemarks"] == DBNull.Value ? "" : objDataReader["ManagerRemarks"].ToString();
            
            
            objDataReader.Close();
            return objEmployeeSpecialEntry;

        }
        /// <summary>
        /// The id is placed into the SQL as given. Any failure, including a missing row where
        /// ToString is called on null, is swallowed and returns an empty string.
        /// </summary>
        public string getEmployeeRemarksByEmployeeSpecialEntryId(string EmployeeSpecialEntryId)
        {
            string result = "";
                   try
            {
            string strSQL = "SELECT Remarks FROM EmployeeSpecialEntries where EmployeeSpecialEntryId=" + EmployeeSpecialEntryId;

            result = eTime_ExecuteScalar(strSQL).ToString();
            }
        
                catch(Exception){}
            return result;

        }
         



    }
}
