/*
 * Maintains the Holidays table and the HolidayGroups it refers to. AddorEditHoliday and
 * ImportHoliday both resolve a HolidayGroupCode in the hashtable to a group id, creating the group
 * if the code is new. They swap that key for HolidayGroupId and write Holidays through the
 * inherited insert and update generators. Add-or-edit validates the name first and updates when
 * HolidayId is positive. Import replaces any row with the same date, company and group. Deletion
 * is soft and is refused for restricted holidays that have leave entries. Every write path begins
 * with AttendanceLogDAL's master-change update.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using pelteLin_Library.ClassObj;
using System.Data.OleDb;
namespace pelteLin_Library.Data_Access_Layler
{
    public class HolidayManagement : pelteLin.DatabaseGlobal
    {

        /// <summary>
        /// Shared logger for group creation and holiday changes.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();
        public string AddorEditHoliday(Hashtable objHashtable, string FilterExpression)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();

            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();
            string strSQL = "";
            // Validation runs before group handling. The group lookup and creation below still
            // happen when validation fails, so a new group can be stored before the error message
            // is returned.
            strSQL = validateHoliday(objHashtable);
            string FilterString;
            // Stays 0 when no group code is given, and in that case no HolidayGroupId key is
            // added.
            object HolidayGroupId=0;
            if (objHashtable["HolidayGroupCode"] != null && objHashtable["HolidayGroupCode"].ToString() !="")
            {
                string strSQL1 = "Select HolidayGroupId from HolidayGroups where HolidayGroupCode='" + objHashtable["HolidayGroupCode"].ToString().Replace("'", "''") + "'";
                // ExecuteScalar returns null for an unknown code, and that null is mapped to 0 so
                // the check below creates the group.
                HolidayGroupId = eTime_ExecuteScalar(strSQL1);
                if (HolidayGroupId == null)
                {
                    HolidayGroupId = 0;
                }
                // Ids are read as Int16, so a group id above 32767 makes Convert.ToInt16 throw
                // OverflowException.
                if (Convert.ToInt16(HolidayGroupId) == 0)
                { 
                    string strSQL2 = "Insert into HolidayGroups(HolidayGroupCode,Description,HolidayGroupName) Values('" + objHashtable["HolidayGroupCode"].ToString().Replace("'", "''") + "','','" + objHashtable["HolidayGroupCode"].ToString().Replace("'", "''") + "')";
                    eTime_ExecuteNonQuery(strSQL2);
                    objLoggingManagement.InserLog("Added New Record in HolidayGroups -" + objHashtable["HolidayGroupCode"].ToString());
                    // The lookup is run again to fetch the id the database assigned to the group
                    // just inserted.
                    HolidayGroupId = Convert.ToInt16(eTime_ExecuteScalar(strSQL1));
                }
                
                // The code key is replaced so that the generated SQL names the HolidayGroupId
                // column. Hashtable.Add throws if the caller already supplied HolidayGroupId.
                objHashtable.Remove("HolidayGroupCode");
                objHashtable.Add("HolidayGroupId", HolidayGroupId);

            }

            if (strSQL == "")
            {
                // A positive HolidayId selects update and zero or less selects insert. The key is
                // removed in both cases so it is never written as a column. The update targets
                // rows through FilterExpression.
                if (Convert.ToInt16(objHashtable["HolidayId"]) > 0)
                {
                    objHashtable.Remove("HolidayId");
                    FilterString = generateUpdateCommand("Holidays", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(FilterString);
                    // The caller's hashtable is changed in place by the key swaps above.
                    objLoggingManagement.InserLog("Updated   Holidays -" + objHashtable["HolidayDate"].ToString());
                    return "Holiday Updated Successfully.";
                }
                else
                {
                    objHashtable.Remove("HolidayId");
                    FilterString = generateInsertCommand("Holidays", objHashtable);
                    eTime_ExecuteNonQuery(FilterString);
                    objLoggingManagement.InserLog("Added New  Holidays -" + objHashtable["HolidayDate"].ToString());
                    return "Holiday Added Successfully.";
                }
                
            }
            else
            {
                return strSQL;

            }
            
        }

         public string ImportHoliday(Hashtable objHashtable, string FilterExpression)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();

            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();
            string strSQL = "";
            object HolidayGroupId=0;
            // Unlike add-or-edit, HolidayGroupCode must be present here or ToString throws. The
            // key swap runs even for an empty code, which stores group id 0.
            if (objHashtable["HolidayGroupCode"].ToString () != "")
            {
            string strSQL1 = "Select HolidayGroupId from HolidayGroups where HolidayGroupCode='" + objHashtable["HolidayGroupCode"].ToString().Replace("'", "''") + "'";
            HolidayGroupId = eTime_ExecuteScalar(strSQL1);
            if (HolidayGroupId == null)
            {
                HolidayGroupId = 0;
            }
            if (Convert.ToInt16(HolidayGroupId) == 0)
            { 
                string strSQL2 = "Insert into HolidayGroups(HolidayGroupCode,Description,HolidayGroupName) Values('" + objHashtable["HolidayGroupCode"].ToString().Replace("'", "''") + "','','" + objHashtable["HolidayGroupCode"].ToString().Replace("'", "''") + "')";
                eTime_ExecuteNonQuery(strSQL2);
                objLoggingManagement.InserLog("imported New  HolidayGroups -" + objHashtable["HolidayGroupCode"].ToString());
                HolidayGroupId = Convert.ToInt16(eTime_ExecuteScalar(strSQL1));
            }
            }
            objHashtable.Remove("HolidayGroupCode");
            objHashtable.Add("HolidayGroupId", HolidayGroupId);

            
            // Any existing holiday on the same date, company and group is deleted first,
            // soft-deleted rows included, so importing again replaces instead of duplicating.
            strSQL = "Delete from Holidays where HolidayDate=#" + objHashtable["HolidayDate"].ToString() + "# and CompanyId=" + objHashtable["CompanyId"].ToString() + " and HolidayGroupId=" + HolidayGroupId;
            eTime_ExecuteNonQuery(strSQL);
      
            
            strSQL = generateInsertCommand("Holidays", objHashtable);
            eTime_ExecuteNonQuery(strSQL);
            objLoggingManagement.InserLog("Imported New  Holidays -" + objHashtable["HolidayDate"].ToString());
            return ("Holiday Added Successfully." );
          

        }
        /// <summary>
        /// Returns a message for a blank name or for an active holiday (RecordStatus 1) with the
        /// same name, company and date. The HolidayId filter excludes the row being edited. An
        /// empty string means the data passed.
        /// </summary>
        public  string validateHoliday(Hashtable objHashtable)
         {

             if (objHashtable["HolidayName"].ToString().Trim() == "")
                 return ("Please enter the HolidayName.");


             string strSQL = "SELECT Count(*) from Holidays where HolidayName='" + objHashtable["HolidayName"].ToString().Replace("'", "''") + "' and CompanyId=" + objHashtable["CompanyId"].ToString() + " and HolidayId<>" + objHashtable["HolidayId"].ToString() + " and HolidayDate=#" + objHashtable["HolidayDate"].ToString() + "# and RecordStatus=1";
             int rec = Convert.ToInt16(eTime_ExecuteScalar(strSQL));
            if (rec > 0)
            {
            return ("Holiday Name is already exists for this company.");
            }
             return ("");

        }
         
        public string DeleteHoliday(int HolidayId,string HolidayType,string HolidayDate)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();
            string strSQL;
            int rec;
            // Only restricted holidays are checked. Deletion is refused while any
            // EmployeeLeaveEntries row with LeaveTypeId 1 falls on that date.
            if (HolidayType == "Restricted")
            {
                strSQL = "SELECT Count(*) from EmployeeLeaveEntries where LeaveTypeId=1 and LeaveDate=#" + HolidayDate + "#";
                rec = 0;
                rec = Convert.ToInt16(eTime_ExecuteScalar(strSQL));
                if (rec > 0)
                {
                    return ("Employee Restricted Holiday is exists for this Restricted Holiday, You cannot delete");
                }
            }

            // The row is kept but renamed with a Del_ prefix and given RecordStatus 0, which
            // validateHoliday ignores. Deleting the same row again adds another prefix.
            strSQL = "Update Holidays set HolidayName='Del_'+HolidayName ,RecordStatus=0  where HolidayId=" + HolidayId.ToString();
            eTime_ExecuteNonQuery(strSQL);
            objLoggingManagement.InserLog("Deleted Holidays -" + HolidayId.ToString());
            return ("Holiday Deleted Successfully.");

        }

        /// <summary>
        /// Returns an empty Holiday when the id is not found. The numeric columns are parsed as
        /// Int16.
        /// </summary>
        public pelteLin_Library.ClassObj.Holiday GetHolidayDetails(int HolidayId)
        {
            pelteLin_Library.ClassObj.Holiday objHoliday = new pelteLin_Library.ClassObj.Holiday();
            string strSQL = "select * from Holidays where HolidayId=" + HolidayId.ToString();
            OleDbDataReader objDataReader = this.eTime_ExecuteReader(strSQL);
            if (objDataReader.Read())
            {
                objHoliday.Description = objDataReader["Description"].ToString();
                objHoliday.HolidayDate = objDataReader["HolidayDate"].ToString();
                objHoliday.HolidayType = objDataReader["HolidayType"].ToString();
                objHoliday.HolidayId = Convert.ToInt16(objDataReader["HolidayId"].ToString());
                objHoliday.HolidayName = objDataReader["HolidayName"].ToString();
                objHoliday.CompanyId = Convert.ToInt16(objDataReader["CompanyId"]);
                objHoliday.HolidayGroupId = Convert.ToInt16(objDataReader["HolidayGroupId"].ToString());
            }
            objDataReader.Close();
            return objHoliday;

        }
        /// <summary>
        /// Matches on date alone across all companies and takes the first row returned.
        /// HolidayGroupId is not filled, unlike in GetHolidayDetails.
        /// </summary>
        public pelteLin_Library.ClassObj.Holiday GetHolidayDetailsByHolidayDate(string HolidayDate)
        {
            pelteLin_Library.ClassObj.Holiday objHoliday = new pelteLin_Library.ClassObj.Holiday();
            string strSQL = "select * from Holidays where HolidayDate=#" + HolidayDate + "#";
            OleDbDataReader objDataReader = this.eTime_ExecuteReader(strSQL);
            if (objDataReader.Read())
            {
                objHoliday.Description = objDataReader["Description"].ToString();
                objHoliday.HolidayDate = objDataReader["HolidayDate"].ToString();
                objHoliday.HolidayType = objDataReader["HolidayType"].ToString();
                objHoliday.HolidayId = Convert.ToInt16(objDataReader["HolidayId"].ToString());
                objHoliday.HolidayName = objDataReader["HolidayName"].ToString();
                objHoliday.CompanyId = Convert.ToInt16(objDataReader["CompanyId"]);
            }
            objDataReader.Close();
            return objHoliday;

        }

    }
}
