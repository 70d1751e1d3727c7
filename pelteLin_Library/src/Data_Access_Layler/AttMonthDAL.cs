using System;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class AttMonthDAL : DatabaseGlobal
    {
        /// <summary>
        /// True when a payroll month whose attendance is locked overlaps the dates given.
        /// </summary>
        public bool IsAttendanceLocked(string FromDate, string ToDate)
        {
            return Convert.ToInt32(eTime_ExecuteScalar("select count(*) from PRoll_Month where IsAttendanceLocked=1 and PayrollBeginDate<=? and PayrollEndDate>=?",
                Convert.ToDateTime(ToDate).Date, Convert.ToDateTime(FromDate).Date)) > 0;
        }
    }
}
