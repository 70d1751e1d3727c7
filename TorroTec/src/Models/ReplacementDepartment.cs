/*
 * Pairs an employee with a department id for one attendance date, under its own record id.
 */
using System;

namespace TorroTec.Models
{
    public class ReplacementDepartment
    {
        public DateTime AttendanceDate { get; set; }
        public int DepartmentId { get; set; }
        public int EmployeeId { get; set; }
        public int ReplacementDepartmentId { get; set; }
    }
}
