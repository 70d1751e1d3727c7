/*
 * Holds one education record for an employee, with the degree, institution, location, subject,
 * grade, document name and a from-to date range.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeEducation
    {
        public string College { get; set; }
        public string Degree { get; set; }
        public string District { get; set; }
        public string DocumentName { get; set; }
        public int EmployeeEducationDetailsId { get; set; }
        public int EmployeeId { get; set; }
        public DateTime FromDate { get; set; }
        public string Grade { get; set; }
        public string Institute { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// QualificationAreaId and QualificationId are plain ints that stay 0 when unset.
        /// </summary>
        public int QualificationAreaId { get; set; }
        public int QualificationId { get; set; }
        public string Remarks { get; set; }
        public string Specialization { get; set; }
        public string State { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// Nothing checks that ToDate falls after FromDate.
        /// </summary>
        public DateTime ToDate { get; set; }
    }
}
