/*
 * Stores employee shift assignments in the EmployeeShift table and cuts back or removes existing
 * rows that overlap a newly assigned date range. AssignEmployeeShift loops over the chosen
 * employees. For each one it asks AttendanceLogDAL to refresh attendance for the range, then runs
 * CheckEmployeeShift, which deletes, trims or splits that employee's colliding rows. Only after
 * that does it insert the new row and write a log entry through the shared LoggingDAL. Deleting a
 * row first triggers AttendanceLogDAL's master-change update. The two getters load one shift by
 * its row id, or the latest one for an employee.
 */
using System;
using pelteLin_Library.ClassObj;
using System.Data.OleDb;

namespace pelteLin_Library.Data_Access_Layler
{
    public class EmployeeShiftManagement : pelteLin.DatabaseGlobal
    {

        /// <summary>
        /// Shared logger used by the add and delete paths to record each change.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();
        public void AssignEmployeeShift(pelteLin_Library.ClassObj.EmployeeShift objEmployeeShift, string FilterExpression)
        {
            AttendanceLogDAL objAttendanceLogManagement;
            string strSQL;
            // Each id is a string and must parse as an integer at the conversion below, or
            // Convert.ToInt32 throws FormatException partway through the batch, leaving earlier
            // employees already written.
            foreach (string EmployeeId in objEmployeeShift.EmployeeIds )
            { 
                objAttendanceLogManagement = new AttendanceLogDAL();
                // Attendance is refreshed for this employee over the new range before any shift
                // rows change.
                objAttendanceLogManagement.UpdateAttendanceEntryDateRange(EmployeeId, objEmployeeShift.Shiftdate, objEmployeeShift.ToDate);
 
                // The same EmployeeShift object is reused for every employee. Setting EmployeeId
                // here is what makes CheckEmployeeShift and the insert act on the current one.
                objEmployeeShift.EmployeeId = Convert.ToInt32(EmployeeId);
                // Must run before the insert. The new row lies inside its own range, so the first
                // query in CheckEmployeeShift would otherwise find it and delete it.
                CheckEmployeeShift(objEmployeeShift);
                // ShiftId goes in unquoted and EmployeeId quoted. Dates, ShiftType and
                // LastModifiedBy pass through the inherited SqlText.
                strSQL = "Insert into EmployeeShift(ShiftId,EmployeeId,Shiftdate,ToDate,ShiftType,LastModifiedBy) values(" + objEmployeeShift.ShiftId + ",'" + EmployeeId + "','" + SqlText(objEmployeeShift.Shiftdate) + "','" + SqlText(objEmployeeShift.ToDate) + "','" + SqlText(objEmployeeShift.ShiftType) + "','" + SqlText(objEmployeeShift .LastModifiedBy)+ "')";
                eTime_ExecuteNonQuery(strSQL);
                objLoggingManagement.InserLog("Added  New EmployeeShift  for EmployeeId-" + EmployeeId + "ShiftId" + objEmployeeShift.ShiftId + " From-" + objEmployeeShift.Shiftdate + " To-" + objEmployeeShift.ToDate);
            }
          
         }
        /// <summary>
        /// Resolves overlaps with the range Shiftdate..ToDate for one employee in four passes,
        /// skipping the row whose id is EmployeeShiftId. The order matters, because each pass
        /// relies on the earlier ones having removed or reshaped rows. The examples below use a new
        /// range from day 10 to day 20.
        /// </summary>
        public void CheckEmployeeShift(pelteLin_Library.ClassObj.EmployeeShift objEmployeeShift)
        {
            ///Shiftdate  with in
            string strSQL = "select EmployeeShiftId from EmployeeShift where Shiftdate>=#" + Convert.ToDateTime(objEmployeeShift.Shiftdate).ToString("yyyy-MM-dd") + "# and ToDate<=#" + Convert.ToDateTime(objEmployeeShift.ToDate).ToString("yyyy-MM-dd") + "# and EmployeeId=" + objEmployeeShift.EmployeeId + " and EmployeeShiftId<>" + objEmployeeShift.EmployeeShiftId ;
            // Pass 1 takes rows lying wholly inside the new range, such as day 12 to day 18, and
            // deletes them.
            OleDbDataReader objDataReader = eTime_ExecuteReader(strSQL);
            while (objDataReader.Read()  )
            {
                strSQL = "Delete From EmployeeShift Where EmployeeShiftId=" + objDataReader["EmployeeShiftId"];
                eTime_ExecuteNonQuery(strSQL); 
            }
            objDataReader.Close ();

            ///ToDate  between 
            strSQL = "select EmployeeShiftId from EmployeeShift where ToDate>=#" + Convert.ToDateTime(objEmployeeShift.Shiftdate).ToString("yyyy-MM-dd") + "# and Shiftdate<=#" + Convert.ToDateTime(objEmployeeShift.Shiftdate).ToString("yyyy-MM-dd") + "# and ToDate<=#" + Convert.ToDateTime(objEmployeeShift.ToDate).ToString("yyyy-MM-dd") + "# and EmployeeId=" + objEmployeeShift.EmployeeId + " and EmployeeShiftId<>" + objEmployeeShift.EmployeeShiftId ;
            // Pass 2 takes rows that start on or before day 10 and end between day 10 and day 20.
            // For example, day 5 to day 15 has its ToDate cut to day 9.
            objDataReader = eTime_ExecuteReader(strSQL);
            while (objDataReader.Read())
            {
                strSQL = "Update EmployeeShift set ToDate='" + Convert.ToDateTime(objEmployeeShift.Shiftdate).AddDays(-1).ToString("yyyy-MM-dd") + "' Where EmployeeShiftId=" + objDataReader["EmployeeShiftId"];
                eTime_ExecuteNonQuery(strSQL);
            }
            objDataReader.Close();

            /// Shiftdate between

            strSQL = "select EmployeeShiftId from EmployeeShift where Shiftdate>=#" + Convert.ToDateTime(objEmployeeShift.Shiftdate).ToString("yyyy-MM-dd") + "# and Shiftdate<=#" + Convert.ToDateTime(objEmployeeShift.ToDate).ToString("yyyy-MM-dd") + "# and EmployeeId=" + objEmployeeShift.EmployeeId + " and EmployeeShiftId<>" + objEmployeeShift.EmployeeShiftId;
            // Pass 3 takes rows starting inside the new range. These survived pass 1, so they end
            // after day 20. For example, day 15 to day 25 is moved to start on day 21.
            objDataReader = eTime_ExecuteReader(strSQL);
            while (objDataReader.Read())
            {
                strSQL = "Update EmployeeShift set Shiftdate='" + Convert.ToDateTime(objEmployeeShift.ToDate).AddDays(1).ToString("yyyy-MM-dd") + "' Where EmployeeShiftId=" + objDataReader["EmployeeShiftId"];
                eTime_ExecuteNonQuery(strSQL);
            }
            objDataReader.Close();
            /// Shfit date with or out of range 
             
            strSQL = "select EmployeeShiftId,ToDate,ShiftId,ShiftType from EmployeeShift where Shiftdate<=#" + Convert.ToDateTime(objEmployeeShift.Shiftdate).ToString("yyyy-MM-dd") + "# and ToDate>=#" + Convert.ToDateTime(objEmployeeShift.ToDate).ToString("yyyy-MM-dd") + "# and EmployeeId=" + objEmployeeShift.EmployeeId + " and EmployeeShiftId<>" + objEmployeeShift.EmployeeShiftId;
            // Pass 4 takes rows covering the whole new range, such as day 1 to day 30, and splits
            // each one. A copy keeping the old ShiftId and ShiftType is inserted for day 21 to day
            // 30, and the original is trimmed to day 1 to day 9.
            objDataReader = eTime_ExecuteReader(strSQL);
            while (objDataReader.Read())
            {
                // The old ToDate is captured before the update below overwrites it, so that the
                // inserted tail keeps the original end.
                string TodateString = Convert.ToDateTime(objDataReader["ToDate"]).ToString("yyyy-MM-dd");
                strSQL = "Insert into EmployeeShift(ShiftId,EmployeeId,Shiftdate,ToDate,ShiftType,LastModifiedBy) values('" + objDataReader["ShiftId"] + "','" + objEmployeeShift.EmployeeId + "','" + Convert.ToDateTime(objEmployeeShift.ToDate).AddDays(1).ToString("yyyy-MM-dd" ) + "','" + TodateString + "','" + SqlText(objDataReader["ShiftType"]) + "','" + SqlText(objEmployeeShift.LastModifiedBy)  + "')";
                eTime_ExecuteNonQuery(strSQL);
                strSQL = "Update EmployeeShift set ToDate='" + Convert.ToDateTime(objEmployeeShift.Shiftdate).AddDays(-1).ToString("yyyy-MM-dd") + "' where EmployeeShiftId=" + objDataReader["EmployeeShiftId"];
                eTime_ExecuteNonQuery(strSQL);
            }
            objDataReader.Close();


        }
        /// <summary>
        /// Only the row itself is removed. Neighbouring shifts are not stretched to fill the gap it
        /// leaves.
        /// </summary>
        public void DeleteEmployeeShift(long EmployeeShiftId)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

            string strSQL="";
            strSQL = "Delete from EmployeeShift where EmployeeShiftId=" + EmployeeShiftId.ToString() ;
            eTime_ExecuteNonQuery(strSQL);
            objLoggingManagement.InserLog( "EmployeeShift Deleted ");
        }

        /// <summary>
        /// The result of Read is ignored, so an unknown id makes the first column access throw.
        /// EmployeeShiftId and ShiftType are not copied into the returned object.
        /// </summary>
        public pelteLin_Library.ClassObj.EmployeeShift GetEmployeeShiftDetails(long EmployeeShiftId)
        {
            pelteLin_Library.ClassObj.EmployeeShift objEmployeeShift = new pelteLin_Library.ClassObj.EmployeeShift();
            string strSQL = "SELECT EmployeeShiftId, ShiftId, Shiftdate,ToDate, EmployeeShift.EmployeeId,EmployeeName, EmployeeCode FROM EmployeeShift INNER JOIN Employees ON EmployeeShift.EmployeeId = Employees.EmployeeId where EmployeeShiftId=" + EmployeeShiftId.ToString() ;
            OleDbDataReader objDataReader = this.eTime_ExecuteReader(strSQL);
            objDataReader.Read();
            objEmployeeShift.ShiftId = Convert.ToInt32(objDataReader["ShiftId"].ToString());
            objEmployeeShift.EmployeeId = Convert.ToInt32(objDataReader["EmployeeId"].ToString());
            objEmployeeShift.Shiftdate = objDataReader["Shiftdate"].ToString();
            objEmployeeShift.ToDate = objDataReader["ToDate"].ToString();
            objEmployeeShift.EmployeeCode = objDataReader["EmployeeCode"].ToString();
            objEmployeeShift.EmployeeName = objDataReader["EmployeeName"].ToString();
            objDataReader.Close();
            return objEmployeeShift;

        }
        /// <summary>
        /// Picks the row with the latest ShiftDate for the employee. When the employee has no rows,
        /// the object comes back with its default values.
        /// </summary>
        public pelteLin_Library.ClassObj.EmployeeShift GetEmployeeShiftDetailsByEmployeeId(long EmployeeId)
        {
            pelteLin_Library.ClassObj.EmployeeShift objEmployeeShift = new pelteLin_Library.ClassObj.EmployeeShift();
            string strSQL = "SELECT top 1 * FROM EmployeeShift where EmployeeId=" + EmployeeId +" order by ShiftDate desc" ;
            OleDbDataReader objDataReader = this.eTime_ExecuteReader(strSQL);
            if (objDataReader.Read())
            {
                objEmployeeShift.ShiftId = Convert.ToInt32(objDataReader["ShiftId"].ToString());
                objEmployeeShift.EmployeeId = Convert.ToInt32(objDataReader["EmployeeId"].ToString());
                objEmployeeShift.Shiftdate = objDataReader["Shiftdate"].ToString();
                objEmployeeShift.ToDate = objDataReader["ToDate"].ToString();
            }
            objDataReader.Close();
            return objEmployeeShift;

        }
     }
}
