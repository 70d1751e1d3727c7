/*
 * Reads and writes employee records and the tables around them: EmployeesAudit, EmployeeHistory,
 * EmployeesBio, UsersFP, leave balances, locations, designations and statuses. It builds SQL text
 * and runs it through helpers inherited from DatabaseGlobal, writing dates as #yyyy-MM-dd#
 * literals for the OleDb provider. AddorEditEmployee (the entry form) and ImportEmployee (bulk
 * rows) both write the Employees row, copy it into EmployeesAudit, queue user-upload commands for
 * devices through AddEmployeeInDevice, and set up leave through AddEmployeeLeaveSummary or
 * UpdateEmployeeLeaveSummary. Both take a Hashtable keyed by column name and change it in place,
 * removing and adding keys as they go, so callers should not reuse it afterwards. Many writes are
 * followed by a line in the shared LoggingDAL log. The other members are single-purpose lookups,
 * CSV exports, and maintenance updates that replace nulls with fixed values.
 */
using System;
using TorroTec;
using System.Collections;
using System.Web;
using System.Data.OleDb;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// SQL execution, command generation (generateInsertCommand, generateUpdateCommand) and quoting
    /// through SqlText are inherited from DatabaseGlobal; the only field declared here is the
    /// logger.
    /// </summary>
    public class EmployeeDAL : pelteLin.DatabaseGlobal
    {
        /// <summary>
        /// Created once per EmployeeDAL and shared by every method. InserLog is called after a
        /// write with a short text naming the table and key value, so each logged message describes
        /// a change already sent to the database.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();

        /// <summary>
        /// Validates, then either updates an existing employee (EmployeeId &gt; 0) or inserts a new
        /// one, and returns a user-facing message in every case. FilterExpression selects the row
        /// for the update. PreviousEmployeeCodeInDevice is the device code stored before the edit
        /// and is used to re-key EmployeesBio. The hashtable must carry every key read below
        /// (EmployeeName, EmployeeCode, DOJ, DOC, DOR, LeaveCreditFromDate, Gender, CategoryId and
        /// the rest), because calling ToString on a missing key throws.
        /// </summary>
        public string AddorEditEmployee(Hashtable objHashtable,string FilterExpression,string PreviousEmployeeCodeInDevice)
        {
            // An empty string means every check in validateEmployee passed. Any other text goes
            // back to the caller unchanged and nothing is written.
            string Msg = validateEmployee(objHashtable);
            string strCommand = "";
            if (Msg == "")
            {
                // Convert.ToInt32 of a missing or null EmployeeId gives 0, which selects the
                // insert branch.
                if (Convert.ToInt32(objHashtable["EmployeeId"]) > 0)
                {
                    AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                    // Called with the id before any Employees write in this branch, while the
                    // stored row still holds the values from before the edit.
                    objAttendanceLogManagement.UpdateAttendanceEntryForMasterChangesByEmployeeId(objHashtable["EmployeeId"].ToString());
                    // These hold the stored values from before the edit. After the update they are
                    // compared with the incoming hashtable values to decide which leave rebuild,
                    // if any, to run.
                    string DOJ = "";
                    string DOC = "";
                    string LeaveCreditFromDate = "";
                    string CategoryId = "";
                    StringBuilder sb = new StringBuilder();
                    // The id is kept as text because it is concatenated into SQL here and put back
                    // into the hashtable for the audit insert.
                    string EmployeeId = objHashtable["EmployeeId"].ToString();
                    strCommand = "Select * from Employees where EmployeeId=" + EmployeeId;
                    OleDbDataReader objDataReader = eTime_ExecuteReader(strCommand);
                    // A history entry is written only when the stored row exists. Its text is
                    // built from the incoming hashtable values, not the stored ones: one "Name
                    // -value" line per field, with dates as dd-MMM-yyyy.
                    if (objDataReader.Read())
                    {
                        sb.AppendLine("EmployeeName -" + objHashtable["EmployeeName"].ToString());
                        sb.AppendLine("EmployeeCode -" + objHashtable["EmployeeCode"].ToString());
                        sb.AppendLine("DepartmentId -" + objHashtable["DepartmentId"].ToString());
                        sb.AppendLine("Designation -" + objHashtable["Designation"].ToString());
                        sb.AppendLine("CategoryId -" + objHashtable["CategoryId"].ToString());
                        sb.AppendLine("DOJ -" + (Convert.ToDateTime(objHashtable["DOJ"])).ToString("dd-MMM-yyyy"));

                        // Stored dates are formatted yyyy-MM-dd so they can be compared as strings
                        // with the hashtable values later. A null DOJ reads as 1900-01-01 and a
                        // null LeaveCreditFromDate as 3000-01-01, so a null stored value counts as
                        // changed unless the incoming text is that same value.
                        DOJ = objDataReader["DOJ"] != System.DBNull.Value ? (Convert.ToDateTime(objDataReader["DOJ"])).ToString("yyyy-MM-dd") : "1900-01-01";
                        LeaveCreditFromDate = objDataReader["LeaveCreditFromDate"] != System.DBNull.Value ? (Convert.ToDateTime(objDataReader["LeaveCreditFromDate"])).ToString("yyyy-MM-dd") : "3000-01-01";
                        CategoryId = (objDataReader["CategoryId"]).ToString();
                        sb.AppendLine("DOR -" + (Convert.ToDateTime(objHashtable["DOR"])).ToString("dd-MMM-yyyy"));
                        sb.AppendLine("DOC -" + (Convert.ToDateTime(objHashtable["DOC"])).ToString("dd-MMM-yyyy"));
                        DOC = objDataReader["DOC"] != System.DBNull.Value ? (Convert.ToDateTime(objDataReader["DOC"])).ToString("yyyy-MM-dd") : "1900-01-01";
                        sb.AppendLine("EmployementType -" + objHashtable["EmployementType"].ToString());
                        sb.AppendLine("Status -" + objHashtable["Status"].ToString());
                        sb.AppendLine("Grade -" + objHashtable["Grade"].ToString());
                        sb.AppendLine("Team -" + objHashtable["Team"].ToString());

                        // Single quotes in the snapshot are doubled so the multi-line text stays
                        // inside one quoted SQL literal. The timestamp uses the #...# form used by
                        // the other date literals in this class.
                        strCommand = "Insert into EmployeeHistory(EmployeeId,EmployeeDetails,UpdatedOn) values(" +
                                      objDataReader["EmployeeId"].ToString() + ",'" + sb.ToString().Replace("'", "''") + "',#" +
                                      DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "#)";

                        eTime_ExecuteNonQuery(strCommand);
                    }
                    // The reader is closed before the next commands run. When no stored row was
                    // found, the old-value strings stay empty, so the LeaveCreditFromDate rebuild
                    // runs unless the incoming LeaveCreditFromDate is also empty.
                    objDataReader.Close();
                    
                    // EmployeeId is taken out so generateUpdateCommand does not try to set the key
                    // column; the caller's FilterExpression picks the row instead. The key is put
                    // back for the audit insert and removed again afterwards.
                    objHashtable.Remove("EmployeeId");
                    strCommand = generateUpdateCommand("Employees", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strCommand);
                    objLoggingManagement.InserLog(" Modified Record in  Employees with EmployeeCodeInDevice" + objHashtable["EmployeeCodeInDevice"].ToString());
                    // LastUpdatedOn exists only for the EmployeesAudit insert and is removed right
                    // after. EmployeeId is also removed below, so in this branch the caller's
                    // hashtable ends without either key.
                    objHashtable.Add("LastUpdatedOn", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    objHashtable.Add("EmployeeId", EmployeeId);
                    strCommand = generateInsertCommand("EmployeesAudit", objHashtable);
                    eTime_ExecuteNonQuery(strCommand);
                    objHashtable.Remove("LastUpdatedOn");

                    objHashtable.Remove("EmployeeId");
                    // Moves the EmployeesBio rows from the old device code to the new one; when
                    // the code did not change, both values are equal and the same value is
                    // rewritten. UsersFP and the DeviceLogs tables are not touched here;
                    // UpdateEmployeeDeviceCode handles those.
                    string EmplyeeCodeInDeviceSQL = "Update EmployeesBio set EmployeeCodeInDevice='" + SqlText(objHashtable["EmployeeCodeInDevice"]) + "' where EmployeeCodeInDevice='" + SqlText(PreviousEmployeeCodeInDevice) + "'";
                    eTime_ExecuteNonQuery(EmplyeeCodeInDeviceSQL);
                    objLoggingManagement.InserLog(" Update  EmployeesBio for EmployeeCodeInDevice" + objHashtable["EmployeeCodeInDevice"].ToString());
                    // The string tests form an else-if chain in the order LeaveCreditFromDate,
                    // DOJ, DOC, CategoryId, so at most one leave rebuild runs per save. For
                    // example, a save that changes DOJ and CategoryId but not LeaveCreditFromDate
                    // runs only the DOJ rebuild. That rebuild touches leave types allotted from
                    // the joining date and leaves the others as they were.
                    if (LeaveCreditFromDate != objHashtable["LeaveCreditFromDate"].ToString())
                    {
                        UpdateEmployeeLeaveSummary(objHashtable["CategoryId"].ToString(), EmployeeId.ToString(), objHashtable["Gender"].ToString(),
                                                    DOJ, Convert.ToDateTime(objHashtable["DOJ"]), Convert.ToDateTime(objHashtable["DOC"]), Convert.ToDateTime(objHashtable["LeaveCreditFromDate"]), "LeaveDate");
                    }
                    else if (DOJ != objHashtable["DOJ"].ToString())
                    {
                        UpdateEmployeeLeaveSummary(objHashtable["CategoryId"].ToString(), EmployeeId.ToString(), objHashtable["Gender"].ToString(),
                                                    DOJ, Convert.ToDateTime(objHashtable["DOJ"]), Convert.ToDateTime(objHashtable["DOC"]), Convert.ToDateTime(objHashtable["LeaveCreditFromDate"]), "DOJ");
                    }
                    else if (DOC != objHashtable["DOC"].ToString())
                    {
                        UpdateEmployeeLeaveSummary(objHashtable["CategoryId"].ToString(), EmployeeId.ToString(), objHashtable["Gender"].ToString(),
                                                    DOC, Convert.ToDateTime(objHashtable["DOJ"]), Convert.ToDateTime(objHashtable["DOC"]), Convert.ToDateTime(objHashtable["LeaveCreditFromDate"]), "DOC");
                    }
                    else if (CategoryId != objHashtable["CategoryId"].ToString())
                    {
                        // The Category label matches none of the skip tests in
                        // UpdateEmployeeLeaveSummary. A category change therefore rebuilds the
                        // current-year records of every active leave type for All or the
                        // employee's gender.
                        UpdateEmployeeLeaveSummary(objHashtable["CategoryId"].ToString(), EmployeeId.ToString(), objHashtable["Gender"].ToString(),
                                                    DOC, Convert.ToDateTime(objHashtable["DOJ"]), Convert.ToDateTime(objHashtable["DOC"]), Convert.ToDateTime(objHashtable["LeaveCreditFromDate"]), "Category");
                    }
                    return "Employee Updated Successfully.";
                }
                else
                {
                    // For a new employee the key is removed so the database assigns EmployeeId,
                    // and the new id is read back by EmployeeCode. That lookup has no RecordStatus
                    // filter, but soft-deleted rows carry a Del_ prefix on their code (see
                    // DeleteEmployee), so their codes differ from the one just inserted.
                    objHashtable.Remove("EmployeeId");
                    strCommand = generateInsertCommand("Employees", objHashtable);
                    eTime_ExecuteNonQuery(strCommand);
                    objLoggingManagement.InserLog(" Added New Record in  Employees with EmployeeId" + objHashtable["EmployeeCodeInDevice"].ToString());
                    strCommand = "Select EmployeeId,Gender,DOJ,DOC from Employees where EmployeeCode='" + objHashtable["EmployeeCode"] + "'";
                    OleDbDataReader objDataReader = eTime_ExecuteReader(strCommand);
                    objDataReader.Read();
                    // Device upload commands are queued before leave setup, using the id just
                    // read. AddEmployeeInDevice reads the stored row again rather than the
                    // hashtable.
                    AddEmployeeInDevice(Convert.ToInt32(objDataReader["EmployeeId"]));
                    // Gender, DOJ and DOC come from the stored row, as the reader's default text
                    // for each value; CategoryId and LeaveCreditFromDate come from the hashtable.
                    // AddEmployeeLeaveSummary parses the dates back with Convert.ToDateTime and
                    // does nothing if the employee already has leave balance rows.
                    AddEmployeeLeaveSummary(objHashtable["CategoryId"].ToString(), objDataReader["EmployeeId"].ToString(), objDataReader["Gender"].ToString(), objDataReader["DOJ"].ToString(),
                                                            objDataReader["DOC"].ToString(),  objHashtable["LeaveCreditFromDate"].ToString());
                    objHashtable.Add("LastUpdatedOn", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The generated EmployeeId is added so the audit row links to the new
                    // employee. Unlike the edit path, the key stays in the caller's hashtable
                    // after this method returns.
                    objHashtable.Add("EmployeeId", objDataReader["EmployeeId"].ToString());
                    strCommand = generateInsertCommand("EmployeesAudit", objHashtable);
                    eTime_ExecuteNonQuery(strCommand);
                    objHashtable.Remove("LastUpdatedOn");
                    // The reader stays open until here because its EmployeeId value is still read
                    // for the audit row.
                    objDataReader.Close();
                    objDataReader.Dispose(); 
                    return "Employee Added Successfully.";
                }
            }
            else
            {
                return Msg;
            }
        }

        /// <summary>
        /// Returns the weekly-off columns of the employee's category, found through a subquery on
        /// Employees; an unknown EmployeeId gives an empty table. The tab characters inside the SQL
        /// text only separate column names.
        /// </summary>
        public DataTable WeeklyOff1AndWeeklyOff2Day(string EmployeeId)
        {
            string strSqlQuery = "Select IsWeeklyOff1,WeeklyOff1Day,\tIsWeeklyOff2,\tWeeklyOff2Day,\tWeeklyOff2days from categories where CategoryId=(select top 1 CategoryId from Employees where EmployeeId=" + EmployeeId + ")";
            DataTable objDataTable = new DataTable();
            eTime_FillDataTable(strSqlQuery, "", objDataTable);
            return objDataTable;
        }

        /// <summary>
        /// When automatic employee codes are on, splits every active EmployeeCode into text and
        /// numeric parts with CommonFunction.BreakStringIntoStringandNumber and stores them in
        /// StringCode and NumericCode. GenerateNewCode later takes Max(NumericCode) to pick the
        /// next number. When the setting is off, nothing changes.
        /// </summary>
        public void SegregateEmployeeCode()
        {
            SettingsDAL objSettingsManagement = new SettingsDAL();
            pelteLin_Library.ClassObj.MasterDetail mMasterDetail = objSettingsManagement.GetMasterSettingsDetails();
            if (mMasterDetail.IsAutoGenerateEmpCode)
            {
                string strSqlQuery = "Select EmployeeId,EmployeeCode from Employees where RecordStatus=1";
                DataGridDAL objDataGridManagement = new DataGridDAL();
                DataTable objDataTable = new DataTable();
                objDataGridManagement.getDataGridRecordsWithSQL(strSqlQuery, ref objDataTable);
                foreach (DataRow drRow in objDataTable.Rows)
                {
                    // An error on one row is swallowed so the remaining employees are still
                    // processed.
                    try
                    {
                        string EmployeeCode = drRow["EmployeeCode"].ToString();
                        string EmployeeId = drRow["EmployeeId"].ToString();
                        string StringCode = "";
                        string NumericCode = "";
                        CommonFunction.BreakStringIntoStringandNumber(EmployeeCode, ref StringCode, ref NumericCode);
                        string UpdateCommand = "Update Employees set  StringCode='" + StringCode + "',NumericCode='" + NumericCode + "' where EmployeeId=" + EmployeeId;
                        eTime_ExecuteNonQuery(UpdateCommand);
                    }
                    catch (Exception)
                    { 
                    
                    }
                }
            }
        }

        /// <summary>
        /// Replaces early or null dates with 3000-01-01, the value GetEmployeeDetails gives a null
        /// DOR or LeaveCreditFromDate. Working employees whose DOR is on or before 1901-01-01, such
        /// as a stored 1900-01-01, get 3000-01-01 as DOR.
        /// </summary>
        public  void UpdateEmployeeDOR()
        {
            string strSqlQuery = "Update Employees set DOR='3000-01-01' where status='working' and DOR<=#1901-01-01#";
            eTime_ExecuteNonQuery(strSqlQuery);
            // The first update runs outside the try, so its failure reaches the caller. A failure
            // inside this block silently skips the rest of the block and leaves the earlier
            // updates applied. Each statement only fills columns that are null.
            try
            {
                strSqlQuery = "update Employees set ExitInterviewDate='3000-01-01' where ExitInterviewDate is null";
                eTime_ExecuteNonQuery(strSqlQuery);
                strSqlQuery = "update Employees set ResignationSubmittedOn='3000-01-01' where ResignationSubmittedOn is null";
                eTime_ExecuteNonQuery(strSqlQuery);
                strSqlQuery = "update Employees set TentativeLeavingDate='3000-01-01' where TentativeLeavingDate is null";
                eTime_ExecuteNonQuery(strSqlQuery);
                strSqlQuery = "update Employees set DateOfJoiningPF='3000-01-01' where DateOfJoiningPF is null";
                eTime_ExecuteNonQuery(strSqlQuery);
                strSqlQuery = "update Employees set DateOfExitPF='3000-01-01' where DateOfExitPF is null";
                eTime_ExecuteNonQuery(strSqlQuery);
            }
            catch (Exception) 
            { }

        }
        /// <summary>
        /// Sets null SupplementaryEmployeePFAmount, SupplementaryVOLPF,
        /// SupplementaryEmployeeESIAmount and OneTimeTax values to 0. The statements run in order,
        /// and the first failure silently skips the ones after it.
        /// </summary>
        public void ConvertNullToZeroForPayroll()
        {
            try
            {               
                string strSqlQuery = " update PRoll_ActualEmployeePF_ESI_PT_Deductions set SupplementaryEmployeePFAmount=0 where SupplementaryEmployeePFAmount is null";
                eTime_ExecuteNonQuery(strSqlQuery);
                strSqlQuery = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set SupplementaryVOLPF=0 where SupplementaryVOLPF is null";
                eTime_ExecuteNonQuery(strSqlQuery);
                strSqlQuery = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set SupplementaryEmployeeESIAmount=0 where SupplementaryEmployeeESIAmount is null";
                eTime_ExecuteNonQuery(strSqlQuery);
                strSqlQuery = "update PRoll_ActualEmployeePF_ESI_PT_Deductions set OneTimeTax=0 where OneTimeTax is null";
                eTime_ExecuteNonQuery(strSqlQuery);
            }
            catch (Exception)
            { }

        }

       /// <summary>
       /// Fills LeaveCreditFromDate for working, active employees who have none, but only when
       /// LeaveTypeDAL reports at least one leave type allotted from the leave day. The new value
       /// is the year and month of DOJ followed by the LeaveCreditDay master setting as written,
       /// without padding.
       /// </summary>
       public void SetEmployeeLeaveDay()
       {

           Boolean IsAnyLeaveAllotFromLeaveDay = false;
           LeaveTypeDAL objLeaveTypeManagement = new LeaveTypeDAL();
           IsAnyLeaveAllotFromLeaveDay =   objLeaveTypeManagement.IsAnyLeaveAllotFromLeaveDay();
           if (!IsAnyLeaveAllotFromLeaveDay) return;

           SettingsDAL objSettingsManagement = new SettingsDAL();
           pelteLin_Library.ClassObj.MasterDetail mMasterDetail = objSettingsManagement.GetMasterSettingsDetails();
           string strSqlQuery = "Select EmployeeId,LeaveCreditFromDate,DOJ from Employees where RecordStatus=1 and Status='Working'";
           DataGridDAL objDataGridManagement = new DataGridDAL();
           DataTable objDataTable = new DataTable();
           objDataGridManagement.getDataGridRecordsWithSQL(strSqlQuery, ref objDataTable);
           foreach (DataRow drRow in objDataTable.Rows)
           {
               try
               {
                   // A null LeaveCreditFromDate reads as 3000-01-01 and so counts as unset, as
                   // does any stored date in year 3000. A null DOJ also becomes 3000-01-01.
                   string LeaveCreditFromDate = drRow["LeaveCreditFromDate"] != System.DBNull.Value ? (Convert.ToDateTime(drRow["LeaveCreditFromDate"])).ToString("yyyy-MM-dd") : "3000-01-01";
                   string DOJ = drRow["DOJ"] != System.DBNull.Value ? (Convert.ToDateTime(drRow["DOJ"])).ToString("yyyy-MM-dd") : "3000-01-01";
                   string EmployeeId = drRow["EmployeeId"].ToString();
                   // A DOJ in year 1900 is treated like a missing one. With LeaveCreditDay 5, a
                   // DOJ in July of year Y gives Y-07-5. A 1900 DOJ gives 3000-01-5, which still
                   // contains 3000, so each later run writes the same value again.
                   if (DOJ.Contains("1900")) DOJ = "3000-01-01";
                   if (LeaveCreditFromDate.Contains("3000"))
                   {
                       string strLeaveCreditFromDate = "";
                       strLeaveCreditFromDate = Convert.ToDateTime(DOJ).ToString("yyyy-MM") + "-" +mMasterDetail.LeaveCreditDay;
                       string UpdateCommand = "Update Employees set  LeaveCreditFromDate='" + strLeaveCreditFromDate + "' where EmployeeId=" + EmployeeId;
                       eTime_ExecuteNonQuery(UpdateCommand);
                   }
               }
               catch (Exception)
               {

               }
           }          
       }

        /// <summary>
        /// Proposes the next employee code. When MasterSettings has IsAutoGenerateEmpCode on,
        /// numbering runs over all active employees. Otherwise the Companies row for CompanyId is
        /// used the same way, counting only that company's active employees. When neither has it
        /// on, the result is an empty string. The Prefix column supplies the padding character and
        /// Length the padded width of the number.
        /// </summary>
        public string GenerateNewCode(int CompanyId = 0)
        {
            string strSqlQuery = "Select * from MasterSettings";
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            // Only the first MasterSettings row is read, and its values decide the global case.
            objDataReader.Read();
            Boolean IsAutoGenerateEmpCode = (objDataReader["IsAutoGenerateEmpCode"] != System.DBNull.Value) ? Convert.ToBoolean(objDataReader["IsAutoGenerateEmpCode"]) : false;
            String EmpCode = "";
            String EmpCodePrefix = objDataReader["EmpCodePrefix"] == System.DBNull.Value ? "" : Convert.ToString(objDataReader["EmpCodePrefix"]);
            String EmpCodeSuffix = objDataReader["Prefix"] == System.DBNull.Value ? "" : Convert.ToString(objDataReader["Prefix"]);
            // The pad width comes from Length only when EmpCodePrefix is set. With no prefix the
            // width is 0, so PadLeft adds nothing.
            String EmpCodePrefixLength = objDataReader["EmpCodePrefix"] == System.DBNull.Value ? "0" : Convert.ToString(objDataReader["Length"]);
            String strAutoGenerateEmpCode;
            if (IsAutoGenerateEmpCode == true)
            {
                strAutoGenerateEmpCode = "Select Max(NumericCode) From Employees where RecordStatus=1";
                Object objAutoGenerateEmpCode = eTime_ExecuteScalar(strAutoGenerateEmpCode);
                // With no active employees Max returns DBNull, which is turned into 0 so the first
                // code ends in 1.
                if (objAutoGenerateEmpCode == System.DBNull.Value) objAutoGenerateEmpCode = 0;
                if (objAutoGenerateEmpCode == null)
                    return (EmpCodePrefix + "1").PadLeft(Convert.ToInt16(EmpCodePrefixLength), Convert.ToChar(EmpCodeSuffix));
                else
                {
                    // With a padding character, only the number is padded. Example: EmpCodePrefix
                    // E, Prefix 0, Length 4 and a current maximum NumericCode of 41 give E plus 42
                    // padded to 0042, that is E0042. With an empty Prefix the same case gives E42.
                    // Prefix must hold a single character, because Convert.ToChar of a string
                    // needs exactly one.
                    if (EmpCodeSuffix != "")
                    {
                        return EmpCodePrefix + (Convert.ToInt64(objAutoGenerateEmpCode) + 1).ToString().PadLeft(Convert.ToInt16(EmpCodePrefixLength), Convert.ToChar(EmpCodeSuffix));
                    }
                    else
                    {
                        return (EmpCodePrefix + (Convert.ToInt64(objAutoGenerateEmpCode) + 1));
                    }
                }
            }
            else
            {
                 // Per-company settings: the same columns are read from the Companies row.
                 // CompanyId defaults to 0 when the caller gives none.
                 strSqlQuery = "Select * from Companies where CompanyId=" + CompanyId ;
                 objDataReader = eTime_ExecuteReader(strSqlQuery);
                 objDataReader.Read();
                 IsAutoGenerateEmpCode = (objDataReader["IsAutoGenerateEmpCode"] != System.DBNull.Value) ? Convert.ToBoolean(objDataReader["IsAutoGenerateEmpCode"]) : false;
                 EmpCode = "";
                 EmpCodePrefix = objDataReader["EmpCodePrefix"] == System.DBNull.Value ? "" : Convert.ToString(objDataReader["EmpCodePrefix"]);
                 EmpCodeSuffix = objDataReader["Prefix"] == System.DBNull.Value ? "" : Convert.ToString(objDataReader["Prefix"]);
                 EmpCodePrefixLength = objDataReader["EmpCodePrefix"] == System.DBNull.Value ? "0" : Convert.ToString(objDataReader["Length"]);
                 if (IsAutoGenerateEmpCode == true)
                 {
                     // Same numbering as above but limited to this company's active employees, so
                     // each company keeps its own sequence.
                     strAutoGenerateEmpCode = "Select Max(NumericCode) From Employees where RecordStatus=1 and CompanyId=" + CompanyId;
                     Object objAutoGenerateEmpCode = eTime_ExecuteScalar(strAutoGenerateEmpCode);
                     if (objAutoGenerateEmpCode == System.DBNull.Value) objAutoGenerateEmpCode = 0;
                     if (objAutoGenerateEmpCode == null)
                         return (EmpCodePrefix + "1").PadLeft(Convert.ToInt16(EmpCodePrefixLength), Convert.ToChar(EmpCodeSuffix));
                     else
                     {
                         if (EmpCodeSuffix != "")
                         {
                             return EmpCodePrefix + (Convert.ToInt64(objAutoGenerateEmpCode) + 1).ToString().PadLeft(Convert.ToInt16(EmpCodePrefixLength), Convert.ToChar(EmpCodeSuffix));
                         }
                         else
                         {
                             return (EmpCodePrefix + (Convert.ToInt64(objAutoGenerateEmpCode) + 1));
                         }
                     }
                 }
                 else
                 {
                     return EmpCode;
                 }
            }
        }

        /// <summary>
        /// When the IsAddUserInDevice master setting is on, queues a user-upload command for each
        /// device of the employee's company and for each device with CompanyId 0. Commands go
        /// through DeviceDAL.AddDeviceCommand, one per qualifying device.
        /// </summary>
        public void AddEmployeeInDevice(int EmployeeId)
        {            
            SettingsDAL objSettingsManagement = new SettingsDAL(); 
            // GetSettingsScaler returns the column as text, which is converted through Int16 to
            // bool. A stored 0 turns the feature off, any other number turns it on, and
            // non-numeric text throws.
            string IsAddUserInDevice = objSettingsManagement.GetSettingsScaler("MasterSettings", "IsAddUserInDevice");            
            Boolean IsAddUserInDevice1 = Convert.ToBoolean(Convert.ToInt16(IsAddUserInDevice));
            if (IsAddUserInDevice1)
            {                
                string SQLString = "Select CompanyId from Employees where EmployeeId="+EmployeeId;
                // The Staff and bio details supply the device PIN, name and card. If the employee
                // has no EmployeesBio rows, the card is null and the command is sent without it.
                pelteLin_Library.ClassObj.Staff objEmployee = GetEmployeeDetails(EmployeeId);
                pelteLin_Library.ClassObj.EmployeeBioDetails objEmployeeBioDetails = GetEmployeeBioDetailsByEmployeeId(objEmployee.EmployeeCodeInDevice);
                Object EmployeeCompanyId = eTime_ExecuteScalar(SQLString);
                int DFCompanyId = 1;
                
                // A missing, null or zero CompanyId falls back to company 1, so such employees go
                // to company 1's devices plus those with CompanyId 0.
                if (EmployeeCompanyId == null)
                    DFCompanyId = 1;
                else if (EmployeeCompanyId == System.DBNull.Value)
                    DFCompanyId = 1;
                else if (Convert.ToInt16(EmployeeCompanyId) == 0)
                    DFCompanyId = 1;
                else
                    DFCompanyId = Convert.ToInt16(EmployeeCompanyId);

                DataGridDAL objDataGridManagement = new DataGridDAL();
                DataTable objDataTable = new DataTable();
                string StrSQL = string.Empty;

                // Devices of the resolved company and devices with CompanyId 0 are both selected
                // in one query.
                StrSQL = "Select * from Devices where CompanyId=" + DFCompanyId + " or CompanyId=0";
                objDataGridManagement.getDataGridRecordsWithSQL(StrSQL, ref objDataTable);
                foreach (DataRow drRow in objDataTable.Rows)
                {
                    string DeviceSerialNo = drRow["SerialNumber"].ToString();
                    int DeviceId = Convert.ToInt16(drRow["DeviceId"].ToString());
                    // Only devices whose DeviceId is above 5 receive a command; the others in the
                    // list are skipped.
                    if (DeviceId > 5)
                    {
                        string Title = "Upload User " + objEmployee.StaffName;
                        string DeviceCommand = "";
                        
                        // The card is added only when it is non-blank and not 0. Example: PIN 101
                        // and card 7755 give DATA UPDATE USERINFO PIN=101, tab, Name=<StaffName>,
                        // tab, Card=7755. With card 0 the command ends after the name.
                        if (!String.IsNullOrWhiteSpace(objEmployeeBioDetails.CardNumber) && objEmployeeBioDetails.CardNumber.Trim() !="0")
                        {
                            DeviceCommand = "DATA UPDATE USERINFO PIN=" + objEmployee.EmployeeCodeInDevice + "\tName=" + objEmployee.StaffName + "\tCard=" + objEmployeeBioDetails.CardNumber;
                        }
                        else
                        {
                            DeviceCommand = "DATA UPDATE USERINFO PIN=" + objEmployee.EmployeeCodeInDevice + "\tName=" + objEmployee.StaffName;
                        }
                        // Each command row starts as Pending with ExecutionDate 1900-01-01. A new
                        // DeviceDAL is created per device and stores the row with an empty second
                        // argument.
                        Hashtable objHashtable = new Hashtable();
                        objHashtable.Add("Title", Title);
                        objHashtable.Add("DeviceCommand", DeviceCommand);
                        objHashtable.Add("SerialNumber", DeviceSerialNo);
                        objHashtable.Add("Status", "Pending");
                        objHashtable.Add("CreationDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        objHashtable.Add("ExecutionDate", "1900-01-01");
                        DeviceDAL objDeviceManagement = new DeviceDAL();
                        objDeviceManagement.AddDeviceCommand(objHashtable, "");

                    }
                }                    
            }
        }

        /// <summary>
        /// Renames a device code everywhere it is stored as a user id: EmployeesBio, UsersFP, and
        /// the monthly DeviceLogs tables for the last six months. Each step is logged except the
        /// DeviceLogs updates.
        /// </summary>
        public void UpdateEmployeeDeviceCode(string OldDeviceCode, string NewDeviceCode)
        {

            string strSqlQuery = "Update EmployeesBio set EmployeeCodeInDevice='" + NewDeviceCode + "' where EmployeeCodeInDevice='" + OldDeviceCode+"'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog(" Update EmployeesBio From EmployeeCodeInDevice -" + OldDeviceCode + " To  EmployeeCodeInDevice " + NewDeviceCode);
            strSqlQuery = "Update UsersFP set EmployeeCodeInDevice='" + NewDeviceCode + "' where EmployeeCodeInDevice='" + OldDeviceCode+"'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog(" Update UsersFP From  OldEmployeeCodeInDevice -" + OldDeviceCode + " To  NewEmployeeCodeInDevice " + NewDeviceCode);
            // Walks month by month from six months ago up to now, both ends included, so seven
            // monthly tables are updated. Table names use the unpadded month, then the year: in
            // March of year Y the loop covers DeviceLogs_9_(Y-1) through DeviceLogs_3_Y.
            DateTime dtDate = DateTime.Now.AddMonths(-6);
            DateTime toDate = DateTime.Now;
            string DataTableName = "";
            while (dtDate <= toDate)
            {
                DataTableName = "DeviceLogs_" + dtDate.Month + "_" + dtDate.Year;
                strSqlQuery = "Update " + DataTableName + " set UserId='" + NewDeviceCode + "' where UserId='" + OldDeviceCode + "'";
                eTime_ExecuteNonQuery(strSqlQuery);
                dtDate = dtDate.AddMonths(1);
            }
        }

        /// <summary>
        /// Renames an employment status. The old row is deleted first, employees holding the old
        /// text are moved to the new text, and then the new status row is inserted. Passing the
        /// same value twice re-creates the row and leaves employees unchanged.
        /// </summary>
        public void AddEmploymentStatus(string Status, string OldStatus)
        {
            string strSqlQuery = "Delete from EmploymentStatus where Status='" + OldStatus + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog(" Delete EmploymentStatus From  OldStatus -" + OldStatus + " To  NewStatus " + Status);
            strSqlQuery = "Update Employees set Status='" + Status + "' where Status='" + OldStatus + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog(" Update Employees From  OldStatus -" + OldStatus + " To  NewStatus " + Status);
            strSqlQuery = "Insert into EmploymentStatus(Status)values('" + Status + "')";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog(" Added EmploymentStatus  Status -" + Status);
        }

        /// <summary>
        /// Refuses when any Employees row has the status. The count has no RecordStatus filter, so
        /// soft-deleted employees also block the delete.
        /// </summary>
        public string DeleteEmploymentStatus(string Status)
        {
            // Check if any employee is added using status
            string strSqlQuery1 = "Select Count(*) from Employees where Status='" + Status + "'";
            long CountofEmployee = Convert.ToInt64(eTime_ExecuteScalar(strSqlQuery1));
            if (CountofEmployee > 0)
                return "Employee is already exists with that status, you cannot delete it.";
            string strSqlQuery = "Delete from EmploymentStatus where Status='" + Status + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog(" Deleted EmploymentStatus  -" + Status);
            return "EmploymentStatus Deleted Successfully.";

        }

        /// <summary>
        /// Adds the location and the designation when they are new, and returns the id of the
        /// location given or, when none is, of the designation.
        /// </summary>
        public int AddLocationDesignation(string Location,string Designation)
        {
            // A null count from ExecuteScalar leaves the count at 0, which leads to an insert. New
            // locations and designations store the given name as both name and code.
            Int32 LocationCount = 0;
            Int32 DesignationCount = 0;
            string Sql_Cmd = "select count(*) from Locations where LocationName='" + SqlText(Location) + "'";
            object objLocationCount = eTime_ExecuteScalar(Sql_Cmd);
            if (objLocationCount != null)
            {
                LocationCount = Convert.ToInt16(objLocationCount);
            }
            // An empty Location is handled like any other name: if no blank location exists, one
            // is inserted.
            if (LocationCount == 0)
            {
                Sql_Cmd = "insert into Locations(LOCATIONNAME,LOCATIONCODE) values('" + SqlText(Location) + "','" + SqlText(Location) + "')";
                eTime_ExecuteNonQuery(Sql_Cmd);
                objLoggingManagement.InserLog(" Added Locations  -" + Location );
            }

            Sql_Cmd = "select count(*) from Designations where DesignationsName='" + SqlText(Designation) + "'";
            object objDesignationCount = eTime_ExecuteScalar(Sql_Cmd);
            if (objDesignationCount != null)
            {
                DesignationCount = Convert.ToInt16(objDesignationCount);
            }
            if (DesignationCount == 0)
            {
                // New designations get 0 for both notice-period columns.
                Sql_Cmd = "insert into Designations(DESIGNATIONSNAME,DESIGNATIONCODE,NORMALNOTICEPERIODREQUIRED,PROBATIONNOTICEPERIODREQUIRED) values('" + SqlText(Designation) + "','" + SqlText(Designation) + "',0,0)";
                eTime_ExecuteNonQuery(Sql_Cmd);
                objLoggingManagement.InserLog(" Added Designations  -" + Designation);
            }
            // The id lookups use ? parameters. When no row matches, Convert.ToInt32 of a null
            // result gives 0.
            return Location != "" ? Convert.ToInt32(eTime_ExecuteScalar("select LocationId from Locations where LocationName=?", Location))
                : Convert.ToInt32(eTime_ExecuteScalar("select DesignationId from Designations where DesignationsName=?", Designation));
        }

        /// <summary>
        /// Accepts either a numeric DesignationId or a stored designation text. Digits return the
        /// DesignationCode of that row; anything else comes back unchanged. Example: 12 returns the
        /// code of designation 12, while Supervisor returns Supervisor.
        /// </summary>
        public string GetDesignationById(string DesignationId)
        {
            if (CommonFunction.IsValidNumeric(DesignationId))
            {
                string strSqlQuery = "select DesignationCode from Designations where DesignationId=" + DesignationId;
                return eTime_ExecuteScalarStr(strSqlQuery);
            }
            return DesignationId;
        }

        private string GetLocationById(string LocationId)
        {
            string strSqlQuery = "select LOCATIONNAME from Locations where LocationId=" + LocationId;
            return eTime_ExecuteScalarStr(strSqlQuery);
        }

        /// <summary>
        /// Counts employees whose Status is working, with no RecordStatus filter, so soft-deleted
        /// rows still in that status are included.
        /// </summary>
        public int GetActiveEmployeeCount()
        {
            string strSqlQuery = "select count(*) from employees where Status='working'";
            return Convert.ToInt32(eTime_ExecuteScalar(strSqlQuery));
        }

        /// <summary>
        /// Creates the first leave records for a new employee. It does nothing when any
        /// EmployeesLeavesBalance row already exists for the id, so repeated calls have no further
        /// effect. For each active leave type for All or the given gender it works out an allotment
        /// date, then either records it in EmpAutoLeaveAllotHistory or credits a yearly balance at
        /// once. Finally it asks EmployeeLeaveEntryDAL to recompute the balances. LeaveDate is the
        /// LeaveCreditFromDate text.
        /// </summary>
        private void AddEmployeeLeaveSummary(string CategoryId, string EmployeeId, string Gender, string DOJ, string DOC, string LeaveDate)
        {
             string strSqlQuery = "Select count(*) from EmployeesLeavesBalance where EmployeeId=" + EmployeeId;
             Object obj = eTime_ExecuteScalar(strSqlQuery);
             if (obj != null && Convert.ToDouble(obj) > 0)
             {
                 return;
             }
            DataTable objDT = new DataTable();
            // The category allotment view is loaded once into memory and searched per leave type
            // with DataTable.Select, so CategoryId must be numeric text.
            eTime_FillDataTable(vw_LeaveAllotmentByCategory, "", objDT);
            strSqlQuery = "Select * from LeaveTypes where (Gender='All' or Gender='" + Gender + "') and RecordStatus=1";
            using (OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSqlQuery))
            {
                while (objOleDbDataReader.Read())
                {
                    // The leave type's AllotFrom column picks the start date: LeaveDate,
                    // JoiningDate or ConfirmationDate select the matching argument.
                    DateTime AllotFrom = DateTime.MinValue;
                    if (objOleDbDataReader["AllotFrom"].ToString() == "LeaveDate")
                    {
                        AllotFrom = Convert.ToDateTime(LeaveDate);
                    }
                    else if (objOleDbDataReader["AllotFrom"].ToString() == "JoiningDate")
                    {
                        AllotFrom = Convert.ToDateTime(DOJ);
                    }
                    else if (objOleDbDataReader["AllotFrom"].ToString() == "ConfirmationDate")
                    {
                        AllotFrom = Convert.ToDateTime(DOC);
                    }
                    // A joining- or confirmation-based date before 1 January of this year moves to
                    // January of this year, keeping its day of month; a LeaveDate-based date is
                    // not moved. Example: a DOJ on the 18th of a month in an earlier year becomes
                    // 18 January this year.
                    if (Convert.ToDateTime(AllotFrom) < Convert.ToDateTime(DateTime.Now.Year.ToString() + "-01-01"))
                    {
                        if (objOleDbDataReader["AllotFrom"].ToString() == "JoiningDate")
                            AllotFrom = Convert.ToDateTime(DateTime.Now.Year + "-" + "01" + "-" + Convert.ToDateTime(DOJ).ToString("dd"));
                        else if (objOleDbDataReader["AllotFrom"].ToString() == "ConfirmationDate")
                            AllotFrom = Convert.ToDateTime(DateTime.Now.Year + "-" + "01" + "-" + Convert.ToDateTime(DOC).ToString("dd"));
                    }
                    // The date then steps back one allotment period: 1, 3, 6 or 12 months for
                    // Monthly, Quarterly, Half Yearly and Yearly. Example: 18 January with Monthly
                    // becomes 18 December of last year, which is what gets recorded as
                    // AutoAllotedOn.
                    if (objOleDbDataReader["AllotmentType"].ToString() == "Monthly")
                    {
                        AllotFrom = AllotFrom.AddMonths(-1);
                    }
                    else if (objOleDbDataReader["AllotmentType"].ToString() == "Quarterly")
                    {
                        AllotFrom = AllotFrom.AddMonths(-3);
                    }
                    else if (objOleDbDataReader["AllotmentType"].ToString() == "Half Yearly")
                    {
                        AllotFrom = AllotFrom.AddMonths(-6);
                    }
                    else if (objOleDbDataReader["AllotmentType"].ToString() == "Yearly")
                    {
                        AllotFrom = AllotFrom.AddMonths(-12);
                    }
                    // A category-specific row for this leave type, if present, supplies the
                    // LeaveTypeId and YearlyLimit used when a yearly credit is made below.
                    DataRow drEmpCategoryLeaveAllot = objDT.Select("CategoryId=" + CategoryId + " and LeaveTypeId=" + objOleDbDataReader["LeaveTypeId"].ToString()).FirstOrDefault();
                    // Non-yearly types only record the stepped-back date in
                    // EmpAutoLeaveAllotHistory; no balance is credited here.
                    if (objOleDbDataReader["AllotmentType"].ToString() != "Yearly")
                    {
                        strSqlQuery = "Insert into   EmpAutoLeaveAllotHistory (EmployeeId,LeaveTypeId,AutoAllotedOn)values('" + EmployeeId + "','" + objOleDbDataReader["LeaveTypeId"].ToString() + "',#" + AllotFrom.ToString("yyyy-MM-dd") + "#)";
                        eTime_ExecuteNonQuery(strSqlQuery);
                    }
                    else
                    {
                        // Yearly types not based on joining record the leave type's
                        // LeaveTypeEffFrom minus one year instead of the computed date.
                        if (objOleDbDataReader["AllotFrom"].ToString() != "JoiningDate")
                        {
                            strSqlQuery = "Insert into   EmpAutoLeaveAllotHistory (EmployeeId,LeaveTypeId,AutoAllotedOn)values('" + EmployeeId + "','" + objOleDbDataReader["LeaveTypeId"].ToString() + "',#" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).AddYears(-1).ToString("yyyy-MM-dd") + "#)";
                            eTime_ExecuteNonQuery(strSqlQuery);
                        }
                        else
                        {
                            // Joining-based yearly types are credited now only if today is on or
                            // after this year's month and day of LastLeaveCreditedOn. The credit
                            // is for the current year, with both date arguments set to this year's
                            // month and day of LeaveTypeEffFrom.
                            if (DateTime.Now.Date >= Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + Convert.ToDateTime(objOleDbDataReader["LastLeaveCreditedOn"]).ToString("MM-dd")))
                            {
                                EmployeeLeaveEntryDAL objEmployeeLeaveEntryManagement = new EmployeeLeaveEntryDAL();                      
                                if (drEmpCategoryLeaveAllot == null)
                                {
                                    objEmployeeLeaveEntryManagement.CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, objOleDbDataReader["LeaveTypeId"].ToString(),
                                    Convert.ToDouble(objOleDbDataReader["YearlyLimit"]), (DateTime.Now.Year).ToString(), DateTime.Now.Year + "-" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).ToString("MM-dd"), DateTime.Now.Year + "-" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).ToString("MM-dd"));
                                }
                                else
                                {
                                    objEmployeeLeaveEntryManagement.CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, drEmpCategoryLeaveAllot["LeaveTypeId"].ToString(),
                                    Convert.ToDouble(drEmpCategoryLeaveAllot["YearlyLimit"]), (DateTime.Now.Year).ToString(), DateTime.Now.Year + "-" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).ToString("MM-dd"), DateTime.Now.Year + "-" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).ToString("MM-dd"));
                                }
                            }
                        }
                    }
                }
                objOleDbDataReader.Close();
            }
            EmployeeLeaveEntryDAL objEmployeeLeaveEntryManagement1 = new EmployeeLeaveEntryDAL();
            // Runs once after all leave types, recomputing the employee's balances from the parsed
            // DOJ and DOC and the gender.
            objEmployeeLeaveEntryManagement1.UpdateEmployeeLeaveBalanceByEmployeeId(EmployeeId, Convert.ToDateTime(DOJ), Convert.ToDateTime(DOC), Gender);

        }

        /// <summary>
        /// Rebuilds the current-year leave records after DOJ, DOC, LeaveCreditFromDate or category
        /// changes. ChangedItem limits the leave types touched: LeaveDate, DOJ and DOC keep only
        /// types whose AllotFrom is LeaveDate, JoiningDate or ConfirmationDate, and any other label
        /// keeps all types. For each kept type it deletes and re-creates the records the way
        /// AddEmployeeLeaveSummary creates them, then recomputes that type's balance and reapplies
        /// manual assignments.
        /// </summary>
        private void UpdateEmployeeLeaveSummary(string CategoryId, string EmployeeId, string Gender, string OldDOJ_DOC, DateTime NewDOJ, DateTime NewDOC, DateTime NewLeaveDate, string ChangedItem)
        {
            DataTable objDT = new DataTable();
            eTime_FillDataTable(vw_LeaveAllotmentByCategory, "", objDT);
            string strSqlQuery = "Select * from LeaveTypes where (Gender='All' or Gender='" + Gender+ "') and RecordStatus=1";
                                   
            using (OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(strSqlQuery))
            {
                while (objOleDbDataReader.Read())
                {
                    DateTime AllotFrom = DateTime.MinValue;
                    // Example: ChangedItem DOJ skips every type whose AllotFrom is not
                    // JoiningDate, so a DOJ edit leaves leave-date and confirmation-based records
                    // as they were.
                    if ((ChangedItem == "LeaveDate" && objOleDbDataReader["AllotFrom"].ToString() != "LeaveDate")
                       || (ChangedItem == "DOJ" && objOleDbDataReader["AllotFrom"].ToString() != "JoiningDate") ||
                       (ChangedItem == "DOC" && objOleDbDataReader["AllotFrom"].ToString() != "ConfirmationDate")
                        )
                        continue;
                    if (objOleDbDataReader["AllotFrom"].ToString() == "LeaveDate")
                    {
                        AllotFrom = NewLeaveDate;
                    }
                    else if (objOleDbDataReader["AllotFrom"].ToString() == "JoiningDate")
                    {
                        AllotFrom = NewDOJ;               
                    }
                    else if (objOleDbDataReader["AllotFrom"].ToString() == "ConfirmationDate")
                    {
                        AllotFrom = NewDOC;
                    }
                    // Same January move as in AddEmployeeLeaveSummary, using the new dates.
                    if (Convert.ToDateTime(AllotFrom) < Convert.ToDateTime(DateTime.Now.Year.ToString() + "-01-01"))
                    {
                        if (objOleDbDataReader["AllotFrom"].ToString() == "JoiningDate")
                            AllotFrom = Convert.ToDateTime(DateTime.Now.Year + "-" + "01" + "-" + Convert.ToDateTime(NewDOJ).ToString("dd"));
                        else if (objOleDbDataReader["AllotFrom"].ToString() == "ConfirmationDate")
                            AllotFrom = Convert.ToDateTime(DateTime.Now.Year + "-" + "01" + "-" + Convert.ToDateTime(NewDOC).ToString("dd"));
                    }
                    // Monthly, Quarterly and Yearly step back 1, 3 and 12 months; any other
                    // AllotmentType keeps the date as computed.
                    if (objOleDbDataReader["AllotmentType"].ToString() == "Monthly")
                    {
                        AllotFrom = AllotFrom.AddMonths(-1);
                    }
                    else if (objOleDbDataReader["AllotmentType"].ToString() == "Quarterly")
                    {
                        AllotFrom = AllotFrom.AddMonths(-3);
                    }
                    else if (objOleDbDataReader["AllotmentType"].ToString() == "Yearly")
                    {
                        AllotFrom = AllotFrom.AddMonths(-12);
                    }
                    // Before re-creating, removes this year's balance row for the type, all of the
                    // type's auto-allot history for the employee, and its credit history from 1
                    // January this year. Earlier years' balances and credits stay.
                    strSqlQuery = "Delete from EmployeesLeavesBalance where EmployeeId=" + EmployeeId + " and LeaveTypeId=" + objOleDbDataReader["LeaveTypeId"].ToString() + " and LeaveYear=" + DateTime.Now.Year;
                    eTime_ExecuteNonQuery(strSqlQuery);
                    strSqlQuery = "Delete from   EmpAutoLeaveAllotHistory where EmployeeId=" + EmployeeId + " and LeaveTypeId=" + objOleDbDataReader["LeaveTypeId"].ToString();
                    eTime_ExecuteNonQuery(strSqlQuery);
                    strSqlQuery = "Delete from EmployeeLeaveCreditHistory where LeaveTypeId=" + objOleDbDataReader["LeaveTypeId"].ToString() + " and CreditedDate>=#" + DateTime.Now.Year + "-01-01# and EmployeeId=" + EmployeeId;
                    eTime_ExecuteNonQuery(strSqlQuery);
                    DataRow drEmpCategoryLeaveAllot = objDT.Select("CategoryId=" + CategoryId +" and LeaveTypeId=" + objOleDbDataReader["LeaveTypeId"].ToString()).FirstOrDefault();
                    // From here the records are re-created in the same way as in
                    // AddEmployeeLeaveSummary, using the category row when one exists.
                    if (objOleDbDataReader["AllotmentType"].ToString() != "Yearly")
                    {
                        strSqlQuery = "Insert into   EmpAutoLeaveAllotHistory (EmployeeId,LeaveTypeId,AutoAllotedOn)values('" + EmployeeId + "','" + objOleDbDataReader["LeaveTypeId"].ToString() + "',#" + AllotFrom .ToString("yyyy-MM-dd") + "#)";
                        eTime_ExecuteNonQuery(strSqlQuery);
                    }
                    else
                    {
                        if (objOleDbDataReader["AllotFrom"].ToString() != "JoiningDate")
                        {
                            strSqlQuery = "Insert into   EmpAutoLeaveAllotHistory (EmployeeId,LeaveTypeId,AutoAllotedOn)values('" + EmployeeId + "','" + objOleDbDataReader["LeaveTypeId"].ToString() + "',#" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).AddYears(-1).ToString("yyyy-MM-dd") + "#)";
                            eTime_ExecuteNonQuery(strSqlQuery);
                        }
                        else
                        {
                            if (DateTime.Now.Date >= Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + Convert.ToDateTime(objOleDbDataReader["LastLeaveCreditedOn"]).ToString("MM-dd")))
                            {
                                EmployeeLeaveEntryDAL objEmployeeLeaveEntryManagement = new EmployeeLeaveEntryDAL();
                                if (drEmpCategoryLeaveAllot == null)
                                {
                                    objEmployeeLeaveEntryManagement.CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, objOleDbDataReader["LeaveTypeId"].ToString(),
                                       Convert.ToDouble(objOleDbDataReader["YearlyLimit"]), (DateTime.Now.Year).ToString(), DateTime.Now.Year + "-" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).ToString("MM-dd"), DateTime.Now.Year + "-" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).ToString("MM-dd"));
                                }
                               else
                                {
                                    objEmployeeLeaveEntryManagement.CreditEmployeeLeaveBalanceByEmployeeId(EmployeeId, drEmpCategoryLeaveAllot["LeaveTypeId"].ToString(),
                                       Convert.ToDouble(drEmpCategoryLeaveAllot["YearlyLimit"]), (DateTime.Now.Year).ToString(), DateTime.Now.Year + "-" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).ToString("MM-dd"), DateTime.Now.Year + "-" + Convert.ToDateTime(objOleDbDataReader["LeaveTypeEffFrom"]).ToString("MM-dd"));

                                }
                            }
                        }
                    }
                    // Unlike AddEmployeeLeaveSummary, balances are recomputed per leave type
                    // inside the loop, followed by UpdateManualEmployeeLeaveAssignment for the
                    // same type.
                    EmployeeLeaveEntryDAL objEmployeeLeaveEntryManagement1 = new EmployeeLeaveEntryDAL();
                    objEmployeeLeaveEntryManagement1.UpdateEmployeeLeaveBalanceByEmployeeIdLeaveTypeId(EmployeeId, NewDOJ, NewDOC, Gender, Convert.ToInt16(objOleDbDataReader["LeaveTypeId"]));
                    objEmployeeLeaveEntryManagement1.UpdateManualEmployeeLeaveAssignment(EmployeeId, objOleDbDataReader["LeaveTypeId"].ToString());
                }
                objOleDbDataReader.Close();
            }
         }

        /// <summary>
        /// Runs the caller-built SQL text as given; nothing is added or checked here.
        /// UpdateEmployeeReportingManager and ExecuteSQL do the same.
        /// </summary>
        public void UpdateEmployeeDropDownValues(string StrSQL)
        {
            eTime_ExecuteNonQuery(StrSQL);
        }

        public void UpdateEmployeeReportingManager(string StrSQL)
        {
            eTime_ExecuteNonQuery(StrSQL);
        }

        /// <summary>
        /// Returns the ReportTo text, which ImportEmployee and ImportReportingManager store as
        /// comma-wrapped ids such as ,12,15,. Any failure, including an unknown id whose scalar
        /// result is null, returns an empty string.
        /// </summary>
        public string GetEmployeeReportingManager(string EmployeeId)
        {
            try
            {
                string strSqlQuery = "select ReportTo from Employees where EmployeeId=" + EmployeeId;
                string GetEmployeeReportingManager = eTime_ExecuteScalar(strSqlQuery).ToString();
                return GetEmployeeReportingManager;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Imports one employee row. Text names for company, department, category, holiday group
        /// and shift group are resolved to ids, creating missing master rows on the way. The
        /// employee is then inserted, or updated when an active employee with the same
        /// EmployeeCodeInDevice exists; reporting managers and the RFID card are applied last in
        /// both cases. A blank EmployeeCode skips everything except the name trimming. The
        /// Location, Designation, Department, Company and EmployeeCode keys must exist, since
        /// ToString is called on them.
        /// </summary>
        public void ImportEmployee(Hashtable objHashtable,string FilterExpression)
        {
            if (!string.IsNullOrWhiteSpace(objHashtable["Location"].ToString()))
            {
                string str = objHashtable["Location"].ToString();
                // Names longer than 48 characters are cut to their first 47; a name of exactly 48
                // is kept. Example: a 60-character location becomes 47 characters.
                if (str.Length > 48)
                {
                    objHashtable["Location"] = str.Remove(47);
                }
            }
            if (!string.IsNullOrWhiteSpace(objHashtable["Designation"].ToString()))
            {
                string str = objHashtable["Designation"].ToString();
                if (str.Length > 48)
                {
                    objHashtable["Designation"] = str.Remove(47);
                }
            }
            if (!string.IsNullOrWhiteSpace(objHashtable["Department"].ToString()))
            {
                string str = objHashtable["Department"].ToString();
                if (str.Length > 48)
                {
                    objHashtable["Department"] = str.Remove(47);
                }
            }
            if (!string.IsNullOrWhiteSpace(objHashtable["Company"].ToString()))
            {
                string str = objHashtable["Company"].ToString();
                if (str.Length > 48)
                {
                    objHashtable["Company"] = str.Remove(47);
                }
            }
            if (objHashtable["EmployeeCode"].ToString().Trim() != "")
            {
                Object EmployeeId = 0;
                Object CompanyId = 1;
                Object DepartmentId = 1;
                Object CategoryId = 1;
                Object HolidayGroupId = 0;
                Object ShiftGroupId = 0;
                // DOC, DOJ and CardNumber are kept as raw text before the hashtable changes.
                // CardNumber is removed so the Employees update below does not try to write it; it
                // is written to EmployeesBio at the end.
                string DOC = objHashtable["DOC"].ToString();
                string DOJ = objHashtable["DOJ"].ToString();
                string CardNumber= objHashtable["CardNumber"].ToString();
                objHashtable.Remove("CardNumber");
                // A missing or null DOB becomes 1900-01-01, which the insert writes as a #...#
                // date literal.
                if (objHashtable["DOB"] == null)
                {
                    objHashtable["DOB"] = "1900-01-01";
                }
                writlog("entrred 1");
                // HolidayGroupId
                string StrSqlQuery = string.Empty;
                string InsertSqlQuery = string.Empty;
                // Holiday and shift groups are optional: a blank code leaves the id at 0. An
                // unknown code creates a group whose code and name are both the given text, then
                // re-runs the same select to get its id.
                if (objHashtable["HolidayGroupCode"] != null && objHashtable["HolidayGroupCode"].ToString().Trim() != "")
                {
                    StrSqlQuery = "Select HolidayGroupId from HolidayGroups where HolidayGroupCode='" + SqlText(objHashtable["HolidayGroupCode"])+ "'";
                    HolidayGroupId = eTime_ExecuteScalar(StrSqlQuery);
                    if (HolidayGroupId == null) HolidayGroupId = 0;
                    if (Convert.ToInt16(HolidayGroupId) == 0)
                    {
                        InsertSqlQuery = "Insert into HolidayGroups(HolidayGroupCode,Description,HolidayGroupName) Values('" + 
                                   SqlText(objHashtable["HolidayGroupCode"]) + "','',"+
                                   "'" + SqlText(objHashtable["HolidayGroupCode"]) + "')";
                        eTime_ExecuteNonQuery(InsertSqlQuery);
                        objLoggingManagement.InserLog(" imported HolidayGroups -" + objHashtable["HolidayGroupCode"].ToString());
                        HolidayGroupId = Convert.ToInt16(eTime_ExecuteScalar(StrSqlQuery));
                    }
                }
                // ShiftGroupId
                
                if (objHashtable["ShiftGroupCode"] != null && objHashtable["ShiftGroupCode"].ToString().Trim() != "")
                {
                    StrSqlQuery = "Select ShiftGroupId from ShiftGroups where ShiftGroupCode='" + SqlText(objHashtable["ShiftGroupCode"]) + "'";
                    ShiftGroupId = eTime_ExecuteScalar(StrSqlQuery);
                    if (ShiftGroupId == null) ShiftGroupId = 0;
                    if (Convert.ToInt16(ShiftGroupId) == 0)
                    {
                        InsertSqlQuery = "Insert into ShiftGroups(ShiftGroupCode,Description,ShiftGroupName) Values('" + 
                                   SqlText(objHashtable["ShiftGroupCode"]) + "','',"+
                                   "'" + SqlText(objHashtable["ShiftGroupCode"]) + "')";
                        eTime_ExecuteNonQuery(InsertSqlQuery);
                        objLoggingManagement.InserLog(" imported ShiftGroups -" + objHashtable["ShiftGroupCode"].ToString());
                        ShiftGroupId = Convert.ToInt16(eTime_ExecuteScalar(StrSqlQuery));
                    }
                }

                // The code keys are replaced by HolidayGroup and ShiftGroupId ids, so the
                // hashtable keys line up with Employees columns for generateUpdateCommand.
                if (objHashtable["HolidayGroupCode"] != null)
                {
                    objHashtable.Remove("HolidayGroupCode");
                }
                if (objHashtable["ShiftGroupCode"] != null)
                {
                    objHashtable.Remove("ShiftGroupCode");
                }

                objHashtable.Add("HolidayGroup", HolidayGroupId);
                objHashtable.Add("ShiftGroupId", ShiftGroupId);
                writlog("entrred 2");
                // Company, department and category are matched by short name and created when
                // missing, with the name used as both full and short name. Each text key is then
                // swapped for its id key.
                string SQLString = "Select CompanyId from Companies where CompanySName='" + SqlText(objHashtable["Company"]) + "'";                 
                CompanyId = eTime_ExecuteScalar(SQLString);
                if (CompanyId == null) CompanyId = 0;
                if (Convert.ToInt16(CompanyId) == 0)
                {
                    StrSqlQuery = "Insert into Companies(CompanyAddress,CompanyeMail,CompanyFName,CompanyWebsite,CompanySName,RecordStatus) Values('','','" +
                    	               SqlText(objHashtable["Company"]) + "','','" +
                    	               SqlText(objHashtable["Company"]) + "',1)";
                    eTime_ExecuteNonQuery(StrSqlQuery);
                    objLoggingManagement.InserLog(" imported Company -" + objHashtable["Company"].ToString() );
                    CompanyId = Convert.ToInt16(eTime_ExecuteScalar(SQLString));
                }
                objHashtable.Remove("Company");
                objHashtable.Add("CompanyId", CompanyId);
                writlog("entrred 3");
                SQLString = "Select DepartmentId from Departments where DepartmentSName='" + SqlText(objHashtable["Department"]) + "'";
                DepartmentId = eTime_ExecuteScalar(SQLString);
                if (DepartmentId == null) DepartmentId = 0;
                if (Convert.ToInt16(DepartmentId) == 0)
                {
                    StrSqlQuery = "Insert into Departments(Description,DepartmentFName,DepartmentSName,RecordStatus) Values('','" +
                                     SqlText(objHashtable["Department"]) + "','" +                                    
                                     SqlText(objHashtable["Department"]) + "',1)";
                    eTime_ExecuteNonQuery(StrSqlQuery);
                    objLoggingManagement.InserLog(" imported Departments -" + objHashtable["Department"].ToString());
                    DepartmentId = Convert.ToInt16(eTime_ExecuteScalar(SQLString));
                }
                objHashtable.Remove("Department");
                objHashtable.Add("DepartmentId", DepartmentId);
                SQLString = "Select CategoryId from Categories where CategorySName='" + SqlText(objHashtable["Category"]) + "'";
                CategoryId = eTime_ExecuteScalar(SQLString);
                if (CategoryId == null) CategoryId = 0;
                if (Convert.ToInt16(CategoryId) == 0)
                {
                    // A new category gets fixed values written literally in this statement for
                    // every rule column. Change this statement to change what imported categories
                    // start with.
                    StrSqlQuery = "Insert Into Categories(CategoryName,CategorySName,OTFormula,MinOT,IsMaxOT,MaxOT,IsConsiderFirstAndLastPunch,GraceTimeForLateComing,GracetimeForEarlyGoing,IsNeglectLastInPunch,IsWeeklyOff1,WeeklyOff1Day,IsWeeklyOff2,WeeklyOff2Day,WeeklyOff2days,IsConsiderEarlyComingPunch,IsConsiderLateGoingPunch,IsDeductBreakHourFromD,IsCHalfForLessD,CHalfForLessDMins,IsCAbsentDisLessThan,CAbsentDisLessThanMins,IsCHalfForLessD_P,CHalfForLessDMins_P,IsCAbsentDisLessThan_P,CAbsentDisLessThanMins_P,IsPrefixMarkWOAndHAbsent,IsSuffixMarkWOAndHAbsent,IsBothMarkWOAndHAbsent,IsMark,AbsentType,LateDay,IsMarkHalfDay_LateBy,MarkHalfDay_LateByMins,IsMarkHalfDay_EarlyGoing,MarkHalfDay_EarlyGoing,RecordStatus,ForSinglePunch,ConsiderWP_HPInOT) " +
                               "values('" + SqlText(objHashtable["Category"]) + "','" + SqlText(objHashtable["Category"]) + "','Total Duration - Shift Hours','10',False,'20',False,'10','20',False,False,'Saturday',False,'Sunday','1,2,3,4,5,',False,False,False,False,'0',False,'0',False,'0',False,'0',False,False,False,False,'Half Day','3',False,'0',False,'0','1','In punch + 1 mins',False)";
                    eTime_ExecuteNonQuery(StrSqlQuery);
                    objLoggingManagement.InserLog(" imported Categories -" + objHashtable["Category"].ToString());
                    CategoryId = Convert.ToInt16(eTime_ExecuteScalar(SQLString));
                }
                objHashtable.Remove("Category");
                objHashtable.Add("CategoryId", CategoryId);

                // Makes sure the location and designation exist in their master tables. The
                // returned id is not used, and the employee keeps both as text.
                AddLocationDesignation(objHashtable["Location"].ToString(), objHashtable["Designation"].ToString());
                // Existing employees are matched by active EmployeeCodeInDevice, not by
                // EmployeeCode. No match gives 0 and the insert branch.
                SQLString = "Select EmployeeId from Employees where EmployeeCodeInDevice='" + SqlText(objHashtable["EmployeeCodeInDevice"]) + "' and RecordStatus=1";
                EmployeeId = eTime_ExecuteScalar(SQLString);
                if (EmployeeId == null) EmployeeId = 0;

                string strReportingManageEmpCodeList = "";                
                // The ';'-separated list of manager codes is set aside and its key removed so it
                // is not written as a column. It is resolved after the employee exists.
                if (objHashtable["ReportingManagerList"] != null && objHashtable["ReportingManagerList"].ToString().Trim() !="")
                {
                    strReportingManageEmpCodeList =  objHashtable["ReportingManagerList"].ToString();
                }
                objHashtable.Remove("ReportingManagerList");

                if (Convert.ToInt32(EmployeeId) == 0)
                {
                    string File = string.Empty;
                    string Number = "0";
                    // The code is split into StringCode and NumericCode as SegregateEmployeeCode
                    // does, so GenerateNewCode's Max(NumericCode) includes imported employees.
                    CommonFunction.BreakStringIntoStringandNumber(objHashtable["EmployeeCode"].ToString(), ref File, ref Number);
                    string Location = "";
                    if (objHashtable["Location"] != null && objHashtable["Location"].ToString().Trim() != "")
                    {
                        Location = objHashtable["Location"].ToString().Trim();
                    }
                    string BiometricCommand = "";
                    // The two insert statements differ only in LoginPassword: without that key the
                    // column is left out. Both set ShiftRotationMasterId 0, ReportTo 0,
                    // IsRecieveNotification -1, ShiftType Single Shift in a Day and RecordStatus
                    // 1.
                    if (objHashtable["LoginPassword"] == null)
                    {
                        BiometricCommand = "Insert into Employees(Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Grade,Nomenee1," +
                                      "EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB," +
                                      "Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,ShiftType,RecordStatus,StringCode,NumericCode,UIDNo,PANNo,VoterIdNo,HolidayGroup,Location,ShiftGroupId) Values('',"
                                      + DepartmentId + "," + CompanyId + "," + CategoryId + ",'" + SqlText(objHashtable["Status"]) + "'," +
                                          "'','" + SqlText(objHashtable["DOC"]) + "','" + SqlText(objHashtable["Grade"]) + "'," +
                                          "'','" + SqlText(objHashtable["EmployeeCodeInDevice"]) + "'," +
                                          "'" + SqlText(objHashtable["DOR"]) + "','" + SqlText(objHashtable["DOJ"]) + "'," +
                                          "'" + SqlText(objHashtable["Gender"]) + "','','','','" + SqlText(objHashtable["EmployeeName"]) + "'," +
                                          "'','" + SqlText(objHashtable["Designation"]) + "',#" + objHashtable["DOB"].ToString() + "#,'" +
                                          SqlText(objHashtable["Team"]) + "'," +
                                          "'" + SqlText(objHashtable["EmployeeCode"]) + "','" + SqlText(objHashtable["EmployementType"]) + "'," +
                                          "'',0,0,-1,'" + SqlText(objHashtable["LoginName"]) + "'," +
                                          "'Single Shift in a Day','1','" + SqlText(File) + "','" + SqlText(Number) + "','" + SqlText(objHashtable["UIDNo"]) + "','" + SqlText(objHashtable["PANNo"]) + "','" + SqlText(objHashtable["VoterIdNo"]) + "'," + HolidayGroupId + ",'" + SqlText(Location) + "'," + ShiftGroupId + ")";
                    }
                    else
                    {
                        BiometricCommand = "Insert into Employees(Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Grade,Nomenee1," +
                                      "EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB," +
                                      "Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,StringCode,NumericCode,UIDNo,PANNo,VoterIdNo,HolidayGroup,Location,ShiftGroupId) Values('',"
                                      + DepartmentId + "," + CompanyId + "," + CategoryId + ",'" + SqlText(objHashtable["Status"]) + "'," +
                                          "'','" + SqlText(objHashtable["DOC"]) + "','" + SqlText(objHashtable["Grade"]) + "'," +
                                          "'','" + SqlText(objHashtable["EmployeeCodeInDevice"]) + "'," +
                                          "'" + SqlText(objHashtable["DOR"]) + "','" + SqlText(objHashtable["DOJ"]) + "'," +
                                          "'" + SqlText(objHashtable["Gender"]) + "','','','','" + SqlText(objHashtable["EmployeeName"]) + "'," +
                                          "'','" + SqlText(objHashtable["Designation"]) + "',#" + objHashtable["DOB"].ToString() + "#,'" +
                                          SqlText(objHashtable["Team"]) + "'," +
                                          "'" + SqlText(objHashtable["EmployeeCode"]) + "','" + SqlText(objHashtable["EmployementType"]) + "'," +
                                          "'',0,0,-1,'" + SqlText(objHashtable["LoginName"]) + "','" + SqlText(objHashtable["LoginPassword"]) + "'," +
                                          "'Single Shift in a Day','1','" + SqlText(File) + "','" + SqlText(Number) + "','" + SqlText(objHashtable["UIDNo"]) + "','" + SqlText(objHashtable["PANNo"]) + "','" + SqlText(objHashtable["VoterIdNo"]) + "'," + HolidayGroupId + ",'" + SqlText(Location) + "'," + ShiftGroupId + ")";
                    }
                    eTime_ExecuteNonQuery(BiometricCommand);
                    objLoggingManagement.InserLog(" imported Employees -" + objHashtable["EmployeeName"].ToString());
                    // The new id is read back by EmployeeCode. The reader stays open until the end
                    // of this branch because its EmployeeId and Gender are used below.
                    SQLString = "Select EmployeeId,Gender from Employees where EmployeeCode='" + SqlText(objHashtable["EmployeeCode"]) + "'";
                    OleDbDataReader objDataReader = eTime_ExecuteReader(SQLString);
                    objDataReader.Read();
                    EmployeeId = objDataReader["EmployeeId"];
                    // The first audit row does not copy every imported value. Status is Working,
                    // DOR 3000-01-01, DOB 1900-01-01, Team empty and LoginPassword a single space,
                    // and EffectiveFrom is set to the raw DOJ text.
                    BiometricCommand = "Insert into EmployeesAudit(EmployeeId,Nomenee2,DepartmentId,CompanyId,CategoryId,Status,MotherName,DOC,Nomenee1,Grade," +
                                       "EmployeeCodeInDevice,DOR,DOJ,Gender,ResidentialAddress,BloodGroup,FatherName,EmployeeName,Email,Designation,DOB," +
                                       "Team,EmployeeCode,EmployementType,PermanentAddress,ShiftRotationMasterId,ReportTo,IsRecieveNotification,LoginName,LoginPassword,ShiftType,RecordStatus,StringCode,NumericCode,LastUpdatedOn,EffectiveFrom) Values(" + objDataReader["EmployeeId"].ToString() + ",'',"
                                  + DepartmentId + "," + CompanyId + "," + CategoryId + ",'Working','','" + DOC + "'," +
                                      "'','','" + SqlText(objHashtable["EmployeeCodeInDevice"]) + "'," +
                                      "'3000-01-01','" + DOJ + "'," +
                                      "'" + SqlText(objHashtable["Gender"]) + "','','','','" + SqlText(objHashtable["EmployeeName"]) + "'," +
                                      "'','" + SqlText(objHashtable["Designation"]) + "',#1900-01-01#,'" +
                                      "'," +
                                      "'" + SqlText(objHashtable["EmployeeCode"]) + "','" + SqlText(objHashtable["EmployementType"]) + "'," +
                                      "'',0,0,-1,'" + SqlText(objHashtable["LoginName"]) + "',' '," +
                                      "'Single Shift in a Day','1','" + SqlText(File) + "','" + SqlText(Number) + "',#" + (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss") + "#,#" + DOJ + "#)";

                    eTime_ExecuteNonQuery(BiometricCommand);

                    objLoggingManagement.InserLog(" imported EmployeesAudit -" + objHashtable["EmployeeName"].ToString() );
                    writlog("entrred 4");
                    AddEmployeeInDevice(Convert.ToInt32(objDataReader["EmployeeId"]));
                    // Leave setup gets the resolved CategoryId and LeaveDate 3000-01-01, so leave
                    // types allotted from the leave day start from that value.
                    AddEmployeeLeaveSummary(CategoryId.ToString(), objDataReader["EmployeeId"].ToString(), objDataReader["Gender"].ToString(), DOJ, DOC, "3000-01-01");

                    writlog("entrred 5");
                    objDataReader.Close();
                    objDataReader.Dispose(); 
                }
                else
                {
                    #region " Update EmployeeAttendance Log in the Masterchanges "
                    // For an existing employee, the attendance master-change call is made before
                    // the row is updated, as in AddorEditEmployee.
                    AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
                    objAttendanceLogManagement.UpdateAttendanceEntryForMasterChangesByEmployeeId(EmployeeId.ToString());
                    #endregion

                    String strCommand = "";
                    if (objHashtable["HolidayGroupCode"] != null)
                    {
                        objHashtable.Remove("HolidayGroupCode");
                    }
                    strCommand = string.Empty;
                    // The filter is rebuilt from the found id, so the FilterExpression argument
                    // does not pick the row on this path. A blank LoginPassword key is dropped so
                    // the stored password stays as it is.
                    objHashtable.Remove("EmployeeId");
                    FilterExpression = " EmployeeId=" +EmployeeId;
                    if (objHashtable["LoginPassword"] != null && string.IsNullOrWhiteSpace(objHashtable["LoginPassword"].ToString()))
                    {
                        objHashtable.Remove("LoginPassword");
                    }
                    // generateUpdateCommand writes every remaining key, including the CompanyId,
                    // DepartmentId, CategoryId, HolidayGroup and ShiftGroupId ids added above.
                    strCommand = generateUpdateCommand("Employees", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strCommand);
                    AddEmployeeInDevice(Convert.ToInt32(EmployeeId));
                    objLoggingManagement.InserLog(" imported Employees -" + objHashtable["EmployeeName"].ToString());
                    writlog("entrred 6");
                    objHashtable.Add("LastUpdatedOn", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The audit update uses the same filter, so it rewrites every EmployeesAudit
                    // row of this employee instead of adding a history row. LastUpdatedOn is added
                    // only for this statement.
                    strCommand = generateUpdateCommand("EmployeesAudit", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strCommand);
                    objLoggingManagement.InserLog(" imported EmployeesAudit -" + objHashtable["EmployeeName"].ToString());
                    objHashtable.Remove("LastUpdatedOn");
                }
                
                // Unknown or inactive manager codes are skipped. Example: A1;B2;ZZ, with A1 = 12,
                // B2 = 15 and ZZ unknown, stores ,12,15, in ReportTo. If no code resolves,
                // ReportTo is left unchanged.
                if (!string.IsNullOrWhiteSpace(strReportingManageEmpCodeList))
                {
                    string EmpIDString = "";
                    foreach (string EmpCode in strReportingManageEmpCodeList.Split(';'))
                    {
                        string ReportToId = GetEmployeeIdByEmployeeCode(EmpCode);                       
                        if (!string.IsNullOrWhiteSpace(ReportToId) && ReportToId != "0")
                        {
                            EmpIDString = EmpIDString + ReportToId + ",";
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(EmpIDString))
                    {
                        string SQl = "Update Employees set ReportTo=',"+ EmpIDString +"' where EmployeeId=" + EmployeeId.ToString() ;
                        UpdateEmployeeReportingManager(SQl);
                        objLoggingManagement.InserLog(" imported Employee - " + EmployeeId + " Reporting Manager-"+ EmpIDString);
                    }
                }
                // A card other than empty or 0 updates the existing EmployeesBio row for the
                // device code. If there is none, it inserts one with fixed values for the other
                // bio columns and DeviceId 1. Without a card, EmployeesBio is not touched.
                if (CardNumber != "" && CardNumber != "0")
                {
                    string EmpBioSQL = "Select Count(*) from EmployeesBio where EmployeeCodeInDevice='" + SqlText(objHashtable["EmployeeCodeInDevice"]) + "'";
                    Object objBioId = eTime_ExecuteScalar(EmpBioSQL);
                    if (objBioId != null && Convert.ToInt16(objBioId) > 0)
                    {
                        EmpBioSQL = "Update EmployeesBio set CardNumber='" + SqlText(CardNumber) + "' where EmployeeCodeInDevice='" + SqlText(objHashtable["EmployeeCodeInDevice"]) + "'";
                        eTime_ExecuteNonQuery(EmpBioSQL);
                        objLoggingManagement.InserLog(" imported EmployeesBio for EmployeeCodeInDevice" + objHashtable["EmployeeCodeInDevice"].ToString() + " -CardNumber" + CardNumber);
                    }
                    else
                    {
                        EmpBioSQL = "Insert into EmployeesBio(EmployeeCodeInDevice," +
                                                            "EmployeeName,Privilege,BioVersion,BioId,Bio,BioPassword,CardNumber,DeviceId) values('" +
                                                            SqlText(objHashtable["EmployeeCodeInDevice"]) + "','','0','9','0','','','" + SqlText(CardNumber) + "','1')";
                        eTime_ExecuteNonQuery(EmpBioSQL);
                        objLoggingManagement.InserLog(" imported EmployeesBio for EmployeeCodeInDevice" + objHashtable["EmployeeCodeInDevice"].ToString() + " -CardNumber" + CardNumber);
                    }
                    writlog("entrred 7");
                }
                
            }
        }

        private void writlog(string strmessage)
        { }
        
        /// <summary>
        /// Finds the employee by EmployeeCode (any RecordStatus) and updates it with every key in
        /// the hashtable, including EmployeeCode itself. Returns false and writes nothing when no
        /// row matches.
        /// </summary>
        public bool ImportEmployeeOtherDetails(Hashtable objHashtable)
        {
            Object EmployeeId = 0;
            string StrSqlQuery = "Select EmployeeId from Employees where EmployeeCode='" + objHashtable["EmployeeCode"] + "'";
            EmployeeId = eTime_ExecuteScalar(StrSqlQuery);
            if (EmployeeId != null)
            {
                string FilterExpression = " EmployeeId=" + EmployeeId.ToString();
                String strCommand = generateUpdateCommand("Employees", objHashtable, FilterExpression);
                eTime_ExecuteNonQuery(strCommand);
                objLoggingManagement.InserLog("Import Employee Other Details for" + EmployeeId);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same lookup as ImportEmployeeOtherDetails, but the update goes through
        /// ExecuteUpdateParametrizeCommand with the id as its filter, and no log line is written.
        /// </summary>
        public bool ImportEmployeeOtherDetails_SpecialCharacter(Hashtable objHashtable)
        {
            Object EmployeeId = 0;
            string StrSqlQuery = "Select EmployeeId from Employees where EmployeeCode='" + objHashtable["EmployeeCode"] + "'";
            EmployeeId = eTime_ExecuteScalar(StrSqlQuery);
            if (EmployeeId != null)
            {
                Hashtable objFilterHashtable = new Hashtable();
                objFilterHashtable.Add("EmployeeId", EmployeeId.ToString());                
                ExecuteUpdateParametrizeCommand("Employees", objHashtable, objFilterHashtable);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a CSV of employees under a 26-column header. Company scope comes from
        /// strLogedInUserCompanyIds when it is set; otherwise a non-admin web user is limited to
        /// their CompanyIds plus 0. When neither applies, no company filter is used. Example: a
        /// user with companies 3 and 7 gets Companies.CompanyId in (3,7,0).
        /// </summary>
        public string ExportEmployeeDetails()
        {
            DataTable objDataTable = new DataTable();
            string Comapny = "";
            string strFilter = "";
            if (IsWebApplication && HttpContext.Current.Session["objSystemUser"] != null)
            {
                pelteLin_Library.ClassObj.SystemUser objSystemUser = HttpContext.Current.Session["objSystemUser"] as pelteLin_Library.ClassObj.SystemUser;
                if (!Convert.ToBoolean(objSystemUser.IsAdmin))
                {
                    if (objSystemUser.CompanyIds.Count > 0)
                    {
                        foreach (var company in objSystemUser.CompanyIds)
                        {
                            Comapny = Comapny + company.ToString() + ",";
                        }
                        Comapny = Comapny + "0";
                    }
                }
            }

            // strLogedInUserCompanyIds takes precedence over the session list; both end up in the
            // same IN filter form.
            if (strLogedInUserCompanyIds != "")
            {
                strFilter = " Companies.CompanyId in (" + strLogedInUserCompanyIds + ")";
            }
            else if (Comapny != "")
            {
                strFilter = " Companies.CompanyId in (" + Comapny + ")";
            }

            eTime_FillDataTable(vw_Employees, strFilter, objDataTable);


            StringBuilder strTopRecord = new StringBuilder();
            HolidayGroupManagement objHolidayGroupManagement = new HolidayGroupManagement();
            ShiftGroupManagement objShiftGroupManagement = new ShiftGroupManagement();
            string tempTopRecord = "";
            string tempReportTo = "";
            string tempReportToEmp = "";
            string tempReportToTemp = "";
            int tempHolidayGroupIdNum = 0;
            int tempShiftGroupIdNum = 0;
            String DataRecord = "EmployeeCode,EmployeeName,DeviceCode,Company,Department,Location,Designation,Grade,Team,Category,EmploymentType,Gender,DOJ,DOC,DOB,LoginName,LoginPassword,RFID,UIDNo,PANNo,VoterIdNo,Status,DOR,HolidayGroup,ShiftGroupCode,ReportingManagerList";
            strTopRecord.AppendLine(DataRecord);
            foreach (DataRow drRow in objDataTable.Rows)
            {
                tempTopRecord = "";
                tempTopRecord = tempTopRecord + (drRow["EmployeeCode"] == System.DBNull.Value ? "" : drRow["EmployeeCode"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["EmployeeName"] == System.DBNull.Value ? "" : drRow["EmployeeName"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["EmployeeCodeInDevice"] == System.DBNull.Value ? "" : drRow["EmployeeCodeInDevice"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["CompanySName"] == System.DBNull.Value ? "" : drRow["CompanySName"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["DepartmentSName"] == System.DBNull.Value ? "" : drRow["DepartmentSName"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["Location"] == System.DBNull.Value ? "" : drRow["Location"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["Designation"] == System.DBNull.Value ? "" : drRow["Designation"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["Grade"] == System.DBNull.Value ? "" : drRow["Grade"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["Team"] == System.DBNull.Value ? "" : drRow["Team"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["CategorySName"] == System.DBNull.Value ? "" : drRow["CategorySName"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["EmployementType"] == System.DBNull.Value ? "" : drRow["EmployementType"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["Gender"] == System.DBNull.Value ? "" : drRow["Gender"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["DOJ"] == System.DBNull.Value ? "" : (Convert.ToDateTime(drRow["DOJ"])).ToString("yyyy-MM-dd").Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["DOC"] == System.DBNull.Value ? "" : (Convert.ToDateTime(drRow["DOC"])).ToString("yyyy-MM-dd").Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["DOB"] == System.DBNull.Value ? "" : (Convert.ToDateTime(drRow["DOB"])).ToString("yyyy-MM-dd").Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["LoginName"] == System.DBNull.Value ? "" : drRow["LoginName"].ToString().Trim()) + ",";
                // The LoginPassword column is always written as a single space, so passwords are
                // not exported.
                tempTopRecord = tempTopRecord + " ,";
                // RFID is the CardNumber from EmployeesBio for the device code, blank when there
                // is none.
                tempTopRecord = tempTopRecord + getRFID(drRow["EmployeeCodeInDevice"].ToString()).Trim() + ",";
                tempTopRecord = tempTopRecord + (drRow["UIDNo"] == System.DBNull.Value ? "" : drRow["UIDNo"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["PANNo"] == System.DBNull.Value ? "" : drRow["PANNo"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["VoterIdNo"] == System.DBNull.Value ? "" : drRow["VoterIdNo"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["Status"] == System.DBNull.Value ? "" : drRow["Status"].ToString().Trim()) + ",";
                tempTopRecord = tempTopRecord + (drRow["DOR"] == System.DBNull.Value ? "" : (Convert.ToDateTime(drRow["DOR"])).ToString("yyyy-MM-dd").Trim()) + ",";
                tempHolidayGroupIdNum = 0;
                tempShiftGroupIdNum = 0;
                // Holiday and shift group ids become their codes, with quotes and commas removed
                // so a code cannot split the CSV field. An id of 0 or blank gives an empty field.
                tempHolidayGroupIdNum = !string.IsNullOrWhiteSpace(drRow["HolidayGroup"].ToString()) ? Convert.ToInt16(drRow["HolidayGroup"]) : 0;
                tempShiftGroupIdNum = !string.IsNullOrWhiteSpace(drRow["ShiftGroupId"].ToString()) ? Convert.ToInt16(drRow["ShiftGroupId"]) : 0;
                tempTopRecord = tempTopRecord + ((tempHolidayGroupIdNum != 0) ? objHolidayGroupManagement.GetHolidayGroupDetails(tempHolidayGroupIdNum).HolidayGroupCode.Replace("'", "").Replace(",", "") : "") + ",";
                tempTopRecord = tempTopRecord + ((tempShiftGroupIdNum != 0) ? objShiftGroupManagement.GetShiftGroupDetails(tempShiftGroupIdNum).ShiftGroupCode.Replace("'", "").Replace(",", "") : "") + ",";
                tempReportTo = drRow["ReportTo"] == System.DBNull.Value ? "" : drRow["ReportTo"].ToString().Trim();
                tempReportToEmp = "";
                // ReportTo ids such as ,12,15, become codes joined by ';', the separator
                // ImportEmployee splits ReportingManagerList on. Ids that fail to resolve, or
                // resolve to 0, are left out.
                foreach (string RepEmp in tempReportTo.Split(',')){
                     if (!string.IsNullOrWhiteSpace(RepEmp))
                     {
                        tempReportToTemp = "";
                        try
                        {
                            tempReportToTemp = GetEmployeeCodeByEmployeeId(RepEmp);
                        }
                        catch (Exception)
                        {}
                        if (!string.IsNullOrWhiteSpace(tempReportToTemp) && tempReportToTemp != "0")
                        {
                            tempReportToEmp = tempReportToEmp + tempReportToTemp + ";";
                        }
                    }
                }
                tempTopRecord = tempTopRecord + tempReportToEmp + ",";
                tempTopRecord = tempTopRecord + ",";
                strTopRecord.AppendLine(tempTopRecord);
            }
            return strTopRecord.ToString();
        }

        /// <summary>
        /// Exports one line per distinct EmployeeCode: code, name without quotes, the ';'-joined
        /// codes of its reporting managers, and their names. Managers are looked up only in the
        /// same company-filtered table, so a manager outside the scope leaves an empty entry.
        /// Example: ReportTo ,12,99, where only 12 (code A1) is in scope gives A1;; and a matching
        /// name list.
        /// </summary>
        public string ExportEmployeeReportingManagerDetails()
        {
            DataTable objDataTable = new DataTable();
            string Comapny = "";
            string strFilter = "";
            if (IsWebApplication && HttpContext.Current.Session["objSystemUser"] != null)
            {
                pelteLin_Library.ClassObj.SystemUser objSystemUser = HttpContext.Current.Session["objSystemUser"] as pelteLin_Library.ClassObj.SystemUser;
                if (!Convert.ToBoolean(objSystemUser.IsAdmin))
                {
                    if (objSystemUser.CompanyIds.Count > 0)
                    {
                        foreach (var company in objSystemUser.CompanyIds)
                        {
                            Comapny = Comapny + company.ToString() + ",";
                        }
                        Comapny = Comapny + "0";
                    }
                }
            }

            if (strLogedInUserCompanyIds != "")
            {
                strFilter = " Companies.CompanyId in (" + strLogedInUserCompanyIds + ")";
            }
            else if (Comapny != "")
            {
                strFilter = " Companies.CompanyId in (" + Comapny + ")";
            }

            eTime_FillDataTable(vw_Employees, strFilter, objDataTable);

            StringBuilder strTopRecord = new StringBuilder();
            HolidayGroupManagement objHolidayGroupManagement = new HolidayGroupManagement();
            ShiftGroupManagement objShiftGroupManagement = new ShiftGroupManagement();
            string tempTopRecord = "";
            string tempReportTo = "";
            string tempReportToEmp = "";
            string tempReportToTemp = "";
            // DefaultView.ToTable(true, ...) gives the distinct EmployeeCode values, so an
            // employee appearing on several view rows is exported once, using its first row.
            DataTable objDataTableEmpCodes = objDataTable.DefaultView.ToTable(true, new string[] { "EmployeeCode" });
            string DataRecord = "EmployeeCode,EmployeeName,ReportToEmployeeCode,ReportToEmployeeName";
                
            strTopRecord.AppendLine(DataRecord);            
            foreach (DataRow drRow1 in objDataTableEmpCodes.Rows)
            {
                DataRow drRow = objDataTable.Select("EmployeeCode='" + drRow1["EmployeeCode"].ToString() + "'").FirstOrDefault();
            tempTopRecord = "";
            if (drRow != null)
            {
               tempTopRecord = tempTopRecord + drRow["EmployeeCode"].ToString().Trim() + ",";
               tempTopRecord = tempTopRecord + (drRow["EmployeeName"].ToString().Trim()).Replace("'", "") + ",";
                tempReportTo = drRow["ReportTo"].ToString().Trim();
                tempReportToEmp = "";
                string tempReportToEMPName = "";
                foreach (string RepEmp in tempReportTo.Split(','))
                {
                    if (!string.IsNullOrWhiteSpace(RepEmp))
                    {
                        tempReportToTemp = "";
                        string tempReportToNameTemp = "";
                        // RepEmp goes into the Select filter unquoted, so ReportTo entries must be
                        // numeric ids.
                        DataRow drRow2 = objDataTable.Select("EmployeeId=" + RepEmp).FirstOrDefault();
                        if (drRow2 != null)
                        {
                            tempReportToTemp = drRow2["EmployeeCode"].ToString().Trim();
                            tempReportToNameTemp = drRow2["EmployeeName"].ToString().Trim();
                        }
                        tempReportToEmp = tempReportToEmp + tempReportToTemp + ";";
                        tempReportToEMPName = tempReportToEMPName + tempReportToNameTemp + ";";                        
                    }
                }
                tempTopRecord = tempTopRecord + tempReportToEmp + ",";
                tempTopRecord = tempTopRecord + tempReportToEMPName;
            }
                strTopRecord.AppendLine(tempTopRecord);
            }
            return strTopRecord.ToString();
        }

        /// <summary>
        /// Convert.ToString turns a missing row into an empty string, so the result is never null.
        /// </summary>
        public string getRFID(string EmployeeCodeInDevice)
        {
            string strCardNumber = "Select CardNumber from EmployeesBio where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            string strAuCardNumber = "";
            strAuCardNumber = Convert.ToString(eTime_ExecuteScalar(strCardNumber));
            return strAuCardNumber.Trim();
        }

        /// <summary>
        /// Stores the password through CommonFunction.Encrypt; GetEmployeeDetails and
        /// GetEmployeeDetailsByEmployeeCode decrypt it on read.
        /// </summary>
        public void ChangePassword(string NewPassword,string EmployeeId)
        {
            String encryptPassword = CommonFunction.Encrypt(NewPassword);
            string strSqlQuery = "update Employees set LoginPassword='" + encryptPassword + "' where EmployeeId=" + EmployeeId;
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog("updated Employees "+ EmployeeId+" LoginPassword");
        }

        /// <summary>
        /// CSV of personal details for active employees, in the same company scope as
        /// ExportEmployeeDetails but applied as a WHERE clause on Employees. In FatherName,
        /// MotherName, the addresses, Email, DOB, PlaceOfBirth and Remarks, commas become spaces
        /// and single quotes are dropped. The nominee fields only lose quotes, and lines end with a
        /// bare newline.
        /// </summary>
        public string ExportEmployeeOtherDetails()
        {
            string Comapny = "";
            string strFilter = "select * from Employees where RecordStatus=1";
            if (IsWebApplication && HttpContext.Current.Session["objSystemUser"] != null)
            {
                pelteLin_Library.ClassObj.SystemUser objSystemUser = HttpContext.Current.Session["objSystemUser"] as pelteLin_Library.ClassObj.SystemUser;
                if (!Convert.ToBoolean(objSystemUser.IsAdmin))
                {
                    if (objSystemUser.CompanyIds.Count > 0)
                    {
                        foreach (var company in objSystemUser.CompanyIds)
                        {
                            Comapny = Comapny + company.ToString() + ",";
                        }
                        Comapny = Comapny + "0";
                    }
                }
            }

            if (strLogedInUserCompanyIds != "")
            {
                strFilter = strFilter + " and CompanyId in (" + strLogedInUserCompanyIds + ")";
            }
            else if (Comapny != "")
            {
                strFilter = strFilter + " and CompanyId in (" + Comapny + ")";
            }
            DataTable objDataTable = new DataTable();
            eTime_FillDataTable(strFilter, "", objDataTable);
            string DataRecord = "EmployeeCode,FatherName,MotherName,ResidentialAddress,PermanentAddress,ContactNo,Email,DOB,PlaceOfBirth,Nominee1,Nominee2,Remarks,BloodGroup\n";
            string tempTopRecord="";
            foreach (DataRow drRow in objDataTable.Rows)
            {

                tempTopRecord = "";
                tempTopRecord = tempTopRecord + drRow["EmployeeCode"].ToString().Trim() + ",";
                tempTopRecord = tempTopRecord + (drRow["FatherName"].ToString().Trim()).Replace(",", " ").Replace("'","") + ",";
                tempTopRecord = tempTopRecord + (drRow["MotherName"].ToString().Trim()).Replace(",", " ").Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + (drRow["ResidentialAddress"].ToString().Trim()).Replace(",", " ").Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + (drRow["PermanentAddress"].ToString().Trim()).Replace(",", " ").Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + drRow["ContactNo"].ToString().Trim() + ",";
                tempTopRecord = tempTopRecord + (drRow["Email"].ToString().Trim()).Replace(",", " ").Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + (drRow["DOB"].ToString().Trim()).Replace(",", " ").Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + (drRow["PlaceOfBirth"].ToString().Trim()).Replace(",", " ").Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + (drRow["Nomenee1"].ToString().Trim()).Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + (drRow["Nomenee2"].ToString().Trim()).Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + (drRow["Remarks"].ToString().Trim()).Replace(",", " ").Replace("'", "") + ",";
                tempTopRecord = tempTopRecord + (drRow["BloodGroup"].ToString().Trim());
                DataRecord = DataRecord + tempTopRecord + "\n";
            }
            return DataRecord;
        }

        /// <summary>
        /// Returns the message of the first failed check, or an empty string when all pass. Order:
        /// name, code and device code present; name at most 50 characters; UIDNo at most 16; DOJ
        /// not after DOC; Resigned only with a DOR that is not in the future. Last come uniqueness
        /// of EmployeeCode, EmployeeCodeInDevice and a non-blank LoginName among other active
        /// employees.
        /// </summary>
        public string validateEmployee(Hashtable objHashtable)
        {
            if (objHashtable["EmployeeName"].ToString().Trim() == "")
            {
                return "Please enter the Employee Name.";
            }
            else if (objHashtable["EmployeeCode"].ToString().Trim() == "")
            {
                return "Please enter the Employee Code.";
            }
            else if (objHashtable["EmployeeCodeInDevice"].ToString().Trim() == "")
            {
                return "Please enter the EmployeeCodeInDevice.";
            }
            else if (objHashtable["EmployeeName"].ToString().Trim().Length > 50)
            {
                return "Please enter the EmployeeName with less than 50 character.";
            }
            else if ((objHashtable["UIDNo"].ToString().Trim().Length > 16))
            {
                return "UID No Should not be more than 16 digit.";
            }
            else if (Convert.ToDateTime(objHashtable["DOJ"]).Date > Convert.ToDateTime(objHashtable["DOC"]).Date)
            {
                return "Date of Confirmation should be greater than or equal to Date of Joining.";
            }
            // DOR is checked against today only when Status is exactly Resigned; other statuses
            // accept any DOR.
            DateTime DOR = (Convert.ToDateTime(objHashtable["DOR"])).Date;
            string Status = objHashtable["Status"].ToString();
            if (Status == "Resigned" && DOR > DateTime.Now.Date)
            {
                return "If status is resigned then Employee DOR should be less than Current Date";
            }
            string strCommand = "";
            // The EmployeeId<> clause excludes the record being edited; for a new employee with id
            // 0 it excludes nothing. Deleted employees have RecordStatus 0, so they never count
            // here.
            strCommand = "SELECT Count(*) from Employees where EmployeeCode='" + objHashtable["EmployeeCode"].ToString() + "' and EmployeeId<>" + objHashtable["EmployeeId"] + " and RecordStatus=1";
            Int32 EmCount = Convert.ToInt16(eTime_ExecuteScalar(strCommand));
            if (EmCount > 0)
            {
                return "Employee Code is already exists";
            }
            strCommand = "SELECT Count(*) from Employees where EmployeeCodeInDevice='" + objHashtable["EmployeeCodeInDevice"].ToString() + "' and EmployeeId<>" + objHashtable["EmployeeId"] + " and RecordStatus=1";
            Int32 EmployeeCodeInDeviceCount = Convert.ToInt16(eTime_ExecuteScalar(strCommand));
            if (EmployeeCodeInDeviceCount > 0)
            {
                return "Device Code is already exists";
            }            
            if (objHashtable["LoginName"].ToString().Trim() != "")
            {
                strCommand = "SELECT Count(*) from Employees where LoginName='" + objHashtable["LoginName"].ToString() + "' and EmployeeId<>" + objHashtable["EmployeeId"] + " and RecordStatus=1";
                Int32 LoginNameCount = Convert.ToInt16(eTime_ExecuteScalar(strCommand));
                if (LoginNameCount > 0)
                {
                    return "Login Name is already exists";
                }
            }
            return "";
        }

        /// <summary>
        /// When IsResignEmpNotPFor is on, reads the last 60 days of AttendanceLogs and sums the
        /// Absent column for each employee with at least one row. A sum of NotPresentDays or more
        /// marks the employee resigned. Example: NotPresentDays 30 and 32 absent days resigns the
        /// employee; someone with no rows in the window is not checked. Any exception ends the run
        /// silently.
        /// </summary>
        public void ResignEmployeeNotPresentForNNoDays()
        {
            try
            {
                SettingsDAL objSettingsManagement = new SettingsDAL();
                pelteLin_Library.ClassObj.MasterDetail mMasterDetail = objSettingsManagement.GetMasterSettingsDetails();
                if (mMasterDetail.IsResignEmpNotPFor)
                {
                    string FromDate ;
                    string ToDate ;
                    FromDate = (DateTime.Now.AddDays(-60)).ToString("yyyy-MM-dd");
                    ToDate = (DateTime.Now).ToString("yyyy-MM-dd");
                    string SqlFilter = "";
                    SqlFilter = " AttendanceDate between #" + FromDate + "# and #" + ToDate + "#  order by AttendanceLogs.EmployeeId,AttendanceDate";
                    DataGridDAL objDataGridManagement = new DataGridDAL();
                    // The 60-day window ends today. The rows are read once and then filtered per
                    // employee in memory.
                    DataTable objDataTable = objDataGridManagement.getDataGridRecordsWithMaxRecords("AttendanceLogs", SqlFilter, 0, FromDate, ToDate);
                    DataTable objDataTableEmp = objDataGridManagement.getDataGridRecords("Employees", "", "", "");
                    foreach (DataRow drRow in objDataTableEmp.Rows)
                    {
                        string EmployeeId = drRow["EmployeeId"].ToString();
                        DataRow[] foundRows; 
                        foundRows = objDataTable.Select("EmployeeId=" + EmployeeId);
                        if (foundRows.Length > 0)
                        {
                            int TotalGraceDays = mMasterDetail.NotPresentDays;
                            // The summed Absent value goes through Convert.ToInt16, so a
                            // fractional total is rounded to the nearest whole number (ties to
                            // even) before the comparison.
                            object objDays = foundRows.CopyToDataTable().Compute("Sum(Absent)", "");
                            if (Convert.ToInt16(objDays) >= TotalGraceDays)
                            {
                                DeleteEmployeeFromDevice(Convert.ToString(drRow["EmployeeCodeInDevice"]));
                            }                        
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Marks every employee with this device code Resigned with today's DOR. Unless the
        /// IsDeluserMaAsDeorResi setting is 0, it then queues a Data DELETE USERINFO command for
        /// each serial number listed for the code in DeleteEmployeesPushDeviceBio.
        /// </summary>
        private void DeleteEmployeeFromDevice(string EmployeeCodeInDevice)
        {
            string strSqlQuery = "Update Employees set Status='Resigned',DOR='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog("Delete Employee from Device - " + EmployeeCodeInDevice);
            SettingsDAL objSettingsManagement = new SettingsDAL();
            string IsDeluserMaAsDeorResi = objSettingsManagement.GetSettingsScaler("MasterSettings", "IsDeluserMaAsDeorResi");        
            if (IsDeluserMaAsDeorResi != "0")
            {
                DataGridDAL objDataGridManagement = new DataGridDAL();
                DataTable objDataTable = new DataTable();
                objDataGridManagement.getDataGridRecords("DeleteEmployeesPushDeviceBio", "EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'", ref objDataTable);

                foreach (DataRow drRow in objDataTable.Rows)
                {
                    Hashtable objHashtable = new Hashtable();
                    string DeviceCommand = "Data DELETE USERINFO PIN=" + EmployeeCodeInDevice;
                    objHashtable.Add("Title", "Delete User " + EmployeeCodeInDevice);
                    objHashtable.Add("DeviceCommand", DeviceCommand);
                    objHashtable.Add("SerialNumber", drRow["SerialNumber"].ToString());
                    objHashtable.Add("Status", "Pending");
                    objHashtable.Add("CreationDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    objHashtable.Add("ExecutionDate", "1900-01-01");
                    DeviceDAL objDeviceManagement = new DeviceDAL();
                    objDeviceManagement.AddDeviceCommand(objHashtable, "");

                }
            }

        }        

        /// <summary>
        /// Soft-deletes. The Employees row stays with RecordStatus 0, and Del_ is prefixed to its
        /// code and device code, so E0042 becomes Del_E0042 and both values are free again for
        /// active employees. The EmployeesBio rows under the original device code are then removed.
        /// </summary>
        public string DeleteEmployee(int EmployeeId,string EmployeeCodeInDevice)
        {
            string WhereCondition = "EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            string strCommand = "Delete from EmployeesBio where "+WhereCondition;
            string strCommand2 = "";
            strCommand2 = "Update Employees set EmployeeCode='Del_'+EmployeeCode ,EmployeeCodeInDevice='Del_'+EmployeeCodeInDevice ,RecordStatus=0 where EmployeeId=" + EmployeeId.ToString();
            eTime_ExecuteNonQuery(strCommand2);
            objLoggingManagement.InserLog("Delete EmployeesBio - " + EmployeeCodeInDevice);
            eTime_ExecuteNonQuery(strCommand);
            objLoggingManagement.InserLog("Delete Employee - " + EmployeeId);
            return "Employee Deleted Successfully.";
        }
        /// <summary>
        /// Loads the full Employees row into a Staff; when no row matches, the Staff keeps its own
        /// defaults. Null text becomes empty, null DOB, DOC and DOJ become 1900-01-01, null DOR and
        /// LeaveCreditFromDate become 3000-01-01, null ReportTo becomes ,0, and null Gender becomes
        /// Male.
        /// </summary>
        public pelteLin_Library.ClassObj.Staff GetEmployeeDetails(int EmployeeId)
        {
            pelteLin_Library.ClassObj.Staff objEmployee = new pelteLin_Library.ClassObj.Staff();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select * from Employees where EmployeeId=" + EmployeeId.ToString();
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            if (objDataReader.Read())
            {
                objEmployee.BloodGroup = objDataReader["BloodGroup"] == System.DBNull.Value ?"" : objDataReader["BloodGroup"].ToString();
                objEmployee.CategoryId = Convert.ToInt16(objDataReader["CategoryId"]);
                objEmployee.CompanyId = Convert.ToInt16(objDataReader["CompanyId"]);
                objEmployee.ShiftRotationMasterId = (objDataReader["ShiftRotationMasterId"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["ShiftRotationMasterId"]) : 0;
                objEmployee.ContactNo = objDataReader["ContactNo"] == System.DBNull.Value ? "" : objDataReader["ContactNo"].ToString();
                objEmployee.DepartmentId = Convert.ToInt16(objDataReader["DepartmentId"]);
                objEmployee.ShiftGroupId = (objDataReader["ShiftGroupId"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["ShiftGroupId"]) : 0;
                objEmployee.MultiShiftGroupId = (objDataReader["MultiShiftGroupId"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["MultiShiftGroupId"]) : 0;
                objEmployee.IsRecieveNotification = (objDataReader["IsRecieveNotification"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["IsRecieveNotification"]) : 0;
                objEmployee.ReportTo = objDataReader["ReportTo"] == System.DBNull.Value ? ",0," : Convert.ToString(objDataReader["ReportTo"]);
                objEmployee.Designation = objDataReader["Designation"] == System.DBNull.Value ? "" : objDataReader["Designation"].ToString();
                objEmployee.DOB =  objDataReader["DOB"] == System.DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objDataReader["DOB"]).ToString("yyyy-MM-dd");
                objEmployee.DOC = objDataReader["DOC"] == System.DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objDataReader["DOC"]).ToString("yyyy-MM-dd");
                objEmployee.DOJ = objDataReader["DOJ"] == System.DBNull.Value ? "1900-01-01" : Convert.ToDateTime(objDataReader["DOJ"]).ToString("yyyy-MM-dd");
                // A null EffectiveFrom falls back to the DOJ text set just above, so this line
                // must stay after the DOJ line.
                objEmployee.EffectiveFrom = objDataReader["EffectiveFrom"] == System.DBNull.Value ? objEmployee.DOJ : Convert.ToDateTime(objDataReader["EffectiveFrom"]).ToString("yyyy-MM-dd");
                objEmployee.LeaveCreditFromDate = objDataReader["LeaveCreditFromDate"] == System.DBNull.Value ? "3000-01-01" : Convert.ToDateTime(objDataReader["LeaveCreditFromDate"]).ToString("yyyy-MM-dd");
                objEmployee.DOR =objDataReader["DOR"] == System.DBNull.Value ? "3000-01-01" : Convert.ToDateTime(objDataReader["DOR"]).ToString("yyyy-MM-dd");
                objEmployee.Email = objDataReader["Email"] == System.DBNull.Value ?"" :  objDataReader["Email"].ToString();
                objEmployee.StaffCode = objDataReader["EmployeeCode"].ToString();
                objEmployee.LoginName = objDataReader["LoginName"] == System.DBNull.Value ? "" : objDataReader["LoginName"].ToString();
                // LoginPassword is decrypted with CommonFunction.Decrypt, matching the Encrypt
                // call in ChangePassword; an empty stored value stays empty.
                objEmployee.LoginPassword = objDataReader["LoginPassword"].ToString() != "" ? CommonFunction.Decrypt(objDataReader["LoginPassword"].ToString()) : "";
                objEmployee.EmployeeCodeInDevice = objDataReader["EmployeeCodeInDevice"].ToString();
                objEmployee.EmployeeDeviceGroup = objDataReader["EmployeeDeviceGroup"].ToString();
                objEmployee.EmployeeDevicePassword = objDataReader["EmployeeDevicePassword"].ToString();
                objEmployee.EmployeeId = Convert.ToInt32(objDataReader["EmployeeId"]);
                objEmployee.StaffName = objDataReader["EmployeeName"].ToString();
                objEmployee.EmployeeRFIDNumber = objDataReader["EmployeeRFIDNumber"] == System.DBNull.Value ? "" : objDataReader["EmployeeRFIDNumber"].ToString();
                objEmployee.EmployementType = objDataReader["EmployementType"] == System.DBNull.Value ? "" : objDataReader["EmployementType"].ToString();
                objEmployee.FatherName = objDataReader["FatherName"] == System.DBNull.Value ? "" : objDataReader["FatherName"].ToString();
                objEmployee.Gender =  objDataReader["Gender"] == System.DBNull.Value ? "Male" : objDataReader["Gender"].ToString();
                objEmployee.MotherName = objDataReader["MotherName"] == System.DBNull.Value ? "" : objDataReader["MotherName"].ToString();
                objEmployee.Nomenee1 = objDataReader["Nomenee1"] == System.DBNull.Value ? "" : objDataReader["Nomenee1"].ToString();
                objEmployee.Nomenee2 = objDataReader["Nomenee2"] == System.DBNull.Value ? "" : objDataReader["Nomenee2"].ToString();
                objEmployee.PermanentAddress = objDataReader["PermanentAddress"] == System.DBNull.Value ? "" : objDataReader["PermanentAddress"].ToString();
                objEmployee.PlaceOfBirth = objDataReader["PlaceOfBirth"] == System.DBNull.Value ? "" : objDataReader["PlaceOfBirth"].ToString();
                objEmployee.Remarks = objDataReader["Remarks"] == System.DBNull.Value ? "" : objDataReader["Remarks"].ToString();
                objEmployee.ResidentialAddress = objDataReader["ResidentialAddress"] == System.DBNull.Value ? "" : objDataReader["ResidentialAddress"].ToString();
                objEmployee.Status = objDataReader["Status"] == System.DBNull.Value ? "" : objDataReader["Status"].ToString();
                objEmployee.Team = objDataReader["Team"] == System.DBNull.Value ? "" : objDataReader["Team"].ToString();
                objEmployee.Grade = objDataReader["Grade"] == System.DBNull.Value ? "" : objDataReader["Grade"].ToString();
                objEmployee.Location = objDataReader["Location"] == System.DBNull.Value ? "" : objDataReader["Location"].ToString();
                objEmployee.WorkPlace = objDataReader["WorkPlace"] == System.DBNull.Value ? "" : objDataReader["WorkPlace"].ToString();
                objEmployee.ShiftType = objDataReader["ShiftType"] == System.DBNull.Value ? "" : objDataReader["ShiftType"] == System.DBNull.Value ? "Single Shift in a Day" : objDataReader["ShiftType"].ToString();
                objEmployee.OfficialPhone = objDataReader["OfficialPhone"] == System.DBNull.Value ? "" : objDataReader["OfficialPhone"].ToString();
                objEmployee.ExtensionNo = objDataReader["ExtensionNo"] == System.DBNull.Value ? "" : objDataReader["ExtensionNo"].ToString();
                objEmployee.OfficialMobile = objDataReader["OfficialMobile"] == System.DBNull.Value ? "" : objDataReader["OfficialMobile"].ToString();
                objEmployee.PersonaleMailID = objDataReader["PersonaleMailID"] == System.DBNull.Value ? "" : objDataReader["PersonaleMailID"].ToString();
                objEmployee.ShiftGroupId = (objDataReader["ShiftGroupId"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["ShiftGroupId"]) : 0;
                objEmployee.UIDNo = objDataReader["UIDNo"] == System.DBNull.Value ? "" : objDataReader["UIDNo"].ToString();
                objEmployee.PANNo = objDataReader["PANNo"] == System.DBNull.Value ? "" : objDataReader["PANNo"].ToString();
                objEmployee.VoterIdNo = objDataReader["VoterIdNo"] == System.DBNull.Value ? "" : objDataReader["VoterIdNo"].ToString();
                objEmployee.HolidayGroup = (objDataReader["HolidayGroup"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["HolidayGroup"]) : 0;
                objEmployee.IsMarkAndroidWebAttendance = objDataReader["IsMarkAndroidWebAttendance"] != System.DBNull.Value ? Convert.ToInt16(objDataReader["IsMarkAndroidWebAttendance"]) : 0;
                objEmployee.AndroidDeviceIMEINo = objDataReader["AndroidDeviceIMEINo"] != System.DBNull.Value ? Convert.ToString(objDataReader["AndroidDeviceIMEINo"]) : "";
                objEmployee.IsSendApproveDeclineSMS = objDataReader["IsSendApproveDeclineSMS"] != System.DBNull.Value ? Convert.ToInt16(objDataReader["IsSendApproveDeclineSMS"]) : 0;
                objEmployee.CTakeUnlimitedLe = objDataReader["CTakeUnlimitedLe"] != System.DBNull.Value ? Convert.ToInt16(objDataReader["CTakeUnlimitedLe"]) : 0;
                // These optional dates keep whatever the Staff object starts with when the column
                // is null.
                objEmployee.DurationOfEmpFromDate = objDataReader["DurationOfEmpFromDate"] == System.DBNull.Value ? objEmployee.DurationOfEmpFromDate : Convert.ToDateTime(objDataReader["DurationOfEmpFromDate"]).ToString("yyyy-MM-dd");
                objEmployee.DurationOfEmpToDate = objDataReader["DurationOfEmpToDate"] == System.DBNull.Value ? objEmployee.DurationOfEmpToDate : Convert.ToDateTime(objDataReader["DurationOfEmpToDate"]).ToString("yyyy-MM-dd");
                objEmployee.IsContractEmployeeAtt = objDataReader["IsContractEmployeeAtt"] != System.DBNull.Value ? Convert.ToInt16(objDataReader["IsContractEmployeeAtt"]) : 0;
                objEmployee.DutiesAndResponsibilities = objDataReader["DutiesAndResponsibilities"] == System.DBNull.Value ? "" : Convert.ToString(objDataReader["DutiesAndResponsibilities"]);
                objEmployee.Nationality = objDataReader["Nationality"] == System.DBNull.Value ? "" : Convert.ToString(objDataReader["Nationality"]);
                objEmployee.PassportExpireOn = objDataReader["PassportExpireOn"] == System.DBNull.Value ? objEmployee.PassportExpireOn : Convert.ToDateTime(objDataReader["PassportExpireOn"]).ToString("yyyy-MM-dd");
                objEmployee.FRINExpireOn = objDataReader["FRINExpireOn"] == System.DBNull.Value ? objEmployee.FRINExpireOn : Convert.ToDateTime(objDataReader["FRINExpireOn"]).ToString("yyyy-MM-dd");                
            }
            objDataReader.Close();
            return objEmployee;
        }
        /// <summary>
        /// Inner joins mean an employee whose company or department row is missing comes back as an
        /// empty Staff.
        /// </summary>
        public pelteLin_Library.ClassObj.Staff GetEmployeeDetailWithCompanyDepartment(int EmployeeId)
        {
            pelteLin_Library.ClassObj.Staff objEmployee = new pelteLin_Library.ClassObj.Staff();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select EmployeeCode,EmployeeName,CompanySName,DepartmentSName " +
                          "FROM (Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId " +
                          "where Employees.EmployeeId=" + EmployeeId.ToString();
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            if (objDataReader.Read())
            {
                objEmployee.CompanySName = objDataReader["CompanySName"].ToString();
                objEmployee.DepartmentSName = objDataReader["DepartmentSName"].ToString();
                objEmployee.StaffCode = objDataReader["EmployeeCode"].ToString();
                objEmployee.StaffName = objDataReader["EmployeeName"].ToString();
            }
            objDataReader.Close();
            return objEmployee;
        }

        /// <summary>
        /// True only for an active row with this code; HasRows answers without reading any value.
        /// </summary>
        public bool IsEmployeeCodeExists(string EmployeeCode)
        {
            String SQLQuery_EmployeeId = string.Empty;
            SQLQuery_EmployeeId = "select 1 from Employees where EmployeeCode='" + EmployeeCode + "' and RecordStatus=1";                
            OleDbDataReader objDataReader = eTime_ExecuteReader(SQLQuery_EmployeeId);
            Boolean CountID = objDataReader.HasRows;
            objDataReader.Close();        
            return CountID;
        }

        /// <summary>
        /// Null or DBNull reads as false; any stored value is passed to Convert.ToBoolean.
        /// </summary>
        public bool IsCTakeUnlimitedLe(string EmployeeId)
        {
            String SQLQuery_EmployeeId = string.Empty;
            SQLQuery_EmployeeId = "select CTakeUnlimitedLe from Employees where EmployeeId=" + EmployeeId + " and RecordStatus=1";

            Object objCTakeUnlimitedLe = eTime_ExecuteScalar(SQLQuery_EmployeeId);
            if (objCTakeUnlimitedLe == System.DBNull.Value)
                return false;
            else if (objCTakeUnlimitedLe == null)
                return false;

            return Convert.ToBoolean( objCTakeUnlimitedLe);          
        }

        /// <summary>
        /// Points the photo and document repositories of every MasterSettings row at folders named
        /// Employee Photos and EmployeesDocuments under the application's base directory.
        /// </summary>
        public void UpdatePhotoAndDocRepositary()
        {
            string SQLSTring = "Update MasterSettings Set EmployeePhotoRepository='" + AppDomain.CurrentDomain.BaseDirectory + "Employee Photos',EmployeeDocumentRepository='" + AppDomain.CurrentDomain.BaseDirectory + "EmployeesDocuments'";
            eTime_ExecuteNonQuery(SQLSTring);
        }

        /// <summary>
        /// Like GetEmployeeDetails but matched on an active EmployeeCode, with fewer null
        /// fallbacks: dates and most text columns are converted directly. Fields such as Location,
        /// HolidayGroup and LeaveCreditFromDate keep the Staff defaults.
        /// </summary>
        public pelteLin_Library.ClassObj.Staff GetEmployeeDetailsByEmployeeCode(string EmployeeCode)
        {
            pelteLin_Library.ClassObj.Staff objEmployee = new pelteLin_Library.ClassObj.Staff();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select * from Employees where EmployeeCode='" + EmployeeCode + "' and RecordStatus=1";
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            if (objDataReader.Read())
            {
                objEmployee.BloodGroup = objDataReader["BloodGroup"].ToString();
                objEmployee.CategoryId = Convert.ToInt16(objDataReader["CategoryId"]);
                objEmployee.CompanyId = Convert.ToInt16(objDataReader["CompanyId"]);
                objEmployee.ShiftRotationMasterId = (objDataReader["ShiftRotationMasterId"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["ShiftRotationMasterId"]) : 0;
                objEmployee.ContactNo = objDataReader["ContactNo"].ToString();
                objEmployee.DepartmentId = Convert.ToInt16(objDataReader["DepartmentId"]);
                objEmployee.IsRecieveNotification = (objDataReader["IsRecieveNotification"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["IsRecieveNotification"]) : 0;
                objEmployee.ReportTo = objDataReader["ReportTo"] == System.DBNull.Value ? ",0," : Convert.ToString(objDataReader["ReportTo"]);
                objEmployee.Designation = objDataReader["Designation"].ToString();
                objEmployee.DOB = Convert.ToDateTime(objDataReader["DOB"]).ToString("yyyy-MM-dd");
                objEmployee.DOC = Convert.ToDateTime(objDataReader["DOC"]).ToString("yyyy-MM-dd");
                objEmployee.DOJ = Convert.ToDateTime(objDataReader["DOJ"]).ToString("yyyy-MM-dd");
                objEmployee.DOR = Convert.ToDateTime(objDataReader["DOR"]).ToString("yyyy-MM-dd");
                objEmployee.Email = objDataReader["Email"].ToString();
                objEmployee.StaffCode = objDataReader["EmployeeCode"].ToString();
                objEmployee.LoginName = objDataReader["LoginName"].ToString();
                objEmployee.LoginPassword = objDataReader["LoginPassword"].ToString() != "" ? CommonFunction.Decrypt(objDataReader["LoginPassword"].ToString()) : "";
                objEmployee.EmployeeCodeInDevice = objDataReader["EmployeeCodeInDevice"].ToString();
                objEmployee.EmployeeDeviceGroup = objDataReader["EmployeeDeviceGroup"].ToString();
                objEmployee.EmployeeDevicePassword = objDataReader["EmployeeDevicePassword"].ToString();
                objEmployee.EmployeeId = Convert.ToInt32(objDataReader["EmployeeId"]);
                objEmployee.StaffName = objDataReader["EmployeeName"].ToString();
                objEmployee.EmployeeRFIDNumber = objDataReader["EmployeeRFIDNumber"].ToString();
                objEmployee.EmployementType = objDataReader["EmployementType"].ToString();
                objEmployee.FatherName = objDataReader["FatherName"].ToString();
                objEmployee.Gender = objDataReader["Gender"].ToString();
                objEmployee.MotherName = objDataReader["MotherName"].ToString();
                objEmployee.Nomenee1 = objDataReader["Nomenee1"].ToString();
                objEmployee.Nomenee2 = objDataReader["Nomenee2"].ToString();
                objEmployee.PermanentAddress = objDataReader["PermanentAddress"].ToString();
                objEmployee.PlaceOfBirth = objDataReader["PlaceOfBirth"].ToString();
                objEmployee.Remarks = objDataReader["Remarks"].ToString();
                objEmployee.ResidentialAddress = objDataReader["ResidentialAddress"].ToString();
                objEmployee.Status = objDataReader["Status"].ToString();
                objEmployee.Team = objDataReader["Team"].ToString();
                objEmployee.Grade = objDataReader["Grade"].ToString();
                objEmployee.WorkPlace = objDataReader["WorkPlace"].ToString();
                objEmployee.ShiftType = objDataReader["ShiftType"] == System.DBNull.Value ? "Single Shift in a Day" : objDataReader["ShiftType"].ToString();
                objEmployee.OfficialPhone = objDataReader["OfficialPhone"] == System.DBNull.Value ? "" : objDataReader["OfficialPhone"].ToString();
                objEmployee.ExtensionNo = objDataReader["ExtensionNo"] == System.DBNull.Value ? "" : objDataReader["ExtensionNo"].ToString();
                objEmployee.OfficialMobile = objDataReader["OfficialMobile"] == System.DBNull.Value ? "" : objDataReader["OfficialMobile"].ToString();
                objEmployee.PersonaleMailID = objDataReader["PersonaleMailID"] == System.DBNull.Value ? "" : objDataReader["PersonaleMailID"].ToString();
                objEmployee.ShiftGroupId = (objDataReader["ShiftGroupId"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["ShiftGroupId"]) : 0;
                objEmployee.UIDNo = objDataReader["UIDNo"] == System.DBNull.Value ? "" : objDataReader["UIDNo"].ToString();
                objEmployee.PANNo = objDataReader["PANNo"] == System.DBNull.Value ? "" : objDataReader["PANNo"].ToString();
                objEmployee.VoterIdNo = objDataReader["VoterIdNo"] == System.DBNull.Value ? "" : objDataReader["VoterIdNo"].ToString();
            }
            objDataReader.Close();
            return objEmployee;
        }
        /// <summary>
        /// Combines all EmployeesBio rows for a device code. Password, card and RFIDIssuedNoOfTimes
        /// come from the last row read, and each row whose BioId is not -1 sets the next IsFP flag
        /// in order. Example: rows with BioIds 0, -1 and 6 set IsFP1 and IsFP2. Beyond ten such
        /// rows no further flag is set.
        /// </summary>
        public pelteLin_Library.ClassObj.EmployeeBioDetails GetEmployeeBioDetailsByEmployeeId(string EmployeeCodeInDevice)
        {
            pelteLin_Library.ClassObj.EmployeeBioDetails objEmployeeBioDetails = new pelteLin_Library.ClassObj.EmployeeBioDetails();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select * from EmployeesBio where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "'";
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            int FP_NOS = 0;
            while (objDataReader.Read())
            {
                objEmployeeBioDetails.Password = objDataReader["BioPassword"].ToString();
                objEmployeeBioDetails.CardNumber = objDataReader["CardNumber"].ToString();
                // A null RFIDIssuedNoOfTimes counts as 1.
                objEmployeeBioDetails.RFIDIssuedNoOfTimes =(objDataReader["RFIDIssuedNoOfTimes"] != System.DBNull.Value) ? Convert.ToInt16(objDataReader["RFIDIssuedNoOfTimes"]) : 1;
                if (objDataReader["BioId"].ToString() != "-1")
                {
                    FP_NOS = FP_NOS + 1;
                    if (FP_NOS == 1)
                    {
                        objEmployeeBioDetails.IsFP1 = true;
                    }
                    else if (FP_NOS == 2)
                    {
                        objEmployeeBioDetails.IsFP2 = true;
                    }
                    else if (FP_NOS == 3)
                    {
                        objEmployeeBioDetails.IsFP3 = true;
                    }
                    else if (FP_NOS == 4)
                    {
                        objEmployeeBioDetails.IsFP4 = true;
                    }
                    else if (FP_NOS == 5)
                    {
                        objEmployeeBioDetails.IsFP5 = true;
                    }
                    else if (FP_NOS == 6)
                    {
                        objEmployeeBioDetails.IsFP6 = true;
                    }
                    else if (FP_NOS == 7)
                    {
                        objEmployeeBioDetails.IsFP7 = true;
                    }
                    else if (FP_NOS == 8)
                    {
                        objEmployeeBioDetails.IsFP8 = true;
                    }
                    else if (FP_NOS == 9)
                    {
                        objEmployeeBioDetails.IsFP9 = true;
                    }
                    else if (FP_NOS == 10)
                    {
                        objEmployeeBioDetails.IsFP10 = true;
                    }
                }
            }
            objDataReader.Close();
            return objEmployeeBioDetails;
        }
        /// <summary>
        /// Reads from a subquery of active employees joined to their category, company and
        /// department. An inactive or unmatched id gives an empty EmployeeAllDetails.
        /// </summary>
        public pelteLin_Library.ClassObj.EmployeeAllDetails GetEmployeeInnerJoinDetailsByEmployeeId(int EmployeeId)
        {
            pelteLin_Library.ClassObj.EmployeeAllDetails objEmployeeInnerjoinDetails = new pelteLin_Library.ClassObj.EmployeeAllDetails();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select * from ("+
                            "SELECT EmployeeId, EmployeeName, EmployeeCode, Designation,ShiftGroupId,ShiftRotationMasterId, EmployeeCodeInDevice,StringCode,NumericCode,HolidayGroup,DOB, EmployementType,ReportTo, Status,Location,Grade,Team,LoginName,Gender,DOJ,DOC,ContactNo,UIDNo,PANNo,VoterIdNo,DOR, CategorySName, Categories.CategoryId,TotalDurationFormula,IsDeductBreakHourFromD, Companies.CompanyId, CompanySName,CompanyFName, Departments.DepartmentId, DepartmentSName " +
                         "FROM ((Employees INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where Employees.RecordStatus=1) a " +
                         "where EmployeeId=" + EmployeeId.ToString();
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            if (objDataReader.Read())
            {
                objEmployeeInnerjoinDetails.CategoryId = Convert.ToInt16(objDataReader["CategoryId"]);
                objEmployeeInnerjoinDetails.CompanyId = Convert.ToInt16(objDataReader["CompanyId"]);
                objEmployeeInnerjoinDetails.DepartmentId = Convert.ToInt16(objDataReader["DepartmentId"]);
                objEmployeeInnerjoinDetails.Designation = objDataReader["Designation"].ToString();
                objEmployeeInnerjoinDetails.EmployeeCode = objDataReader["EmployeeCode"].ToString();
                objEmployeeInnerjoinDetails.EmployeeCodeInDevice = objDataReader["EmployeeCodeInDevice"].ToString();
                objEmployeeInnerjoinDetails.EmployeeId = Convert.ToInt32(objDataReader["EmployeeId"]);
                objEmployeeInnerjoinDetails.EmployeeName = objDataReader["EmployeeName"].ToString();
                objEmployeeInnerjoinDetails.EmployementType = objDataReader["EmployementType"].ToString();
                objEmployeeInnerjoinDetails.Gender = objDataReader["Gender"].ToString();
                objEmployeeInnerjoinDetails.Status = objDataReader["Status"].ToString();
                objEmployeeInnerjoinDetails.Team = objDataReader["Team"].ToString();
                objEmployeeInnerjoinDetails.Grade = objDataReader["Grade"].ToString();
                objEmployeeInnerjoinDetails.CategorySName = objDataReader["CategorySName"].ToString();
                objEmployeeInnerjoinDetails.CompanyFName = objDataReader["CompanyFName"].ToString();
                objEmployeeInnerjoinDetails.CompanySName = objDataReader["CompanySName"].ToString();
                objEmployeeInnerjoinDetails.DepartmentSName = objDataReader["DepartmentSName"].ToString();
                objEmployeeInnerjoinDetails.Location = objDataReader["Location"].ToString();
                objEmployeeInnerjoinDetails.StringCode = objDataReader["StringCode"].ToString();
                objEmployeeInnerjoinDetails.NumericCode = objDataReader["NumericCode"].ToString();

            }
            objDataReader.Close();
            return objEmployeeInnerjoinDetails;
        }

        /// <summary>
        /// Returns 0 as text when no row matches, which the export methods filter out. On a match
        /// the query runs a second time to fetch the value.
        /// </summary>
        public string GetEmployeeCodeByEmployeeId(string EmployeeId)
        {
            string strEmployeeCode = "";
            String SqlStr_EmployeeCodeId = "select EmployeeCode from Employees where EmployeeId=" + EmployeeId;            
            Object objEmployeeCode = eTime_ExecuteScalar(SqlStr_EmployeeCodeId);
            if (objEmployeeCode == null)
                return "0";
            strEmployeeCode = eTime_ExecuteScalar(SqlStr_EmployeeCodeId).ToString();
            return strEmployeeCode;
        }

        /// <summary>
        /// Appends each active id plus a comma to whatever EmployeeIds already holds. Example:
        /// starting empty with ids 4 and 9 gives 4,9, with the trailing comma left for the caller.
        /// The filter text is joined with AND as given.
        /// </summary>
        public void GetEmployeeIds(string filterExpression,ref string EmployeeIds)
        {
            string strSqlQuery = string.Empty;
            if (filterExpression != "")
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1 and " + filterExpression;
            }
            else
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                EmployeeIds = EmployeeIds + objDataReader["EmployeeId"].ToString() + ",";
            }
            objDataReader.Close();
        }

        /// <summary>
        /// Returns an empty string, not 0, when no active employee has the code;
        /// GetEmployeeIdByEmployeeCodeReportingManager is the int version and returns 0.
        /// </summary>
        public string GetEmployeeIdByEmployeeCode(string EmployeeCode)
        {
            string strSqlQuery = string.Empty;
            string EmployeeID = "";
            strSqlQuery = "select EmployeeId from Employees where RecordStatus=1 and EmployeeCode='" + EmployeeCode + "'"; 
            Object objEmployeeCode = eTime_ExecuteScalar(strSqlQuery);
            if (objEmployeeCode == null || objEmployeeCode == System.DBNull.Value)
                EmployeeID = "";
            else
                EmployeeID = Convert.ToString(objEmployeeCode);
            return EmployeeID;
        }

        public int GetEmployeeIdByEmployeeCodeReportingManager(string EmployeeCode)
        {
            string strSqlQuery = string.Empty;
            int EmployeeID = 0;
            strSqlQuery = "select EmployeeId from Employees where RecordStatus=1 and EmployeeCode='" + EmployeeCode + "'";
            Object objEmployeeCode = eTime_ExecuteScalar(strSqlQuery);
            if (objEmployeeCode == null || objEmployeeCode == System.DBNull.Value)
                EmployeeID = 0;
            else
                EmployeeID = Convert.ToInt32(objEmployeeCode);
            return EmployeeID;
        }

        public string GetEmployeeCodeInDeviceByEmployeeCode(string EmployeeCode)
        {
            string strSqlQuery = string.Empty;
            string EmployeeID = "";
            strSqlQuery = "select EmployeeCodeInDevice from Employees where RecordStatus=1 and EmployeeCode='" + EmployeeCode + "'";
            Object objEmployeeCode = eTime_ExecuteScalar(strSqlQuery);
            if (objEmployeeCode == null || objEmployeeCode == System.DBNull.Value)
                EmployeeID = "";
            else
                EmployeeID = Convert.ToString(objEmployeeCode);
            return EmployeeID;
        }

        /// <summary>
        /// Empty string when no active employee has the login name.
        /// </summary>
        public string GetEmployeeeMailByLogin(string LoginName)
        {
            string strSqlQuery = string.Empty;
            string modEmail = "";
            strSqlQuery = "select Email from Employees where RecordStatus=1 and LoginName='" + LoginName + "'";
            Object objEmployeeCode = eTime_ExecuteScalar(strSqlQuery);
            if(objEmployeeCode!=null)
            modEmail = objEmployeeCode.ToString();
            return modEmail;
        }

        /// <summary>
        /// Writes Password as given, through SqlText. Unlike ChangePassword it does not call
        /// CommonFunction.Encrypt, so the caller decides the stored form. Every active row with
        /// this LoginName is updated.
        /// </summary>
        public void UpdateEmployeeePassword(string LoginName, string Password)
        {
            string strSqlQuery = "Update Employees set LoginPassword='" + SqlText(Password) + "' where RecordStatus=1 and LoginName='" + SqlText(LoginName) + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog("Updated Employee LoginPassword By -" + LoginName);
        }

        public string GetEmployeeContactNumberByEmployeeCode(string EmployeeCode)
        {
            string strSqlQuery = string.Empty;
            string ContactNo = "";
            strSqlQuery = "select ContactNo from Employees where RecordStatus=1 and EmployeeCode='" + EmployeeCode + "'"; 
                      ContactNo= eTime_ExecuteScalar(strSqlQuery).ToString();
            return ContactNo;
        }

        /// <summary>
        /// One entry per active Employees row, in reader order.
        /// </summary>
        public List<string> GetDistinctEmployeeIds()
        {
            List<string> Fingerprints = new List<string>();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select EmployeeId from Employees where RecordStatus=1";
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                Fingerprints.Add(objDataReader["EmployeeId"].ToString());
            }
            objDataReader.Close();
            return Fingerprints;
        }

        /// <summary>
        /// Like GetDistinctEmployeeIds but limited to Status Working, with the optional filter
        /// joined by AND.
        /// </summary>
        public List<string> GetDistinctEmployeewithFilterIds(string strFilterExpression)
        {
            List<string> Fingerprints = new List<string>();
            string strSqlQuery = string.Empty;
            if (strFilterExpression != "")
            {
                strSqlQuery = "select EmployeeId from Employees where RecordStatus=1 and Status='Working' and " + strFilterExpression;
            }
            else
            {
                strSqlQuery = "select EmployeeId from Employees where RecordStatus=1 and Status='Working'";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                Fingerprints.Add(objDataReader["EmployeeId"].ToString());
            }
            objDataReader.Close();
            return Fingerprints;
        }

        public List<string> GetDistinctEmployeeCodeInDeviceswithFilterIds(string strFilterExpression)
        {
            List<string> Fingerprints = new List<string>();
            string strSqlQuery = string.Empty;
            if (strFilterExpression != "")
            {
                strSqlQuery = "select EmployeeCodeInDevice from Employees where RecordStatus=1 and " + strFilterExpression;
            }
            else
            {
                strSqlQuery = "select EmployeeCodeInDevice from Employees where RecordStatus=1";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                Fingerprints.Add(objDataReader["EmployeeCodeInDevice"].ToString());
            }
            objDataReader.Close();
            return Fingerprints;
        }

        public List<string> GetDistinctEmployeeCodes()
        {
            List<string> Fingerprints = new List<string>();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select EmployeeCode from Employees where RecordStatus=1";
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                Fingerprints.Add(objDataReader["EmployeeCode"].ToString());
            }
            objDataReader.Close();
            return Fingerprints;
        }

        /// <summary>
        /// Fills two parallel comma-terminated lists for active single-shift employees, so position
        /// n in EmployeeIds and DepartmentIds belongs to the same employee. Example: rows (4, 2)
        /// and (9, 3) append 4,9, and 2,3, to the existing values.
        /// </summary>
        public void GetEmployeeIdsDepartmentIds(string filterExpression, ref string EmployeeIds, ref string DepartmentIds)
        {
            string strSqlQuery = string.Empty;
            if (filterExpression != "")
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1 and ShiftType ='Single Shift in a Day' and " + filterExpression;
            }
            else
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1 and ShiftType ='Single Shift in a Day'";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                EmployeeIds = EmployeeIds + objDataReader["EmployeeId"].ToString() + ",";
                DepartmentIds = DepartmentIds + objDataReader["DepartmentId"].ToString() + ",";
            }
            objDataReader.Close();
        }

        /// <summary>
        /// Same lists as GetEmployeeIdsDepartmentIds without the ShiftType filter; the _ForAll and
        /// _EmployeeLeaveSummary variants below build the same query.
        /// </summary>
        public void GetEmployeeIdsDepartmentIdsForLeave(string filterExpression, ref string EmployeeIds, ref string DepartmentIds)
        {
            string strSqlQuery = string.Empty;
            if (filterExpression != "")
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1 and " + filterExpression;
            }
            else
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                EmployeeIds = EmployeeIds + objDataReader["EmployeeId"].ToString() + ",";
                DepartmentIds = DepartmentIds + objDataReader["DepartmentId"].ToString() + ",";
            }
            objDataReader.Close();
        }
        /// <summary>
        /// Renames or adds a designation; an &amp;nbsp; grid cell value counts as no old name. The
        /// old row is deleted first, then the new row is inserted. Employees holding the old name
        /// move to the new one only when an old name is given. With no old name, the delete targets
        /// an empty name.
        /// </summary>
        public void AddDesignation(string DesignationsName, string DesignationCode, int NormalNoticePeriodRequired, int ProbationNoticePeriodRequired, string OldDesignationsName)
        {
            if (OldDesignationsName == "&nbsp;")
            {
                OldDesignationsName = "";
            }
            string strSqlQuery = "Delete from Designations where DesignationsName='" + OldDesignationsName + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            if (OldDesignationsName != "")
            {
                strSqlQuery = "Update Employees set Designation='" + DesignationsName + "' where Designation='" + OldDesignationsName + "'";
                eTime_ExecuteNonQuery(strSqlQuery);
            }
            strSqlQuery = "Insert into Designations(DesignationsName,DesignationCode,NormalNoticePeriodRequired,ProbationNoticePeriodRequired)" +
            "values('" + DesignationsName + "','" + DesignationCode + "'," + NormalNoticePeriodRequired + "," + ProbationNoticePeriodRequired + ")";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog("Added Designation -" + DesignationsName);
        }

        /// <summary>
        /// Blocks the delete while any Employees row, active or not, holds the designation as text.
        /// </summary>
        public string DeleteDesignation(string DesignationsName)
        {
            if (DesignationsName == "&nbsp;")
            {
                DesignationsName = "";
            }
            string strSqlQuery1 = "Select Count(*) from Employees where Designation='" + DesignationsName + "'";
            long CountofEmployee = Convert.ToInt64(eTime_ExecuteScalar(strSqlQuery1));
            if (CountofEmployee > 0)
                return "Employee is already exists with that Designation, you cannot delete it.";
            string strSqlQuery = "Delete from Designations where DesignationsName='" + DesignationsName + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog("Deleted Designation -" + DesignationsName);
            return "Designation Deleted Successfully.";
        }

        /// <summary>
        /// Same rename sequence as AddDesignation, applied to locations.
        /// </summary>
        public void AddLocation(string LocationName,string LocationCode,string OldLocationsName)
        {
            if (OldLocationsName == "&nbsp;")
            {
                OldLocationsName = "";
            }
            string strSqlQuery = "Delete from Locations where LocationName='" + OldLocationsName + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            if (OldLocationsName != "")
            {
                strSqlQuery = "Update Employees set Location='" + LocationName + "' where Location='" + OldLocationsName + "'";
                eTime_ExecuteNonQuery(strSqlQuery);
            }
            strSqlQuery = "Insert into Locations(LocationName,LocationCode) values('" + LocationName + "','" + LocationCode + "')";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog("Added Location -" + LocationName);
        }

        /// <summary>
        /// Same as the three-argument AddLocation, but also stores the three approval workflow ids.
        /// These are inserted unquoted, so they must be numeric text.
        /// </summary>
        public void AddLocation(string LocationName, string LocationCode, string OldLocationsName,string LeaveApprovalWorkFlowId,string OdApprovalWorkFlowId, string AttRegularizeApprovalWorkFlowId)
        {
            if (OldLocationsName == "&nbsp;")
            {
                OldLocationsName = "";
            }
            string strSqlQuery = "Delete from Locations where LocationName='" + OldLocationsName + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            if (OldLocationsName != "")
            {
                strSqlQuery = "Update Employees set Location='" + LocationName + "' where Location='" + OldLocationsName + "'";
                eTime_ExecuteNonQuery(strSqlQuery);
            }
            strSqlQuery = "Insert into Locations(LocationName,LocationCode,LeaveApprovalWorkFlowId,OdApprovalWorkFlowId,AttRegularizeApprovalWorkFlowId)values('" + LocationName + "','" + LocationCode + "'," + LeaveApprovalWorkFlowId + "," + OdApprovalWorkFlowId + "," + AttRegularizeApprovalWorkFlowId + ")";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog(" Added New  Locations " + LocationName);
        }

        /// <summary>
        /// Blocks the delete while any Employees row holds the location text.
        /// </summary>
        public string DeleteLocation(string LocationsName)
        {
            if (LocationsName == "&nbsp;")
            {
                LocationsName = "";
            }           
            string strSqlQuery1 = "Select Count(*) from Employees where Location='" + LocationsName + "'";
            long CountofEmployee = Convert.ToInt64(eTime_ExecuteScalar(strSqlQuery1));
            if (CountofEmployee > 0)
                return "Employee is already exists with that Location, you cannot delete it.";
            string strSqlQuery = "Delete from Locations where LocationName='" + LocationsName + "'";
            eTime_ExecuteNonQuery(strSqlQuery);
            objLoggingManagement.InserLog("Delete Location -" + LocationsName);
            return "Location Deleted Successfully.";
        }

        public string GetOdApprovalWorkFlowId(string LocationsName)
        {
            string GetOdApprovalWorkFlowId = "0";
            string strSqlQuery1 = "Select OdApprovalWorkFlowId from Locations where LocationName='" + LocationsName + "'";
            GetOdApprovalWorkFlowId = eTime_ExecuteScalar(strSqlQuery1).ToString();
            return GetOdApprovalWorkFlowId;
        }

        public string GetAttRegularizeApprovalWorkFlowId(string LocationsName)
        {
            string GetAttRegularizeApprovalWorkFlowId = "0";
            string strSqlQuery1 = "Select AttRegularizeApprovalWorkFlowId from Locations where LocationName='" + LocationsName + "'";
            GetAttRegularizeApprovalWorkFlowId = eTime_ExecuteScalar(strSqlQuery1).ToString();
            return GetAttRegularizeApprovalWorkFlowId;
        }

        /// <summary>
        /// Returns 0 as text when no location has the name.
        /// </summary>
        public string GetLeaveApprovalWorkFlowId(string LocationsName)
        {
            string GetLeaveApprovalWorkFlowId = "0";
            string strSqlQuery1 = "Select LeaveApprovalWorkFlowId from Locations where LocationName='" + LocationsName + "'";
           Object objLeaveApprovalWorkFlowId= eTime_ExecuteScalar(strSqlQuery1);
           if (objLeaveApprovalWorkFlowId != null)
            GetLeaveApprovalWorkFlowId = objLeaveApprovalWorkFlowId.ToString();
            return GetLeaveApprovalWorkFlowId;
        }

        /// <summary>
        /// Strips Departments. from the filter so it runs against Employees alone; for example,
        /// Departments.DepartmentId=3 becomes DepartmentId=3. Device codes are appended quoted and
        /// comma-terminated, such as '101','102', alongside the id lists.
        /// </summary>
        public void GetEmployeeIdsDepartmentIds(string filterExpression, ref string EmployeeIds, ref string DepartmentIds, ref string EmployeeCodeInDevices, string AccountName = "")
        {
            string strSqlQuery = string.Empty;
            if (filterExpression != "")
            {
                strSqlQuery = "select EmployeeId,DepartmentId,EmployeeCodeInDevice from Employees where RecordStatus=1 and ShiftType ='Single Shift in a Day' and " + filterExpression.Replace("Departments.","");
            }
            else
            {
                strSqlQuery = "select EmployeeId,DepartmentId,EmployeeCodeInDevice from Employees where RecordStatus=1 and ShiftType ='Single Shift in a Day'";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                EmployeeIds = EmployeeIds + objDataReader["EmployeeId"].ToString() + ",";
                EmployeeCodeInDevices = EmployeeCodeInDevices +"'" +objDataReader["EmployeeCodeInDevice"].ToString() + "'" + ",";
                DepartmentIds = DepartmentIds + objDataReader["DepartmentId"].ToString() + ",";
            }
            objDataReader.Close();
        }

        public void GetEmployeeIdsDepartmentIds_ForAll(string filterExpression, ref string EmployeeIds, ref string DepartmentIds)
        {
            string strSqlQuery = string.Empty;
            if (filterExpression != "")
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1  and " + filterExpression ;
            }
            else
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                EmployeeIds = EmployeeIds + objDataReader["EmployeeId"].ToString() + ",";
                DepartmentIds = DepartmentIds + objDataReader["DepartmentId"].ToString() + ",";
            }
            objDataReader.Close();
        }

        public void GetEmployeeIdsDepartmentIds_EmployeeLeaveSummary(string filterExpression, ref string EmployeeIds, ref string DepartmentIds)
        {
            string strSqlQuery = string.Empty;
            if (filterExpression != "")
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1 and " + filterExpression;
            }
            else
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                EmployeeIds = EmployeeIds + objDataReader["EmployeeId"].ToString() + ",";
                DepartmentIds = DepartmentIds + objDataReader["DepartmentId"].ToString() + ",";
            }
            objDataReader.Close();
        }

        /// <summary>
        /// Same lists for employees whose ShiftType is Multiple Shifts in a Day.
        /// </summary>
        public void GetEmployeeIdsDepartmentIds_MultiShift(string filterExpression, ref string EmployeeIds, ref string DepartmentIds)
        {
            string strSqlQuery = string.Empty;
            if (filterExpression != "")
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1 and ShiftType ='Multiple Shifts in a Day' and " + filterExpression;
            }
            else
            {
                strSqlQuery = "select EmployeeId,DepartmentId from Employees where RecordStatus=1 and ShiftType ='Multiple Shifts in a Day'";
            }
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSqlQuery);
            while (objDataReader.Read())
            {
                EmployeeIds = EmployeeIds + objDataReader["EmployeeId"].ToString() + ",";
                DepartmentIds = DepartmentIds + objDataReader["DepartmentId"].ToString() + ",";
            }
            objDataReader.Close();
        }

        /// <summary>
        /// Convert.ToString yields an empty string when no employee has the id.
        /// </summary>
        public string GetEmployeeeMailByEmployeeId(string EmployeeId)
        {
            pelteLin_Library.ClassObj.Staff objEmployee = new pelteLin_Library.ClassObj.Staff();
            string strSqlQuery = string.Empty;
            string modEmail = "";
            strSqlQuery = "select Email from Employees where EmployeeId=" + EmployeeId;
            modEmail = Convert.ToString(eTime_ExecuteScalar(strSqlQuery));
            return modEmail;
        }

        /// <summary>
        /// Inserts a document row and returns its new id, found by matching UploadedDate as a #...#
        /// literal, so the UploadedDate value must identify the new row.
        /// </summary>
        public string AddEditDocument(Hashtable objHashtable)
        {
            string strCommand = generateInsertCommand("EmployeeDocuments", objHashtable);
            eTime_ExecuteNonQuery(strCommand);
            objLoggingManagement.InserLog("Added Employee Documents for -"+objHashtable["EmployeeId"].ToString());
            strCommand = "select EmployeeDocumentId from EmployeeDocuments where UploadedDate=#" + objHashtable["UploadedDate"].ToString() + "#;";
            return eTime_ExecuteScalar(strCommand).ToString();
        }

        /// <summary>
        /// Resolves an employee code and a ';'-separated list of manager codes to ids, and stores
        /// them as ,id1,id2,. Unlike ImportEmployee, an unknown manager code is kept as 0: A1;ZZ
        /// with A1 = 12 stores ,12,0,. A blank list stores an empty ReportTo, and an unknown
        /// employee code changes nothing.
        /// </summary>
        public void ImportReportingManager(string EmployeeCode,string ReportTo)
        {
            EmployeeCode = EmployeeCode.Trim();
            ReportTo = ReportTo.Trim();
                int EmployeeId = GetEmployeeIdByEmployeeCodeReportingManager(EmployeeCode);
                string strAuHDEmployeeCodeReportTo = "";
                if (EmployeeId > 0)
                {
                    int tempEmpId = 0;                    
                    foreach (string tempEmp in ReportTo.Split(';'))
                    {
                        if (!string.IsNullOrWhiteSpace(tempEmp))
                        {
                            tempEmpId = GetEmployeeIdByEmployeeCodeReportingManager(tempEmp);
                            strAuHDEmployeeCodeReportTo = strAuHDEmployeeCodeReportTo + "," + tempEmpId;
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(strAuHDEmployeeCodeReportTo)){
                        strAuHDEmployeeCodeReportTo = strAuHDEmployeeCodeReportTo + ",";
                    }
                    string strCommand;
                    strCommand = "Update Employees set ReportTo='" + strAuHDEmployeeCodeReportTo + "' where EmployeeId=" + EmployeeId;
                    eTime_ExecuteNonQuery(strCommand);
                    objLoggingManagement.InserLog("imported Employee Reporting Manager -" + EmployeeCode+ " ReportingTo  -"+ ReportTo);
                }
        }

        public void DeleteDocument(string EmployeeDocumentId)
        {
            string strCommand = "Delete from EmployeeDocuments where EmployeeDocumentId=" + EmployeeDocumentId;            
            eTime_ExecuteNonQuery(strCommand);
            objLoggingManagement.InserLog("Delete Employee Documents  -" + EmployeeDocumentId);
        }

       public void ExecuteSQL(string strSQL)
        {
            eTime_ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Collects fingerprint templates (BioType FP or null) for a device code, de-duplicated by
        /// FID with the first row winning; a null FID counts as 0. Each template is followed by $
        /// and a line break, and BioIds gets each FID followed by $, such as 0$3$.
        /// </summary>
        public void GetEmployeeTemplates(string EmployeeCodeInDevice, ref string BioIds, ref string FPs)
        {
            List<int> lstFIDs = new List<int>();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select * from UsersFP where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "' and (BioType='FP' or BioType is null)";
            DataTable objDataTable = new DataTable();
            eTime_FillDataTable(strSqlQuery, "", objDataTable);
            StringBuilder strTemplates = new StringBuilder();
            int FID;

            foreach (DataRow drRow in objDataTable.Rows)
            {
                FID = drRow["FID"] != System.DBNull.Value ? Convert.ToInt16(drRow["FID"]) : 0;
                if (lstFIDs.IndexOf(FID)<0)
                {
                    lstFIDs.Add(FID);
                    if (drRow["FingerPrint"].ToString() != "")
                    {
                        strTemplates.AppendLine(drRow["FingerPrint"].ToString() + "$");
                    }
                    if (drRow["FID"].ToString() != "")
                    {
                        BioIds = BioIds + drRow["FID"].ToString() + "$";
                    }
                }                
            }
            FPs = strTemplates.ToString();
        }

        /// <summary>
        /// Same as GetEmployeeTemplates, for rows with BioType Face.
        /// </summary>
        public void GetEmployeeTemplatesFace(string EmployeeCodeInDevice, ref string BioIds, ref string FPs)
        {
            List<int> lstFIDs = new List<int>();
            string strSqlQuery = string.Empty;
            strSqlQuery = "select * from UsersFP where EmployeeCodeInDevice='" + EmployeeCodeInDevice + "' and BioType='Face'";
            DataTable objDataTable = new DataTable();
            eTime_FillDataTable(strSqlQuery, "", objDataTable);
            StringBuilder strTemplates = new StringBuilder();
            int FID;

            foreach (DataRow drRow in objDataTable.Rows)
            {
                FID = drRow["FID"] != System.DBNull.Value ? Convert.ToInt16(drRow["FID"]) : 0;
                if (lstFIDs.IndexOf(FID) < 0)
                {
                    lstFIDs.Add(FID);
                    if (drRow["FingerPrint"].ToString() != "")
                    {
                        strTemplates.AppendLine(drRow["FingerPrint"].ToString() + "$");
                    }
                    if (drRow["FID"].ToString() != "")
                    {
                        BioIds = BioIds + drRow["FID"].ToString() + "$";
                    }
                }
            }
            FPs = strTemplates.ToString();
        }

        /// <summary>
        /// Returns 0 when no active department has the short name, since Convert.ToInt32 of a null
        /// scalar is 0; CheckCompany below works the same way.
        /// </summary>
        public int CheckDepartment(string DepartmentSName)
        {
            return Convert.ToInt32(eTime_ExecuteScalar("select DepartmentId from Departments where DepartmentSName=? and RecordStatus=1", DepartmentSName));
        }

        public int CheckCompany(string CompanySName)
        {
            return Convert.ToInt32(eTime_ExecuteScalar("select CompanyId from Companies where CompanySName=? and RecordStatus=1", CompanySName));
        }

        /// <summary>
        /// True when the employee is 60 or older today.
        /// </summary>
        public bool IsEmployeeSeniorSetizen(int EmployeeId)
        {
            // Example: someone whose 60th birthday is today gives true. For a 29 February birth
            // date, AddYears lands on 28 February in a non-leap year, so the result turns true on
            // that day. A missing row or null DOB gives false.
            object objDOB = eTime_ExecuteScalar("select DOB from Employees where EmployeeId=?", EmployeeId);
            return objDOB != null && objDOB != DBNull.Value && Convert.ToDateTime(objDOB).AddYears(60) <= DateTime.Now.Date;
        }

        public string GetStringCodeNumericCodeByEmployeeId(string EmployeeId)
        {
            // Returns the StringCode and NumericCode parts joined back together, or an empty
            // string when the id has no row. EmployeeId must be numeric text.
            DataTable objDataTable = eTime_FillDataTable("select StringCode,NumericCode from Employees where EmployeeId=?", Convert.ToInt32(EmployeeId));
            return objDataTable.Rows.Count == 0 ? "" : objDataTable.Rows[0]["StringCode"].ToString() + objDataTable.Rows[0]["NumericCode"].ToString();
        }

        /// <summary>
        /// The company, department and designation the employee moves to by a change that takes
        /// effect after the month given (the latest such row of EmployeesAudit); an empty Staff
        /// when there is none.
        /// </summary>
        public pelteLin_Library.ClassObj.Staff GetTransferedEmployeeByEmployeeCode(string EmployeeCode, object SalaryMonth)
        {
            pelteLin_Library.ClassObj.Staff objStaff = new pelteLin_Library.ClassObj.Staff();
            // SalaryMonth goes through Convert.ToDateTime and the comparison is strict, so a
            // change effective on that exact date is not counted. The inner joins drop audit rows
            // whose company or department no longer exists.
            DataTable objDataTable = eTime_FillDataTable("select EmployeesAudit.EmployeeCode,EmployeesAudit.Designation,Companies.CompanySName,Departments.DepartmentSName from (EmployeesAudit inner join Companies on EmployeesAudit.CompanyId=Companies.CompanyId) inner join Departments on EmployeesAudit.DepartmentId=Departments.DepartmentId where EmployeesAudit.EmployeeCode=? and EmployeesAudit.EffectiveFrom>? order by EmployeesAudit.EffectiveFrom desc",
                EmployeeCode, Convert.ToDateTime(SalaryMonth));
            if (objDataTable.Rows.Count > 0)
            {
                objStaff.StaffCode = objDataTable.Rows[0]["EmployeeCode"].ToString();
                objStaff.Designation = objDataTable.Rows[0]["Designation"].ToString();
                objStaff.CompanySName = objDataTable.Rows[0]["CompanySName"].ToString();
                objStaff.DepartmentSName = objDataTable.Rows[0]["DepartmentSName"].ToString();
            }
            return objStaff;
        }
    }
}
