/*
 * Maintains holiday groups in the HolidayGroups table: add or edit from a Hashtable of column
 * values, validation, a guarded delete, and a single-group read. Add, edit and delete first ask
 * AttendanceLogDAL to update attendance entries for master changes. Validation or the Holidays
 * reference check then decides whether anything is written. Outcomes go back to the caller as
 * user-facing message strings rather than exceptions, and an empty string from validation means it
 * passed.
 */
using System;
using System.Data.OleDb;
using System.Collections;

using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class HolidayGroupManagement : DatabaseGlobal
    {

        private LoggingDAL objLoggingManagement = new LoggingDAL();

        //Return Message varchar
        public string AddorEditHolidayGroup(Hashtable objHashtable, String FilterExpression)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // This runs before validation, so it happens even when the save is then refused.
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();
            string Message = validateHolidayGroup(objHashtable);
            string QueryString = "";
            if (Message == "")
            {
                // An id above 0 updates the rows matched by the caller's FilterExpression; 0 or a
                // missing key inserts, since Convert.ToInt32 of null is 0. Validation has already
                // read the id, so it can only be removed after that, and the caller's Hashtable
                // loses the key in both branches.
                if (Convert.ToInt32(objHashtable["HolidayGroupId"]) > 0)
                {
                    objHashtable.Remove("HolidayGroupId");
                    QueryString = generateUpdateCommand("HolidayGroups", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(QueryString);
                    objLoggingManagement.InserLog("Modified HolidayGroup -" + objHashtable["HolidayGroupCode"].ToString());
                    return ("HolidayGroup Updated Successfully.");
                }
                else
                {
                    objHashtable.Remove("HolidayGroupId");
                    QueryString = generateInsertCommand("HolidayGroups", objHashtable);
                    eTime_ExecuteNonQuery(QueryString);
                    objLoggingManagement.InserLog("Added New HolidayGroup -" + objHashtable["HolidayGroupCode"].ToString());
                    return ("HolidayGroup Added Successfully.");
                }
            }
            else
            {
                return Message;
            }
        }

        public string validateHolidayGroup(Hashtable objHashtable)
        {
            // Checks run in order and return the first failing message; a missing code or name key
            // throws on ToString.
            if (objHashtable["HolidayGroupCode"].ToString().Trim() == "")
                return ("Please enter the Holiday Group Code.");

            if (objHashtable["HolidayGroupName"].ToString().Trim() == "")
                return ("Please enter the Holiday Group Name.");

            // A trimmed name of up to 50 characters passes; 51 is refused.
            if (objHashtable["HolidayGroupName"].ToString().Trim().Length>50)
                return ("Please enter the HolidayGroup Name with less than 50 character.");

            // Uniqueness is checked on the code, leaving out the group's own id. For example,
            // editing group 7 with code HG1 counts other rows coded HG1; for a new group the id is
            // 0, so only rows with id 0 are left out.
            string QueryString = "SELECT Count(*) from HolidayGroups where HolidayGroupCode='" + objHashtable["HolidayGroupCode"].ToString().Replace("'", "''") + "' and HolidayGroupId<>" + Convert.ToInt32(objHashtable["HolidayGroupId"]).ToString();
            int Count = Convert.ToInt32(eTime_ExecuteScalar(QueryString));
            if (Count > 0)
            {
                return ("HolidayGroup Name is already exists");
            }

            return ("");
        }
        public string DeleteHolidayGroup(int HolidayGroupId)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();
            string QueryString1, QueryString2;
            // Any Holidays row pointing at the group blocks the delete, and a message is returned
            // instead.
            QueryString1 = "SELECT Count(*) from Holidays where HolidayGroupId=" + HolidayGroupId.ToString();
            QueryString2 = "Delete from HolidayGroups where HolidayGroupId=" + HolidayGroupId.ToString();
            int Count = 0;

            Count = Convert.ToInt32(eTime_ExecuteScalar(QueryString1));
            if (Count > 0)
                return ("Holidays exists in this HolidayGroup, You can not delete");

            eTime_ExecuteNonQuery(QueryString2);
            objLoggingManagement.InserLog("HolidayGroup Deleted HolidayGroupId-" + HolidayGroupId);

            return ("HolidayGroup Deleted Successfully.");
        }

        public HolidayGroup GetHolidayGroupDetails(int HolidayGroupId)
        {
            HolidayGroup objHolidayGroup = new HolidayGroup();
            string QueryString;
            QueryString = "select * from HolidayGroups where HolidayGroupId=" + HolidayGroupId.ToString();
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(QueryString);

            // If no row matches, the object comes back with its default values; the id itself is
            // never copied into it.
            if (objOleDbDataReader.Read())
            {
                objHolidayGroup.HolidayGroupCode = objOleDbDataReader["HolidayGroupCode"].ToString();
                objHolidayGroup.HolidayGroupName = objOleDbDataReader["HolidayGroupName"].ToString();
                objHolidayGroup.Description = objOleDbDataReader["Description"].ToString();

            }
            objOleDbDataReader.Close();
            return objHolidayGroup;
        }

    }
}
