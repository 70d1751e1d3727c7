/*
 * Names a multi-shift group and lists its shift ids packed into one string.
 */
namespace pelteLin_Library.ClassObj
{
    public class MultiShiftGroup
    {
        public string MultiShiftGroupFName { get; set; }
        public int MultiShiftGroupId { get; set; }
        public string MultiShiftGroupSName { get; set; }
        public string ShiftIds { get; set; }
    }
}
