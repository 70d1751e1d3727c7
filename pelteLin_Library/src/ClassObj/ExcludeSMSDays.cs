/*
 * Holds the excluded days for SMS sends in one string, with a short switch for each kind: absent,
 * all in-out, first in, last out, no punch and present.
 */
namespace pelteLin_Library.ClassObj
{
    public class ExcludeSMSDays
    {
        public string ExcludeDays { get; set; }
        public short IsAbsent { get; set; }
        public short IsAllInOut { get; set; }
        public short IsFirstIn { get; set; }
        public short IsLastOut { get; set; }
        public short IsNoPunch { get; set; }
        public short IsPresent { get; set; }
    }
}
