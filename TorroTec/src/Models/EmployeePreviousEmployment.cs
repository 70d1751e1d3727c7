/*
 * Plain data holder for one past job of an employee: company name and address, designation,
 * duties, leaving reason, a PF member id, a document name and a FromDate–ToDate pair.
 * ReleventExperience is a stored decimal; nothing ties it to the span between the two dates.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeePreviousEmployment
    {
        public string CompanyAddress { get; set; }
        public string CompanyName { get; set; }
        public string Designation { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeePreviousEmploymentId { get; set; }
        public string EmploymentDocumentName { get; set; }
        public DateTime FromDate { get; set; }
        public string LeavingReason { get; set; }
        public string NatureOfDuties { get; set; }
        public string PFMemberId { get; set; }
        public decimal ReleventExperience { get; set; }
        public DateTime ToDate { get; set; }
    }
}
