using System;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public partial class CalculateAttendance : DatabaseGlobal, IDisposable
    {
        private bool App_Global_IsMarkedAsLOP, App_Global_IsMarkedAsLOPSinglePunch, App_Global_IsMarkedAsLOPLessWorkDuration;

        private short App_Category_DeductContiLateLeaveType1, App_Category_DeductContiLateLeaveType2, App_Category_DeductContiLateLeaveType3;
        private short App_Category_DeductContiEarlyLeaveType1, App_Category_DeductContiEarlyLeaveType2, App_Category_DeductContiEarlyLeaveType3;
        private short App_Category_DeductSinglePunchLeaveType1, App_Category_DeductSinglePunchLeaveType2, App_Category_DeductSinglePunchLeaveType3;
        private short App_Category_DeductLessDurationLeaveType1, App_Category_DeductLessDurationLeaveType2, App_Category_DeductLessDurationLeaveType3;
        private short App_Category_DeductLateByLeaveType1, App_Category_DeductLateByLeaveType2, App_Category_DeductLateByLeaveType3;
        private short App_Category_DeductEarlyByLeaveType1, App_Category_DeductEarlyByLeaveType2, App_Category_DeductEarlyByLeaveType3;
        private short App_Category_AbsentLeaveDuduction1, App_Category_AbsentLeaveDuduction2, App_Category_AbsentLeaveDuduction3;

        private string App_Category_DeductContiLateLeaveDay, App_Category_DeductContiEarlyLeaveDay, App_Category_DeductSinglePunchLeaveDay;
        private string App_Category_DeductLateByLeaveDay, App_Category_DeductEarlyByLeaveDay, App_Category_AbsentLeaveDuductionType;

        private bool App_Category_IsCalculateAbsentWorkdurationisLessThan, App_Category_IsCalThreeFourForLessDuration;
        private bool App_Category_IsCalculateHalfForLessWorkDuration, App_Category_IsCalculateQuarterAbsentForLessWorkDuration;
        private int App_Category_CalculateAbsentWorkdurationisLessThanMins, App_Category_CalThreeFourLessDurationMins;
        private int App_Category_CalculateHalfForLessWorkDurationMins, App_Category_CalculateQuarterAbsentForLessWorkDurationMins;

        public void Dispose()
        {
        }
    }
}
