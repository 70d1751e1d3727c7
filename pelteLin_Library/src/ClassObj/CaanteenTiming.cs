/*
 * Holds one canteen timing as private fields behind get/set properties that store and return
 * values unchanged. BeginTime and EndTime are plain strings, so their format and the order between
 * them are up to the caller.
 */
namespace pelteLin_Library.ClassObj
{
    /// <summary>
    /// This is a separate type from CanteenTiming in the same namespace. It has StatusId and
    /// CanteemTimingId where that one has CanteenItemId and CanteenTimingId, so instances of the
    /// two cannot be assigned to each other.
    /// </summary>
    public class CaanteenTiming
    {
        private int _CanteemTimingId;

        private int _StatusId;

        private string _CanteenTimingName;

        private string _CanteenTimingShortName;

        private string _BeginTime;

        private string _EndTime;


        public int CanteemTimingId
        {
            get
            {
                return _CanteemTimingId;
            }

            set
            {
                _CanteemTimingId = value;
            }
        }

        public int StatusId
        {
            get
            {
                return _StatusId;
            }

            set
            {
                _StatusId = value;
            }
        }

        public string CanteenTimingName
        {
            get
            {
                return _CanteenTimingName;
            }

            set
            {
                _CanteenTimingName = value;
            }
        }

        public string CanteenTimingShortName
        {
            get
            {
                return _CanteenTimingShortName;
            }

            set
            {
                _CanteenTimingShortName = value;
            }
        }

        public string BeginTime
        {
            get
            {
                return _BeginTime;
            }

            set
            {
                _BeginTime = value;
            }
        }

        public string EndTime
        {
            get
            {
                return _EndTime;
            }

            set
            {
                _EndTime = value;
            }
        }
    }
}
