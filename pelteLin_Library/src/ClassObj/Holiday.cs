/*
 * Records one holiday with its date as a string, its type, and short ids for itself, its company
 * and its holiday group.
 */
namespace pelteLin_Library.ClassObj
{
    public class Holiday
    {
        public short CompanyId { get; set; }
        public string Description { get; set; }
        public string HolidayDate { get; set; }
        public short HolidayGroupId { get; set; }
        public short HolidayId { get; set; }
        public string HolidayName { get; set; }
        public string HolidayType { get; set; }
    }
}
