/*
 * Holds the SMTP host, the port as a string, the sender address and login, and a short SSL switch.
 */
namespace pelteLin_Library.ClassObj
{
    public class SMTPMailSetting
    {
        public short EnableSSL { get; set; }
        public string HostName { get; set; }
        public string SMTPPort { get; set; }
        public string SenderEmail { get; set; }
        public string SenderEmailPassword { get; set; }
        public string SenderEmailUserName { get; set; }
    }
}
