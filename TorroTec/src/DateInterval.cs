/*
 * Time units from Second up to Year, numbered 0 to 5.
 */
namespace TorroTec
{
    public enum DateInterval
    {
        Second, Minute, Hour, Day, Month, Year
    }
}
