/*
 * Holds one training course entry for a company: its ids, course name, coordinator, location,
 * status and description, with the schedule date and time both kept as text.
 */
namespace pelteLin_Library.ClassObj
{
    public class Training
    {
        public int CompanyId { get; set; }
        public int CoordinatorId { get; set; }
        public string CourseName { get; set; }
        public string DateSchedule { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string Status { get; set; }
        public int TrainingId { get; set; }
        public string TrainingTime { get; set; }
    }
}
