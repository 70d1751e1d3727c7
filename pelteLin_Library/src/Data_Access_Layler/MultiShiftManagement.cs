/*
 * Multi-shift definitions in the MultiShifts table are validated, saved, soft-deleted, read and
 * counted here. Deleting a shift only sets RecordStatus to 0. The duplicate checks and the counts
 * look only at rows with RecordStatus 1, so the name and code of a deleted shift can be used
 * again. An empty string from validateMultiShift means the record may be written, and any other
 * string is returned as the message.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using pelteLin_Library.ClassObj;
using System.Collections;
using pelteLin;
namespace pelteLin_Library.Data_Access_Layler
{
    public class MultiShiftManagement : DatabaseGlobal
    {
        /// <summary>
        /// One logger is shared by the add and edit paths.
        /// </summary>
        LoggingDAL objLoggingManagement = new LoggingDAL();
        public string AddorEditMultiShift(Hashtable objHashtable, String FilterExpression)
        {
            string returnValue = validateMultiShift(objHashtable);
            string strCommand = "";
            if (returnValue == "")
            {
                // A positive MultiShiftId updates the row matched by FilterExpression, and zero or
                // a missing key inserts a new row. Only the id key is removed, so MultiShiftCode
                // is still present when the log text reads it.
                if (Convert.ToInt32(objHashtable["MultiShiftId"]) > 0)
                {
                    objHashtable.Remove("MultiShiftId");
                    strCommand = generateUpdateCommand("MultiShifts", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strCommand);
                    objLoggingManagement.InserLog("Modified  MultiShift for  -" + objHashtable["MultiShiftCode"].ToString());
                    return "MultiShift Updated Successfully.";
                }
                else
                {
                    objHashtable.Remove("MultiShiftId");
                    strCommand = generateInsertCommand("MultiShifts", objHashtable);
                    eTime_ExecuteNonQuery(strCommand);
                    objLoggingManagement.InserLog("Assigned New MultiShift  -" + objHashtable["MultiShiftCode"].ToString());
                    return "MultiShift Added Successfully.";
                }
            }
            else
            {
                return returnValue;
            }
        }
        public string validateMultiShift(Hashtable objHashtable)
        {
            // The four required fields are checked in this order, and the first blank one decides
            // the message. A missing key makes ToString throw NullReferenceException, and no
            // lengths or time formats are checked.
            if (objHashtable["MultiShiftName"].ToString().Trim() == "")
            {
                return "Please enter the MultiShiftName.";
            }
            if (objHashtable["MultiShiftCode"].ToString().Trim() == "")
            {
                return "Please enter the MultiShiftCode.";
            }

            if (objHashtable["MultiShiftBeginTime"].ToString().Trim() == "")
            {
                return "Please enter the MultiBeginTime.";
            }
            if (objHashtable["MultiShiftEndTime"].ToString().Trim() == "")
            {
                return "Please enter the MultiEndTime.";
            }

            // Name and code are checked separately against active rows other than this one, so the
            // name message is returned when both clash.
            String strCommand = "SELECT Count(*) from MultiShifts where MultiShiftName='" + objHashtable["MultiShiftName"].ToString().Replace("'", "''") + "' and MultiShiftId<>" + Convert.ToInt32(objHashtable["MultiShiftId"]).ToString() + " and RecordStatus=1";
            int Count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            if (Count > 0)
            {
                return "MultiShiftName is already exists";
            }
            strCommand = "SELECT Count(*) from MultiShifts where MultiShiftCode='" + objHashtable["MultiShiftCode"].ToString().Replace("'", "''") + "' and MultiShiftId<>" + Convert.ToInt32(objHashtable["MultiShiftId"]).ToString() + " and RecordStatus=1";
            Count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            if (Count > 0)
            {
                return "MultiShiftCode is already exists";
            }

            return "";
        }
        public string DeleteMultiShift(int MultiShiftId)
        {
            // A shift may sit in any of the nine slots of an employee or department assignment, so
            // every slot is searched. Employee assignments are checked first, and a match in
            // either table blocks the delete.
            String strCommand = "SELECT Count(*) from MultiShiftEmployeeShift where (MultiShiftId1=" + MultiShiftId.ToString() + " or MultiShiftId1=" + MultiShiftId.ToString() + " or MultiShiftId2=" + MultiShiftId.ToString() + " or MultiShiftId3=" + MultiShiftId.ToString() + " or MultiShiftId4=" + MultiShiftId.ToString() + " or MultiShiftId5=" + MultiShiftId.ToString() + " or MultiShiftId6=" + MultiShiftId.ToString() + " or MultiShiftId7=" + MultiShiftId.ToString() + " or MultiShiftId8=" + MultiShiftId.ToString() + " or MultiShiftId9=" + MultiShiftId.ToString() + ")";
            String strCommand2 = "SELECT Count(*) from MultiShiftDepartmentShift where (MultiShiftId1=" + MultiShiftId.ToString() + " or MultiShiftId1=" + MultiShiftId.ToString() + " or MultiShiftId2=" + MultiShiftId.ToString() + " or MultiShiftId3=" + MultiShiftId.ToString() + " or MultiShiftId4=" + MultiShiftId.ToString() + " or MultiShiftId5=" + MultiShiftId.ToString() + " or MultiShiftId6=" + MultiShiftId.ToString() + " or MultiShiftId7=" + MultiShiftId.ToString() + " or MultiShiftId8=" + MultiShiftId.ToString() + " or MultiShiftId9=" + MultiShiftId.ToString() + ")";
            // The row is kept but drops out of every query here that filters on RecordStatus=1.
            String strCommand3 = "update MultiShifts set RecordStatus=0 where MultiShiftId=" + MultiShiftId.ToString();
            int Count = 0;
            Count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            if (Count > 0)
            {
                return "Employee Shift exists for this shift, You can not delete";
            }
            Count = Convert.ToInt32(eTime_ExecuteScalar(strCommand2));
            if (Count > 0)
            {
                return "Department Shift exists for this shift, You can not delete";
            }
            
            eTime_ExecuteNonQuery(strCommand3);
            return "Shift Deleted Successfully.";
        }
        public MultiShifts GetMultiShiftDetails(int MultiShiftId)
        {
            MultiShifts objMultiShift = new MultiShifts();
            // There is no RecordStatus filter, so a soft-deleted shift can still be loaded by id.
            // The two Is...Duration flags map a null column to 0, while the other integer columns
            // are converted directly and a null there throws InvalidCastException.
            string strCommand = "select * from MultiShifts where MultiShiftId=" + MultiShiftId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(strCommand);
            objReader.Read();
            objMultiShift.MultiShiftId = Convert.ToInt32(objReader["MultiShiftId"]);
            objMultiShift.MultiShiftBeginTime = objReader["MultiShiftBeginTime"].ToString();
            objMultiShift.MultiShiftEndTime = objReader["MultiShiftEndTime"].ToString();
            objMultiShift.GraceTime = objReader["GraceTime"].ToString();
            objMultiShift.MultiShiftCode = objReader["MultiShiftCode"].ToString();
            objMultiShift.MultiShiftName = objReader["MultiShiftName"].ToString();
            objMultiShift.IsGraceTimeApplicable = Convert.ToInt32(objReader["IsGraceTimeApplicable"]);
            objMultiShift.PunchBeginDuration =Convert.ToInt32(objReader["PunchBeginDuration"]);
            objMultiShift.PunchEndDuration =Convert.ToInt32(objReader["PunchEndDuration"]);
            objMultiShift.MultiShiftDuration = Convert.ToInt32(objReader["MultiShiftDuration"]);
            objMultiShift.IsPunchBeginDuration = (objReader["IsPunchBeginDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsPunchBeginDuration"]));
            objMultiShift.IsPunchEndDuration = (objReader["IsPunchEndDuration"] == DBNull.Value ? 0 : Convert.ToInt32(objReader["IsPunchEndDuration"]));
            objReader.Close();
            return objMultiShift;
        }
        public int GetMultiShiftCount()
        {
            int count = 0;
            // Only active shifts with MultiShiftId greater than 3 are counted, so ids 1 to 3 are
            // never included.
            string strCommand = "select count(*) from MultiShifts where MultiShiftId>3 and RecordStatus=1";
            count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            return count;
        }
        /// <summary>
        /// When the employee lookup yields null or DBNull, the global count is used. Otherwise the
        /// count is the number of non-blank entries in the group's comma-separated ShiftIds, so
        /// "4,7,,9," gives 3.
        /// </summary>
        public int GetMultiShiftCountByEmployeeId(int EmployeeId)
        {
            int ShiftGroupId = 0;
            int count = 0;
            string strCommand = "select count(*) from MultiShifts where MultiShiftId>3 and RecordStatus=1";

            string strCommand1 = "select MultiShiftGroupId from Employees where RecordStatus=1 and EmployeeId=" + EmployeeId;
            Object G = eTime_ExecuteScalar(strCommand1);
            if (G != DBNull.Value && G != null)
            {
                ShiftGroupId = Convert.ToInt32(G);
            }
            if (ShiftGroupId == 0)
            {
                count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            }
            else
            {
                strCommand = "Select ShiftIds from MultiShiftGroups where MultiShiftGroupId=" + ShiftGroupId;
                // A null ShiftIds value converts to an empty string, which splits into one blank
                // entry and so counts 0. The group list is not filtered by RecordStatus or by the
                // id above 3.
                String ShiftIds = Convert.ToString(eTime_ExecuteScalar(strCommand));
                String[] ArrShiftIds = ShiftIds.Split(',');
                foreach (string ShiftId in ArrShiftIds)
                {
                    if (ShiftId.Trim() != "")
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
