/*
 * Carries an employee's lock status for one financial year, together with the employee's code and
 * name and the company, category and department labels.
 */
namespace TorroTec.Models
{
    public class ITDeclarationIsLock
    {
        public int EmployeeId { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public int ITDeclarationIsRelesedLockId { get; set; }
        public int FinancialYear { get; set; }
        /// <summary>
        /// A string kept separate from the int EmployeeId above; setting one does not change the
        /// other.
        /// </summary>
        public string EmployeeIds { get; set; }
        public string Status { get; set; }
        public string Flag { get; set; }
        public int IsRelesedLock { get; set; }
        public string CompanySName { get; set; }
        public string CategorySName { get; set; }
        public string DepartmentSName { get; set; }
    }
}
