/*
 * Carries one leave application with its dates, duration, approval data and status. It also has
 * untyped lists for carrying several employee ids and codes beside the single EmployeeId and
 * EmployeeCode.
 */
using System;
using System.Collections;

namespace pelteLin_Library.ClassObj
{
    public class EmployeeLeaveEntry
    {
        public string ApplicableSession { get; set; }
        /// <summary>
        /// Set from local time when the object is built, in 24-hour form; e.g. 2:05 PM gives a time
        /// part of 14:05:00. ApprovedDeclinedDate is set the same way, so both hold the creation
        /// time until overwritten.
        /// </summary>
        public string AppliedDate { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        public string ApprovedBy { get; set; }
        public string ApprovedDeclinedDate { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        public string ContactNumber { get; set; }
        public string EmployeeCode { get; set; }
        /// <summary>
        /// ArrayList is untyped, so items must be cast when read. With no initialiser, it starts as
        /// null.
        /// </summary>
        public ArrayList EmployeeCodes { get; set; }
        public int EmployeeId { get; set; }
        public ArrayList EmployeeIds { get; set; }
        /// <summary>
        /// The id is a string, not a number, and every new object starts with "0" here until a
        /// caller sets it.
        /// </summary>
        public string EmployeeLeaveEntryId { get; set; } = "0";
        public string EmployeeName { get; set; }
        public int IsApproved { get; set; }
        public int IsAutoDeduct { get; set; }
        /// <summary>
        /// This flag is a bool, while IsApproved and IsAutoDeduct are int.
        /// </summary>
        public bool IsCameFromAttendanceCalculation { get; set; }
        public string LastModifiedBy { get; set; }
        public string LastModifiedDate { get; set; }
        public string LeaveApplicationStatus { get; set; }
        public string LeaveDate { get; set; }
        public int LeaveDuration { get; set; }
        public string LeaveStatus { get; set; }
        public string LeaveSubCategory { get; set; }
        public int LeaveTypeId { get; set; }
        public string ManagerRemarks { get; set; }
        /// <summary>
        /// OlderFromDate and OlderToDate sit beside LeaveDate and ToDate as a second date range.
        /// All dates in this class are strings.
        /// </summary>
        public string OlderFromDate { get; set; }
        public string OlderToDate { get; set; }
        public string Reason { get; set; }
        public string Remarks { get; set; }
        public string ToDate { get; set; }
    }
}
