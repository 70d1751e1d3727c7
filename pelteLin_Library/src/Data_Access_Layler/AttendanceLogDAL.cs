using System;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Told whenever punches, leaves, shifts or masters change, often before the change is
    /// written. The stored attendance is then out of date until it is calculated again, so each
    /// call raises MasterSettings.IsCheckAttRecalculation for the recalculation to pick up.
    /// </summary>
    public class AttendanceLogDAL : DatabaseGlobal
    {
        private void MarkAttendanceForRecalculation()
        {
            eTime_ExecuteNonQuery("update MasterSettings set IsCheckAttRecalculation=1");
        }

        public void UpdateAttendanceEntryForMasterChanges()
        {
            MarkAttendanceForRecalculation();
        }

        public void UpdateAttendanceEntryForMasterChangesByEmployeeId(string EmployeeId)
        {
            MarkAttendanceForRecalculation();
        }

        public void UpdateAttendanceEntryDateRange(string EmployeeId, string FromDate, string ToDate)
        {
            MarkAttendanceForRecalculation();
        }

        public void UpdateAttendanceEntryDateRangeByEmployeeCodeInDevice(string EmployeeCodeInDevice, string FromDate, string ToDate)
        {
            MarkAttendanceForRecalculation();
        }

        public void UpdateAttendanceEntryByEmployeeCodeInDevice(string EmployeeCodeInDevice, string LogDate, int NoOfDays)
        {
            MarkAttendanceForRecalculation();
        }

        public void UpdateAttendanceEntryByDate(string EmployeeId, string AttendanceDate)
        {
            MarkAttendanceForRecalculation();
        }

        /// <summary>
        /// Called when reading a month's attendance table failed: a month not calculated yet has
        /// no table, which is then made with the columns of AttendanceLogs; any other failure is
        /// passed on.
        /// </summary>
        public void CheckExistenceOfTable(string TableName, string AccountName, Exception objException)
        {
            try
            {
                eTime_ExecuteScalar("select count(*) from " + TableName);
            }
            catch (Exception)
            {
                eTime_ExecuteNonQuery("select * into " + TableName + " from AttendanceLogs where AttendanceLogId=0");
                return;
            }
            throw objException;
        }
    }
}
