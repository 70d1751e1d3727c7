/*
 * Holds one employee's gross and CTC amounts that take effect from a date, along with display
 * labels and a status.
 */
using System;

namespace TorroTec.Models
{
    public class SalaryincreaseinDay
    {
        public int EmployeeId { get; set; }
        /// <summary>
        /// EmployeeIds is a string kept apart from the int EmployeeId; setting one does not change
        /// the other.
        /// </summary>
        public string EmployeeIds { get; set; }
        public int SalaryInncDayId { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal CTCAmount { get; set; }
        public DateTime FromDate { get; set; }

        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string CompanySName { get; set; }
        public string CategorySName { get; set; }
        public string DepartmentSName { get; set; }
        public string Designation { get; set; }
        public string Status { get; set; }
    }
}
