/*
 * Names a shift group and lists its shift ids packed into one string.
 */
namespace pelteLin_Library.ClassObj
{
    public class ShiftGroup
    {
        public string Description { get; set; }
        public string ShiftGroupCode { get; set; }
        public string ShiftGroupName { get; set; }
        public string ShiftIds { get; set; }
    }
}
