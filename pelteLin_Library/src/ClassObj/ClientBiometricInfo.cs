/*
 * Plain data holder that pairs a device count with a serial number string for each of three device
 * kinds, plus a server URL and AllSerialNumber.
 */
namespace pelteLin_Library.ClassObj
{
    public class ClientBiometricInfo
    {
        public int BMXDeviceCount { get; set; }
        public int SSLDevCount { get; set; }
        public int GKTechDevCount { get; set; }
        public string ServerURL { get; set; }
        public string AllSerialNumber { get; set; }
        public string BMXDeviceSerialNumber { get; set; }
        public string SSLSerialNumber { get; set; }
        public string GKTechSerialNumber { get; set; }
    }
}
