/*
 * Employee assignments to multi-shift schedules are stored as date ranges, and each row holds nine
 * shift ids, an employee and a Shiftdate to ToDate span. AssignEmployeeMultiShift loops over the
 * selected employees. For each one it first calls CheckMultiShiftEmployeeShift to cut that
 * employee's existing rows out of the new range, then inserts the new row, so the old rows no
 * longer overlap it. Dates arrive as strings and are parsed with Convert.ToDateTime before being
 * written as yyyy-MM-dd. Every log entry goes through the single LoggingDAL held by the object.
 */
using System;
using System.Data.OleDb;
using pelteLin_Library.ClassObj;
using pelteLin;
namespace pelteLin_Library.Data_Access_Layler
{
    public class EmployeeMultiShiftDAL : DatabaseGlobal
    {
        LoggingDAL objLoggingManagement = new LoggingDAL();
        public void AssignEmployeeMultiShift(MultiShiftEmployeeShift objEmployeeShift, String FilterExpression)
        {
            // The same objEmployeeShift is reused for each id, so its EmployeeId is overwritten on
            // every pass and holds the last id when the loop ends.
            foreach (string EmployeeId in objEmployeeShift.EmployeeIds)
            {
                objEmployeeShift.EmployeeId = Convert.ToInt32(EmployeeId);
                // Cleanup has to come before the insert, because a row inserted first would lie
                // inside the range searched by the first cleanup query and be deleted again.
                CheckMultiShiftEmployeeShift(objEmployeeShift);
                // The nine ids go into the VALUES list unquoted and in the same order as the
                // column list.
                string ShiftIds = objEmployeeShift.MultiShiftId1 + "," + objEmployeeShift.MultiShiftId2 + "," + objEmployeeShift.MultiShiftId3 + "," + objEmployeeShift.MultiShiftId4 + "," + objEmployeeShift.MultiShiftId5 + "," + objEmployeeShift.MultiShiftId6 + "," + objEmployeeShift.MultiShiftId7 + "," + objEmployeeShift.MultiShiftId8 + "," + objEmployeeShift.MultiShiftId9;
                string strCommand = "Insert into MultiShiftEmployeeShift(MultiShiftId1,MultiShiftId2,MultiShiftId3,MultiShiftId4,MultiShiftId5,MultiShiftId6,MultiShiftId7,MultiShiftId8,MultiShiftId9,EmployeeId,Shiftdate,ToDate,LastModifiedBy) values(" + ShiftIds + ",'" + objEmployeeShift.EmployeeId.ToString() + "','" + Quote(objEmployeeShift.Shiftdate) + "','" + Quote(objEmployeeShift.ToDate) + "','" + Quote(objEmployeeShift.LastModifiedBy) + "')";
                eTime_ExecuteNonQuery(strCommand);
                objLoggingManagement.InserLog("Assigned New MultiShiftEmployee for  -" + objEmployeeShift.EmployeeCode);
            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and doubling each single quote keeps
        /// the value inside a quoted SQL literal, so it's becomes it''s.
        /// </summary>
        private static string Quote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Parses with the current culture's date rules and reformats the value as yyyy-MM-dd for
        /// the #...# date literals below. A string that does not parse throws FormatException.
        /// </summary>
        private static string DateLiteral(string value)
        {
            return Convert.ToDateTime(value).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Treats the incoming Shiftdate..ToDate as the new range and reshapes every other row of
        /// the same employee that overlaps it. The row whose id is MultiShiftEmployeeShiftId is
        /// skipped, so an edited row is not altered against itself. The four passes run in this
        /// order, and each one sees the changes made by the passes before it. Take a new range from
        /// day 10 to day 20. A row for days 12–15 is deleted, days 1–14 becomes days 1–9, and days
        /// 18–25 becomes days 21–25. A row for days 1–30 becomes days 1–9 plus a new row for days
        /// 21–30.
        /// </summary>
        public void CheckMultiShiftEmployeeShift(MultiShiftEmployeeShift objEmployeeShift)
        {
            // Pass one removes rows that lie entirely inside the new range.
            string strCommand = "select MultiShiftEmployeeShiftId from MultiShiftEmployeeShift where Shiftdate>=#" + DateLiteral(objEmployeeShift.Shiftdate) + "# and ToDate<=#" + DateLiteral(objEmployeeShift.ToDate) + "# and EmployeeId=" + objEmployeeShift.EmployeeId + " and MultiShiftEmployeeShiftId<>" + objEmployeeShift.MultiShiftEmployeeShiftId;
            OleDbDataReader objReader = eTime_ExecuteReader(strCommand);
            while (objReader.Read())
            {
                strCommand = "Delete From MultiShiftEmployeeShift Where MultiShiftEmployeeShiftId=" + objReader["MultiShiftEmployeeShiftId"];
                eTime_ExecuteNonQuery(strCommand);
                objLoggingManagement.InserLog("Deleted  MultiShiftEmployee ");
            }
            objReader.Close();

            // Pass two cuts rows that start on or before the new start and end inside the range,
            // so they end the day before the new start. Rows that start exactly on the new start
            // and end inside the range were already deleted by pass one.
            strCommand = "select MultiShiftEmployeeShiftId from MultiShiftEmployeeShift where ToDate>=#" + DateLiteral(objEmployeeShift.Shiftdate) + "# and Shiftdate<=#" + DateLiteral(objEmployeeShift.Shiftdate) + "# and ToDate<=#" + DateLiteral(objEmployeeShift.ToDate) + "# and EmployeeId=" + objEmployeeShift.EmployeeId + " and MultiShiftEmployeeShiftId<>" + objEmployeeShift.MultiShiftEmployeeShiftId;
            objReader = eTime_ExecuteReader(strCommand);
            while (objReader.Read())
            {
                strCommand = "Update MultiShiftEmployeeShift set ToDate='" + Convert.ToDateTime(objEmployeeShift.Shiftdate).AddDays(-1).ToString("yyyy-MM-dd") + "' Where MultiShiftEmployeeShiftId=" + objReader["MultiShiftEmployeeShiftId"];
                eTime_ExecuteNonQuery(strCommand);
                objLoggingManagement.InserLog("Modified from MultiShiftEmployee ,Todate=" + Convert.ToDateTime(objEmployeeShift.Shiftdate).AddDays(-1).ToString("yyyy-MM-dd"));
            }
            
            objReader.Close();

            // Pass three moves rows that start inside the range so they begin the day after the
            // new end. Pass one must run first, otherwise a row lying wholly inside the range
            // would be given a start after its own end.
            strCommand = "select MultiShiftEmployeeShiftId from MultiShiftEmployeeShift where Shiftdate>=#" + DateLiteral(objEmployeeShift.Shiftdate) + "# and Shiftdate<=#" + DateLiteral(objEmployeeShift.ToDate) + "# and EmployeeId=" + objEmployeeShift.EmployeeId + " and MultiShiftEmployeeShiftId<>" + objEmployeeShift.MultiShiftEmployeeShiftId;
            objReader = eTime_ExecuteReader(strCommand);
            while (objReader.Read())
            {
                strCommand = "Update MultiShiftEmployeeShift set Shiftdate='" + Convert.ToDateTime(objEmployeeShift.ToDate).AddDays(1).ToString("yyyy-MM-dd") + "' Where MultiShiftEmployeeShiftId=" + objReader["MultiShiftEmployeeShiftId"];
                eTime_ExecuteNonQuery(strCommand);
                objLoggingManagement.InserLog("Modified from  MultiShiftEmployee, Shiftdate=" + Convert.ToDateTime(objEmployeeShift.Shiftdate).AddDays(1).ToString("yyyy-MM-dd"));
            }
            objReader.Close();

            // Pass four splits rows that enclose the whole range. Passes two and three have
            // already moved any row that touches only one edge, so the rows matched here start
            // before the new start and end after the new end.
            strCommand = "select MultiShiftEmployeeShiftId,ToDate,MultiShiftId1,MultiShiftId2,MultiShiftId3,MultiShiftId4,MultiShiftId5,MultiShiftId6,MultiShiftId7,MultiShiftId8,MultiShiftId9 from MultiShiftEmployeeShift where Shiftdate<=#" + DateLiteral(objEmployeeShift.Shiftdate) + "# and ToDate>=#" + DateLiteral(objEmployeeShift.ToDate) + "# and EmployeeId=" + objEmployeeShift.EmployeeId + " and MultiShiftEmployeeShiftId<>" + objEmployeeShift.MultiShiftEmployeeShiftId;
            objReader = eTime_ExecuteReader(strCommand);
            while (objReader.Read())
            {
                // The old end date is captured before the row is shortened, because it becomes the
                // end of the tail copy.
                String Todate = Convert.ToDateTime(objReader["ToDate"]).ToString("yyyy-MM-dd");


                String ShiftIds = objReader["MultiShiftId1"] + "," + objReader["MultiShiftId2"] + "," + objReader["MultiShiftId3"] + "," + objReader["MultiShiftId4"] + "," + objReader["MultiShiftId5"] + "," + objReader["MultiShiftId6"] + "," + objReader["MultiShiftId7"] + "," + objReader["MultiShiftId8"] + "," + objReader["MultiShiftId9"] ;
                // The tail copy runs from the day after the new end to the old end. It keeps the
                // old row's nine shift ids but takes LastModifiedBy from the new assignment.
                strCommand = "Insert into MultiShiftEmployeeShift(MultiShiftId1,MultiShiftId2,MultiShiftId3,MultiShiftId4,MultiShiftId5,MultiShiftId6,MultiShiftId7,MultiShiftId8,MultiShiftId9,EmployeeId,Shiftdate,ToDate,LastModifiedBy) values(" + ShiftIds + ",'" + objEmployeeShift.EmployeeId.ToString() + "','" + Convert.ToDateTime(objEmployeeShift.ToDate).AddDays(1).ToString("yyyy-MM-dd") + "','" + Todate + "','" + Quote(objEmployeeShift.LastModifiedBy) + "')";
                eTime_ExecuteNonQuery(strCommand);
                objLoggingManagement.InserLog("Added New  MultiShiftEmployee for " + objEmployeeShift.EmployeeId);

                //update the old emp shift
                strCommand = "Update MultiShiftEmployeeShift set ToDate='" + Convert.ToDateTime(objEmployeeShift.Shiftdate).AddDays(-1).ToString("yyyy-MM-dd") + "' where MultiShiftEmployeeShiftId=" + objReader["MultiShiftEmployeeShiftId"];
                eTime_ExecuteNonQuery(strCommand);
                 objLoggingManagement.InserLog("Modified from  MultiShiftEmployee ,Todate=" + Convert.ToDateTime(objEmployeeShift.Shiftdate).AddDays(-1).ToString("yyyy-MM-dd"));
            }
            objReader.Close();
        }

       

        /// <summary>
        /// Removes one assignment row with no overlap handling, so neighbouring rows keep their
        /// dates and the days it covered are left unassigned.
        /// </summary>
        public void DeleteEmployeeMultiShift(long MultiShiftEmployeeShiftId)
        {
           
            string strCommand = "";
            strCommand = "Delete from MultiShiftEmployeeShift where MultiShiftEmployeeShiftId=" + MultiShiftEmployeeShiftId.ToString();
            eTime_ExecuteNonQuery(strCommand);
            objLoggingManagement.InserLog("Deleted Multi Employee Shift  ");
        }

        public MultiShiftEmployeeShift GetEmployeeMultiShiftDetails(long MultiShiftEmployeeShiftId)
        {
            MultiShiftEmployeeShift objEmployeeShift = new MultiShiftEmployeeShift();
            // The inner join means a row whose EmployeeId has no matching employee returns no
            // data, and the return of Read is not consulted, so the column reads then throw. Each
            // shift id is converted through its string form, so a null column gives an empty
            // string and a FormatException. Dates come back as strings in the current culture's
            // format, which DateLiteral can parse again.
            string strCommand = "SELECT MultiShiftEmployeeShiftId, MultiShiftId1, MultiShiftId2, MultiShiftId3, MultiShiftId4, MultiShiftId5, MultiShiftId6, MultiShiftId7, MultiShiftId8, MultiShiftId9, Shiftdate,ToDate, MultiShiftEmployeeShift.EmployeeId,EmployeeName, EmployeeCode FROM MultiShiftEmployeeShift INNER JOIN Employees ON MultiShiftEmployeeShift.EmployeeId = Employees.EmployeeId where MultiShiftEmployeeShiftId=" + MultiShiftEmployeeShiftId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(strCommand);
            objReader.Read();
            objEmployeeShift.MultiShiftId1 = Convert.ToInt32(objReader["MultiShiftId1"].ToString());
            objEmployeeShift.MultiShiftId2 = Convert.ToInt32(objReader["MultiShiftId2"].ToString());
            objEmployeeShift.MultiShiftId3 = Convert.ToInt32(objReader["MultiShiftId3"].ToString());
            objEmployeeShift.MultiShiftId4 = Convert.ToInt32(objReader["MultiShiftId4"].ToString());
            objEmployeeShift.MultiShiftId5 = Convert.ToInt32(objReader["MultiShiftId5"].ToString());
            objEmployeeShift.MultiShiftId6 = Convert.ToInt32(objReader["MultiShiftId6"].ToString());
            objEmployeeShift.MultiShiftId7 = Convert.ToInt32(objReader["MultiShiftId7"].ToString());
            objEmployeeShift.MultiShiftId8 = Convert.ToInt32(objReader["MultiShiftId8"].ToString());
            objEmployeeShift.MultiShiftId9 = Convert.ToInt32(objReader["MultiShiftId9"].ToString());

            objEmployeeShift.EmployeeId = Convert.ToInt32(objReader["EmployeeId"].ToString());
            objEmployeeShift.Shiftdate = objReader["Shiftdate"].ToString();
            objEmployeeShift.ToDate = objReader["ToDate"].ToString();
            objEmployeeShift.EmployeeCode = objReader["EmployeeCode"].ToString();
            objEmployeeShift.EmployeeName = objReader["EmployeeName"].ToString();
    
            objReader.Close();
            return objEmployeeShift;
        }

    }
}
