using System.Collections;

namespace pelteLin_Library.ClassObj
{
    public class SystemUser
    {
        public ArrayList CompanyIds { get; set; }
        public int EmployeeId { get; set; }
        public short IsAdmin { get; set; }
        public string LoginName { get; set; }
        public string LoginPassword { get; set; }
        public ArrayList PermissionIds { get; set; }
        public string RoleName { get; set; }
    }
}
