/*
 * Writes and updates rows of the MessageLogs table, which records messages per employee and log
 * date with a success flag that can be changed later by id.
 */
using System;
using System.Data.OleDb;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class MessageLogDAL:DatabaseGlobal
    {
        public void AddMessageLog(string EmployeeCode, string LogDate, string MessageText, string Status, int IsSuccess, string SMSLogMobileNumber)
        {
            // DownloadDate is the local time now, written as a # literal. Each text value becomes
            // empty when null and has its single quotes doubled, while IsSuccess goes in as a bare
            // number.
            string QueryString= "Insert into MessageLogs(DownloadDate,EmployeeCode,LogDate,MessageText,Status,IsSuccess,SMSLogMobileNumber) values(#" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#,'" + (EmployeeCode ?? "").Replace("'", "''") + "','" + (LogDate ?? "").Replace("'", "''") + "','" + (MessageText ?? "").Replace("'", "''") + "','" + (Status ?? "").Replace("'", "''") + "'," + IsSuccess + ",'" + (SMSLogMobileNumber ?? "").Replace("'", "''") +"')";
            eTime_ExecuteNonQuery(QueryString);
        }

        public void UpdateMessageLog(string MessageLogId, int IsSuccess)
        {
            // MessageLogId is parsed with Convert.ToInt64, so a non-numeric id throws
            // FormatException and a null one targets id 0.
            string QueryString = "Update MessageLogs set IsSuccess=" + IsSuccess + " where MessageLogId=" + Convert.ToInt64(MessageLogId);
            eTime_ExecuteNonQuery(QueryString);
        }
    }
}
