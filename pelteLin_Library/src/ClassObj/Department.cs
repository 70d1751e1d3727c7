/*
 * Holds a department's id, its two names and the id of the company it belongs to.
 */
namespace pelteLin_Library.ClassObj
{
    public class Department
    {
        public int DepartmentId { get; set; }
        public string DepartmentFName { get; set; }
        public string DepartmentSName { get; set; }
        public int CompanyId { get; set; }
    }
}
