/*
 * Maintains multi-shift groups in the MultiShiftGroups table: add or edit from a Hashtable of
 * column values, validation of the short and full names, a delete guarded by active employees, a
 * single-group read, and a count of working employees. Unlike the shift and holiday group saves,
 * no attendance update runs before a change. Outcomes return to the caller as message strings, and
 * an empty string from validation means it passed.
 */
using System;
using System.Data.OleDb;
using System.Collections;

using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class MultiShiftGroupManagement : DatabaseGlobal
    {

        private LoggingDAL objLoggingManagement = new LoggingDAL();

        //Return Message varchar
        public string AddorEditMultiShiftGroup(Hashtable objHashtable, String FilterExpression)
        {

            string Message = validateMultiShiftGroup(objHashtable);
            string QueryString = "";
            if (Message == "")
            {
                // An id above 0 updates the rows matched by the caller's FilterExpression; 0 or a
                // missing key inserts, since Convert.ToInt32 of null is 0. The id is removed only
                // after validation reads it, and the caller's Hashtable loses the key in both
                // branches.
                if (Convert.ToInt32(objHashtable["MultiShiftGroupId"]) > 0)
                {
                    objHashtable.Remove("MultiShiftGroupId");
                    QueryString = generateUpdateCommand("MultiShiftGroups", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(QueryString);
                    objLoggingManagement.InserLog("Modified  MultiShiftGroup for  -" + objHashtable["MultiShiftGroupSName"].ToString());
                    // Both branches return the same text, so the caller cannot tell an insert from
                    // an update by the message.
                    return ("MultiShiftGroup Saved Successfully.");
                }
                else
                {
                    objHashtable.Remove("MultiShiftGroupId");
                    QueryString = generateInsertCommand("MultiShiftGroups", objHashtable);
                    eTime_ExecuteNonQuery(QueryString);
                    objLoggingManagement.InserLog("Added  MultiShiftGroup for  -" + objHashtable["MultiShiftGroupSName"].ToString());
                    return ("MultiShiftGroup Saved Successfully.");
                }
            }
            else
            {
                return Message;
            }
        }

        public string validateMultiShiftGroup(Hashtable objHashtable)
        {
            // Checks run in order: the short name must be present and at most 50 trimmed
            // characters, then the same holds for the full name. The first failure's message is
            // returned, and a missing key throws on ToString.
            if (objHashtable["MultiShiftGroupSName"].ToString().Trim() == "")
                return ("Please enter the MultiShiftGroup Short name.");

            if (objHashtable["MultiShiftGroupSName"].ToString().Trim().Length>50)
                return ("Please enter the MultiShiftGroup Short name with less than 50 character.");

            if (objHashtable["MultiShiftGroupFName"].ToString().Trim() == "")
                return ("Please enter the MultiShiftGroup full name.");

            if (objHashtable["MultiShiftGroupFName"].ToString().Trim().Length > 50)
                return ("Please enter the MultiShiftGroup full name with less than 50 character.");

            // Uniqueness is checked on the short name only, leaving out the group's own id; a new
            // group has id 0, so only rows with id 0 are left out of the count.
            string QueryString = "SELECT Count(*) from MultiShiftGroups where MultiShiftGroupSName='" + objHashtable["MultiShiftGroupSName"].ToString().Replace("'", "''") + "' and MultiShiftGroupId<>" + Convert.ToInt32(objHashtable["MultiShiftGroupId"]).ToString();
            int Count = Convert.ToInt32(eTime_ExecuteScalar(QueryString));
            if (Count > 0)
            {
                return ("MultiShiftGroup Name is already exists");
            }

            return ("");
        }
        public string DeleteMultiShiftGroup(int MultiShiftGroupId)
        {
            string QueryString1, QueryString2;
            // Only employees with RecordStatus=1 block the delete; rows with any other status do
            // not.
            QueryString1 = "SELECT Count(*) from Employees where MultiShiftGroupId=" + MultiShiftGroupId.ToString() + " and RecordStatus=1";
            QueryString2 = "Delete from MultiShiftGroups where MultiShiftGroupId=" + MultiShiftGroupId.ToString();
            int Count = 0;

            Count = Convert.ToInt32(eTime_ExecuteScalar(QueryString1));
            if (Count > 0)
                return ("Employees exists in this MultiShiftGroup, You can not delete");

            eTime_ExecuteNonQuery(QueryString2);

            // The log entry does not say which group was deleted.
            objLoggingManagement.InserLog("Deleted MultiShiftGroup  ");

            return ("MultiShiftGroup Deleted Successfully.");
        }

        public MultiShiftGroup GetMultiShiftGroupDetails(int MultiShiftGroupId)
        {
            MultiShiftGroup objMultiShiftGroup = new MultiShiftGroup();
            string QueryString;
            QueryString = "select * from MultiShiftGroups where MultiShiftGroupId=" + MultiShiftGroupId.ToString();
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(QueryString);

            // Read's result is not checked, so the id must exist; with no row, the reads below
            // throw.
            objOleDbDataReader.Read();
            // The column is named MultiShiftGroupID here; the reader's name lookup falls back to a
            // case-insensitive match, so it still finds MultiShiftGroupId.
            objMultiShiftGroup.MultiShiftGroupId = Convert.ToInt32(objOleDbDataReader["MultiShiftGroupID"]);
            objMultiShiftGroup.ShiftIds = objOleDbDataReader["ShiftIds"].ToString();
            objMultiShiftGroup.MultiShiftGroupSName = objOleDbDataReader["MultiShiftGroupSName"].ToString();
            objMultiShiftGroup.MultiShiftGroupFName = objOleDbDataReader["MultiShiftGroupFName"].ToString();
           
            objOleDbDataReader.Close();
            return objMultiShiftGroup;
        }
        public int getEmployeeCountMultiShiftGroupWise(string MultiShiftGroupId)
        {
            // The string id goes through Convert.ToInt32, so non-numeric text throws
            // FormatException and null counts group 0. This count also requires Status='Working',
            // which is narrower than the delete check.
            string Query = "select count(*) from Employees where MultiShiftGroupId=" + Convert.ToInt32(MultiShiftGroupId) + " and RecordStatus=1 and Status='Working'";
            int empcnt = Convert.ToInt32(eTime_ExecuteScalar(Query));
            return empcnt;
        }


    }
}
