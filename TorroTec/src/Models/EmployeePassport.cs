/*
 * Plain data holder for one passport of an employee: name parts, number and type, issue place and
 * city, three address lines, CurrentlyWith and a PassportCopy string. IssueDate and ValidTill are
 * non-nullable DateTime values, so an unset one reads as DateTime.MinValue rather than null.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeePassport
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Country { get; set; }
        public string CurrentlyWith { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeePassportId { get; set; }
        public string GivenName { get; set; }
        public string IssueCity { get; set; }
        public DateTime IssueDate { get; set; }
        public string IssuePlace { get; set; }
        public string MiddleName { get; set; }
        public string Name { get; set; }
        public string PassportCopy { get; set; }
        public string PassportNo { get; set; }
        public string PassportType { get; set; }
        public string SurName { get; set; }
        public DateTime ValidTill { get; set; }
    }
}
