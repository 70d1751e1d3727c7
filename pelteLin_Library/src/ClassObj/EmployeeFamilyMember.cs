/*
 * Records one family member of an employee, linked by EmployeeId, with personal details and three
 * numeric flags for dependency, nomination and mediclaim cover.
 */
namespace pelteLin_Library.ClassObj
{
    public class EmployeeFamilyMember
    {
        public string BloodGroup { get; set; }
        /// <summary>
        /// DateOfBirth is a string, so its format rests on whoever fills it.
        /// </summary>
        public string DateOfBirth { get; set; }
        public int EmployeeFamilyMemberId { get; set; }
        public int EmployeeId { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// These three flags are int, not bool.
        /// </summary>
        public int IsCoveredUnderMediclaim { get; set; }
        public int IsDependent { get; set; }
        public int IsNominated { get; set; }
        public string MedicalHistory { get; set; }
        public string Name { get; set; }
        public string Nationality { get; set; }
        public string Profession { get; set; }
        public string Relationship { get; set; }
    }
}
