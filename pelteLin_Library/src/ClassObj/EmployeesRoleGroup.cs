/*
 * Holds a role group's employee ids packed into one string.
 */
namespace pelteLin_Library.ClassObj
{
    public class EmployeesRoleGroup
    {
        public string EmployeeIds { get; set; }
    }
}
