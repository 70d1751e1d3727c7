/*
 * Holds a holiday group's code, name and description, all as strings.
 */
namespace pelteLin_Library.ClassObj
{
    public class HolidayGroup
    {
        public string Description { get; set; }
        public string HolidayGroupCode { get; set; }
        public string HolidayGroupName { get; set; }
    }
}
