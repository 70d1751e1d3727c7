using System;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class LeaveTypeDAL : DatabaseGlobal
    {
        public string GetLeaveTypeCodeByLeaveTypeId(object LeaveTypeId)
        {
            return Convert.ToString(eTime_ExecuteScalar("select LeaveTypeCode from LeaveTypes where LeaveTypeId=?", Convert.ToInt32(LeaveTypeId)));
        }

        /// <summary>
        /// True when an active leave type is allotted from each employee's leave credit date.
        /// </summary>
        public bool IsAnyLeaveAllotFromLeaveDay()
        {
            return Convert.ToInt32(eTime_ExecuteScalar("select count(*) from LeaveTypes where RecordStatus=1 and AllotFrom=?", "LeaveDate")) > 0;
        }
    }
}
