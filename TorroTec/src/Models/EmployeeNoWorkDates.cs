/*
 * Plain data holder pairing an employee id with one attendance date, under its own record id.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeNoWorkDates
    {
        public DateTime AttendanceDate { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeeNoWorkDateId { get; set; }
    }
}
