/*
 * Holds the memo subjects and texts for absence, late or early arrival and missed punches, plus a
 * signature and CC settings.
 */
namespace pelteLin_Library.ClassObj
{
    public class MemoDetails
    {
        public string CCMailId { get; set; }
        public bool IsIncludeManagerInCC { get; set; }
        public string MemoAbsentSubject { get; set; }
        public string MemoAbsentText { get; set; }
        /// <summary>
        /// The half-day memo has a subject but no text property of its own.
        /// </summary>
        public string MemoHalfDayForLateEarlySubject { get; set; }
        public string MemoLateEarlySubject { get; set; }
        public string MemoLateEarlyText { get; set; }
        public string MemoMissedPunchSubject { get; set; }
        public string MemoMissedPunchText { get; set; }
        public string MemoSignature { get; set; }
    }
}
