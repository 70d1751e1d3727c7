/*
 * Holds an employee's device credentials: a card number, a password, ten fingerprint flags and a
 * count of RFID issues.
 */
namespace pelteLin_Library.ClassObj
{
    public class EmployeeBioDetails
    {
        public string CardNumber { get; set; }
        /// <summary>
        /// The flags run FP1 to FP10 but are declared in string order, with IsFP10 straight after
        /// IsFP1.
        /// </summary>
        public bool IsFP1 { get; set; }
        public bool IsFP10 { get; set; }
        public bool IsFP2 { get; set; }
        public bool IsFP3 { get; set; }
        public bool IsFP4 { get; set; }
        public bool IsFP5 { get; set; }
        public bool IsFP6 { get; set; }
        public bool IsFP7 { get; set; }
        public bool IsFP8 { get; set; }
        public bool IsFP9 { get; set; }
        public string Password { get; set; }
        public int RFIDIssuedNoOfTimes { get; set; }
    }
}
