// Stand-in for the licence web service proxy (SOAP "WebService1", the vendor's licence server). That
// server cannot be had, so every call is refused the way an unreachable server refuses it, and the
// caller's own catch goes on.
using System.Net;

namespace pelteLin.DownloadUpdate
{
    public class WebService1
    {
        public int Timeout { get; set; }

        public string Url { get; set; }

        public string PayrollNotification_URL()
        {
            throw Refused();
        }

        public string InsertClientBiometriDetailsWithBlockStatus(string Activationcode, string LiecenceKey, int BMXDeviceCount, int SSLDevCount, int GKTechDevCount, string ServerURL, string AllSerialNumber, string BMXDeviceSerialNumber, string SSLSerialNumber, string GKTechSerialNumber)
        {
            throw Refused();
        }

        private WebException Refused()
        {
            return new WebException("Unable to connect to the remote server " + Url, WebExceptionStatus.ConnectFailure);
        }
    }
}
