/*
 * Carries one employee's advance or expense claim, with the approval, payroll month and recovery
 * details, as settable properties with no logic.
 */
using System;

namespace TorroTec.Models
{
    public class AdvanceExpenseClaimDetails
    {
        public string AdvanceType { get; set; }
        /// <summary>
        /// Amount is a whole number, while BalanceAmountForProffSubmit is decimal.
        /// </summary>
        public int Amount { get; set; }
        public DateTime AppliedOn { get; set; }
        public string ApprovedBy { get; set; }
        /// <summary>
        /// The DateTime properties are not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime ApprovedOn { get; set; }
        public decimal BalanceAmountForProffSubmit { get; set; }
        public DateTime BalanceRecoveredPayrollMonth { get; set; }
        public int DeleteStatus { get; set; }
        public string EmployeeClaimStatus { get; set; }
        public string EmployeeCode { get; set; }
        public int EmployeeExpenseAdvanceId { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeRemarks { get; set; }
        public int EmployeeTravelRequestID { get; set; }
        public bool IsApproved { get; set; }
        public string LastModifiedBy_EmployeeId { get; set; }
        public string ManagerRemarks { get; set; }
        public string ModeOfPayment { get; set; }
        public DateTime PayrollMonth { get; set; }
        /// <summary>
        /// These amounts are strings, so arithmetic on them needs a parse first.
        /// </summary>
        public string PendingReceiptAmount { get; set; }
        public string RecoveredBalanceAmount { get; set; }
        public DateTime RecoveredBalanceAmountOn { get; set; }
        public string TripName { get; set; }
    }
}
