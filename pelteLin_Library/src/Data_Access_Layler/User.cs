using System;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    /// <summary>
    /// The signed-in user and the licence details, set by the login screen for the whole session.
    /// </summary>
    public static class User
    {
        public static SystemUser objSystemUser;

        public static MasterDetail objMasterDetail;

        public static IntPtr AnvizHandle;
    }
}
