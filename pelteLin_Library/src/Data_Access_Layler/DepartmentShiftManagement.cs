/*
 * Keeps the DepartmentShifts table for one department and date, and logs each change through
 * LoggingDAL. Assigning a shift first calls the attendance layer for that date, then deletes the
 * department's rows for the date and inserts a new row built from the hashtable. Other methods
 * delete one row by id or read one row back into a DepartmentShift object.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Collections;
using pelteLin_Library.ClassObj;
namespace pelteLin_Library.Data_Access_Layler
{
    public class DepartmentShiftManagement : pelteLin.DatabaseGlobal
    {
        /// <summary>
        /// One logger per instance, used by the assign and delete methods to record each change.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();

        /// <summary>
        /// objHashtable must hold Shiftdate and DepartmentId. Its entries also become the columns
        /// of the inserted row.
        /// </summary>
        public void AssignDepartmentShift(Hashtable objHashtable, string FilterExpression)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            // This runs before the delete. It passes an empty first argument and the shift date as
            // both ends of the range.
            objAttendanceLogManagement.UpdateAttendanceEntryDateRange("", objHashtable["Shiftdate"].ToString(), objHashtable["Shiftdate"].ToString());
            string SqlQuery = "";
           
            // Any '#' in the date is removed before it is wrapped in '#' delimiters. DepartmentId
            // goes through Convert.ToInt32, so a non-numeric value throws here before anything is
            // deleted.
            SqlQuery = "Delete from DepartmentShifts where Shiftdate=#" + objHashtable["Shiftdate"].ToString().Replace("#", "") + "# and DepartmentId=" + Convert.ToInt32(objHashtable["DepartmentId"].ToString()).ToString();
            this.eTime_ExecuteNonQuery(SqlQuery);
            objLoggingManagement.InserLog("Delete from DepartmentShifts for " + objHashtable["DepartmentId"].ToString() + " from Shiftdate" + objHashtable["Shiftdate"].ToString());
            // Deleting first means each call replaces what was stored for that department and
            // date: if two rows existed before, one remains after.
            SqlQuery =this.generateInsertCommand("DepartmentShifts", objHashtable);
            this.eTime_ExecuteNonQuery(SqlQuery);
            objLoggingManagement.InserLog(" Added New Record in  DepartmentShifts for ShiftDate" + objHashtable["Shiftdate"].ToString());
        }

        public void DeleteDepartmentShift(int DepartmentShiftId)
        {
            string SqlQuery = "";
            SqlQuery = "Delete from DepartmentShifts where DepartmentShiftId=" + DepartmentShiftId.ToString();
            this.eTime_ExecuteNonQuery(SqlQuery); 
            objLoggingManagement.InserLog(" Delete DepartmentShifts -" + DepartmentShiftId.ToString());
        }

       /// <summary>
       /// Reads the first row returned by the id query. ShiftId and DepartmentId are converted from
       /// their string form to int, while the date fields stay strings as the reader formats them.
       /// </summary>
       public DepartmentShift GetDepartmentShiftDetails(int DepartmentShiftId)
        {
            DepartmentShift objDepartmentShift = new DepartmentShift();
            string SqlQuery = "select * from DepartmentShifts where DepartmentShiftId=" + DepartmentShiftId.ToString();
            OleDbDataReader objDataReader = this.eTime_ExecuteReader(SqlQuery);
            objDataReader.Read();
                  
            objDepartmentShift.ShiftId=Convert.ToInt32( objDataReader["ShiftId"].ToString());
            objDepartmentShift.DepartmentId =  Convert.ToInt32(  objDataReader["DepartmentId"].ToString());
           
            objDepartmentShift.ShiftDate = objDataReader["Shiftdate"].ToString();
            objDepartmentShift.ShiftType = objDataReader["ShiftType"].ToString();
          
            objDepartmentShift.LastModifiedDate = objDataReader["LastModifiedDate"].ToString();

            // The reader is closed before returning, so the caller receives only the filled
            // object.
            objDataReader.Close();
            return objDepartmentShift;
            
        }

    

}
}
