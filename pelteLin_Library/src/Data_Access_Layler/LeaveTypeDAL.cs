/*
 * Single lookups on LeaveTypes: the code for an id, the id for an active code, whether any active
 * type is allotted from the leave date, and a LeaveType holding gender, carry forward limit and
 * encashment limits.
 */
using System;
using System.Data;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class LeaveTypeDAL : DatabaseGlobal
    {
        public string GetLeaveTypeCodeByLeaveTypeId(object LeaveTypeId)
        {
            // Convert.ToInt32 turns a null id into 0, and an id with no row gives an empty string.
            return Convert.ToString(eTime_ExecuteScalar("select LeaveTypeCode from LeaveTypes where LeaveTypeId=?", Convert.ToInt32(LeaveTypeId)));
        }

        /// <summary>
        /// True when an active leave type is allotted from each employee's leave credit date.
        /// </summary>
        public bool IsAnyLeaveAllotFromLeaveDay()
        {
            // "LeaveDate" is passed as a parameter and compared with AllotFrom as text.
            return Convert.ToInt32(eTime_ExecuteScalar("select count(*) from LeaveTypes where RecordStatus=1 and AllotFrom=?", "LeaveDate")) > 0;
        }

        public string GetLeaveTypeIdByLeaveTypeCode(string LeaveTypeCode)
        {
            // Inactive types are not found, so their codes give an empty string.
            return Convert.ToString(eTime_ExecuteScalar("select LeaveTypeId from LeaveTypes where LeaveTypeCode=? and RecordStatus=1", LeaveTypeCode));
        }

        public LeaveType GetLeaveTypeDetails(int LeaveTypeId, string AccountName = "")
        {
            LeaveType objLeaveType = new LeaveType();
            DataTable objDataTable = eTime_FillDataTable("select * from LeaveTypes where LeaveTypeId=?", LeaveTypeId);
            if (objDataTable.Rows.Count > 0)
            {
                DataRow objDataRow = objDataTable.Rows[0];
                objLeaveType.Gender = objDataRow["Gender"].ToString();
                objLeaveType.LeaveCarryMaxLimit = objDataRow["CarryForwardLimit"] == DBNull.Value ? 0 : Convert.ToInt32(objDataRow["CarryForwardLimit"]);
                // Select * returns whatever columns the table has. The encashment columns are read
                // only when they are present and not null; otherwise the value is 0.
                objLeaveType.LeaveEncashmentMinBalance = objDataTable.Columns.Contains("LeaveEncashmentMinBalance") && objDataRow["LeaveEncashmentMinBalance"] != DBNull.Value ? Convert.ToDouble(objDataRow["LeaveEncashmentMinBalance"]) : 0;
                objLeaveType.LeaveEncashmentMaxEncash = objDataTable.Columns.Contains("LeaveEncashmentMaxEncash") && objDataRow["LeaveEncashmentMaxEncash"] != DBNull.Value ? Convert.ToDouble(objDataRow["LeaveEncashmentMaxEncash"]) : 0;
            }
            return objLeaveType;
        }
    }
}
