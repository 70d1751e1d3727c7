// Stand-in for the vendor's partner and LMS sign-in service (called by frmLogin through PartnerDAL),
// which is not rebuilt. Compiled into pelteLin_Library.
namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// Stands in for the vendor's partner and LMS sign-in service, which is not rebuilt: nothing
    /// is kept here, so each call finds no partner, LMS login or end-user mail and returns "".
    /// </summary>
    public class PartnerDAL
    {
        public string SaveLMSFirsttimeLogin()
        {
            return "";
        }

        public string GetPartnerDetails()
        {
            return "";
        }

        public string GetLMSLoginEmail()
        {
            return "";
        }

        public string GetEndUserEmail()
        {
            return "";
        }

        public string GetLMSFirstTimeLogin()
        {
            return "";
        }
    }
}
