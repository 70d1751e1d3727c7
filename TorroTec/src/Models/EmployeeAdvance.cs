/*
 * Records one employee advance from application through approval to recovery, holding the
 * principal, interest rate, installment count, lump sum and audit fields.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeAdvance
    {
        public string AccountNumber { get; set; }
        public int AdvanceId { get; set; }
        public DateTime AppliedOn { get; set; }
        public string ApprovalStatus { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime ApprovedOn { get; set; }
        /// <summary>
        /// DeleteStatus is an int, so any integer is accepted.
        /// </summary>
        public int DeleteStatus { get; set; }
        public int EmployeeAdvanceId { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeIds { get; set; }
        /// <summary>
        /// InretestCalculationModes is free text; nothing restricts which modes it may name.
        /// </summary>
        public string InretestCalculationModes { get; set; }
        public bool IsApproved { get; set; }
        public bool IsNoToRecover { get; set; }
        public DateTime IssueDate { get; set; }
        /// <summary>
        /// IssueDateStr and RecoverFromStr are separate from IssueDate and RecoverFrom; unset
        /// DateTimes stay DateTime.MinValue while the strings stay null.
        /// </summary>
        public string IssueDateStr { get; set; }
        public string LastModifiedBy { get; set; }
        public string LastModifiedBy_EmployeeId { get; set; }
        public DateTime LastModifiedOn { get; set; }
        public decimal LumpSum { get; set; }
        public string ManagerRemarks { get; set; }
        /// <summary>
        /// Nothing ties NoOfInstallement, LumpSum and PrincipalAmount together, so a principal of
        /// 12000 over 12 installments does not fill in 1000 anywhere.
        /// </summary>
        public int NoOfInstallement { get; set; }
        public decimal PrincipalAmount { get; set; }
        public decimal RateOfInterest { get; set; }
        public DateTime RecoverFrom { get; set; }
        public string RecoverFromStr { get; set; }
        public string Remarks { get; set; }
    }
}
