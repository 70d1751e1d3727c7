/*
 * Maintains shift groups in the ShiftGroups table: add or edit from a Hashtable of column values,
 * validation, a delete guarded by assigned employees, and a single-group read that includes the
 * ShiftIds text. Saves and deletes first ask AttendanceLogDAL to update attendance entries for
 * master changes. Validation or the employee check then decides whether the table is touched.
 * Outcomes return as message strings, and an empty string from validation means it passed.
 */
using System;
using System.Data.OleDb;
using System.Collections;

using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class ShiftGroupManagement : DatabaseGlobal
    {

        private LoggingDAL objLoggingManagement = new LoggingDAL();

        //Return Message varchar
        public string AddorEditShiftGroup(Hashtable objHashtable, String FilterExpression)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // This runs before validation, so it happens even when the save is then refused.
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            string Message = validateShiftGroup(objHashtable);
            string QueryString = "";
            if (Message == "")
            {
                // An id above 0 updates the rows matched by the caller's FilterExpression; 0 or a
                // missing key inserts, since Convert.ToInt32 of null is 0. The id is removed only
                // after validation reads it, and the caller's Hashtable keeps that removal.
                if (Convert.ToInt32(objHashtable["ShiftGroupId"]) > 0)
                {
                    objHashtable.Remove("ShiftGroupId");
                    QueryString = generateUpdateCommand("ShiftGroups", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(QueryString);
                    objLoggingManagement.InserLog(" Upadated ShiftGroups -" + objHashtable["ShiftGroupCode"].ToString());
                    return ("ShiftGroup Updated Successfully.");
                }
                else
                {
                    objHashtable.Remove("ShiftGroupId");
                    QueryString = generateInsertCommand("ShiftGroups", objHashtable);
                    eTime_ExecuteNonQuery(QueryString);
                    objLoggingManagement.InserLog(" Added ShiftGroups -" + objHashtable["ShiftGroupCode"].ToString());
                    return ("ShiftGroup Added Successfully.");
                }
            }
            else
            {
                return Message;
            }
        }

        public string validateShiftGroup(Hashtable objHashtable)
        {
            // Checks run in order and return the first failing message; a missing code or name key
            // throws on ToString.
            if (objHashtable["ShiftGroupCode"].ToString().Trim() == "")
                return ("Please enter the Shift Group Code.");

            if (objHashtable["ShiftGroupName"].ToString().Trim() == "")
                return ("Please enter the Shift Group Name.");

            // A trimmed name of up to 50 characters passes; 51 is refused.
            if (objHashtable["ShiftGroupName"].ToString().Trim().Length>50)
                return ("Please enter the ShiftGroup Name with less than 50 character.");

            // Uniqueness is checked on the code, leaving out the group's own id. For example,
            // editing group 4 with code GEN counts only other rows coded GEN; a new group with id
            // 0 is compared against every row whose id is not 0.
            string QueryString = "SELECT Count(*) from ShiftGroups where ShiftGroupCode='" + objHashtable["ShiftGroupCode"].ToString().Replace("'", "''") + "' and ShiftGroupId<>" + Convert.ToInt32(objHashtable["ShiftGroupId"]).ToString();
            int Count = Convert.ToInt32(eTime_ExecuteScalar(QueryString));
            if (Count > 0)
            {
                return ("ShiftGroup Name is already exists");
            }

            return ("");
        }
        public string DeleteShiftGroup(int ShiftGroupId)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();
            string QueryString1, QueryString2;
            // Any employee row with this ShiftGroupId blocks the delete, whatever its
            // RecordStatus.
            QueryString1 = "SELECT Count(*) from Employees where ShiftGroupId=" + ShiftGroupId.ToString();
            QueryString2 = "Delete from ShiftGroups where ShiftGroupId=" + ShiftGroupId.ToString();
            int Count = 0;

            Count = Convert.ToInt32(eTime_ExecuteScalar(QueryString1));
            if (Count > 0)
                return ("Employees exists in this ShiftGroup, You can not delete");

            eTime_ExecuteNonQuery(QueryString2);

            objLoggingManagement.InserLog(" Deleted ShiftGroups -" + ShiftGroupId);

            return ("ShiftGroup Deleted Successfully.");
        }

        public ShiftGroup GetShiftGroupDetails(int ShiftGroupId)
        {
            ShiftGroup objShiftGroup = new ShiftGroup();
            string QueryString;
            QueryString = "select * from ShiftGroups where ShiftGroupId=" + ShiftGroupId.ToString();
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(QueryString);

            // With no matching row, the object keeps its default values; the id is never copied
            // into it.
            if (objOleDbDataReader.Read())
            {
                objShiftGroup.ShiftGroupCode = objOleDbDataReader["ShiftGroupCode"].ToString();
                objShiftGroup.ShiftGroupName = objOleDbDataReader["ShiftGroupName"].ToString();
                objShiftGroup.Description = objOleDbDataReader["Description"].ToString();
                objShiftGroup.ShiftIds = objOleDbDataReader["ShiftIds"].ToString();
            }
            objOleDbDataReader.Close();
            return objShiftGroup;
        }

    }
}
