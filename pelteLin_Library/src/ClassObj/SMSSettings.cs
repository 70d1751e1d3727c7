/*
 * Holds SMS gateway access, a sender id, a text template for each message kind, and the value that
 * marks a successful send.
 */
namespace pelteLin_Library.ClassObj
{
    public class SMSSettings
    {
        public string AbsentText { get; set; }
        public string AllInOutText { get; set; }
        public string FirstInText { get; set; }
        /// <summary>
        /// The required switch is a short, matching the switches in ExcludeSMSDays.
        /// </summary>
        public short IsSMSRequired { get; set; }
        public string LastOutText { get; set; }
        public string NoPunchesText { get; set; }
        public string LateByText { get; set; }
        public string PresentText { get; set; }
        public string SMSPassword { get; set; }
        public string SMSURL { get; set; }
        public string SenderId { get; set; }
        public string SuccessStatusValue { get; set; }
        public string UserName { get; set; }
    }
}
