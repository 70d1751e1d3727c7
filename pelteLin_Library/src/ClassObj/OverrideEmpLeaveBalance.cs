/*
 * Overrides one employee's leave balance for a leave type and credit cycle. The ids and the
 * balance are strings, and the row id is a short.
 */
namespace pelteLin_Library.ClassObj
{
    public class OverrideEmpLeaveBalance
    {
        public string CreditedCycle { get; set; }
        public string EmployeeId { get; set; }
        public string LeaveBalance { get; set; }
        public string LeaveTypeId { get; set; }
        public short OveEmpLeavesBalanceId { get; set; }
        public string Remarks { get; set; }
    }
}
