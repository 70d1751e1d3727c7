/*
 * Saves a shift roster with its list of dated shifts, and reads a roster back by copying each
 * ShiftRoster column into the property of the same name.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class ShiftRosterManagement : DatabaseGlobal
    {
        /// <summary>
        /// Saves the roster (a new one when ShiftRotationMasterId is 0) and replaces its dated
        /// shifts with the dates and shift ids given, which stand at the same positions.
        /// </summary>
        public string AddorEditShiftRotationMaster(Hashtable objHashtable, string FilterExpression, ArrayList objDateArrayList, ArrayList objShiftIdsArrayList)
        {
            int ShiftRotationMasterId = Convert.ToInt32(objHashtable["ShiftRotationMasterId"]);
            // The id is taken out of the caller's Hashtable so it is never written as a column. A
            // missing key converts to 0 and takes the insert path.
            objHashtable.Remove("ShiftRotationMasterId");
            if (ShiftRotationMasterId != 0)
            {
                // The caller's FilterExpression becomes the where clause that picks the row to
                // update.
                eTime_ExecuteNonQuery(generateUpdateCommand("ShiftRoster", objHashtable, FilterExpression));
            }
            else
            {
                eTime_ExecuteNonQuery(generateInsertCommand("ShiftRoster", objHashtable));
                // The new roster's id is read back as the highest id in the table.
                ShiftRotationMasterId = Convert.ToInt32(eTime_ExecuteScalar("select max(ShiftRotationMasterId) from ShiftRoster"));
            }
            // All dated shifts are deleted and rewritten, so the lists passed in replace the saved
            // ones entirely.
            eTime_ExecuteNonQuery("delete from ShiftRosterShifts where ShiftRotationMasterId=?", ShiftRotationMasterId);
            // Dates and shift ids pair by index, so the shift list needs at least as many items as
            // the date list.
            for (int i = 0; i < objDateArrayList.Count; i++)
            {
                eTime_ExecuteNonQuery("insert into ShiftRosterShifts(ShiftRotationMasterId,ShiftDate,ShiftId) values(?,?,?)",
                    ShiftRotationMasterId, Convert.ToDateTime(objDateArrayList[i]), Convert.ToInt32(objShiftIdsArrayList[i]));
            }
            new LoggingDAL().InserLog("Shift Roster saved - " + objHashtable["ShiftRotationMasterName"]);
            return "Shift Roster Saved Successfully.";
        }

        public ShiftRoster GetShiftRosterDetails(int ShiftRotationMasterId)
        {
            ShiftRoster objShiftRoster = new ShiftRoster();
            DataTable objDataTable = eTime_FillDataTable("select * from ShiftRoster where ShiftRotationMasterId=?", ShiftRotationMasterId);
            foreach (PropertyInfo objProperty in typeof(ShiftRoster).GetProperties())
            {
                // Only properties with a matching column and a non-null value are set; an unknown
                // id leaves the object as new ShiftRoster() made it.
                if (objDataTable.Rows.Count > 0 && objDataTable.Columns.Contains(objProperty.Name) && objDataTable.Rows[0][objProperty.Name] != DBNull.Value)
                {
                    objProperty.SetValue(objShiftRoster, Convert.ChangeType(objDataTable.Rows[0][objProperty.Name], objProperty.PropertyType));
                }
            }
            return objShiftRoster;
        }
    }
}
