/*
 * Holds one family member of an employee, with personal details and flags for dependency,
 * nomination and mediclaim cover.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeFamily
    {
        public string Address { get; set; }
        public string BloodGroup { get; set; }
        /// <summary>
        /// DateOfBirth stays DateTime.MinValue when it is unset.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        public int EmployeeFamilyMemberId { get; set; }
        public int EmployeeId { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// The three flags are independent bools and may be combined freely.
        /// </summary>
        public bool IsCoveredUnderMediclaim { get; set; }
        public bool IsDependent { get; set; }
        public bool IsNominated { get; set; }
        public string MedicalHistory { get; set; }
        public string Name { get; set; }
        public string Nationality { get; set; }
        public string Profession { get; set; }
        public string Relationship { get; set; }
        public string Remarks { get; set; }
    }
}
