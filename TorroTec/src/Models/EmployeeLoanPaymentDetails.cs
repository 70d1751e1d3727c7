/*
 * Holds one monthly recovery line of an employee loan, with the amount to recover, adjustment and
 * recovery flags, and remarks.
 */
using System;

namespace TorroTec.Models
{
    public class EmployeeLoanPaymentDetails
    {
        public string EmployeeCode { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeeLoanId { get; set; }
        public int EmployeeLoanPaymentDetailId { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// ExistingAdjustedMonth stays DateTime.MinValue until it is set.
        /// </summary>
        public DateTime ExistingAdjustedMonth { get; set; }
        /// <summary>
        /// FormattedLoanRecoverMontYear is a separate string and does not follow
        /// LoanRecoverMontYear.
        /// </summary>
        public string FormattedLoanRecoverMontYear { get; set; }
        /// <summary>
        /// The three IsAdjustIn flags are independent bools, so nothing prevents several of them
        /// being true together.
        /// </summary>
        public bool IsAdjustInAllFutureMonth { get; set; }
        public bool IsAdjustInExistingMonth { get; set; }
        public bool IsAdjustInNewMonth { get; set; }
        public bool IsRecovered { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public decimal LoanAmountToRecover { get; set; }
        public int LoanId { get; set; }
        public string LoanName { get; set; }
        public DateTime LoanRecoverMontYear { get; set; }
        public string Remarks { get; set; }
    }
}
