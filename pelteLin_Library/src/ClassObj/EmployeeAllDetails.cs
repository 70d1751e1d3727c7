/*
 * Flattens one employee's record together with the names of its company, department and category.
 * A single object therefore carries both the ids and the display names.
 */
namespace pelteLin_Library.ClassObj
{
    public class EmployeeAllDetails
    {
        public short CategoryId { get; set; }
        public string CategorySName { get; set; }
        public string CompanyFName { get; set; }
        /// <summary>
        /// Company, department and category ids are short, while EmployeeId is int.
        /// </summary>
        public short CompanyId { get; set; }
        public string CompanySName { get; set; }
        public short DepartmentId { get; set; }
        public string DepartmentSName { get; set; }
        public string Designation { get; set; }
        public string EmployeeCode { get; set; }
        /// <summary>
        /// The device code is a separate property beside EmployeeCode, and nothing here links the
        /// two. NumericCode and StringCode are further codes, both strings.
        /// </summary>
        public string EmployeeCodeInDevice { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string EmployementType { get; set; }
        public string Gender { get; set; }
        public string Grade { get; set; }
        public string Location { get; set; }
        public string NumericCode { get; set; }
        public string Status { get; set; }
        public string StringCode { get; set; }
        public string Team { get; set; }
    }
}
