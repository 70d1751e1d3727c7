/*
 * Upgrades a database from version 6.6 to 6.7 of the suite, but only when the stored version
 * string matches 6.6 exactly. The schema and data changes run on one OleDb transaction opened on
 * the shared connection. Employee codes are split into their text and number parts, new SMS and
 * export columns are added and given starting values, missing ToDate values are filled, and the
 * stored version is moved to 6.7. MS Access databases also have duplicate device logs removed,
 * after which a unique index is built once the transaction has committed.
 */
using System;
using TorroTec;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Data.OleDb;
using System.Net.NetworkInformation;

namespace pelteLin_Library.Data_Access_Layler
{
    public partial class LoginDAL : pelteLin.DatabaseGlobal
    {
        /// <summary>
        /// Returns an empty string when the upgrade succeeds or when the database is not at 6.6. If
        /// a step inside the try block throws, it returns the exception message. On success it also
        /// writes the new version string into the caller's objMasterDetail.
        /// </summary>
        private string OfficeSuite66to67(ref ClassObj.MasterDetail objMasterDetail)
        {
            //update to 6.7  from 6.6
            string Sql = string.Empty;
            string strVersion = "";
            // The version read here gates the whole upgrade, so running it against a database
            // already at 6.7 does nothing.
            Sql = "Select Version from MasterSettings";
            strVersion = eTime_ExecuteScalar(Sql).ToString();


            if (strVersion.Equals("Pelvalio Smart Office Suite 6.6"))
            {

                // Each statement below passes Trans, so every change up to the commit belongs to
                // this one transaction.
                OleDbTransaction Trans = objOleDbConnection.BeginTransaction();


                if (DatabaseType == "MS Access")
                {
                    // Widening ContactNo is done only for MS Access. Any other DatabaseType skips
                    // it.
                    Sql = "ALTER TABLE Employees alter column ContactNo Text(200)";
                    eTime_ExecuteNonQueryWithTransaction(Sql, Trans);
                }
                DataTable dtEmpNos = new DataTable();
                eTime_FillDataTableWithTransaction("Select EmployeeId,EmployeeCode from Employees", "", dtEmpNos, Trans);
                foreach (DataRow drEmpNos in dtEmpNos.Rows)
                {
                    string StringCode = "";
                    string NumericCode = "0";
                    // The split parts come back through the ref arguments. NumericCode starts as
                    // "0" and StringCode as empty, and they keep those values if the call leaves
                    // them unchanged.
                    CommonFunction.BreakStringIntoStringandNumber(drEmpNos["EmployeeCode"].ToString(), ref StringCode, ref NumericCode);
                    // Single quotes are doubled before being placed in the literal, so a part such
                    // as AB'1 is written as 'AB''1'. The ?? guards against a null coming back
                    // through the ref arguments.
                    string Sql1 = "Update Employees set StringCode='" + (StringCode ?? "").Replace("'", "''") + "',NumericCode='" + (NumericCode ?? "").Replace("'", "''") + "' where EmployeeId=" + drEmpNos["EmployeeId"].ToString();
                    eTime_ExecuteNonQueryWithTransaction(Sql1, Trans);
                }

                try
                {
                    if (DatabaseType == "MS Access")
                    {
                        //6.7 added
                        Sql = "ALTER TABLE SMSSettings Add AppStatus Text(50)";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "ALTER TABLE MessageLogs Add SMSLogMobileNumber Text(50)";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "update MessageLogs set SMSLogMobileNumber =''";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "Update SMSSettings set AppStatus='0'";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "ALTER TABLE ParallelDatabaseExportDetails ADD  RFIDNoWithIssueNoMappedField Text(50),RFIDIssueNoMappedField Text(50)";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "Update ParallelDatabaseExportDetails set RFIDNoWithIssueNoMappedField='',RFIDIssueNoMappedField=''";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        // The query returns one count per UserId and LogDate pair that occurs more
                        // than once. The scalar reads the first such count, so any duplicate pair
                        // makes it greater than one.
                        Sql = "SELECT count(*) FROM DeviceLogs group by UserId, LogDate having count(*)>1";
                        Int64 Duplicates = Convert.ToInt64(eTime_ExecuteScalarWithTransaction(Sql, Trans));
                        if (Duplicates > 0)
                        {
                            // For each UserId and LogDate pair, this keeps only the row with the
                            // highest DeviceLogId. That leaves the table able to accept the unique
                            // index created after the commit.
                            Sql = "DELETE FROM DeviceLogs WHERE DeviceLogId NOT IN (SELECT MAX(DeviceLogId) FROM DeviceLogs GROUP BY UserId,LogDate)";
                            eTime_ExecuteNonQueryWithTransaction(Sql, Trans);
                        }
                        // There is no WHERE clause, so every CustomizeFormatSettings row is reset
                        // to this fixed export layout.
                        Sql = "Update CustomizeFormatSettings set IsEtimeTrackLiteFormat=1,DataField1='EmployeeCode',DataField2='LogDate',DataField3='Direction',DataField4='None',DataField5='None',DataField6='None',DataField7='None',DataField8='None',DataField9='None',DataField1Header='EmployeeCode',DataField2Header='LogDate',DataField3Header='Direction',DataField4Header='None',DataField5Header='None',DataField6Header='None',DataField7Header='None',DataField8Header='',DataField9Header='None',DataField1Format='0',DataField2Format='dd-MM-yyyy HH:mm:ss',DataField3Format='in',DataField4Format='0',DataField5Format='0',DataField6Format='0',DataField7Format='0',DataField8Format='0',DataField9Format='0',InText='in',OutText='out',FieldSeparator='Comma'";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        // Rows with a null ToDate get their start date copied in, so each entry
                        // covers a one-day range. The same applies to the special-entry and leave
                        // tables below.
                        Sql = "Update EmployeeShift set ToDate=Shiftdate where ToDate is null";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "Update EmployeeSpecialEntries set ToDate=SpecialEntryDate where ToDate is null";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "Update EmployeeLeaveEntries set ToDate=LeaveDate where ToDate is null";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);
                    }
                    else
                    {
                        Sql = "ALTER TABLE SMSSettings Add AppStatus varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);
                       
                        Sql = "Update SMSSettings set AppStatus='0'";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "ALTER TABLE MessageLogs Add SMSLogMobileNumber varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "update MessageLogs set SMSLogMobileNumber =''";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "ALTER TABLE ParallelDatabaseExportDetails ADD  RFIDNoWithIssueNoMappedField varchar(50),RFIDIssueNoMappedField varchar(50)";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "Update ParallelDatabaseExportDetails set RFIDNoWithIssueNoMappedField='',RFIDIssueNoMappedField=''";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        // The employee-code prefix columns are added only in this non-Access
                        // branch.
                        Sql = "ALTER TABLE ParallelDatabaseExportDetails ADD  EmpCodeFieldName varchar(50),IsEmpCodePrefixText int ,EmpCodePrefixLength int, EmpCodePrefixText varchar(1)";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        // The new columns start with empty text, the prefix flag set to 0, and a
                        // prefix length of 1.
                        Sql = "Update ParallelDatabaseExportDetails set EmpCodeFieldName='',IsEmpCodePrefixText=0,EmpCodePrefixLength=1, EmpCodePrefixText=''";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);                       

                        Sql = "Update EmployeeShift set ToDate=Shiftdate where ToDate is null";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "Update EmployeeSpecialEntries set ToDate=SpecialEntryDate where ToDate is null";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                        Sql = "Update EmployeeLeaveEntries set ToDate=LeaveDate where ToDate is null";
                        eTime_ExecuteNonQueryWithTransaction(Sql, Trans);
                    }

                    // The version is written last inside the transaction, so it only reads 6.7 if
                    // every earlier statement succeeded.
                    Sql = "Update MasterSettings set Version='Pelvalio Smart Office Suite 6.7'";
                    eTime_ExecuteNonQueryWithTransaction(Sql, Trans);

                    objMasterDetail.Version = "Pelvalio Smart Office Suite 6.7";

                    // Changes become permanent here. The index step that follows is not part of
                    // this transaction.
                    Trans.Commit();

                    if (DatabaseType == "MS Access")
                    {
                        // The unique index on UserId and LogDate relies on the duplicate cleanup
                        // already being committed. It runs on the connection without Trans.
                        Sql = "CREATE UNIQUE INDEX UIX_UserIdLogDate ON DeviceLogs (UserId ASC, LogDate ASC)";
                        eTime_ExecuteNonQuery(Sql);
                    }
                }
                catch (Exception ex)
                {
                    // Rolling back undoes the statements in the try block that ran on Trans.
                    Trans.Rollback();
                    return ex.Message;
                }

            }
            return "";
        }
    }
}
