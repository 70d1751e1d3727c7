/*
 * Plain data holder for one visa of an employee: country, name, number, type and a copy string,
 * with non-nullable IssueDate and ValidTill dates.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeVisa
    {
        public string Country { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeeVisaId { get; set; }
        public DateTime IssueDate { get; set; }
        public string Name { get; set; }
        public DateTime ValidTill { get; set; }
        public string VisaCopy { get; set; }
        public string VisaNumber { get; set; }
        public string VisaType { get; set; }
    }
}
