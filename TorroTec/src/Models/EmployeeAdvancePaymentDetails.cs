/*
 * Holds one recovery line of an employee advance for a given month, with the amount to recover,
 * recovery flags and audit fields.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeAdvancePaymentDetails
    {
        public int AdvanceId { get; set; }
        public string AdvanceName { get; set; }
        public decimal AmountToRecover { get; set; }
        public int EmployeeAdvanceId { get; set; }
        public int EmployeeAdvancePaymentDetailId { get; set; }
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public DateTime ExistingAdjustedMonth { get; set; }
        public string FormattedRecoverMontYear { get; set; }
        /// <summary>
        /// IsAdjustInAllFutureMonth, IsAdjustInExistingMonth and IsAdjustInNewMonth are independent
        /// bools, so nothing prevents several of them being true at once.
        /// </summary>
        public bool IsAdjustInAllFutureMonth { get; set; }
        public bool IsAdjustInExistingMonth { get; set; }
        public bool IsAdjustInNewMonth { get; set; }
        /// <summary>
        /// IsRecovered and IsRecoveredOtherSource are also independent and can both be true.
        /// </summary>
        public bool IsRecovered { get; set; }
        public bool IsRecoveredOtherSource { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime LastModifiedDate { get; set; }
        /// <summary>
        /// FormattedRecoverMontYear is a separate string and does not follow this DateTime.
        /// </summary>
        public DateTime RecoverMontYear { get; set; }
        public string Remarks { get; set; }
    }
}
