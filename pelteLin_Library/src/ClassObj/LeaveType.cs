/*
 * Holds leave type limits: a gender, a whole-number carry limit, and two double encashment limits.
 */
namespace pelteLin_Library.ClassObj
{
    public class LeaveType
    {
        public string Gender { get; set; }
        public int LeaveCarryMaxLimit { get; set; }
        public double LeaveEncashmentMinBalance { get; set; }
        public double LeaveEncashmentMaxEncash { get; set; }
    }
}
