/*
 * Stores, checks, looks up and retires shift records in the Shifts table by building SQL text and
 * running it through helpers inherited from DatabaseGlobal. AddorEditShift passes the caller's
 * hashtable to validateShift and then updates or inserts depending on its ShiftId. Validation
 * reads ShiftId and rewrites some flag entries, so it must run before ShiftId is removed.
 * DeleteShift refuses while employee, department or category rows still refer to the shift, and
 * otherwise only sets RecordStatus to 0. The getters read single columns, or a whole row into
 * ClassObj.Shift with defaults in place of nulls. Each successful write is logged through the
 * shared LoggingDAL.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.OleDb;
using pelteLin;


namespace pelteLin_Library.Data_Access_Layler
{
    public class ShiftDAL:DatabaseGlobal
    {
        /// <summary>
        /// Shared by the writing methods, so each successful add, update or delete writes one log
        /// line naming the shift code or id.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();
        
        /// <summary>
        /// Returns a message for the user: the first validation failure, or a success text after
        /// the write. The hashtable maps column names to values. A ShiftId above zero means update,
        /// with FilterExpression choosing the row; zero or less means insert. The caller's
        /// hashtable is changed in place: ShiftId is removed, and for flexible schedules several
        /// flags are forced to "0".
        /// </summary>
        public string AddorEditShift(Hashtable objHashtable,string FilterExpression)
        {
            AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL ();
            // Runs before validation, so it happens even when the save is then rejected.
            objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges ();

            // Must come before ShiftId is removed, because the duplicate name and code checks use
            // ShiftId to leave the shift's own row out of the count.
            string vMsg = validateShift(objHashtable);
            String strSQL = "";
            if (vMsg == "")
            {
                if (Convert.ToInt32(objHashtable["ShiftId"]) > 0)
                {
                    // ShiftId is taken out so it is not among the columns written; only
                    // FilterExpression picks the row to update.
                    objHashtable.Remove("ShiftId");
                    strSQL = generateUpdateCommand("Shifts", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strSQL);
                    objLoggingManagement.InserLog(" Update Shift -" + objHashtable["ShiftCode"].ToString());
                    return "Shift Updated Successfully.";
                }
                else
                {
                    // Removed on insert as well, so no key value is written with the new row.
                    objHashtable.Remove("ShiftId");
                    strSQL = generateInsertCommand("Shifts", objHashtable);
                    eTime_ExecuteNonQuery(strSQL);
                    objLoggingManagement.InserLog(" Added Shift -" + objHashtable["ShiftCode"].ToString());
                    return "Shift Added Successfully.";
                }
            }
            else
                return vMsg;
        }
           
        /// <summary>
        /// Returns the id as text, or "0" when no shift has that code or the column is null. A null
        /// code is searched as an empty string, and each single quote is doubled so the literal
        /// stays closed; for example, code A'1 becomes 'A''1'.
        /// </summary>
        public string GetShiftIdByShiftCode(string ShiftCode)
        {
            ClassObj.Shift objShift = new ClassObj.Shift();
            string strSQL = "select ShiftId from Shifts where ShiftCode='" + (ShiftCode ?? "").Replace("'", "''") + "'";
            string strShiftId = "0";
            object objval;
            objval = eTime_ExecuteScalar(strSQL);
            if (objval != DBNull.Value && objval != null)
            {
                strShiftId = objval.ToString();
            }
            return strShiftId;
        }
         /// <summary>
         /// Returns "" when the shift may be saved, or the first failing message. The order is the
         /// four required fields, Break1, Break2, the Break2 "-1" checks, duplicate name and
         /// duplicate code, and each step runs only if every earlier one passed. Each key used here
         /// must be present in the hashtable, because its value is read with ToString.
         /// </summary>
         public string validateShift(Hashtable objHashtable)
        {
            if (objHashtable["ShiftName"].ToString().Trim() == "")
                return "Please enter the ShiftName.";
            if (objHashtable["ShiftCode"].ToString().Trim() == "")
                return "Please enter the ShiftCode.";
            if (objHashtable["BeginTime"].ToString().Trim() == "")
                return "Please enter the BeginTime.";
            if (objHashtable["EndTime"].ToString().Trim() == "")
                return "Please enter the EndTime.";
            // Break1 and Break2 are checked independently, and the duplicate name/code checks
            // below always run.
            if (objHashtable["Break1"].ToString()=="1")
            {
                // Convert.ToDateTime turns a value such as "13:00" into that time on the current
                // date, so all four times compare on the same day.
                DateTime dtBreak1BeginTime = Convert.ToDateTime(objHashtable["Break1BeginTime"].ToString());
                DateTime dtBreak1EndTime = Convert.ToDateTime(objHashtable["Break1EndTime"].ToString());
                DateTime dtBeginTime = Convert.ToDateTime(objHashtable["BeginTime"].ToString());
                DateTime dtEndTime = Convert.ToDateTime(objHashtable["EndTime"].ToString());
                // Break limits are checked only when the shift begins before it ends on the same
                // day; for a shift from 22:00 to 06:00 the Break1 times pass unchecked. Example: a
                // shift from 09:00 to 18:00 with a break from 13:00 to 13:30 passes, but a break
                // that starts at exactly 09:00 fails because the bounds are strict.
                if (dtBeginTime < dtEndTime)
                {
                    if (!(dtBreak1BeginTime > dtBeginTime) || !(dtBreak1BeginTime < dtEndTime))
                        return "Break1 Begin Time should be between Shift Begin Time and Shift End Time";
                    if (!(dtBreak1EndTime > dtBeginTime) || !(dtBreak1EndTime < dtEndTime))
                        return "Break1 End Time should be between Shift Begin Time and Shift End Time";

                    // A break whose begin equals its end passes, because only a begin later than
                    // the end is rejected.
                    if (dtBreak1BeginTime > dtBreak1EndTime)
                        return "Break1 End Time should be greater than Break1 Begin Time ";
                }
            }
            if (objHashtable["Break2"].ToString() == "1")
            {
                // Same rules as for Break1, applied to the Break2 times when the Break2 flag is
                // "1".
                DateTime dtBreak2BeginTime = Convert.ToDateTime(objHashtable["Break2BeginTime"].ToString());
                DateTime dtBreak2EndTime = Convert.ToDateTime(objHashtable["Break2EndTime"].ToString());
                DateTime dtBeginTime = Convert.ToDateTime(objHashtable["BeginTime"].ToString());
                DateTime dtEndTime = Convert.ToDateTime(objHashtable["EndTime"].ToString());
                if (dtBeginTime < dtEndTime)
                {
                    if (!(dtBreak2BeginTime > dtBeginTime) || !(dtBreak2BeginTime < dtEndTime))
                        return "Break2 Begin Time should be between Shift Begin Time and Shift End Time";
                    if (!(dtBreak2EndTime > dtBeginTime) || !(dtBreak2EndTime < dtEndTime))
                        return "Break2 End Time should be between Shift Begin Time and Shift End Time";

                    if (dtBreak2BeginTime > dtBreak2EndTime)
                        return "Break2 End Time should be greater than Break2 Begin Time ";
                }
            }
            {
                // In this block Break2 is checked only when its flag is "-1", which the
                // checks below test for explicitly.
                if (!(Convert.ToDateTime(objHashtable["Break2BeginTime"].ToString()) > Convert.ToDateTime(objHashtable["BeginTime"].ToString())) && Convert.ToDateTime(objHashtable["Break2BeginTime"].ToString()) < Convert.ToDateTime(objHashtable["EndTime"].ToString()) && objHashtable["Break2"].ToString() == "-1")
                    return "Break2 Begin Time should be between Shift Begin Time and Shift End Time";
                if (Convert.ToDateTime(objHashtable["Break2BeginTime"].ToString()) > Convert.ToDateTime(objHashtable["Break2EndTime"].ToString()) && objHashtable["Break2"].ToString() == "-1")
                    return "Break2 End Time should be greater than Break2 Begin Time ";

                // Counts other shifts with the same name. Leaving out the row's own ShiftId lets
                // an update keep its unchanged name. On an insert, ShiftId is 0 or less, so any
                // existing row with another id is counted.
                string strSQL = "SELECT Count(*) from Shifts where ShiftName='" + objHashtable["ShiftName"].ToString().Replace("'", "''") + "' and ShiftId<>" + Convert.ToInt32(objHashtable["ShiftId"]).ToString();
                int intCnt = Convert.ToInt32(eTime_ExecuteScalar(strSQL));
                if (intCnt > 0)
                    return "Shift Name is already exists";

                // Same check for ShiftCode. It runs only after the name has been found unique.
                strSQL = "SELECT Count(*) from Shifts where ShiftCode='" + objHashtable["ShiftCode"].ToString().Replace("'", "''") + "' and ShiftId<>" + Convert.ToInt32(objHashtable["ShiftId"]).ToString();
                intCnt = Convert.ToInt32(eTime_ExecuteScalar(strSQL));
                if (intCnt > 0)
                    return "Shift Code is already exists";
            }

            // For a flexible schedule, the punch window, grace, partial-day and half-day flags are
            // set to "0" in the caller's hashtable, so AddorEditShift saves them switched off
            // whatever the form sent. This runs only when every check above passed.
            if (objHashtable["ShiftScheduleType"].ToString() == "Flexible")
            {
                objHashtable["IsPunchBeginDuration"] = "0";
                objHashtable["IsPunchEndDuration"] = "0";
                objHashtable["IsGraceTimeApplicable"] = "0";
                objHashtable["IsPartialDayApplicable"] = "0";
                objHashtable["IsMarkHalfDayTime"] = "0";
                objHashtable["IsPartialDay2Applicable"] = "0";

            }
            return "";
        }
        
         /// <summary>
         /// Returns the first blocking reason or a success text. The shift counts as in use if any
         /// EmployeeShift row, DepartmentShifts row or Categories row (through FlexiShiftId) refers
         /// to it. The checks run in that order and stop at the first hit.
         /// </summary>
         public string DeleteShift(int ShiftId)
         {
             AttendanceLogDAL objAttendanceLogManagement = new AttendanceLogDAL();
             objAttendanceLogManagement.UpdateAttendanceEntryForMasterChanges();

             string strSQL = "SELECT Count(*) from EmployeeShift where ShiftId=" + ShiftId.ToString();
             string strSQL1 = "SELECT Count(*) from DepartmentShifts where ShiftId=" + ShiftId.ToString();
             // Sets RecordStatus to 0 instead of removing the row, so the shift can still be read
             // by id afterwards.
             string strSQL2 = "update Shifts set RecordStatus=0 where ShiftId=" + ShiftId.ToString();
             string strSQL3 = "SELECT Count(*) from Categories where FlexiShiftId=" + ShiftId.ToString();
             Int64 intCnt = 0;
             intCnt = Convert.ToInt64(eTime_ExecuteScalar(strSQL));
             if (intCnt > 0)
                 return "Employee Shift exists for this shift, You can not delete";
             intCnt = Convert.ToInt64(eTime_ExecuteScalar(strSQL1));
             if (intCnt > 0)
                 return "Department Shift exists for this shift, You can not delete";
             intCnt = Convert.ToInt64(eTime_ExecuteScalar(strSQL3));
             if (intCnt > 0)
                 return "Category Flexi Shift exists for this shift, You can not delete";
             eTime_ExecuteNonQuery(strSQL2);
             objLoggingManagement.InserLog(" Deleted Shift -" + ShiftId);
             return "Shift Deleted Successfully.";
         }
        /// <summary>
        /// Loads one shift row by id into a new ClassObj.Shift. When no row matches, the object is
        /// returned as freshly constructed.
        /// </summary>
        public ClassObj.Shift GetShiftDetails(int ShiftId, string AccountName = "")
        {
            ClassObj.Shift objShift = new ClassObj.Shift();
            string strSQL = "select * from Shifts where ShiftId=" + ShiftId.ToString();               
            OleDbDataReader objDR = eTime_ExecuteReader(strSQL);
            if (objDR.Read())
            {                
                // Columns from here down to Break2Duration are converted without a null check, so
                // they must hold values; Convert.ToInt32 throws on DBNull.
                objShift.ShiftId = Convert.ToInt32(objDR["ShiftId"]);
                objShift.BeginTime = objDR["BeginTime"].ToString();
                objShift.Break1BeginTime = objDR["Break1BeginTime"].ToString();
                objShift.Break1EndTime = objDR["Break1EndTime"].ToString();
                objShift.Break2BeginTime = objDR["Break2BeginTime"].ToString();
                objShift.Break2EndTime = objDR["Break2EndTime"].ToString();
                objShift.EndTime = objDR["EndTime"].ToString();
                objShift.GraceTime = objDR["GraceTime"].ToString();
                objShift.PartialDay = objDR["PartialDay"].ToString();
                objShift.PartialDayBeginTime = objDR["PartialDayBeginTime"].ToString();
                objShift.PartialDayEndTime = objDR["PartialDayEndTime"].ToString();
                objShift.ShiftCode = objDR["ShiftCode"].ToString();
                objShift.ShiftName = objDR["ShiftName"].ToString();
                objShift.ShiftType = objDR["ShiftType"].ToString();
                objShift.Break1 = Convert.ToInt32(objDR["Break1"]);
                objShift.Break1Duration = Convert.ToInt32(objDR["Break1Duration"]);
                objShift.Break2 = Convert.ToInt32(objDR["Break2"]);
                objShift.Break2Duration = Convert.ToInt32(objDR["Break2Duration"]);
                objShift.IsGraceTimeApplicable = Convert.ToInt32(objDR["IsGraceTimeApplicable"]);
                objShift.IsPartialDayApplicable = Convert.ToInt32(objDR["IsPartialDayApplicable"]);
                // From here on, nullable columns get defaults: 0 for numbers, "" for text, and
                // "11:00" or "00:00" for the time-of-day fields.
                objShift.PunchBeginDuration = (objDR["PunchBeginDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["PunchBeginDuration"]));
                objShift.PunchEndDuration  = (objDR["PunchEndDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["PunchEndDuration"]));
                objShift.ShiftDuration = (objDR["ShiftDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["ShiftDuration"]));
                objShift.PunchEndDuration = (objDR["PunchEndDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["PunchEndDuration"]));
                objShift.IsPunchBeginDuration = (objDR["IsPunchBeginDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["IsPunchBeginDuration"]));
                objShift.IsPunchEndDuration = (objDR["IsPunchEndDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["IsPunchEndDuration"]));

                objShift.HalfDayDays = (objDR["HalfDayDays"] == DBNull.Value ? "" : Convert.ToString(objDR["HalfDayDays"]));
                objShift.IsMarkHalfDayTime = (objDR["IsMarkHalfDayTime"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["IsMarkHalfDayTime"]));
                objShift.MarkHalfDayTime = (objDR["MarkHalfDayTime"] == DBNull.Value ? "11:00" : Convert.ToString(objDR["MarkHalfDayTime"]));
                objShift.HalfDayStartFrom = (objDR["HalfDayStartFrom"] == DBNull.Value ? "00:00" : Convert.ToString(objDR["HalfDayStartFrom"]));
                objShift.HalfDayGraceTime = (objDR["HalfDayGraceTime"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["HalfDayGraceTime"]));
                objShift.ShiftScheduleType = (objDR["ShiftScheduleType"] == DBNull.Value ? "" : Convert.ToString(objDR["ShiftScheduleType"]));
                objShift.FlexiShiftDuration = (objDR["FlexiShiftDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["FlexiShiftDuration"]));
                objShift.FlexiShiftBreakDuration = (objDR["FlexiShiftBreakDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["FlexiShiftBreakDuration"]));
                objShift.IsPartialDay2Applicable = (objDR["IsPartialDay2Applicable"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["IsPartialDay2Applicable"]));
                objShift.PartialDay2 = (objDR["PartialDay2"] == DBNull.Value ? "" : Convert.ToString(objDR["PartialDay2"]));
                objShift.HalfDay2Days = (objDR["HalfDay2Days"] == DBNull.Value ? "" : Convert.ToString(objDR["HalfDay2Days"]));
                objShift.FlexiShiftNextDayEndTime = (objDR["FlexiShiftNextDayEndTime"] == DBNull.Value ? "00:00" : Convert.ToString(objDR["FlexiShiftNextDayEndTime"]));
                objShift.IsFlexiShiftEndNextDay = (objDR["IsFlexiShiftEndNextDay"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["IsFlexiShiftEndNextDay"]));
                objShift.TimeGroupId = (objDR["TimeGroupId"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["TimeGroupId"]));
                objShift.IsMarkHalfEarlyBy = (objDR["IsMarkHalfEarlyBy"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["IsMarkHalfEarlyBy"]));
                objShift.MarkHalfEarlyTime = (objDR["MarkHalfEarlyTime"] == DBNull.Value ? "11:00" : Convert.ToString(objDR["MarkHalfEarlyTime"]));
                objShift.Break1PunchBeginBefore = (objDR["Break1PunchBeginBefore"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["Break1PunchBeginBefore"]));
                objShift.Break1PunchEndAfter = (objDR["Break1PunchEndAfter"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["Break1PunchEndAfter"]));
                objShift.MinBreak1Duration = (objDR["MinBreak1Duration"] == DBNull.Value ? 0 : Convert.ToInt32(objDR["MinBreak1Duration"]));
            }
            // Closed after the single read whether or not a row was found.
            objDR.Close();
            
            return objShift;
        }

         /// <summary>
         /// Returns the TimeGroupId column of the matching shift as text.
         /// </summary>
         public string GetTimeGroupIdByShiftId(int ShiftId)
         {
             ClassObj.Shift objShift = new ClassObj.Shift();
             string strSQL = "select TimeGroupId from Shifts where ShiftId=" + ShiftId.ToString();
             object objObj = eTime_ExecuteScalar(strSQL);
             return objObj.ToString();
         }

         /// <summary>
         /// Reads PunchEndDuration through the integer scalar helper and narrows it with
         /// Convert.ToInt16, so a stored value outside -32768 to 32767 throws OverflowException.
         /// </summary>
         public int GetPunchEndDurationByShiftId(int ShiftId)
         {
             string strSQL = "select PunchEndDuration from Shifts where ShiftId=" + ShiftId.ToString();
             object objObj = eTime_ExecuteScalarInt(strSQL);
             return Convert.ToInt16(objObj);
         }

         /// <summary>
         /// Same as GetPunchEndDurationByShiftId, but for the PunchBeginDuration column.
         /// </summary>
         public int GetBeginBeforedDurationByShiftId(int ShiftId)
         {
             string strSQL = "select PunchBeginDuration from Shifts where ShiftId=" + ShiftId.ToString();
             object objObj = eTime_ExecuteScalarInt(strSQL);
             return Convert.ToInt16(objObj);
         }

    }
}
