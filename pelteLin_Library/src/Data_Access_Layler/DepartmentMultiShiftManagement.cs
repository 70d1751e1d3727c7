/*
 * Replaces and reads a department's multi-shift assignment for one shift date in the
 * MultiShiftDepartmentShift table. Saving deletes any row for the Shiftdate and DepartmentId pair
 * and then inserts the new row, so a repeat save for the same pair swaps the old row for the new
 * one. Reading maps one row, found by its id, into a MultiShiftDepartmentShift object. Each change
 * is logged through the class's LoggingDAL instance.
 */
using System;
using System.Data.OleDb;
using System.Collections;

using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class DepartmentMultiShiftManagement : DatabaseGlobal
    {

        private LoggingDAL objLoggingManagement = new LoggingDAL();

        public void AssignDepartmentMultiShift(Hashtable objHashtable, String FilterExpression)
        {
            
            string QueryString;
            // Any '#' is stripped from Shiftdate, which is then wrapped in '#' as an Access-style
            // date literal. DepartmentId goes through Convert.ToInt32, so a missing key becomes 0,
            // but the log line below calls ToString on both keys and throws if either is absent.
            QueryString="Delete from MultiShiftDepartmentShift where Shiftdate=#"+objHashtable["Shiftdate"].ToString().Replace("#", "")+"# and DepartmentId="+ Convert.ToInt32(objHashtable["DepartmentId"]).ToString();
            eTime_ExecuteNonQuery(QueryString);
            objLoggingManagement.InserLog(" Delete MultiShiftDepartmentShift -" + objHashtable["Shiftdate"].ToString()+" DepartmentId="+objHashtable["DepartmentId"].ToString());

            // The insert runs as a separate statement from the delete above, so if it fails, the
            // date and department are left with no row.
            QueryString = generateInsertCommand("MultiShiftDepartmentShift", objHashtable);
            eTime_ExecuteNonQuery(QueryString);
            
            objLoggingManagement.InserLog(" Added MultiShiftDepartmentShift -" + objHashtable["Shiftdate"].ToString() + " DepartmentId=" + objHashtable["DepartmentId"].ToString());
        }

        public void DeleteDepartmentMultiShift(int MultiShiftDepartmentShiftId)
        {
            string QueryString;
            QueryString = "Delete from MultiShiftDepartmentShift where MultiShiftDepartmentShiftId=" + MultiShiftDepartmentShiftId.ToString();

            eTime_ExecuteNonQuery(QueryString);
            objLoggingManagement.InserLog(" Deleted MultiShiftDepartmentShift -" + MultiShiftDepartmentShiftId);
        }

        public MultiShiftDepartmentShift GetDepartmentMultiShiftDetails(int MultiShiftDepartmentShiftId)
        {
            MultiShiftDepartmentShift objMultiShiftDepartmentShift = new MultiShiftDepartmentShift();
            string QueryString;
            QueryString = "select * from MultiShiftDepartmentShift where MultiShiftDepartmentShiftId=" + MultiShiftDepartmentShiftId.ToString();
            OleDbDataReader objOleDbDataReader = eTime_ExecuteReader(QueryString);
            // Read's result is not checked, so the id must exist; with no row, the column reads
            // below throw.
            objOleDbDataReader.Read();
            // Each slot goes through ToString and then Convert.ToInt32, so a NULL column (an empty
            // string) throws FormatException. All nine MultiShiftId columns and DepartmentId must
            // hold numbers.
            objMultiShiftDepartmentShift.MultiShiftId1 = Convert.ToInt32(objOleDbDataReader["MultiShiftId1"].ToString());
            objMultiShiftDepartmentShift.MultiShiftId2 = Convert.ToInt32(objOleDbDataReader["MultiShiftId2"].ToString());
            objMultiShiftDepartmentShift.MultiShiftId3 = Convert.ToInt32(objOleDbDataReader["MultiShiftId3"].ToString());
            objMultiShiftDepartmentShift.MultiShiftId4 = Convert.ToInt32(objOleDbDataReader["MultiShiftId4"].ToString());
            objMultiShiftDepartmentShift.MultiShiftId5 = Convert.ToInt32(objOleDbDataReader["MultiShiftId5"].ToString());
            objMultiShiftDepartmentShift.MultiShiftId6 = Convert.ToInt32(objOleDbDataReader["MultiShiftId6"].ToString());
            objMultiShiftDepartmentShift.MultiShiftId7 = Convert.ToInt32(objOleDbDataReader["MultiShiftId7"].ToString());
            objMultiShiftDepartmentShift.MultiShiftId8 = Convert.ToInt32(objOleDbDataReader["MultiShiftId8"].ToString());
            objMultiShiftDepartmentShift.MultiShiftId9 = Convert.ToInt32(objOleDbDataReader["MultiShiftId9"].ToString());
            objMultiShiftDepartmentShift.DepartmentId = Convert.ToInt32(objOleDbDataReader["DepartmentId"].ToString());
            // The date is kept as the provider's string form of the value, not as a DateTime.
            objMultiShiftDepartmentShift.Shiftdate = objOleDbDataReader["Shiftdate"].ToString();
            objOleDbDataReader.Close();
            return objMultiShiftDepartmentShift;
        }

        


    }
}
