/*
 * Carries one user's login, role, payroll month and the company, permission, department and
 * location ids the user is tied to, as settable properties.
 */
using System.Collections;

namespace pelteLin_Library.ClassObj
{
    public class SystemUser
    {
        public int UserId { get; set; }
        public int IsAdmin { get; set; }
        public int AccessI { get; set; }
        public int EmployeeId { get; set; }
        public string LoginName { get; set; }
        public string LoginPassword { get; set; }
        public string RoleName { get; set; }
        public string LastLogin { get; set; }
        public string PayrollMonth { get; set; }
        /// <summary>
        /// CompanyIds and strCompanyIds hold company ids as a list and as text; nothing here keeps
        /// the two in step.
        /// </summary>
        public ArrayList CompanyIds { get; set; }
        public ArrayList PermissionIds { get; set; }
        public string strCompanyIds { get; set; }
        public string strLogedInUserCompanyIds { get; set; }
        public string DepartmentIds { get; set; }
        public string LocationIds { get; set; }
    }
}
