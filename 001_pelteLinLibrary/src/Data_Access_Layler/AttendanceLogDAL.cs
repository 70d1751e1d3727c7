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
    }
}
