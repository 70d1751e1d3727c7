/*
 * Links a named canteen timing window to a CanteenItemId through auto-properties. BeginTime and
 * EndTime are unvalidated strings, and every member starts at 0 or null.
 */
namespace pelteLin_Library.ClassObj
{
    public class CanteenTiming
    {
        public int CanteenTimingId
        {
            get;
            set;
        }

        public int CanteenItemId
        {
            get;
            set;
        }

        public string CanteenTimingName
        {
            get;
            set;
        }

        public string CanteenTimingShortName
        {
            get;
            set;
        }

        public string BeginTime
        {
            get;
            set;
        }

        public string EndTime
        {
            get;
            set;
        }
    }
}
