/*
 * Holds a project's name and description with its customer id and admin id.
 */
namespace pelteLin_Library.ClassObj
{
    public class Project
    {
        public int CustomerId { get; set; }
        public string Description { get; set; }
        public int ProjectAdminId { get; set; }
        public string ProjectName { get; set; }
    }
}
