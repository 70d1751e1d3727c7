namespace pelteLin_Library.ClassObj
{
    public class Maildetail
    {
        public short EnableSSL { get; set; }
        public string Port { get; set; }
        public string SMTPHost { get; set; }
        public string SMTPPassword { get; set; }
        public string SMTPUserName { get; set; }
        public string email { get; set; }
    }
}
